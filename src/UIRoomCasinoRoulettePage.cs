using ClientProto;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The casino roulette's panel in the lobby: shows the player count the server gives for the
/// game's rooms, counted from the first room.
/// </summary>
public class UIRoomCasinoRoulettePage : MonoBehaviour
{
    [SerializeField] Text m_CountText;

    string mGameId;

    void Awake()
    {
        LMMonoSingleton<GlobalEventNotify>.GetInstance().AddMessageListener(ENG_KEY.PLAYERCOUNT_AND_JACKPOT, OnPlayerCount);
    }

    void OnDestroy()
    {
        if (LMMonoSingleton<GlobalEventNotify>.GetInstanceWithoutCreate() != null)
            LMMonoSingleton<GlobalEventNotify>.GetInstanceWithoutCreate().RemoveMessageListener(ENG_KEY.PLAYERCOUNT_AND_JACKPOT, OnPlayerCount);
    }

    /// <summary>Queries the player count of the game's rooms; the reply for that game is shown.</summary>
    public void QueryFirstSpinCount(string gameId)
    {
        mGameId = gameId;
        CS_CMD_QUERY_ROOM_PLAYER_COUNT packet = new CS_CMD_QUERY_ROOM_PLAYER_COUNT
        {
            cmd = (int)CommandCode.CMD_QUERY_ROOMPLAYERCOUNT,
            body = new CS_CMD_QUERY_ROOM_PLAYER_COUNT_body { gameid = gameId },
        };
        MessageHub.Send(JsonUtility.ToJson(packet), false);
    }

    void OnPlayerCount(int code, object data)
    {
        SC_CMD_QUERY_ROOM_PLAYER_COUNT_body body = ((RoomPlayerCountEvent)data).PlayerCount.body;
        if (body.gameid == mGameId && body.roomList != null)
            m_CountText.text = body.roomList.count;
    }
}
