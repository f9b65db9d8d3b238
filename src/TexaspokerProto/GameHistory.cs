/*
 * Defines serializable message and record shapes for a poker table: hand start, hole and public
 * cards, the betting prompt, bets and chip top-ups, pot updates, the card comparison result per
 * pot entry, jackpot purchase and wins, pre-selection, and hand history. SC_SUBS_GAME_STATUS
 * gathers most of these into one object, nesting a ChairStatus array, the pot list, public cards
 * and an SC_SUBS_NOTICE_BET. The classes have no methods, so unset numeric fields are 0 and arrays
 * null, except myAllPackageMoney.
 */
namespace TexaspokerProto
{
    using UnityEngine;
    
    [System.Serializable]
    public class SetPlayerinfo
    {
        public string Id;
        public long totalJetton;
        public int chairId;
    }
    
    [System.Serializable]
    public class SC_SUBS_GAME_START
    {
        public ChairStatus[] playerIdList;
        public int checkCardCD;
        public int gameUniqueId;
        public int button;
        public int smallBlind;
        public int logicSeq;
    }

    [System.Serializable]
    public class SC_SUBS_SEND_HAND_CARD
    {
        public int[] cardList;
        public int logicSeq;
    }

    [System.Serializable]
    public class SC_SUBS_SEND_PUBLIC_CARDS
    {
        public int[] publicCardList;
        public int logicSeq;
    }

    /// <summary>
    /// bCanFullPot and bCanHalfPot sit beside iFullPot and iHalfPot as separate fields; the same
    /// object is embedded in SC_SUBS_GAME_STATUS.noticeBet.
    /// </summary>
    [System.Serializable]
    public class SC_SUBS_NOTICE_BET
    {
        public int iCharId;
        public int remaindSec;
        public bool bShowCheck;
        public bool bShowBet;
        public long callValue;
        public long iAllInVal;
        public bool bCanFullPot;
        public bool bCanHalfPot;
        public long iFullPot;
        public long iHalfPot;
        public long iCurTurnMaxJetton;
        public long iRaiseLeast;
        public long iTurnJetton;
        public long iAllInMost;
        public long iMyJetton;
        public int logicSeq;
    }

    /// <summary>
    /// betType is a plain int here, and the SC_SUBS_SEND_BET type adds iCharId, totalJetton and
    /// allPacketJetton.
    /// </summary>
    [System.Serializable]
    public class CS_SUBS_SEND_BET
    {
        public int betType;
        public long betCount;
    }

    [System.Serializable]
    public class SC_SUBS_SEND_BET
    {
        public int iCharId;
        public int betType;
        public long betCount;
        public long totalJetton;
        public long allPacketJetton;
        public int logicSeq;
    }

    /// <summary>
    /// The CS_ and SC_ types here have the same single long field.
    /// </summary>
    [System.Serializable]
    public class CS_SUBS_IS_ONLINE
    {
        public long uniqueId;
    }

    [System.Serializable]
    public class SC_SUBS_IS_ONLINE
    {
        public long uniqueId;
    }

    [System.Serializable]
    public class CS_SUBS_ADD_CHIPS
    {
        public long addToJetton;
    }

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
        public int[] cardList;
        public int[] holeCards;
        public long totalJetton;
        public long allPacketJetton;
    }
    
    /// <summary>
    /// One entry of SC_SUBS_COMP_CARDS_RES.GameResult, pairing a CmpPlayer array with the int
    /// arrays WinnerList and ShowKeyCard.
    /// </summary>
    [System.Serializable]
    public class PotCmpRes
    {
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

    /// <summary>
    /// GameResult nests CmpPlayer arrays inside each PotCmpRes while AllPlayerCmpRes is a separate
    /// flat CmpPlayer array, so the same CmpPlayer shape appears at two levels of one message.
    /// </summary>
    [System.Serializable]
    public class SC_SUBS_COMP_CARDS_RES
    {
        public PotCmpRes[] GameResult;
        public CmpPlayer[] AllPlayerCmpRes;
        public JackpotRes[] AllJackpotWinRes;
        public int logicSeq;
    }
    
    [System.Serializable]
    public class CS_SUBS_BUY_JACKPOT
    {
        public int jackpotVal;
    }

    [System.Serializable]
    public class SC_SUBS_BUY_JACKPOT
    {
        public bool result;
        public int jackpotVal;
    }
    
    /// <summary>
    /// Used both in SC_SUBS_GAME_START.playerIdList and in SC_SUBS_GAME_STATUS.chairStatusList.
    /// </summary>
    [System.Serializable]
    public class ChairStatus
    {
        public int charId;
        public string playerid;
        public string playerNickName;
        public bool bIsSet;

        public long iTurnJetton;//此轮池里下注
        public long totalJetton;
        public long allPacketJetton;
        public int betType;
        public bool isPlaying;
        public int[] holeCards;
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
        public long[] potList;
        public int[] publicCardList;
        public int curOpChair;
        public int curOpRemainSec;
        public int curOpAllSce;
        public SC_SUBS_NOTICE_BET noticeBet;
        
        public int leftSendCardTime;
        public int leftCheckCardTime;
        public int gamePlayingStatus;
        
        /// <summary>
        /// The only field in this file with an initializer: any instance created through its
        /// constructor starts at -1000 rather than 0 until assigned.
        /// </summary>
        public long myAllPackageMoney = -1000L;
    }

    [System.Serializable]
    public class CS_SUBS_PRE_SELECTION
    {
        public int selectRes;
    }

    [System.Serializable]
    public class SC_SUBS_PRE_SELECTION
    {
        public int selectRes;
    }

    /// <summary>
    /// Adds canSelect to the selectRes field that CS_SUBS_PRE_SELECTION and SC_SUBS_PRE_SELECTION
    /// share.
    /// </summary>
    [System.Serializable]
    public class SC_SUBS_UPDATE_PRESELECTION
    {
        public int canSelect;
        public int selectRes;
    }

    /// <summary>
    /// Has no fields, so the message it forms carries no payload; SC_SUBS_OPEN_RAISE carries result
    /// and logicSeq.
    /// </summary>
    [System.Serializable]
    public class CS_SUBS_OPEN_RAISE
    {
    }

    [System.Serializable]
    public class SC_SUBS_OPEN_RAISE
    {
        public bool result;
        public int logicSeq;
    }
    
    [System.Serializable]
    public class SC_SUBS_UPDATE_POTLIST
    {
        public long[] potList;
        public int logicSeq;
    }
    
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
    
    /// <summary>
    /// Hand history record nesting a hisMemberInfo array in memList; smallBlind and bigBlind sit
    /// beside smallBlindCount and bigBlindCount as separate int fields.
    /// </summary>
    [System.Serializable]
    public class GameHistory
    {
        public int uniqueId;
        public int roomType;
        public int roomId;
        public int mxPlayer;
        public int time;
        public int selfChair;
        public int Button;
        public int JackPot;
        public int[] ShowKeyCard;
        public int[] publicCardList;
        public int smallBlind;
        public int bigBlind;
        public hisMemberInfo[] memList;
        public int smallBlindCount;
        public int bigBlindCount;
    }

    [System.Serializable]
    public class SC_SUBS_WIN_JACKPOT
    {
        public int val;
    }
}
