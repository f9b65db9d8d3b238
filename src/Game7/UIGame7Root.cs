using System;
using System.Collections.Generic;
using ClientProto;
using RouletteProto;
using UnityEngine;
using UnityEngine.UI;

namespace Game7
{
    /// <summary>
    /// Root page of Game 7 (game id "7"), opened on entering its room. It sets up the betting table
    /// for the room's type, sends the bets tapped on it, switches it between 2D and 3D, and turns the
    /// server's round messages into calls on the table: betting opens and stops, bet amounts, the
    /// winning number, and a clean table for each new round.
    /// </summary>
    public class UIGame7Root : MonoBehaviour
    {
        public const string GameId = "7";

        [SerializeField] UIGame7TableChips mTableChips;
        [SerializeField] Button m_Table3DButton;

        public static UIGame7Root Instance { get; private set; }

        public enTableType CurTableType;
        /// <summary>The room's chip values, smallest first.</summary>
        public long[] CurAllBlind;
        /// <summary>The chip value a tap bets.</summary>
        public long CurOneChips;

        /// <summary>
        /// The bet kind of each outside bet, from Red on in the order of enExternalType; an outside
        /// bet's start is its place among the bets of its kind (Red 0, Black 1, the second column 1 ...).
        /// </summary>
        static readonly BetOddsType[] ExternalOdds =
        {
            BetOddsType.enOdds_redBlack, BetOddsType.enOdds_redBlack,
            BetOddsType.enOdds_smallBig, BetOddsType.enOdds_smallBig,
            BetOddsType.enOdds_evenOdd, BetOddsType.enOdds_evenOdd,
            BetOddsType.enOdds_2to1, BetOddsType.enOdds_2to1, BetOddsType.enOdds_2to1,
            BetOddsType.enOdds_bigEvenOdd, BetOddsType.enOdds_bigEvenOdd,
            BetOddsType.enOdds_smallEvenOdd, BetOddsType.enOdds_smallEvenOdd,
            BetOddsType.enOdds_head, BetOddsType.enOdds_head, BetOddsType.enOdds_head, BetOddsType.enOdds_head, BetOddsType.enOdds_head,
            BetOddsType.enOdds_dozen, BetOddsType.enOdds_dozen, BetOddsType.enOdds_dozen,
        };

        /// <summary>This round's bets on each cell: everyone's, and the player's own.</summary>
        readonly Dictionary<int, long> mAllBets = new Dictionary<int, long>();
        readonly Dictionary<int, long> mMyBets = new Dictionary<int, long>();
        KeyValuePair<BetSubscriptionCode, MessageHub.MessageHandler>[] mHandlers;
        bool mIs3D;

        void Awake()
        {
            Instance = this;
        }

        void Start()
        {
            SC_CMD_ROOM_ENTER_body room = LMMonoSingleton<LobbyManager>.GetInstance().GetRoomBody();
            PveRoomRouletteInfo info = JsonUtility.FromJson<PveRoomRouletteInfo>(room.roomInfo.fixRoomPrivate);
            CurTableType = (enTableType)room.roomInfo.roomtype;
            CurAllBlind = (long[])info.blindShow.Clone();
            Array.Sort(CurAllBlind);
            CurOneChips = CurAllBlind[0];
            mTableChips.Init(CurTableType);
            if (info.gameStatus != null && info.gameStatus.gameStatus == DealingGameState.enGameState_bet)
            {
                mTableChips.StartBet();
            }
            m_Table3DButton.onClick.AddListener(SwitchTable3D);
            mHandlers = new[]
            {
                new KeyValuePair<BetSubscriptionCode, MessageHub.MessageHandler>(BetSubscriptionCode.SUBS_GAME_START, OnGameStart),
                new KeyValuePair<BetSubscriptionCode, MessageHub.MessageHandler>(BetSubscriptionCode.SUBS_GAME_STOP_BET, OnStopBet),
                new KeyValuePair<BetSubscriptionCode, MessageHub.MessageHandler>(BetSubscriptionCode.SUBS_BET, OnBet),
                new KeyValuePair<BetSubscriptionCode, MessageHub.MessageHandler>(BetSubscriptionCode.SUBS_COMP_CARDS_RES, OnResult),
            };
            foreach (var handler in mHandlers)
            {
                MessageHub.Listen(GameId, (int)handler.Key, handler.Value);
            }
        }

        void OnDestroy()
        {
            if (mHandlers != null)
            {
                foreach (var handler in mHandlers)
                {
                    MessageHub.Cancel(GameId, (int)handler.Key, handler.Value);
                }
            }
            if (Instance == this)
            {
                Instance = null;
            }
        }

        void SwitchTable3D()
        {
            mIs3D = !mIs3D;
            mTableChips.TableTo3D(mIs3D, true);
        }

        /// <summary>The 50-number table is numbered from 0 (cell i is number i), the others from 1 (cell i is number i + 1).</summary>
        int NumberOfCell(int cell)
        {
            return CurTableType == enTableType.T50 ? cell : cell + 1;
        }

        int CellOfNumber(int number)
        {
            return CurTableType == enTableType.T50 ? number : number - 1;
        }

        /// <summary>Bets the chip value on a number; the table reports number cells counted from 1.</summary>
        public void SendNumberClickBet(int nID)
        {
            SendBet(BetOddsType.enOdds_straightSingle, NumberOfCell(nID - 1));
        }

        /// <summary>Bets the chip value on an outside bet (60 to 80).</summary>
        public void SendExternClickBet(int nID)
        {
            int index = nID - (int)enExternalType.Red;
            BetOddsType kind = ExternalOdds[index];
            SendBet(kind, index - Array.IndexOf(ExternalOdds, kind));
        }

        void SendBet(BetOddsType kind, int start)
        {
            CS_SUBS_SEND_BET bet = new CS_SUBS_SEND_BET { betType = kind, betStart = start, betCount = CurOneChips };
            UIManager.SendGameMessage(CommandCode.CMD_GAME_MESSAGE, GameId, (int)BetSubscriptionCode.SUBS_BET, JsonUtility.ToJson(bet));
        }

        /// <summary>The table cell of a bet: a number's cell, or the outside bet's id.</summary>
        int CellOfBet(oneBet bet)
        {
            if (bet.betType == (int)BetOddsType.enOdds_straightSingle)
            {
                return CellOfNumber(bet.betStart);
            }
            return (int)enExternalType.Red + Array.IndexOf(ExternalOdds, (BetOddsType)bet.betType) + bet.betStart;
        }

        static T Body<T>(NetMessage message)
        {
            return JsonUtility.FromJson<T>(message.Parse<SC_CMD_GAME_MESSAGE>().body.privatedata);
        }

        /// <summary>A new round: the table is cleared and betting opens.</summary>
        void OnGameStart(NetMessage message)
        {
            mAllBets.Clear();
            mMyBets.Clear();
            mTableChips.ClearAllChips();
            mTableChips.RemoveHighLight();
            mTableChips.RemoveAllBlueImg();
            mTableChips.StartBet();
        }

        void OnStopBet(NetMessage message)
        {
            mTableChips.StopBet();
        }

        /// <summary>A bet placed by anyone: the cell shows everyone's total and the player's own.</summary>
        void OnBet(NetMessage message)
        {
            SC_SUBS_SEND_BET reply = Body<SC_SUBS_SEND_BET>(message);
            int cell = CellOfBet(reply.bet);
            long all, mine;
            mAllBets.TryGetValue(cell, out all);
            mMyBets.TryGetValue(cell, out mine);
            mAllBets[cell] = all += reply.bet.betCount;
            if (reply.playerid == LMMonoSingleton<LoginManager>.GetInstance().GetAccountBaseInfo().id)
            {
                mMyBets[cell] = mine += reply.bet.betCount;
            }
            mTableChips.SetOneBet(cell, all, mine, 0);
        }

        /// <summary>The ball drawn: betting is over and the winning number pulses.</summary>
        void OnResult(NetMessage message)
        {
            SC_SUBS_GAME_RESULET result = Body<SC_SUBS_GAME_RESULET>(message);
            mTableChips.StopBet();
            mTableChips.SetValueHighLight(CellOfNumber(result.ball));
        }
    }
}
