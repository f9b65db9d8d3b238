/*
 * Message shapes for a table game round: its start, the stop of betting, dealing, bets and added
 * chips, the hand dealt, the card comparison and the full table status, plus the flags a seat sets
 * for leaving, standing up or staying for the same game. Chip amounts are 64-bit longs, and each
 * SC_SUBS message carries a logicSeq.
 */
using System;

namespace DaduProto
{
    [Serializable]
    public class SC_SUBS_GAME_START
    {
        public ChairStatus[] playerIdList;
        public int gameUniqueId;
        public int button;
        public int waitTime;
        /// <summary>
        /// Here the history is an array of WinSummary records, where the other game's start message
        /// carries plain ints.
        /// </summary>
        public WinSummary[] shortHistory;
        public int logicSeq;
    }

    [Serializable]
    public class betSure
    {
        public int charId;
        public long bet;
        public long totalJetton;
        public long allPacketJetton;
    }

    [Serializable]
    public class SC_SUBS_GAME_STOP_BET
    {
        public RoundState gameStatus;
        /// <summary>
        /// gameUniqueId is a string in this message and in the dealing message, but an int in the
        /// start and status messages.
        /// </summary>
        public string gameUniqueId;
        public betSure[] chairBetSure;
        public int waitTime;
        public int logicSeq;
    }

    [Serializable]
    public class SC_SUBS_GAME_DEALING
    {
        public RoundState gameStatus;
        public string gameUniqueId;
        public int waitTime;
        public int logicSeq;
    }

    [Serializable]
    public class SC_SUBS_WILL_LOBBY
    {
        public int iCharId;
        public bool willLobby;
        public int logicSeq;
    }

    [Serializable]
    public class SC_SUBS_WILL_STANDUP
    {
        public int iCharId;
        public bool willStandUp;
        public int logicSeq;
    }

    [Serializable]
    public class SC_SUBS_WILL_SAME_GAME
    {
        public int iCharId;
        public bool willSameGame;
        public int logicSeq;
    }

    [Serializable]
    public class SC_SUBS_SEND_BET
    {
        public int iCharId;
        public long betCount;
        /// <summary>
        /// The seat's two chip totals ride along with the bet, the same pair that betSure and
        /// ChairStatus carry.
        /// </summary>
        public long totalJetton;
        public long allPacketJetton;
        public int logicSeq;
    }

    [Serializable]
    public class SC_SUBS_ADD_CHIPS
    {
        public int iCharId;
        public long bet;
        public long addToJetton;
        public long allPacketJetton;
        public int logicSeq;
    }

    [Serializable]
    public class CmpPlayer
    {
        public int CharId;
        public string playerid;
        public string nickName;
        public long bet;
        public long winJetton;
        public long feeJetton;
        public int cardType;
        public int[] holeCards;
        public long totalJetton;
        public long allPacketJetton;
    }

    [Serializable]
    public class SC_SUBS_SEND_HAND_CARD
    {
        public int[] cardList;
        public int logicSeq;
    }

    [Serializable]
    public class SC_SUBS_COMP_CARDS_RES
    {
        public CmpPlayer[] AllPlayerCmpRes;
        public int logicSeq;
    }

    [Serializable]
    public class ChairStatus
    {
        public int charId;
        public string playerid;
        public string playerNickName;
        public bool bIsSet;
        public long bet;
        public long jetton;
        public long allPacketJetton;
        public bool isPlaying;
        public int[] cardList;
        /// <summary>
        /// These three flags mirror the WILL_* messages, so a full status can restore them without
        /// replaying each one.
        /// </summary>
        public bool willStandUp;
        public bool willLobby;
        public bool willSameGame;
        public bool isBandarSit;
    }

    [Serializable]
    public class SC_SUBS_GAME_STATUS
    {
        public int gameUniqueId;
        /// <summary>
        /// A plain int here, while the stop-bet and dealing messages type the state as RoundState.
        /// </summary>
        public int gameStatus;
        public int logicSeq;
        public int button;
        public ChairStatus[] chairStatusList;
        public int curOpRemainSec;
        public int curOpAllSce;
        public WinSummary[] shortHistory;
        public string vedioAddress;
        /// <summary>
        /// Nests a whole comparison message, its own logicSeq and player list included.
        /// </summary>
        public SC_SUBS_COMP_CARDS_RES lastResult;
    }
}
