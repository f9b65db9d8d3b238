using System;
using System.Collections;
using System.Collections.Generic;
using ClientProto;
using Dragons5Proto;
using UnityEngine;
using UnityEngine.UI;

namespace Game17
{
    /// <summary>
    /// The five-dragon slot screen: spins, the free game with its dragon choice, the jackpot's card
    /// board and a round's record. Replies come in the Dragons5 holder of the game event; a round's
    /// record comes to its own listener.
    /// </summary>
    internal sealed partial class UIGame17Root
    {
        const string GameId = "17";

        [SerializeField] GameObject m_BigBagRoot;
        [SerializeField] GameObject m_BigBagRootV;
        [SerializeField] UIGame17SpinButton m_SpinButton;
        [SerializeField] UIGame17SpinButton m_SpinButtonV;
        [SerializeField] UIGame17PlayerInfo m_PlayerInfoScp;
        [SerializeField] UIGame17GameText m_GameTextScp;
        [SerializeField] UIGame17ScrollWhirl m_ScrollWhirlScp;
        [SerializeField] UIGame17FrameAni m_FrameAniScp;
        [SerializeField] UIGame17FrameAni m_FrameAniScpV;
        [SerializeField] GameObject m_FreeWinRoot;
        [SerializeField] GameObject m_FreeWinRootV;
        [SerializeField] UIGame17GameButton m_GameButtonScp;
        [SerializeField] UIGame17GameButton m_GameButtonScpV;
        [SerializeField] GameObject m_JackpotRoot;
        [SerializeField] UIGame17JackpotShow m_JackpotScp;
        [SerializeField] UIGame17JackpotShow m_JackpotScpV;
        [SerializeField] UIGame17Jackpot m_JackpotBoard;
        [SerializeField] GameObject m_SelectDragonRoot;
        [SerializeField] Button[] m_DragonBtns;
        [SerializeField] Text m_TipText;
        [SerializeField] Button m_RecordButton;
        [SerializeField] GameObject m_RecordPage;
        [SerializeField] Button m_RecordCloseButton;
        /// <summary>
        /// The record item copied for each part of a round.
        /// </summary>
        [SerializeField] UIGame17RecordPageItem m_RecordItem;
        /// <summary>
        /// Symbol icons in SlotSymbolSet order, the jackpot cards (0 closed, 1 to 4 the dragons)
        /// and the gamble cards.
        /// </summary>
        [SerializeField] Sprite[] m_SymbolSpts;
        [SerializeField] Sprite[] m_DragonSpts;
        [SerializeField] Sprite[] m_GambleSpts;

        static UIGame17Root _instance;
        readonly Dictionary<string, Sprite> _iconDic = new Dictionary<string, Sprite>();
        readonly List<GameObject> _recordItems = new List<GameObject>();
        DragonGameState _eGameState;
        int _iBetCount;
        int _iLineCount;
        int _iFreeGameAllowTimes;
        int _iFreeTimes;
        int _iAutoTimes;
        long _lCurTotalWin;
        long _lFreeGameTotalWin;
        long _lPeriode;
        bool _bIsAuto;
        bool _bIsFreeGameWill;
        bool _bIsJackpotWIll;
        bool _bKnickFromServerForGetoutAfterScroll;
        bool _bWaitTurnReply;
        float _fSessionTime;

        internal static UIGame17Root GetInstance()
        {
            return _instance;
        }

        void Awake()
        {
            _instance = this;
        }

        void Start()
        {
            for (int i = 0; i < m_SymbolSpts.Length; i++)
            {
                _iconDic[LMMonoSingleton<LocManager>.GetInstance().GetConvertString((SlotSymbolSet)i)[0]] = m_SymbolSpts[i];
            }
            TableInfo table = JsonUtility.FromJson<TableInfo>(LMMonoSingleton<LobbyManager>.GetInstance().GetRoomBody().roomInfo.fixRoomPrivate);
            _iBetCount = table.betCnt;
            _iLineCount = table.lineCnt;
            m_PlayerInfoScp.Kind_SetRealCash(LMMonoSingleton<LoginManager>.GetInstance().GetAccountInfo().coin);
            m_PlayerInfoScp.Kind_WinRealCash(true);

            m_SpinButton.GetComponent<Button>().onClick.AddListener(OnSpinClick);
            m_SpinButtonV.GetComponent<Button>().onClick.AddListener(OnSpinClick);
            for (int i = 0; i < m_DragonBtns.Length; i++)
            {
                int dragon = i;
                m_DragonBtns[i].onClick.AddListener(() => Send(DragonJackpotSubscription.SUBS_GAME_SMALLGAME_SELECT_DRAGON, new CS_SUBS_GAME_SMALLGAME_SELECT_DRAGON { dragon = dragon }));
            }
            m_RecordButton.onClick.AddListener(OnRecordClick);
            m_RecordCloseButton.onClick.AddListener(() => m_RecordPage.SetActive(false));
            m_JackpotBoard.MyStart();

            LMMonoSingleton<GlobalEventNotify>.GetInstance().AddEventListener((int)ClientEventCode.EVENT_CMD_GAME_MSG, OnGameMessage);
            MessageHub.Listen(GameId, (int)DragonJackpotSubscription.SUBS_QUERY_ROOM_HISTROY_DETAIL, OnRecordDetail);
            RefreshGameText();
            GameStateChange(DragonGameState.enGameState_In_CommonGame);
        }

        /// <summary>
        /// Stops listening; the managers may already be gone when the whole scene closes.
        /// </summary>
        void OnDestroy()
        {
            if (LMMonoSingleton<GlobalEventNotify>.GetInstanceWithoutCreate() != null)
            {
                LMMonoSingleton<GlobalEventNotify>.GetInstance().RemoveEventListener((int)ClientEventCode.EVENT_CMD_GAME_MSG, OnGameMessage);
            }
            MessageHub.Remove(GameId, (int)DragonJackpotSubscription.SUBS_QUERY_ROOM_HISTROY_DETAIL, OnRecordDetail);
            if (_instance == this)
            {
                _instance = null;
            }
        }

        static void Send(DragonJackpotSubscription code, object body)
        {
            UIManager.SendGameMessage(CommandCode.CMD_GAME_MESSAGE, GameId, (int)code, JsonUtility.ToJson(body));
        }

        void OnGameMessage(int eventId, object data)
        {
            if (!(data is Dragons5Subscriptions))
            {
                return;
            }
            Dragons5Subscriptions packet = (Dragons5Subscriptions)data;
            switch ((DragonJackpotSubscription)packet.Code)
            {
                case DragonJackpotSubscription.SUBS_GAME_START: OnGameStart(packet.GameStart); break;
                case DragonJackpotSubscription.SUBS_GAME_SMALLGAME_SELECT_DRAGON: OnDragonSelected(packet.SmallgameSelectDragon); break;
                case DragonJackpotSubscription.SUBS_GAME_SMALLGAME_START: OnFreeSpin(packet.SmallgameStart); break;
                case DragonJackpotSubscription.SUBS_GAME_JACKPOT_TURNOVER_DRAGON: OnCardTurned(packet.JackpotTurnoverDragon); break;
                case DragonJackpotSubscription.SUBS_LEAVE: OnLeave(packet.Leave); break;
            }
        }

        /// <summary>
        /// Spins are locked until the result has been played out.
        /// </summary>
        void OnSpinClick()
        {
            m_SpinButton.SetSpinState(UIGame17SpinButton.SpinState.CanNotClick);
            m_SpinButtonV.SetSpinState(UIGame17SpinButton.SpinState.CanNotClick);
            m_GameButtonScp.Kind_IsSpinWinPlay(false);
            Send(DragonJackpotSubscription.SUBS_GAME_START, new CS_SUBS_GAME_START { LineCount = _iLineCount, iBet = _iBetCount, bIsAuto = _bIsAuto });
        }

        /// <summary>
        /// A spin's result: the reels and its win. The free game or the jackpot then opens with the
        /// win still shown; otherwise the win is paid in and the next spin is allowed.
        /// </summary>
        void OnGameStart(SC_SUBS_GAME_START data)
        {
            _lPeriode = data.periode;
            _lCurTotalWin = data.iTotalWinScore;
            m_ScrollWhirlScp.Kind_ShowResult(data.iLineBolck, _iconDic);
            m_GameTextScp.Kind_SetBaseWinMoney(_lCurTotalWin, 0f, true);
            m_PlayerInfoScp.Kind_SetRealCash(data.curJetton);
            if (data.bHaveSmallGame)
            {
                _iFreeGameAllowTimes = data.freeGameTimes;
                _lFreeGameTotalWin = 0;
                _bIsFreeGameWill = true;
                StartCoroutine(DoFreeGameStart(true));
            }
            else if (data.bHaveJackpot)
            {
                _bIsJackpotWIll = true;
                StartCoroutine(WaitToJackpotStart(false));
            }
            else
            {
                m_PlayerInfoScp.Kind_WinRealCash(true);
                m_GameButtonScp.Kind_IsSpinWinPlay(_lCurTotalWin > 0);
                GameStateChange(DragonGameState.enGameState_In_CommonGame);
                SetSessionTime();
            }
        }

        /// <summary>
        /// The chosen dragon's free spins; the server then sends them one by one.
        /// </summary>
        void OnDragonSelected(SC_SUBS_GAME_SMALLGAME_SELECT_DRAGON data)
        {
            GameStateChange(DragonGameState.enGameState_In_SmallGame);
            m_GameTextScp.Kind_SetFreeGameTimes(data.freeTimes);
        }

        /// <summary>
        /// A free spin: the reels, its win added to the free game's total and the spins left. The
        /// last spin ends the free game.
        /// </summary>
        void OnFreeSpin(SC_SUBS_GAME_SMALLGAME_START data)
        {
            m_ScrollWhirlScp.Kind_ShowResult(data.iLineBolck, _iconDic);
            _lFreeGameTotalWin += data.iTotalWinScore;
            _lCurTotalWin += data.iTotalWinScore;
            _iFreeTimes = data.curFreeTimes;
            _iFreeGameAllowTimes = data.freeGameTimes;
            m_PlayerInfoScp.Kind_SetRealCash(data.curJetton);
            m_GameTextScp.Kind_SetFreeGameTimes(data.totalFreeTimes - data.curFreeTimes);
            if (data.curFreeTimes >= data.totalFreeTimes)
            {
                StartCoroutine(FreeGameEnd());
            }
        }

        /// <summary>
        /// Readies the card board for the jackpot: every card closed and open to taps.
        /// </summary>
        void NextGameBtnInit()
        {
            _bWaitTurnReply = false;
            m_JackpotBoard.SetJackpotValues(new int[12]);
        }

        /// <summary>
        /// Asks the server to turn the card at pos as the ordinal-th turn. False, with nothing sent,
        /// while the board is not in play or a turn is still awaited.
        /// </summary>
        internal bool sendDragonRewardTurn(int ordinal, int pos)
        {
            if (_eGameState != DragonGameState.enGameState_In_TURNOVER_DRAGON || _bWaitTurnReply)
            {
                return false;
            }
            _bWaitTurnReply = true;
            Send(DragonJackpotSubscription.SUBS_GAME_JACKPOT_TURNOVER_DRAGON, new CS_SUBS_GAME_JACKPOT_TURNOVER_DRAGON { count = ordinal, pos = pos });
            return true;
        }

        /// <summary>
        /// A turned card. Once a dragon has won, its win is shown and paid out.
        /// </summary>
        void OnCardTurned(SC_SUBS_GAME_JACKPOT_TURNOVER_DRAGON data)
        {
            _bWaitTurnReply = false;
            m_JackpotBoard.TurnCardWithSound(data.pos, data.count, data.dragon);
            if (data.winDragon > 0)
            {
                m_JackpotBoard.ShowWinResult(data.winDragon);
                _lCurTotalWin += data.jackpotWin;
                m_PlayerInfoScp.Kind_SetRealCash(data.curJetton);
                StartCoroutine(BigWinEffect(data.jackpotWin, _lCurTotalWin));
            }
        }

        /// <summary>
        /// A kick from the server leaves at once in common play, else when the running sequence
        /// ends.
        /// </summary>
        void OnLeave(SC_SUBS_LEAVE data)
        {
            if (!data.bMustOut)
            {
                return;
            }
            if (_eGameState == DragonGameState.enGameState_In_CommonGame)
            {
                ForceGetOut();
            }
            else
            {
                _bKnickFromServerForGetoutAfterScroll = true;
            }
        }

        void ForceGetOut()
        {
            MessageHub.Send(JsonUtility.ToJson(new CS_CMD_ROOM_BACKLOBBY { cmd = (int)CommandCode.CMD_ROOM_BACKLOBBY }), false);
        }

        /// <summary>
        /// The state's own parts: the dragon choice, the card board, and spins only in common play.
        /// </summary>
        void GameStateChange(DragonGameState state)
        {
            _eGameState = state;
            m_SelectDragonRoot.SetActive(state == DragonGameState.enGameState_In_Select_Dragons);
            m_JackpotRoot.SetActive(state == DragonGameState.enGameState_In_TURNOVER_DRAGON);
            UIGame17SpinButton.SpinState spin = state == DragonGameState.enGameState_In_CommonGame ? UIGame17SpinButton.SpinState.CanClick : UIGame17SpinButton.SpinState.CanNotClick;
            m_SpinButton.SetSpinState(spin);
            m_SpinButtonV.SetSpinState(spin);
        }

        void RefreshGameText()
        {
            m_GameTextScp.Kind_SetTotalBet(Convert.ToInt64(_iBetCount * _iLineCount));
        }

        /// <summary>
        /// Amounts come as whole coins, so the base is 1.
        /// </summary>
        long GetBetDecimalPointBase()
        {
            return 1;
        }

        /// <summary>
        /// Pays the free game's win into the shown balance.
        /// </summary>
        IEnumerator GameAccountChange()
        {
            m_PlayerInfoScp.Kind_WinRealCash(true);
            yield break;
        }

        void DoFreeGameFinished()
        {
            _iFreeTimes = 0;
            m_GameTextScp.Kind_SetFreeGameTimes(0);
        }

        /// <summary>
        /// Notes when the last round ended.
        /// </summary>
        void SetSessionTime()
        {
            _fSessionTime = Time.time;
        }

        void ShowTipText(string tip)
        {
            m_TipText.text = tip;
        }

        void OnRecordClick()
        {
            Send(DragonJackpotSubscription.SUBS_QUERY_ROOM_HISTROY_DETAIL, new CS_SUBS_QUERY_ROOM_HISTROY_DETAIL
            {
                cmd = (int)DragonJackpotSubscription.SUBS_QUERY_ROOM_HISTROY_DETAIL,
                body = new CS_SUBS_QUERY_ROOM_HISTROY_DETAIL_body { roomId = LMMonoSingleton<LobbyManager>.GetInstance().GetRoomBody().roomid, periode = _lPeriode },
            });
        }

        /// <summary>
        /// A round's record on the record page: an item for the base spin, each free spin, each
        /// gamble and the jackpot, with the free, gamble and jackpot wins added to the base spin's
        /// item.
        /// </summary>
        void OnRecordDetail(NetMessage message)
        {
            GameRecord record = JsonUtility.FromJson<SC_CS_SUBS_QUERY_ROOM_HISTROY_DETAIL>(message.Parse<SC_CMD_GAME_MESSAGE>().body.privatedata).body.recode;
            foreach (GameObject old in _recordItems)
            {
                Destroy(old);
            }
            _recordItems.Clear();
            m_RecordPage.SetActive(true);

            UIGame17RecordPageItem baseItem = record.bg != null ? NewRecordItem() : null;
            if (baseItem != null)
            {
                baseItem.ShowBaseGameRecord(record.bet, record.bg, _iconDic);
            }
            long freeWin = 0;
            foreach (FreeGameRecord free in record.fg ?? new FreeGameRecord[0])
            {
                freeWin += NewRecordItem().ShowFreeGameRecord(record.bet, free, _iconDic);
            }
            long gambleWin = 0;
            foreach (GambolRecord gamble in record.gr ?? new GambolRecord[0])
            {
                NewRecordItem().ShowGambleSummary(gamble, m_GambleSpts[gamble.c]);
                gambleWin += gamble.w;
            }
            if (record.jp != null)
            {
                Sprite[] cards = new Sprite[record.jp.c.Length];
                bool[] won = new bool[cards.Length];
                for (int i = 0; i < cards.Length; i++)
                {
                    cards[i] = m_DragonSpts[record.jp.c[i]];
                    won[i] = record.jp.c[i] == record.jp.e;
                }
                NewRecordItem().ShowJackpotRecord(record.jp, cards, won);
            }
            if (baseItem == null)
            {
                return;
            }
            if (record.fg != null && record.fg.Length > 0)
            {
                baseItem.ShowFreeSpinBonus(freeWin, record.fg.Length);
            }
            if (record.gr != null && record.gr.Length > 0)
            {
                baseItem.ShowGambleWinAmount(gambleWin);
            }
            if (record.jp != null)
            {
                baseItem.ShowJackpotWinAmount(record.jp.w);
            }
        }

        UIGame17RecordPageItem NewRecordItem()
        {
            UIGame17RecordPageItem item = Instantiate(m_RecordItem, m_RecordItem.transform.parent);
            _recordItems.Add(item.gameObject);
            return item;
        }
    }
}
