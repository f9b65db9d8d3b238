/*
 * Defines the serializable message and state shapes for a BandarQ card table. CS_ types hold what
 * a player sends, and SC_ types hold replies and broadcasts, which usually add the acting player's
 * id and a logicSeq. SC_SUBS_GAME_STATUS is the full table snapshot: it nests one ChairStatus per
 * entry and the last SC_SUBS_COMP_CARDS_RES, and FixRoomTexasInfo wraps that snapshot with the
 * room's gold limits and bandarBuyIn. Jetton and win totals are long, while ids, counts and times
 * stay int. Because these are plain public fields, a field's name and type are what a serializer
 * reads and writes, so renaming or retyping one changes the message.
 */
using JsonFx;
using System;

namespace BandarQProto
{
    [Serializable]
    public class SC_SUBS_SHOW_CARD
    {
        public int charId;
        public int[] cardList;
    }

    [Serializable]
    public class SC_SUBS_GAME_START
    {
        /// <summary>
        /// Seats here use the same ChairStatus shape as chairStatusList in SC_SUBS_GAME_STATUS, so
        /// the start message and the snapshot describe a seat the same way.
        /// </summary>
        public ChairStatus[] playerIdList;
        public int gameUniqueId;
        public int button;
        public int waitTime;
        /// <summary>
        /// Enum values, sent as ints like the int array AduQ uses for the same key.
        /// </summary>
        public WinShortSummary[] shortHistory;
        public int logicSeq;
    }

    [Serializable]
    public class betSure
    {
        public int charId;
        /// <summary>
        /// betSure appears only as an element of SC_SUBS_GAME_STOP_BET.chairBetSure, giving one
        /// charId's bet totals, all as long.
        /// </summary>
        public long bet;
        public long totalJetton;
        public long allPacketJetton;
    }

    [Serializable]
    public class SC_SUBS_GAME_STOP_BET
    {
        /// <summary>
        /// Enum BetRoundState here while SC_SUBS_GAME_STATUS sends an int; numbering must match.
        /// </summary>
        public BetRoundState gameStatus;
        /// <summary>
        /// gameUniqueId is a string here and in SC_SUBS_GAME_DEALING but an int in
        /// SC_SUBS_GAME_START and SC_SUBS_GAME_STATUS, so code that matches ids across these
        /// messages has to convert one side.
        /// </summary>
        public string gameUniqueId;
        public betSure[] chairBetSure;
        public int waitTime;
        public int logicSeq;
    }

    [Serializable]
    public class SC_SUBS_GAME_DEALING
    {
        public BetRoundState gameStatus;
        public string gameUniqueId;
        public int waitTime;
        public int logicSeq;
    }

    // 有玩家选择了带局
    [Serializable]
    public class SC_SUBS_WILL_LOBBY
    {

        public int iCharId; // 玩家的iCharId
        public bool willLobby; // 是否带局
        public int logicSeq; // 操作的位置
    }

    // 有玩家选择站起
    [Serializable]
    public class SC_SUBS_WILL_STANDUP
    {

        public int iCharId; // 玩家的iCharId
        public bool willStandUp; // 是否站起
        public int logicSeq; // 操作的位置
    }

    // 有玩家选择续局.
    [Serializable]
    public class SC_SUBS_WILL_SAME_GAME
    {

        public int iCharId; // 玩家的iCharId
        public bool willSameGame; // 是否继续在本房间游戏
        public int logicSeq; // 操作的位置
    }

    // 玩家发起押注操作
    [Serializable]
    public class CS_SUBS_SEND_BET
    {

        /// <summary>
        /// A single bet request is int, with a top value of 2,147,483,647, while the totals in the
        /// SC_SUBS_SEND_BET reply are long.
        /// </summary>
        public int betCount; // 押注数量
    }

    // 玩家押注后返回
    [Serializable]
    public class SC_SUBS_SEND_BET
    {

        public int iCharId; // 玩家的iCharId
        public int betCount; // 这次押注多少
        public long totalJetton; // 已经押注多少
        public long allPacketJetton; // 已经押注筹码带筹码的数量
        public int logicSeq; // 操作的位置
    }

    // 玩家加注筹码
    [Serializable]
    public class CS_SUBS_ADD_CHIPS
    {

        public long addToJetton; // 当前加注筹码数
    }

    //客户端发来押注操作
    [Serializable]
    public class SC_SUBS_ADD_CHIPS
    {

        public int iCharId; // 玩家的iCharId
        public long bet; // 总的押注数            
        public long addToJetton; // 最终押注数
        public long allPacketJetton; // 已经押注筹码带筹码的数量
        public int logicSeq; // 操作的位置
    }

    [Serializable]
    public class CmpPlayer
    {
        public int CharId;
        public string playerid;
        public string nickName; // 昵称
        public long bet; // every one的ante
        public long winJetton; // 赢 得筹码
        public long feeJetton; // 水
        public int cardType; // 牌型
        public int[] holeCards;
        public long totalJetton; // 已经押注筹码
        public long allPacketJetton; // 已经押注筹码
    }
    // 发给该玩家的手牌信息
    [Serializable]
    public class SC_SUBS_SEND_HAND_CARD
    {

        public int charId;
        public int[] cardList;
        public int logicSeq; // 操作的位置
    }
    // 比牌后发给客户端的信息
    [Serializable]
    public class SC_SUBS_COMP_CARDS_RES
    {

        public CmpPlayer[] AllPlayerCmpRes; // 所有玩家的输赢列表
        public int logicSeq;
    }

    [Serializable]
    public class ChairStatus
    {

        /// <summary>
        /// The string playerid travels beside the int charId, so a seat can be matched by either
        /// key.
        /// </summary>
        public int charId; // 玩家的iCharId
        public string playerid; // 玩家的iCharId
        public string playerNickName; // 玩家的Nick
        public bool bIsSet; // true有玩家,false没有
        public long bet; // 只能押底注和加倍
        public long jetton; // 已经押注筹码
        public long allPacketJetton; // 已经押注筹码带筹码
        public bool isPlaying;// true这局参与游戏false这局不参与游戏

        public int[] cardList;
        public bool willStandUp;
        public bool willLobby;
        /// <summary>
        /// willStandUp, willLobby and willSameGame each have a matching SC_SUBS_WILL_* broadcast
        /// that carries the same bool for one iCharId. willSameGame and isBandarSit are seat flags
        /// that AduQ's ChairStatus does not have.
        /// </summary>
        public bool willSameGame;
        public bool isBandarSit;
        public bool isShowCard;// true亮牌false没亮牌
    }

    [Serializable]
    public class SC_SUBS_GAME_STATUS
    {
        public int gameUniqueId; // 游戏唯一ID
        public int gameStatus; // 当前游戏状态 IGameStatus
        public int logicSeq;
        public int button; // 庄家Button
        public ChairStatus[] chairStatusList; // 所有玩家的状态
        public int curOpRemainSec; // 操作剩余时间
        public int curOpAllSce; // IGameStatus当前状态的总时长
        public WinShortSummary[] shortHistory; // 历史记录
        public string vedioAddress;//录像地址
        /// <summary>
        /// lastResult nests a whole SC_SUBS_COMP_CARDS_RES, including that result's own logicSeq,
        /// which is separate from the snapshot's logicSeq.
        /// </summary>
        public SC_SUBS_COMP_CARDS_RES lastResult;
    }

    [Serializable]
    public class FixRoomTexasInfo
    {

        public int minGold;
        public int maxGold;
        public int bandarBuyIn;
        public SC_SUBS_GAME_STATUS gameStatus;
    }
    // 历史中的玩家信息
    [Serializable]
    public class hisMemberInfo
    {
        public string name; // 玩家名字
        public int iChairId; // 椅子的id
        /// <summary>
        /// In history, bet stays int while the win, fee and remaining amounts are long.
        /// </summary>
        public int bet; // 投注额
        public long winJetton; // 玩家赢的钱
        public long feeJetton; // 系统抽的水
        public long totalJetton; // 下注加抽水之后的剩余值
    }
    // 历史记录结构
    [Serializable]
    public class GameHistory
    {
        public int uniqueId; // 本局游戏ID
        public int roomType; // 房间类型
        public int roomId; // 房间ID
        public int mxPlayer; // 玩家的最大数
        public int time; // 开始时的时间戳秒
        public int Button;
        public int[] dice;
        public hisMemberInfo[] memList;
        public bool isVoid;
    }



    [Serializable]
    public class CS_SUBS_IS_ONLINE
    {
        /// <summary>
        /// CS_SUBS_IS_ONLINE and SC_SUBS_IS_ONLINE have the same single uniqueId field, so the
        /// reply echoes the request's shape.
        /// </summary>
        public int uniqueId;
    }

    [Serializable]
    public class SC_SUBS_IS_ONLINE
    {
        public int uniqueId;
    }
}
