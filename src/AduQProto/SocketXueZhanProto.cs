using System;
using JsonFx;

namespace AduQProto
{
    /// <summary>
    /// Serializable plain classes: field names are the wire keys, so renaming a field silently
    /// drops that value on the other side.
    /// </summary>
    [Serializable]
    public class SC_SUBS_GAME_DEALING
    {
        /// <summary>
        /// Typed as the TableStateA enum here while SC_SUBS_GAME_STATUS carries the state as a
        /// plain int; both must agree on numbering.
        /// </summary>
        public TableStateA gameStatus;
        /// <summary>
        /// A string here, but an int in SC_SUBS_GAME_STATUS and GameHistory; compare them only
        /// after converting one side.
        /// </summary>
        public string gameUniqueId;
        public int waitTime;
        public int logicSeq;
    }

    // 有玩家选择了带局
    [Serializable]
    public class SC_SUBS_WILL_LOBBY
    {

        /// <summary>
        /// Messages that carry logicSeq also carry it in every other game message, so a client can
        /// order or discard stale updates by it.
        /// </summary>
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
        /// Whole chips in int; this game's amounts are all int, while BandarQ uses long for the
        /// same fields.
        /// </summary>
        public int betCount; // 押注数量
    }

    // 玩家押注后返回
    [Serializable]
    public class SC_SUBS_SEND_BET
    {

        public int iCharId; // 玩家的iCharId
        public int betCount; // 这次押注多少
        public int totalJetton; // 已经押注多少
        public int allPacketJetton; // 已经押注带筹码的数量
        public int logicSeq; // 操作的位置
    }

    // 玩家加注筹码
    [Serializable]
    public class CS_SUBS_ADD_CHIPS
    {

        /// <summary>
        /// Sent as long but echoed back as int in SC_SUBS_ADD_CHIPS, so values above int range
        /// cannot round-trip.
        /// </summary>
        public long addToJetton; // 当前加注筹码数
    }

    //客户端发来押注操作
    [Serializable]
    public class SC_SUBS_ADD_CHIPS
    {

        public int iCharId; // 玩家的iCharId
        public int bet; // 总的押注数            
        public int addToJetton; // 最终押注数
        public int allPacketJetton; // 已经押注带筹码的数量
        public int logicSeq; // 操作的位置
    }

    [Serializable]
    public class CmpPlayer
    {

        public int CharId;
        public string playerid;
        public string nickName; // 昵称
        /// <summary>
        /// Per-player amounts in int; summed totals across a table can exceed int range and should
        /// be added as long.
        /// </summary>
        public int bet; // every one的ante
        public int winJetton; // 赢 得筹码
        public int feeJetton; // 水
        public int cardType; // 牌型
        /// <summary>
        /// Null or empty when cards are not shown; check length before indexing.
        /// </summary>
        public int[] holeCards;
        public int totalJetton; // 已经押注筹码
        public int allPacketJetton; // 已经押注筹码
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

        public int charId; // 玩家的iCharId
        /// <summary>
        /// Holds the string player id, unlike charId which holds the numeric one, despite the
        /// shared comment.
        /// </summary>
        public string playerid; // 玩家的iCharId
        public string playerNickName; // 玩家的Nick
        /// <summary>
        /// When false the remaining seat fields describe no player and should not be read.
        /// </summary>
        public bool bIsSet; // true有玩家,false没有
        public int bet; // 只能押底注和加倍
        public int jetton; // 已经押注筹码
        public int allPacketJetton; // 已经押注筹码带筹码
        public bool isPlaying;// true这局参与游戏false这局不参与游戏
        public int[] cardList;
        public bool willStandUp;
        public bool willLobby;//是否带局
        public bool isShowCard;// true亮牌false没亮牌
    }

    [Serializable]
    public class SC_SUBS_GAME_STATUS
    {
        /// <summary>
        /// Int here but string in SC_SUBS_GAME_DEALING; keep the two in step when matching a round.
        /// </summary>
        public int gameUniqueId; // 游戏唯一ID
        public int gameStatus; // 当前游戏状态 IGameStatus
        public int logicSeq;
        public int button; // 庄家Button
        public ChairStatus[] chairStatusList; // 所有玩家的状态
        public int curOpRemainSec; // 操作剩余时间
        /// <summary>
        /// Spelled curOpAllSce on the wire; correcting the spelling breaks the mapping.
        /// </summary>
        public int curOpAllSce; // IGameStatus当前状态的总时长
        /// <summary>
        /// Plain ints here, whereas BandarQ sends WinShortSummary values under the same name.
        /// </summary>
        public int[] shortHistory; // 历史记录
        /// <summary>
        /// Spelled vedioAddress; the key must stay as is.
        /// </summary>
        public string vedioAddress;//录像地址
        /// <summary>
        /// May be null when no round has finished yet.
        /// </summary>
        public SC_SUBS_COMP_CARDS_RES lastResult;
    }

    [Serializable]
    public class FixRoomTexasInfo
    {

        public int minGold;
        public int maxGold;
        public SC_SUBS_GAME_STATUS gameStatus;
    }
    // 历史中的玩家信息
    [Serializable]
    public class hisMemberInfo
    {
        public string name; // 玩家名字
        public int iChairId; // 椅子的id
        public int bet; // 投注额
        public int winJetton; // 玩家赢的钱
        public int feeJetton; // 系统抽的水
        /// <summary>
        /// Described as remaining value after bet and fee, so it is not the raw stake.
        /// </summary>
        public int totalJetton; // 下注加抽水之后的剩余值
    }
    // 历史记录结构
    [Serializable]
    public class GameHistory
    {
        public int uniqueId; // 本局游戏ID
        public int roomType; // 房间类型
        public int roomId; // 房间ID
        public int mxPlayer; // 玩家的最大数
        /// <summary>
        /// Seconds, not milliseconds; int seconds overflow in 2038.
        /// </summary>
        public int time; // 开始时的时间戳秒
        public int Button;
        public int[] dice;
        public hisMemberInfo[] memList;
        public bool isVoid;
    }

}
