using System;
using Common;

namespace Poker7Proto
{
    /// <summary>
    /// 网络连接时， 初始化坐标(为了让角色可以Join，都没有是位置0瞬间加入)
    /// </summary>
    [Serializable]
    public class SetPlayerinfo
    {
        /// <summary>
        /// 玩家ID
        /// </summary>
        public string Id;
        /// <summary>
        /// 持有筹码
        /// </summary>
        public long totalJetton;
        /// <summary>
        /// 桌角色ID(0~6)
        /// </summary>
        public int chairId;
    }
    /// <summary>
    /// 接受长的封包
    /// </summary>
    [Serializable]
    public class CS_SUBS_CALL_IN
    {
        /// <summary>
        /// 当前硬分值
        /// </summary>
        public long nowCoin;
        /// <summary>
        /// 是多少转换动画播放次数
        /// </summary>
        public int callCoinCount;
    }
    /// <summary>
    /// 确认长直播
    /// </summary>
    [Serializable]
    public class SC_SUBS_CALL_IN
    {
        /// <summary>
        /// 当前硬分值
        /// </summary>
        public long nowCoin;
        /// <summary>
        /// 包中的硬币的总数
        /// </summary>
        public long allPacketJetton;
        /// <summary>
        /// 是否该信息已过期判断循环
        /// </summary>
        public int logicSeq;
    }
    /// <summary>
    /// 投下的牌返回
    /// </summary>

    [Serializable]
    public class CS_SUBS_SET_FULL
    {
        /// <summary>
        /// 设置完
        /// </summary>
        public int card;
    }
    /// <summary>
    /// 游戏启动
    /// </summary>
    [Serializable]
    public class SC_SUBS_GAME_START
    {
        /// <summary>
        /// 资讯放在最新
        /// </summary>
        public ChairStatus nowPlayer; 
        /// <summary>
        /// 当前游戏状态
        /// </summary>
        public Game5RoundState gameStatus;
        /// <summary>
        /// 每台当前游戏ID
        /// </summary>
        public int gameUniqueId;
        /// <summary>
        /// 和赢取状态
        /// </summary>
        public int[] murniWinGet;
        /// <summary>
        /// 是否該信息已過期判斷循環
        /// </summary>
        public int logicSeq;
    }

    /// <summary>
    /// 投下的牌返回
    /// </summary>
    [Serializable]
    public class SC_SUBS_SET_FULL
    {
        /// <summary>
        /// 设置完
        /// </summary>
        public int card;
        /// <summary>
        /// 是否該信息已過期判斷循環
        /// </summary>
        public int logicSeq;
    }
    /// <summary>
    /// 发牌给各个玩家
    /// </summary>
    [Serializable]
    public class SC_SUBS_SEND_HAND_CARD
    {
        /// <summary>
        /// 卡清单的长度
        /// </summary>
        public int cardLength;
        /// <summary>
        /// 手裡的牌清单
        /// </summary>
        public int[] cardList;
        /// <summary>
        /// 是否該信息已過期判斷循環
        /// </summary>
        public int logicSeq;
    }
    /// <summary>
    /// 发牌给桌子
    /// </summary>
    [Serializable]
    public class SC_SUBS_SEND_PUBLIC_CARDS
    {
        /// <summary>
        /// 公共牌发送清单
        /// </summary>
        public int[] publicCardList;
        /// <summary>
        /// 是否該信息已過期判斷循環
        /// </summary>
        public int logicSeq;
    }

    /// <summary>
    /// 投注类型
    /// </summary>
    [Serializable]
    public class CS_SUBS_SEND_BET
    {
        /// <summary>
        /// 投注类型
        /// </summary>
        public int betType;
    }
    /// <summary>
    /// 其他玩家也会返回投注状态
    /// </summary>
    [Serializable]
    public class SC_SUBS_SEND_BET
    {
        /// <summary>
        /// 桌角色ID(0~6)
        /// </summary>
        public int iCharId;
        /// <summary>
        /// 投注类型
        /// </summary>
        public int betType;
        /// <summary>
        /// 增减筹码
        /// </summary>
        public int betCount;
        /// <summary>
        /// 投注的所有筹码
        /// </summary>
        public int[] betLists;
        /// <summary>
        /// 下注/全部押进筹码量
        /// </summary>
        public long totalJetton;
        /// <summary>
        /// 添加返回 -- 总额指数
        /// </summary>
        public long allPacketJetton;
        /// <summary>
        /// 添加返回 -- 游戏阶段
        /// </summary>
        public int mGameState;
        /// <summary>
        /// 添加返回 -- 混赢得的状态
        /// </summary>
        public int[] murniWinGet;
        /// <summary>
        /// 是否該信息已過期判斷循環
        /// </summary>
        public int logicSeq;
    }
    /// <summary>
    /// Player玩家数据信息
    /// </summary>
    [Serializable]
    public class CmpPlayer
    {
        /// <summary>
        /// 玩家唯一编号
        /// </summary>
        public string playerid;
        /// <summary>
        /// 玩家昵称
        /// </summary>
        public string nickName;
        /// <summary>
        /// 投注的筹码量
        /// </summary>
        public int bet;
        /// <summary>
        /// 赢得的筹码
        /// </summary>
        public long winJetton;
        /// <summary>
        /// 赢得的full量
        /// </summary>
        public long fullWin;
        /// <summary>
        /// 赢得的jackpot量
        /// </summary>
        public long jpWin;
        /// <summary>
        /// 赢得的murni量
        /// </summary>
        public long murniWin;
        /// <summary>
        /// 赢得的shadow量
        /// </summary>
        public long shadowWin;
        /// <summary>
        /// 玩家当前持有的筹码量
        /// </summary>
        public long totalJetton;
        /// <summary>
        /// 添加返回 -- 总额指数
        /// </summary>
        public long allPacketJetton;
    }
    /// <summary>
    /// 开奖结果信息
    /// </summary>
    [Serializable]
    public class SC_SUBS_COMP_CARDS_RES
    {
        /// <summary>
        /// 赢得筹码的玩家
        /// </summary>
        public CmpPlayer nowPlayer;
        /// <summary>
        /// 桌牌
        /// </summary>
        public int[] cardList;
        /// <summary>
        /// 桌牌
        /// </summary>
        public int[] ShowKeyCard;
        /// <summary>
        /// Hand type of the result as a bare int. No enum in this file names its values.
        /// </summary>
        public int cardType;
        /// <summary>
        /// Jackpot hand type. It is kept separate from cardType so that the ordinary result and the
        /// jackpot result can differ for the same cards.
        /// </summary>
        public int jPCardType;
        /// <summary>
        /// 是否該信息已過期判斷循環
        /// </summary>
        public int logicSeq;
    }
    /// <summary>
    /// 网络连接的个人资讯
    /// </summary>
    [Serializable]
    public class ChairStatus
    {
        /// <summary>
        /// 投注者唯一编号
        /// </summary>
        public string playerid;
        /// <summary>
        /// 投注者昵称
        /// </summary>
        public string playerNickName;
        /// <summary>
        /// 当前的投注筹码
        /// </summary>
        public int betJetton;
        /// <summary>
        /// 全部已投注的叫金
        /// </summary>
        public int[] betLists;
        /// <summary>
        /// 已投注筹码量
        /// </summary>
        public long totalJetton;
        /// <summary>
        /// 添加返回 -- 总额指数
        /// </summary>
        public long allPacketJetton;
        /// <summary>
        /// 添加返回 -- 下注类型
        /// </summary>
        public int betType;
        /// <summary>
        /// 添加返回 -- 手洞牌
        /// </summary>
        public int[] holeCards;
        /// <summary>
        /// 添加返回 -- 基础牌能组合成完整的一组数字
        /// </summary>
        public int fullSet;
    }
    /// <summary>
    /// 桌状态影响游戏状态
    /// </summary>
    [Serializable]
    public class SC_SUBS_GAME_STATUS
    {
        /// <summary>
        /// 每台当前游戏ID
        /// </summary>
        public int gameUniqueId;
        /// <summary>
        /// 当前游戏状态
        /// </summary>
        public Game5RoundState gameStatus;
        /// <summary>
        /// 是否該信息已過期判斷循環
        /// </summary>
        public int logicSeq;
        /// <summary>
        /// 资讯放在最新
        /// </summary>
        public ChairStatus nowPlayer;
        /// <summary>
        /// 当前操作剩余秒数
        /// </summary>
        public int curOpRemainSec;
        /// <summary>
        /// 当前操作的时间总长度
        /// </summary>
        public int curOpAllSce;
        /// <summary>
        /// 资金盘状态游戏状态
        /// </summary>
        public int[] mWinGet;
        /// <summary>
        /// Besar状态游戏状态
        /// </summary>
        public int[] bBet;
        /// <summary>
        /// 添加返回 -- 基础牌能组合成完整的一组数字
        /// </summary>
        public int fullSet;
        /// <summary>
        /// 添加返回 -- 开奖结果信息
        /// </summary>
        public SC_SUBS_COMP_CARDS_RES gameResult;
    }

    /// <summary>
    /// 网络连接进入到新场景 资金盘状态会从后端传赔率表过来
    /// </summary>
    [Serializable]
    public class PveRoomPoker7Info
    {
        /// <summary>
        /// 目前房间筹码涨幅门槛
        /// </summary>
        public int blind;
        /// <summary>
        /// 兑换比例
        /// </summary>
        public int coinToCash;
        /// <summary>
        /// 一次性可进入的比例
        /// </summary>
        public int callInCoin;
        /// <summary>
        /// 当前任务桌子信息
        /// </summary>
        public SC_SUBS_GAME_STATUS gameStatus;
    }

    #region 本地储存空间历史记录
    /// <summary>
    /// 游戏历史纪录
    /// </summary>
    [Serializable]
    public class GameHistory
    {
        /// <summary>
        /// 流水号--取得历史细目时使用
        /// </summary>
        public int uniqueId;
        /// <summary>
        /// 房間id
        /// </summary>
        public int roomId;
        /// <summary>
        /// 每回合游戏时间
        /// </summary>
        public int time;
        /// <summary>
        /// 种类
        /// </summary>
        public PokerShortcutKind type;
        /// <summary>
        /// 得分类型
        /// </summary>
        public string tipe;
        /// <summary>
        /// 局数
        /// </summary>
        public string name;
        /// <summary>
        /// 下注
        /// </summary>
        public int bet;
        /// <summary>
        /// 得分
        /// </summary>
        public long score;
        /// <summary>
        /// 桌牌
        /// </summary>
        public int[] cardList;
        /// <summary>
        /// Key cards shown for this round, copied from SC_SUBS_COMP_CARDS_RES.ShowKeyCard. Local
        /// history can therefore highlight the same cards the result screen highlighted.
        /// </summary>
        public int[] ShowKeyCard;
    }
    #endregion

    #region 进入首页获取房间cap

    /// <summary>
    /// 子游戏启动 (进入首页)
    /// </summary>
    [Serializable]
    public class oneRoom
    {
        /// <summary>
        /// 房间id
        /// </summary>
        public int roomId;
        /// <summary>
        /// 当前局数
        /// </summary>
        public string nowName;
        /// <summary>
        /// Royal次数
        /// </summary>
        public int royal;
        /// <summary>
        /// 五条次数
        /// </summary>
        public int FiveOfAKindCount;
        /// <summary>
        /// 顺子牌次数
        /// </summary>
        public int str;
        /// <summary>
        /// 四条次数
        /// </summary>
        public int FourOfAKindCount;
        /// <summary>
        /// 今日统计
        /// </summary>
        public int[] hisToday;
        /// <summary>
        /// 昨日统计
        /// </summary>
        public int[] hisYesterday;
    }
    /// <summary>
    /// 子游戏启动 (进入首页)
    /// </summary>
    [Serializable]
    public class SC_SUBS_QUERY_ROOMLIST
    {
        /// <summary>
        /// 房间种类
        /// </summary>
        public int roomType;
        /// <summary>
        /// 玩家可以玩的游戏
        /// </summary>
        public oneRoom[] roomList;
        /// <summary>
        /// 公告信息
        /// </summary>
        public string willShowMessage;
        /// <summary>
        /// 有开放的彩池
        /// </summary>
        public int[] roomTypeList;
    }

    #endregion

    #region 网络连接低端 服务器通知返回大厅
   
    /// <summary>
    /// 网络连接
    /// </summary>
    [Serializable]
    public class SC_SUBS_ROOM_BACKLOBBY
    {
        /// <summary>
        /// 是否离开桌子成功
        /// </summary>
        public bool result;
        /// <summary>
        /// 创立者名字
        /// </summary>
        public string levelPlayerId;
        /// <summary>
        /// 剩余筹码
        /// </summary>
        public long jetton;
        /// <summary>
        /// 失败原因
        /// </summary>
        public string reason;
    }
    /// <summary>
    /// 更新余额
    /// </summary>
    [Serializable]
    public class SC_SUBS_REFRESH_BALANCE
    {
        /// <summary>
        /// 当前硬分值
        /// </summary>
        public long nowCoin;
        /// <summary>
        /// 自己封包里的筹码数量
        /// </summary>
        public long allPacketJetton;
        /// <summary>
        /// 此信息是否有过期： 流水号
        /// </summary>
        public int logicSeq;
    }
    #endregion
}
