using System;
using System.Collections;
using ClientProto;
using Game42;
using GAPLEProto;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Game 42 (Gaple dominoes): the table page. The game's replies (its holder, GapleMessageCache)
/// become table, hand, tracker and result calls, and a tile dropped on the table is sent as the
/// play. Seats are turned so that the player's own chair is seat 0, whose hand is the player's.
/// </summary>
internal class UIGame42Root : MonoBehaviour
{
    /// <summary>One seat: its hand, lacking pips, talk bubble, name, and the head that opens the profile.</summary>
    [Serializable]
    internal class Seat
    {
        public GameObject Root;
        public UIGame42PlayerCard Hand;
        public UIGame42PlayerLack Lack;
        public UIGame42PlayerTalk Talk;
        public Button Head;
        public Text Name;
    }

    /// <summary>The 28 tiles, each as its two pips in decimal digits, smaller first.</summary>
    static readonly int[] AllCards =
    {
        0, 1, 2, 3, 4, 5, 6, 11, 12, 13, 14, 15, 16, 22, 23, 24, 25, 26, 33, 34, 35, 36, 44, 45, 46, 55, 56, 66
    };

    static UIGame42Root sInstance;

    [SerializeField] UIGame42CardTable m_Table;
    [SerializeField] Seat[] m_Seats;
    [SerializeField] UIWhirlScp.ForwardType m_Forward = UIWhirlScp.ForwardType.Horizontal;

    ChairStatus[] mChairs = new ChairStatus[0];
    int mMyChair = -1;
    int[] mMyCards = new int[0];
    long mMyAllMoney;

    internal static UIGame42Root Instance { get { return sInstance; } }
    internal static UIGame42Root gyu() { return sInstance; }
    internal static UIGame42Root GetPtr() { return sInstance; }

    UIGame42PlayerCard MyHand { get { return m_Seats[0].Hand; } }

    #region Lifecycle
    void Awake()
    {
        sInstance = this;
        GlobalEventNotify events = LMMonoSingleton<GlobalEventNotify>.GetInstance();
        events.AddEventListener((int)ClientEventCode.EVENT_CMD_GAME_MSG, OnGameMessage);
        events.AddEventListener((int)ClientEventCode.EVENT_CMD_SHOW_CHAT, OnChat);
    }

    void Start()
    {
        for (int i = 0; i < m_Seats.Length; i++)
        {
            int seat = i;
            m_Seats[i].Hand.SetForwardAndLayout(m_Forward);
            m_Seats[i].Head.onClick.AddListener(() => ShowProfile(seat));
        }
        MyHand.onDragEndCardSync = SetMyCards;
    }

    void OnDestroy()
    {
        if (sInstance == this)
        {
            sInstance = null;
        }
        GlobalEventNotify events = LMMonoSingleton<GlobalEventNotify>.GetInstanceWithoutCreate();
        if (events != null)
        {
            events.RemoveEventListener((int)ClientEventCode.EVENT_CMD_GAME_MSG, OnGameMessage);
            events.RemoveEventListener((int)ClientEventCode.EVENT_CMD_SHOW_CHAT, OnChat);
        }
    }
    #endregion

    #region Server messages
    void OnGameMessage(int eventId, object data)
    {
        if (!(data is GapleMessageCache))
        {
            return;
        }
        GapleMessageCache msg = (GapleMessageCache)data;
        switch ((SubscriptionCodeLobby)msg.CommandId)
        {
            case SubscriptionCodeLobby.SUBS_GAME_STATUS:
                OnGameStatus(msg.GameStatusMessage);
                break;
            case SubscriptionCodeLobby.SUBS_SEND_HAND_CARD:
                SetMyCards(msg.SendHandCardMessage.cardList);
                break;
            case SubscriptionCodeLobby.SUBS_NOTICE_BET:
                OnNoticeBet(msg.NoticeBetMessage);
                break;
            case SubscriptionCodeLobby.SUBS_SEND_BET:
                OnSendBet(msg.SendBetMessage);
                break;
            case SubscriptionCodeLobby.SUBS_COMP_CARDS_RES:
                UIGame42ResultPage.ShowResultPage(msg.CompCardsResMessage, Array.ConvertAll(msg.CompCardsResMessage.AllPlayerCmpRes, p => IconOf(p.CharId)));
                break;
        }
    }

    /// <summary>The whole table: the seats, the player's hand, the line of tiles and the tracker.</summary>
    void OnGameStatus(SC_SUBS_GAME_STATUS status)
    {
        mChairs = status.chairStatusList;
        mMyAllMoney = status.myAllPackageMoney;
        string me = LMMonoSingleton<LoginManager>.GetInstance().mAccountBaseInfo.id;
        ChairStatus mine = Array.Find(mChairs, c => c.bIsSet && c.playerid == me);
        mMyChair = mine != null ? mine.charId : -1;
        foreach (Seat seat in m_Seats)
        {
            seat.Root.SetActive(false);
        }
        foreach (ChairStatus chair in mChairs)
        {
            Seat seat = SeatOf(chair.charId);
            if (seat == null || !chair.bIsSet)
            {
                continue;
            }
            seat.Root.SetActive(true);
            seat.Name.text = chair.playerNickName;
            seat.Lack.ShowLackPoints(chair.lackPoints);
            seat.Hand.UpdateTurnVisibility(chair.charId == mMyChair, chair.isPlaying);
            seat.Hand.SetHandCountText(chair.cardCount);
        }
        bool playing = mine != null && mine.isPlaying;
        if (playing)
        {
            SetMyCards(mine.holeCards);
        }
        m_Table.SetTableState(status.isHidden, status.midCard, status.leftCards, status.rightCards);
        m_Table.SetMePlaying(playing);
        if (status.noticeBet != null)
        {
            OnNoticeBet(status.noticeBet);
        }
    }

    /// <summary>The player's hand in its order, one tile a slot; a turn in progress keeps its marks.</summary>
    void SetMyCards(int[] cards)
    {
        mMyCards = cards;
        MyHand.SetHandCards(cards);
        MyHand.RefreshCardLayout();
        MyHand.ResumeMyDragTurn();
    }

    /// <summary>The player's turn marks the tiles that fit the ends; another's turn ends the player's.</summary>
    void OnNoticeBet(SC_SUBS_NOTICE_BET notice)
    {
        if (notice.iCharId != mMyChair)
        {
            MyHand.EndMyDragTurn();
            return;
        }
        MyHand.SetTableOptions(notice.isFirst, notice.leftPoint, notice.rightPoint);
        MyHand.BeginMyDragTurn();
    }

    /// <summary>A play: the tile flies from the seat's hand (the player's own is already in place) onto the line.</summary>
    void OnSendBet(SC_SUBS_SEND_BET bet)
    {
        Seat seat = SeatOf(bet.iCharId);
        UIGame42Card[] from = new UIGame42Card[2];
        if (seat != null && bet.iCharId != mMyChair)
        {
            from[0] = seat.Hand.PrepareFlyCardAtHandCount();
            seat.Hand.SetHandCountText(bet.leftCardCount);
        }
        UIGame42CardTable.TableSnapshot table = new UIGame42CardTable.TableSnapshot
        {
            IsHidden = bet.leftCards.Length + bet.rightCards.Length == 0,
            MidCard = bet.midCard,
            LeftCards = bet.leftCards,
            RightCards = bet.rightCards,
        };
        StartCoroutine(PlayTableCards(table, bet.isLeft, bet.card, from, seat));
    }

    IEnumerator PlayTableCards(UIGame42CardTable.TableSnapshot table, bool fromLeft, int card, UIGame42Card[] from, Seat seat)
    {
        yield return m_Table.PlayTableCardsRoutine(table, fromLeft, card, from);
        if (seat != null)
        {
            seat.Hand.HideFlyCard();
        }
    }

    /// <summary>A talk from a seated player: type 0 (like/dislike) is an emoticon, any other a line of text.</summary>
    void OnChat(int eventId, object data)
    {
        SC_CMD_CHAT_body chat = data as SC_CMD_CHAT_body;
        ChairStatus chair = chat != null ? Array.Find(mChairs, c => c.bIsSet && c.playerid == chat.playerId) : null;
        Seat seat = chair != null ? SeatOf(chair.charId) : null;
        if (seat != null)
        {
            seat.Talk.ShowTalk(chat.content.type == 0, chat.content.tent, UIGame42ResHelper.GetInstance().GetEmojiSprites());
        }
    }
    #endregion

    #region Seats
    Seat SeatOf(int chairId)
    {
        int n = m_Seats.Length;
        int index = mMyChair < 0 ? chairId : (chairId - mMyChair + n) % n;
        return index >= 0 && index < n ? m_Seats[index] : null;
    }

    int IconOf(int chairId)
    {
        ChairStatus chair = Array.Find(mChairs, c => c.charId == chairId);
        return chair != null ? chair.icon : 0;
    }

    /// <summary>The seat's player; the total of all chips is shown for the player's own seat.</summary>
    void ShowProfile(int seat)
    {
        int chairId = mMyChair < 0 ? seat : (seat + mMyChair) % m_Seats.Length;
        ChairStatus chair = Array.Find(mChairs, c => c.bIsSet && c.charId == chairId);
        if (chair != null)
        {
            UIGame42ProfilePage.ShowPage(chair.icon, chair.playerNickName, chair.totalJetton, mMyAllMoney, chairId == mMyChair);
        }
    }
    #endregion

    #region Called by the table, hand, tracker and result page
    /// <summary>The player's hand.</summary>
    internal int[] hav()
    {
        return mMyCards;
    }

    internal int[] GetNowCards()
    {
        return mMyCards;
    }

    /// <summary>The tiles neither on the table nor in the player's hand.</summary>
    internal int[] GetLastCards()
    {
        int[] laid = m_Table.CollectOccupiedIds();
        return Array.FindAll(AllCards, c => Array.IndexOf(laid, c) < 0 && Array.IndexOf(mMyCards, c) < 0);
    }

    /// <summary>Where a dragged tile could go: the table's trial tiles (mid 0, left 1, right 2).</summary>
    internal Vector3[][] ShowPutPst(cardPutInTable mid, cardPutInTable left, cardPutInTable right)
    {
        return m_Table.GetTryPutPaths(mid, left, right);
    }

    internal void GameComCallChoiceBg(UIGame42CardTable.TryPutTarget target)
    {
        m_Table.SetTryPutState(target);
    }

    internal void GameComCallResetColor()
    {
        m_Table.ClearTryPutItems();
    }

    /// <summary>The dropped tile flies from the pointer to its place on the line.</summary>
    internal IEnumerator OnTablePut(UIGame42CardTable.TryPutTarget target, int card, Vector3 position, UIWhirlScp.ForwardType forward)
    {
        return m_Table.PlayFlyCardsCoroutine(target, card, position, forward);
    }

    /// <summary>Sends the play: the tile and the end it joins.</summary>
    internal void GameComCall(UIGame42CardTable.TryPutTarget target, int card, Vector3 position)
    {
        CS_SUBS_SEND_BET bet = new CS_SUBS_SEND_BET { card = card, isLeft = target == UIGame42CardTable.TryPutTarget.Left };
        UIManager.SendGameMessage(CommandCode.CMD_GAME_MESSAGE, LMMonoSingleton<LobbyManager>.GetInstance().GetRoomBody().gameid,
            (int)SubscriptionCodeLobby.SUBS_SEND_BET, JsonUtility.ToJson(bet));
    }

    /// <summary>Asks to leave the seat.</summary>
    internal void StandUp()
    {
        MessageHub.Send(JsonUtility.ToJson(new CS_CMD_ROOM_STANDUP { cmd = (int)CommandCode.CMD_ROOM_STANDUP }), false);
    }
    #endregion
}
