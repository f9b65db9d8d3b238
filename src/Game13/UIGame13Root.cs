using ClientProto;
using SICBOProto;
using UnityEngine;
using UnityEngine.UI;

namespace Game13
{
    /// <summary>
    /// Game 13's screen, a three-dice table (SICBO messages): the 52-zone betting table, the result
    /// panel and the rule panel. A tap on a zone while betting is open sends a bet of the selected
    /// chip; the server's start, stop, bet, clear and result replies drive the panels. The room's
    /// chips come from the room entered (PveRoomSICBOInfo).
    /// </summary>
    public class UIGame13Root : MonoBehaviour
    {
        const string GameId = "13";

        /// <summary>
        /// Each zone's bet kind and start (the GameOptions codes), in SixDiceOdds' order: single faces,
        /// triples, any triple, pairs, small/big, odd/even, doubles, then the totals 4 to 17.
        /// </summary>
        static readonly int[][] KindStarts =
        {
            new[] { 1, 2, 3, 4, 5, 6 },
            new[] { 1, 2, 3, 4, 5, 6 },
            new[] { GameOptions.None },
            new[] { 12, 13, 14, 15, 16, 23, 24, 25, 26, 34, 35, 36, 45, 46, 56 },
            new[] { GameOptions.SMALL, GameOptions.BIG },
            new[] { GameOptions.ODD, GameOptions.EVEN },
            new[] { 1, 2, 3, 4, 5, 6 },
            new[] { 4 }, new[] { 5 }, new[] { 6 }, new[] { 7 }, new[] { 8 }, new[] { 9 }, new[] { 10 },
            new[] { 11 }, new[] { 12 }, new[] { 13 }, new[] { 14 }, new[] { 15 }, new[] { 16 }, new[] { 17 },
        };

        [SerializeField] UIGame13TableChips m_TableChips;
        [SerializeField] UIGame13Resulet m_Result;
        [SerializeField] UIGame13DataRule m_Rule;
        [SerializeField] Button m_RuleButton;
        [SerializeField] Button[] m_ChipButtons;
        /// <summary>The dice faces' sprites, by face less 1.</summary>
        [SerializeField] Sprite[] m_FaceSprites;

        static UIGame13Root sInstance;

        long[] mChips;
        long mSelChip;
        bool mCanBet;
        readonly long[] mConfirmed = new long[52];
        readonly long[] mPending = new long[52];

        public static UIGame13Root GetInstance() { return sInstance; }
        public static UIGame13Root get() { return sInstance; }
        public static UIGame13Root fgl() { return sInstance; }

        void Awake()
        {
            sInstance = this;
        }

        void Start()
        {
            PveRoomSICBOInfo room = JsonUtility.FromJson<PveRoomSICBOInfo>(LMMonoSingleton<LobbyManager>.GetInstance().GetRoomBody().roomInfo.fixRoomPrivate);
            mChips = System.Array.ConvertAll(room.blindShow, chip => (long)chip);
            mSelChip = mChips[0];
            for (int i = 0; i < m_ChipButtons.Length; i++)
            {
                int chip = i;
                m_ChipButtons[i].onClick.AddListener(() => mSelChip = mChips[chip]);
            }
            m_RuleButton.onClick.AddListener(() => fir(MenuPanelKind.Rule));

            m_TableChips.Init();
            m_TableChips.ApplyTableLayout(true, false);
            m_TableChips.HideChipsPanel();
            m_Result.HideResultPanel();
            m_Rule.Hide();
            if (room.gameStatus != null && room.gameStatus.gameStatus == WaitDealingGameState.enGameState_bet)
            {
                OpenBet();
            }

            MessageHub.Listen(GameId, (int)LotteryBetSubscription.SUBS_GAME_START, OnGameStart);
            MessageHub.Listen(GameId, (int)LotteryBetSubscription.SUBS_GAME_STOP_BET, OnStopBet);
            MessageHub.Listen(GameId, (int)LotteryBetSubscription.SUBS_BET, OnBet);
            MessageHub.Listen(GameId, (int)LotteryBetSubscription.SUBS_CLEAR_BET, OnClearBet);
            MessageHub.Listen(GameId, (int)LotteryBetSubscription.SUBS_COMP_CARDS_RES, OnResult);
        }

        void OnDestroy()
        {
            MessageHub.Cancel(GameId, (int)LotteryBetSubscription.SUBS_GAME_START, OnGameStart);
            MessageHub.Cancel(GameId, (int)LotteryBetSubscription.SUBS_GAME_STOP_BET, OnStopBet);
            MessageHub.Cancel(GameId, (int)LotteryBetSubscription.SUBS_BET, OnBet);
            MessageHub.Cancel(GameId, (int)LotteryBetSubscription.SUBS_CLEAR_BET, OnClearBet);
            MessageHub.Cancel(GameId, (int)LotteryBetSubscription.SUBS_COMP_CARDS_RES, OnResult);
            if (sInstance == this)
            {
                sInstance = null;
            }
        }

        #region table
        /// <summary>Sends a bet of the selected chip on the zone tapped (0..51), while betting is open.</summary>
        public void TryBet(int num)
        {
            if (!mCanBet)
            {
                return;
            }
            int kind = 0;
            while (num >= KindStarts[kind].Length)
            {
                num -= KindStarts[kind++].Length;
            }
            CS_SUBS_SEND_BET bet = new CS_SUBS_SEND_BET { betType = (SixDiceOdds)kind, betStart = KindStarts[kind][num], betCount = mSelChip };
            UIManager.SendGameMessage(CommandCode.CMD_GAME_MESSAGE, GameId, (int)LotteryBetSubscription.SUBS_BET, JsonUtility.ToJson(bet));
        }

        public long[] GetChipsList() { return mChips; }

        /// <summary>The chip selected for the next bet.</summary>
        public long GetIos_iap_bet() { return mSelChip; }

        /// <summary>A dice face's sprite (1..6).</summary>
        public Sprite getTypeImgInPlane(int face)
        {
            return m_FaceSprites[face - 1];
        }

        static int ZoneOf(oneBet bet)
        {
            int zone = System.Array.IndexOf(KindStarts[(int)bet.betType], bet.betStart);
            for (int kind = 0; kind < (int)bet.betType; kind++)
            {
                zone += KindStarts[kind].Length;
            }
            return zone;
        }

        void ShowZone(int zone)
        {
            m_TableChips.UpdateChipInfo(zone, mConfirmed[zone] + mPending[zone], mConfirmed[zone], mPending[zone]);
        }

        /// <summary>A new round: the table is cleared, upright and open to bets; the last result goes.</summary>
        void OpenBet()
        {
            mCanBet = true;
            System.Array.Clear(mConfirmed, 0, mConfirmed.Length);
            System.Array.Clear(mPending, 0, mPending.Length);
            m_TableChips.HideCurrentItem();
            m_TableChips.StartChipsTween();
            m_TableChips.ShowChipsPanel();
            m_TableChips.ApplyTableLayout(false, true);
            m_Result.HideResultPanel();
        }
        #endregion

        #region panels
        /// <summary>Opens or closes a panel: the rules, or none.</summary>
        internal void fir(MenuPanelKind kind)
        {
            switch (kind)
            {
                case MenuPanelKind.CloseAll:
                    m_Rule.Hide();
                    break;
                case MenuPanelKind.Rule:
                    m_Rule.Toggle(true);
                    break;
            }
        }
        #endregion

        #region server
        static T Body<T>(NetMessage message)
        {
            return JsonUtility.FromJson<T>(message.Parse<SC_CMD_GAME_MESSAGE>().body.privatedata);
        }

        static bool IsMe(string playerId)
        {
            return playerId == LMMonoSingleton<LoginManager>.GetInstance().GetAccountBaseInfo().id;
        }

        void OnGameStart(NetMessage message)
        {
            OpenBet();
        }

        /// <summary>Betting ends: taps are refused, the press marks go and the table tilts back.</summary>
        void OnStopBet(NetMessage message)
        {
            mCanBet = false;
            m_TableChips.HideChipsPanel();
            m_TableChips.StopChipsTween();
            m_TableChips.ApplyTableLayout(true, true);
        }

        /// <summary>One's own bet taken: the zone shows its amounts and pulses.</summary>
        void OnBet(NetMessage message)
        {
            SC_SUBS_SEND_BET reply = Body<SC_SUBS_SEND_BET>(message);
            if (!IsMe(reply.playerid))
            {
                return;
            }
            int zone = ZoneOf(reply.bet);
            mPending[zone] += reply.bet.betCount;
            ShowZone(zone);
            m_TableChips.SelectChipBet(zone);
        }

        /// <summary>One's own bets not yet confirmed are taken back.</summary>
        void OnClearBet(NetMessage message)
        {
            if (!IsMe(Body<SC_SUBS_SEND_BET_CLEAR>(message).playerid))
            {
                return;
            }
            m_TableChips.StartChipsTween();
            for (int i = 0; i < mPending.Length; i++)
            {
                if (mPending[i] != 0)
                {
                    mPending[i] = 0;
                    ShowZone(i);
                }
            }
        }

        /// <summary>The three dice, and one's win or loss when one has bet; a win's chip flies.</summary>
        void OnResult(NetMessage message)
        {
            SC_SUBS_GAME_RESULET result = Body<SC_SUBS_GAME_RESULET>(message);
            mCanBet = false;
            m_TableChips.HideChipsPanel();
            CmpPlayer me = result.nowPlayer;
            bool played = me != null && (me.bet > 0 || me.confirmBet > 0);
            long winLose = me != null ? me.winLose : 0;
            m_Result.ShowResult(winLose > 0, result.ball, winLose, played);
            m_Result.PlayChipFly(winLose > 0);
        }
        #endregion
    }
}
