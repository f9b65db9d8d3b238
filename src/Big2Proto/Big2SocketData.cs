/*
 * Defines serializable messages for a Big2 table, where a seat's play is a BetDecision together
 * with a group of cards typed by PokerHandType. A turn runs in three steps: SC_SUBS_NOTICE_BET
 * prompts one iCharId with the allowed cards, a required card and the button state;
 * CS_SUBS_SEND_BET carries the chosen decision and cards; SC_SUBS_SEND_BET echoes them back with
 * isOk, error and the seat's remaining card count. SC_SUBS_GAME_STATUS is the full snapshot and
 * nests the current noticeBet, so the pending prompt travels inside it. Room list, room detail,
 * history, the 7POKER word pair and autoplay cancellation follow.
 */
using System;

namespace Big2Proto
{
    // S2C 所有D2C 游戏开始 新的一句牌 
    [Serializable]
    public class SC_SUBS_GAME_START
    {
        public ChairStatus[] playerIdList;
        public int waitTime;
        public int gameUniqueId;
        public int logicSeq;
    }

    [Serializable]
    public class SC_SUBS_SEND_HAND_CARD
    {


        /// <summary>
        /// Unlike BandarQ's SC_SUBS_SEND_HAND_CARD, this message has no charId field, so nothing in
        /// it names the owning seat.
        /// </summary>
        public int[] cardList;
        public int logicSeq; // 操作的位置
    }

    [Serializable]
    public class SC_SUBS_NOTICE_BET
    {
        public int iCharId; // 玩家的iCharId
        public int turnSec; // 这个选择状态的开始时间，它会和IGameStatus总时间，剩余时间通知。
        public PokerHandType playCardType; // 玩家打的牌型成员
        public ActionButtonState buttonState; // 游戏按钮状态
        public int[] bigThancardList; // 给用户打牌的牌，按小到大排列
        public int mustHaveCard; // 必须包含的牌
        public int leftCardCount; // 玩家最开始剩余的卡牌数
        public int selfTurnSec; // 玩家操作剩余时间
        public int logicSeq; // 操作的位置
    }

    [Serializable]
    public class CS_SUBS_SEND_BET
    {
        /// <summary>
        /// The reply, SC_SUBS_SEND_BET, repeats these same three fields as betType, playCardType
        /// and cardList, next to the player's iCharId.
        /// </summary>
        public BetDecision betType;
        public PokerHandType playCardType;
        public int[] cardList;
    }

    [Serializable]
    public class SC_SUBS_SEND_BET
    {
        /// <summary>
        /// isOk and error sit in the same message as the echoed play, so a rejected play comes back
        /// as this type rather than as a separate message.
        /// </summary>
        public bool isOk;
        public string error;
        public int iCharId; // 玩家的iCharId
        public BetDecision betType; // 玩家的操作：过、不过和打的牌 IGameStatu
        public PokerHandType playCardType; // 玩家打的牌型成员
        public int[] cardList; // 打的这些牌，哪些扑克
        public bool isNewPlay; // 是不是新出牌组
        public int leftCardCount; // 玩家打出牌后的剩余数量
        public bool isAutoPlay;
        public int logicSeq; // 操作的位置
    }

    [Serializable]
    public class CS_SUBS_IS_ONLINE
    {
        public int uniqueId;
    }

    [Serializable]
    public class SC_SUBS_IS_ONLINE
    {
        public int uniqueId;
    }

    [Serializable]
    public class CmpPlayer
    {
        public int CharId;
        public string playerid;
        public string nickName; // 昵称
        public long winJetton; // 赢 得筹码
        public long feeJetton; // 水
        /// <summary>
        /// This CmpPlayer has no bet, cardType or holeCards; it carries only the win, fee and
        /// finalJetton amounts, all as long.
        /// </summary>
        public long finalJetton;// 单游戏结果
    }


    // 比牌后发给客户端的信息
    [Serializable]
    public class SC_SUBS_COMP_CARDS_RES
    {

        public CmpPlayer[] AllPlayerCmpRes; // 所有玩家的输赢列表
        public int logicSeq;
    }
    // 单玩家信息
    [Serializable]
    public class ChairStatus
    {

        public int charId; // 玩家的iCharId
        public bool bIsSet; // true有玩家,false没有
        public string playerid; // 玩家的iCharId
        public string playerNickName; // 玩家的Nick
        public long totalJetton; // 身上筹码
        public long allPacketJetton; // 身上包含下注后筹码
        public int cardCount; // 牌的个数
        public bool isPlaying;// true这局参与游戏false这局不参与游戏
        public BetDecision playerAction; // 玩家的操作：过、不过和打的牌
        public int[] playCardList; // 他选择的牌
      
        /// <summary>
        /// holeCards holds the actual cards, while cardCount holds only a number, and playCardList
        /// holds the cards chosen in the last action.
        /// </summary>
        public int[] holeCards; // 带着玩家手牌
      
        public bool willStandUp;
        public bool willLobby;//是否带局
    }

    [Serializable]
    public class SC_SUBS_GAME_STATUS
    {
        public int gameUniqueId; // 游戏唯一ID
        public int gameStatus; // 当前游戏状态 IGameStatus
        public int logicSeq;
        public ChairStatus[] chairStatusList; // 所有玩家的状态
        public int curOpChair; // 当前是谁操作
        public int curOpRemainSec; // 操作剩余时间
        public int curOpAllSce; // 操作总时间
        /// <summary>
        /// The nested noticeBet is a full SC_SUBS_NOTICE_BET with its own logicSeq and timers,
        /// beside the snapshot's curOpChair and curOpRemainSec.
        /// </summary>
        public SC_SUBS_NOTICE_BET noticeBet; // 给当前用户的通知
        public int leftSendCardTime; // 发牌剩余时间。用于新牌剩余记牌协议

        public long myAllPackageMoney; // 自己全部的筹码
        /// <summary>
        /// The name is spelled vedioAddres here but vedioAddress in BandarQ's status, so code that
        /// looks this key up by name must use this spelling.
        /// </summary>
        public string vedioAddres;//录像地址
        public bool isAutoPlay;
    }

    [Serializable]
    public class FixRoomBig2Info
    {

        /// <summary>
        /// The room info here gives only smallStake and the snapshot, without BandarQ's minGold and
        /// maxGold range.
        /// </summary>
        public int smallStake; // 大老二底注
        public SC_SUBS_GAME_STATUS gameStatus;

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

    // QuerRoomList
    [Serializable]
    public class oneRoom
    {

        public int roomId;
        public int blind;
        public int playerCount;
        public bool fast;
        /// <summary>
        /// playerIcon and playerName are separate arrays; nothing in the type keeps them the same
        /// length or aligned by index.
        /// </summary>
        public int[] playerIcon;
        public string[] playerName;
    }
    [Serializable]
    public class SC_SUBS_QUERY_ROOMLIST
    {

        public int roomType; // 房间类型
        public oneRoom[] roomList;
        public long allJetton;
        public string willShowMessage;//广播消息
    }

    //客户端发来刷新某个房间 详细
    [Serializable]
    public class roomDetail
    {

        /// <summary>
        /// roomDetail has the same fields as oneRoom, minus blind and fast.
        /// </summary>
        public int roomId;
        public int playerCount;
        public int[] playerIcon;
        public string[] playerName;
    }
    [Serializable]
    public class SC_SUBS_QUERY_ROOM_DETAIL
    {

        public int roomType; // 房间类型
        public roomDetail[] roomList;
    }
    // 历史中的玩家信息
    [Serializable]
    public class hisMemberInfo
    {
        public string name; // 玩家名字
        public int icon; // 玩家头像 
        public int iChairId; // 椅子的id
        public long winJetton; // 玩家赢的钱
        public long feeJetton; // 系统抽的水
        public long totalJetton; // 下注加抽水之后的剩余值
        public int cardCount; // 玩家的牌的张数
    }
    // 历史记录结构
    [Serializable]
    public class GameHistory
    {
        public int uniqueId; // 本局游戏ID
        public int roomType; // 房间类型
        public int roomId; // 房间ID
        public int blind; // 房间倍率
        public int time; // 开始时的时间戳秒
        /// <summary>
        /// chair holds a single seat id, while handLeftCard is a separate int array of leftover
        /// cards.
        /// </summary>
        public int chair; // 结算时第一玩家的椅子 id
        public int[] handLeftCard; // 手牌剩余的牌
        public hisMemberInfo[] memList;
    }


    // 可以直接用msg 转换 打比赛发送的文字
    [Serializable]
    public class CS_SUBS_LOBBY_WORD_7POKER
    {
        /// <summary>
        /// The request carries only cmd; the SC_SUBS_LOBBY_WORD_7POKER reply returns the same cmd
        /// together with the word string.
        /// </summary>
        public int cmd;
    }

    [Serializable]
    public class SC_SUBS_LOBBY_WORD_7POKER
    {
        public int cmd;
        public string word;
        
    }


    // 取消托管
    [Serializable]
    public class CS_SUBS_CANCEL_AUTOPLAY
    {
    }

    // 取消托管
    [Serializable]
    public class SC_SUBS_CANCEL_AUTOPLAY
    {
        /// <summary>
        /// This reply names the seat by chairId, where the other broadcasts in this file use
        /// iCharId.
        /// </summary>
        public int chairId;
        public int logicSeq;
    }
}
