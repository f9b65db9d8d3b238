using System.Collections.Generic;
using ClientProto;
using UnityEngine;

/// <summary>
/// The lobby's side of the server: the room entered (kept for the game screens), the reason shown
/// on return to the lobby, and the lobby's periodic queries.
/// </summary>
public class LobbyManager : LMMonoSingleton<LobbyManager>
{
    SC_CMD_ROOM_ENTER_body mRoomBody;
    string mBackReason = string.Empty;
    readonly List<int> mChildWinBackIdList = new List<int>();

    public void Init()
    {
        mRoomBody = null;
        mBackReason = string.Empty;
    }

    public SC_CMD_ROOM_ENTER_body GetRoomBody() { return mRoomBody; }
    public SC_CMD_ROOM_ENTER_body GetSrvRoomEnterPacket() { return mRoomBody; }

    public string GetBackReason() { return mBackReason; }
    public void SetBackReason(string reason) { mBackReason = reason; }

    public List<int> GetChildWinBackIdList() { return mChildWinBackIdList; }

    /// <summary>Asks the server for the jackpot.</summary>
    public void GetJackpotNumber()
    {
        MessageHub.Send(JsonUtility.ToJson(new CS_CMD_QUERY_JACKPOT { cmd = (int)CommandCode.CMD_QUERY_JACKPOT }), false);
    }

    /// <summary>Asks the server for the balance, which the reply sets.</summary>
    public void UpdateLobbyTaskData()
    {
        MessageHub.Send(JsonUtility.ToJson(new CS_CMD_CHECK_BALANCE { cmd = (int)CommandCode.CMD_CHECK_BALANCE }), false);
    }

    /// <summary>
    /// A room entered: kept, then the game is shown. A room entered again while in the game is
    /// passed to the game as the room-enter event.
    /// </summary>
    public void OnRoomEnter(SC_CMD_ROOM_ENTER_body body)
    {
        if (!body.result)
        {
            GameManager.ShowMessageAlt(body.errmsg, GameManager.LocalizationKey.enType_Box);
            return;
        }
        mRoomBody = body;
        if (MainStateMachine.CurrentState() == v.CStateGame.Title)
        {
            LMMonoSingleton<GlobalEventNotify>.GetInstance().DispatchEvent((int)ClientEventCode.EVENT_CMD_ROOM_ENTER, body);
            return;
        }
        MainStateMachine.ChangeState(v.CStateGame.Title, false);
    }

    /// <summary>Back from a room: the balance and the reason are kept and the lobby is shown.</summary>
    public void OnBackLobby(SC_CMD_ROOM_BACKLOBBY_body body)
    {
        LMMonoSingleton<LoginManager>.GetInstance().SetCoin(body.jetton);
        SetBackReason(body.reason);
        if (MainStateMachine.CurrentState() == v.CStateGame.Title)
        {
            MainStateMachine.ChangeState(v.CStateHome.Title, false);
        }
    }

    #region GAME5
    /// <summary>The player's chair in the room entered, or -1 when the player has none.</summary>
    public int GetCharaterId()
    {
        AccountBaseInfo me = LMMonoSingleton<LoginManager>.GetInstance().GetAccountInfo();
        if (mRoomBody != null && mRoomBody.memberlist != null && me != null)
        {
            foreach (RoomMember member in mRoomBody.memberlist)
            {
                if (member.id == me.id)
                {
                    return member.chair;
                }
            }
        }
        return -1;
    }

    /// <summary>Sends the player's action at the table entered: the bet type (1 fold, 2 check, 3 all-in, 4 call) and its amount.</summary>
    public void OnCSPlay(int betType, long betCount)
    {
        DominoProto.CS_SUBS_SEND_BET bet = new DominoProto.CS_SUBS_SEND_BET { betType = betType, betCount = betCount };
        UIManager.SendGameMessage(CommandCode.CMD_GAME_MESSAGE, mRoomBody.gameid, (int)PokerSubscriptionId.SUBS_SEND_BET, JsonUtility.ToJson(bet));
    }
    #endregion

    #region GAME4
    /// <summary>The same send as OnCSPlay: Oper's values are its bet types.</summary>
    public void SendCheckBetOper(Oper oper, long value) { OnCSPlay((int)oper, value); }
    #endregion

    #region POINTGAME
    /// <summary>The player's chair in the room entered, as the 3D domino table asks for it.</summary>
    public int bkv() { return GetCharaterId(); }
    public int GameUserIndex { get { return GetCharaterId(); } }

    public void bqb(int betType, long betCount) { OnCSPlay(betType, betCount); }
    #endregion
}
