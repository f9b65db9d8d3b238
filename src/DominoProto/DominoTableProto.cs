/*
 * Message shapes for a domino table: added chips, a card comparison split into pots with jackpot
 * wins, seat and whole-table status, preselection, pot updates, jackpot buying and its pool, and
 * one seat of a history record. All are serializable classes of public fields; chip amounts are
 * longs, while every jackpot value is an int.
 */
namespace DominoProto
{
    [System.Serializable]
    public class SC_SUBS_ADD_CHIPS
    {
        public int iCharId;
        public long addToJetton;
        public long allPacketJetton;
        public int logicSeq;
    }

    [System.Serializable]
    public class CmpPlayer
    {
        public int CharId;
        public string playerid;
        public string nickName;
        public bool directOver;
        public long winJetton;
        public long feeJetton;
        public int cardType;
        /// <summary>
        /// CmpPlayer carries both cardList and holeCards, whereas the seat status below carries
        /// only holeCards.
        /// </summary>
        public int[] cardList;
        public int[] holeCards;
        public long totalJetton;
        public long allPacketJetton;
    }

    [System.Serializable]
    public class PotCmpRes
    {
        /// <summary>
        /// Each pot lists its own players, winners and shown key cards, so one comparison can name
        /// different winners per pot.
        /// </summary>
        public CmpPlayer[] CmpPlayerList;
        public int[] WinnerList;
        public int[] ShowKeyCard;
        public int winNoticeType;
    }

    [System.Serializable]
    public class JackpotRes
    {
        public int CharId;
        public int winJetton;
    }

    [System.Serializable]
    public class SC_SUBS_COMP_CARDS_RES
    {
        /// <summary>
        /// One PotCmpRes per pot, while AllPlayerCmpRes and AllJackpotWinRes sit outside the pots.
        /// </summary>
        public PotCmpRes[] GameResult;
        public CmpPlayer[] AllPlayerCmpRes;
        public JackpotRes[] AllJackpotWinRes;
        public int logicSeq;
    }

    [System.Serializable]
    public class ChairStatus
    {
        public int charId;
        public string playerid;
        public string playerNickName;
        public bool bIsSet;
        public long iTurnJetton;
        public long totalJetton;
        public long allPacketJetton;
        public int betType;
        public bool isPlaying;
        public int[] holeCards;
        /// <summary>
        /// Jackpot buys are kept for this turn and the last, both as ints.
        /// </summary>
        public int thisTurnBuyJackpot;
        public int lastTurnBuyJackpot;
    }

    [System.Serializable]
    public class SC_SUBS_GAME_STATUS
    {
        public int gameUniqueId;
        public int gameStatus;
        public int logicSeq;
        public int button;
        public ChairStatus[] chairStatusList;
        /// <summary>
        /// Same long[] shape as SC_SUBS_UPDATE_POTLIST, which sends the pots on their own.
        /// </summary>
        public long[] potList;
        public int[] publicCardList;
        public int curOpChair;
        public int curOpRemainSec;
        public int curOpAllSce;
        public SC_SUBS_NOTICE_BET noticeBet;
        public int leftSendCardTime;
        public int leftCheckCardTime;
        public int gamePlayingStatus;
        // Stays -1000 when the message carries no balance.
        public long myAllPackageMoney = -1000L;
    }

    [System.Serializable]
    public class SC_SUBS_PRE_SELECTION
    {
        public int selectRes;
    }

    [System.Serializable]
    public class SC_SUBS_UPDATE_PRESELECTION
    {
        /// <summary>
        /// canSelect is an int, not a bool, and travels with the current selectRes.
        /// </summary>
        public int canSelect;
        public int selectRes;
    }

    [System.Serializable]
    public class SC_SUBS_UPDATE_POTLIST
    {
        public long[] potList;
        public int logicSeq;
    }

    [System.Serializable]
    public class CS_SUBS_BUY_JACKPOT
    {
        /// <summary>
        /// The buy request holds only the amount; the reply echoes jackpotVal beside its result
        /// flag.
        /// </summary>
        public int jackpotVal;
    }

    [System.Serializable]
    public class SC_SUBS_BUY_JACKPOT
    {
        public bool result;
        public int jackpotVal;
    }

    /// <summary>
    /// No fields: the message's type alone is the request.
    /// </summary>
    [System.Serializable]
    public class CS_SUBS_OPEN_RAISE
    {
    }

    /// <summary>
    /// The jackpot pool the server pushes to the table.
    /// </summary>
    [System.Serializable]
    public class SC_SUBS_WIN_JACKPOT
    {
        public int val;
    }

    /// <summary>
    /// One seat of a game history record: betState 1 is a fold.
    /// </summary>
    [System.Serializable]
    public class hisMemberInfo
    {
        public bool bIsSet;
        public bool bIsPlay;
        public string name;
        public int iChairId;
        public long winJetton;
        public long feeJetton;
        public long totalJetton;
        public string icon;
        public int[] handCards;
        public int betState;
    }
}
