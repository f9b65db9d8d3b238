/*
 * Defines the serializable message and record shapes for the dice game: bet messages built from
 * the shared oneBet triple, round-phase and result messages, a full status object, and room, trend
 * and history queries. All types are plain public-field classes with no methods, so every field
 * starts at its default (0, false or null) until deserialization or code assigns it, and array
 * fields are null rather than empty when unset. Many in-room messages carry an int logicSeq next
 * to their payload.
 */
namespace SICBOProto
{
    using UnityEngine;

    [System.Serializable]
    public class SC_SUBS_GAME_START
    {
        public WaitDealingGameState gameStatus;
        public string gameUniqueId;
        public int waitTime;
        public string vedioAddress;
        public int logicSeq;
    }

    [System.Serializable]
    public class SC_SUBS_GAME_STOP_BET
    {
        public WaitDealingGameState gameStatus;
        public string gameUniqueId;
        public int waitTime;
        public int logicSeq;
    }

    [System.Serializable]
    public class SC_SUBS_GAME_DEALING
    {
        public WaitDealingGameState gameStatus;
        public string gameUniqueId;
        public int waitTime;
        public int logicSeq;
    }

    /// <summary>
    /// Has the same betType, betStart and betCount fields as oneBet, declared as its own class
    /// rather than wrapping a oneBet.
    /// </summary>
    [System.Serializable]
    public class CS_SUBS_SEND_BET
    {
        public SixDiceOdds betType;
        public int betStart;
        public long betCount;
    }

    /// <summary>
    /// Carries a single oneBet, whereas the _CONFIRM, _UNDO, _2X and _SAME_GAME types below carry
    /// whole oneBet arrays.
    /// </summary>
    [System.Serializable]
    public class SC_SUBS_SEND_BET
    {
        public string playerid;
        public oneBet bet;
        public long totalJetton;
        public int logicSeq;
    }

    [System.Serializable]
    public class SC_SUBS_SEND_BET_CONFIRM
    {
        public string playerid;
        public oneBet[] betConfirm;
        public int logicSeq;
    }

    /// <summary>
    /// newBetLists holds a complete oneBet array; _2X and _SAME_GAME share this shape plus an
    /// errorMsg string, and _CLEAR carries no bet list at all.
    /// </summary>
    [System.Serializable]
    public class SC_SUBS_SEND_BET_UNDO
    {
        public string playerid;
        public oneBet[] newBetLists;
        public int logicSeq;
    }

    [System.Serializable]
    public class SC_SUBS_SEND_BET_2X
    {
        public string playerid;
        public oneBet[] newBetLists;
        public string errorMsg;
        public int logicSeq;
    }

    [System.Serializable]
    public class SC_SUBS_SEND_BET_CLEAR
    {
        public string playerid;
        public int logicSeq;
    }

    [System.Serializable]
    public class SC_SUBS_SEND_SAME_GAME
    {
        public string playerid;
        public oneBet[] newBetLists;
        public string errorMsg;
        public int logicSeq;
    }

    [System.Serializable]
    public class CmpPlayer
    {
        public string playerid;
        public string nickName;
        public long bet;
        public long confirmBet;
        public long winLose;
        public long totalJetton;
    }

    /// <summary>
    /// Repeats the three oneBet fields flat and adds winJetton instead of nesting a oneBet, so code
    /// moving data between the two must copy the shared fields one by one.
    /// </summary>
    [System.Serializable]
    public class winBet
    {
        public SixDiceOdds betType;
        public int betStart;
        public long betCount;
        public long winJetton;
    }

    /// <summary>
    /// Also nested into SC_SUBS_GAME_STATUS as lastResult, so the same result shape arrives both on
    /// its own and inside a status object.
    /// </summary>
    [System.Serializable]
    public class SC_SUBS_GAME_RESULET
    {
        public CmpPlayer nowPlayer;
        public int[] ball;
        public winBet[] winBet;
        public int waitTime;
        public int logicSeq;
    }

    /// <summary>
    /// Odds arrive here as a float array, while HistoryBet keeps odds as a string; nothing in this
    /// type ties the lengths of its int and float arrays together.
    /// </summary>
    [System.Serializable]
    public class PveRoomSICBOInfo
    {
        public int blindMin;
        public int blindMax;
        public int[] blindShow;
        public int[] blindMinLists;
        public int[] blindMaxLists;
        public float[] odds;
        public SC_SUBS_GAME_STATUS gameStatus;
    }
    
    [System.Serializable]
    public class ChairStatus
    {
        public string playerid;
        public string playerNickName;
        public oneBet[] notSureBetList;
        public oneBet[] confirmBetLists;
        public long jetton;
    }

    /// <summary>
    /// Aggregates the pieces defined around it: the current player's ChairStatus, the confirmed bet
    /// list, the remaining and total seconds of the current step, and the previous result, so one
    /// message holds the whole room state these types describe.
    /// </summary>
    [System.Serializable]
    public class SC_SUBS_GAME_STATUS
    {
        public string gameUniqueId;
        public WaitDealingGameState gameStatus;
        public DiceEatMode leopardType;
        public int logicSeq;
        public ChairStatus nowPlayer;
        public oneBet[] allConfirmBetLists;
        public int curOpRemainSec;
        public int curOpAllSce;
        public string vedioAddress;
        public SC_SUBS_GAME_RESULET lastResult;
    }

    /// <summary>
    /// Each historyBall pairs a ball value with a column and row, so evenLists and bigLists carry
    /// grid positions as well as values, while balls is a plain value list.
    /// </summary>
    [System.Serializable]
    public class historyBallLists
    {
        public int[] balls;
        public historyBall[] evenLists;
        public historyBall[] bigLists;
    }

    [System.Serializable]
    public class historyBall
    {
        public int ball;
        public int column;
        public int row;
    }

    [System.Serializable]
    public class CS_SUBS_QUERY_HISTORY
    {
        public int roomId;
    }

    [System.Serializable]
    public class SC_SUBS_QUERY_HISTORY
    {
        public int roomId;
        public historyBallLists bigBallList;
    }

    [System.Serializable]
    public class oneRoom
    {
        public int roomType;
        public int roomId;
        public int blindMin;
        public int blindMax;
        public int playerCount;
        public int[] balls;
    }

    [System.Serializable]
    public class SC_SUBS_QUERY_ROOMLIST
    {
        public oneRoom[] roomList;
        public string willShowMessage;
    }
    
    [System.Serializable]
    public class SC_SUBS_ROOM_BACKLOBBY
    {
        public bool result;
        public string levelPlayerId;
        public long jetton;
        public string reason;
    }

    /// <summary>
    /// One row of SC_SUBS_QUERY_ROW_HISTORY.his; BallGameHistory below keeps only its periode,
    /// roomType and ball fields.
    /// </summary>
    [System.Serializable]
    public class GameHistory
    {
        public int periode;
        public string type;
        public SixBallRoomType roomType;
        public long amount;
        public int[] ball;
        public long finalJetton;
        public int historyUniqueId;
    }

    [System.Serializable]
    public class oneBet
    {
        public SixDiceOdds betType;
        public int betStart;
        public long betCount;
    }

    [System.Serializable]
    public class HistoryBet
    {
        public int time;
        public int win;
        public int winTime;//中几次
        public string odds;//赔率
        public oneBet bet;
    }

    [System.Serializable]
    public class BallGameHistory
    {
        public int periode;
        public SixBallRoomType roomType;
        public int[] ball;
    }

    [System.Serializable]
    public class SC_SUBS_QUERY_BALL_HISTORY
    {
        public BallGameHistory[] his;
    }

    [System.Serializable]
    public class SC_SUBS_QUERY_HISTORY_Detail
    {
        public int periode;
        public string type;
        public int[] ball;
        public HistoryBet[] betLists;
    }

    [System.Serializable]
    public class SC_SUBS_QUERY_ROW_HISTORY
    {
        public GameHistory[] his;
    }
    
    [System.Serializable]
    public class SC_SUBS_BET_ERROR
    {
        public string errorMsg;
        public int logicSeq;
    }
}
