using ClientProto;
using TexaspokerProto;
using UnityEngine;

/// <summary>
/// Game 4's (Texas poker) table. It keeps the player's queued pre-action (PlayerActionChoice), which
/// the pre-action bar or the server's pre-selection sets and the action bar runs once on the player's
/// next turn, and turns the game's messages into calls on the two bars.
/// </summary>
public class UIGame4Root : MonoBehaviour
{
    public static UIGame4Root instance = null;

    [SerializeField]
    private UIGame4TurnBar mTurnBar = null;
    [SerializeField]
    private UIGame4UserBar mUserBar = null;

    private int mPreActionTag = 0;

    public static UIGame4Root GetInstance() { return instance; }

    public int GetPreActionTag() { return mPreActionTag; }
    public void SetPreActionTag(int tag) { mPreActionTag = tag; }
    public int GetAutoOpenOper() { return GetPreActionTag(); }
    public void SetAutoOpenOper(int tag) { SetPreActionTag(tag); }

    void Awake()
    {
        instance = this;
        LMMonoSingleton<GlobalEventNotify>.GetInstance().AddEventListener((int)ClientEventCode.EVENT_CMD_GAME_MSG, OnGameMessage);
    }

    void Start()
    {
        mTurnBar.ResetTurnBar();
        mUserBar.ResetRootPosition();
    }

    void OnDestroy()
    {
        GlobalEventNotify notify = LMMonoSingleton<GlobalEventNotify>.GetInstanceWithoutCreate();
        if (notify != null)
        {
            // Each ENG_KEY is the event code it is raised under.
            notify.RemoveEventListener((int)ClientEventCode.EVENT_CMD_GAME_MSG, OnGameMessage);
        }
        if (instance == this)
        {
            instance = null;
        }
    }

    void OnGameMessage(int eventId, object data)
    {
        if (!(data is TexasPokerSubscriptions))
        {
            return;
        }
        TexasPokerSubscriptions msg = (TexasPokerSubscriptions)data;
        switch ((PokerSubscriptionId)msg.Code)
        {
            case PokerSubscriptionId.SUBS_NOTICE_BET:
                OnNoticeBet(msg.NoticeBet);
                break;
            case PokerSubscriptionId.SUBS_PRE_SELECTION:
                SetPreActionTag(msg.PreSelection.selectRes);
                mUserBar.SyncPreSelection(msg.PreSelection);
                break;
            case PokerSubscriptionId.SUBS_UPDATE_PRESELECTION:
                // canSelect names the pre-actions offered: UIGame4UserBar.TYPE_OPEN_BET, _CALL or _ALLIN.
                mUserBar.ApplyOpenType(msg.UpdatePreselection.canSelect);
                break;
        }
    }

    /** My turn: the pre-action bar goes and the action bar comes; another's turn: my action bar is hidden. **/
    void OnNoticeBet(SC_SUBS_NOTICE_BET notice)
    {
        if (notice.iCharId != MyChair())
        {
            mTurnBar.ResetTurnBar();
            return;
        }
        mUserBar.StartRootHideTween();
        mTurnBar.ShowTurnBet(notice, notice.iTurnJetton, notice.iMyJetton);
    }

    /** My seat among the room's members, -1 when I have none. **/
    int MyChair()
    {
        SC_CMD_ROOM_ENTER_body room = LMMonoSingleton<LobbyManager>.GetInstance().GetRoomBody();
        string myId = LMMonoSingleton<LoginManager>.GetInstance().GetAccountBaseInfo().id;
        if (room != null && room.memberlist != null)
        {
            foreach (RoomMember member in room.memberlist)
            {
                if (member.id == myId)
                {
                    return member.chair;
                }
            }
        }
        return -1;
    }
}
