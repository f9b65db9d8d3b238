using System;
using Common;

namespace OGLOKProto
{
    #region 游戏开始

    /// <summary>
    /// 开始游戏
    /// </summary>
    [Serializable]
    public class SC_SUBS_GAME_START
    {
        /// <summary>
        /// 当前游戏状态
        /// </summary>
        public BallGameState gameStatus;
        /// <summary>
        /// 唯一游戏ID
        /// </summary>
        public string gameUniqueId;
        /// <summary>
        /// 服务器剩余时间
        /// </summary>
        public int waitTime;
        /// <summary>
        /// 上次归纳的时间影像
        /// </summary>
        public string vedioAddress;
        /// <summary>
        /// 此资讯是否有过期： 流水号
        /// </summary>
        public int logicSeq;
    }
    /// <summary>
    /// 停止下注
    /// </summary>
    [Serializable]
    public class SC_SUBS_GAME_STOP_BET
    {
        /// <summary>
        /// 当前游戏状态
        /// </summary>
        public BallGameState gameStatus;
        /// <summary>
        /// 唯一游戏ID
        /// </summary>
        public string gameUniqueId;
        /// <summary>
        /// 服务器剩余时间
        /// </summary>
        public int waitTime;
        /// <summary>
        /// 此资讯是否有过期： 流水号
        /// </summary>
        public int logicSeq;
    }
    /// <summary>
    /// 游戏发牌
    /// </summary>
    [Serializable]
    public class SC_SUBS_GAME_DEALING
    {
        /// <summary>
        /// 当前游戏状态
        /// </summary>
        public BallGameState gameStatus;
        /// <summary>
        /// 唯一游戏ID
        /// </summary>
        public string gameUniqueId;
        /// <summary>
        /// 服务器剩余时间
        /// </summary>
        public int waitTime;
        /// <summary>
        /// 此资讯是否有过期： 流水号
        /// </summary>
        public int logicSeq;
    }
    #endregion

    #region 投注
    /// <summary>
    /// 游戏结纳投注
    /// </summary>
    [Serializable]
    public class CS_SUBS_SEND_BET
    {
        /// <summary>
        /// 投注类型(线的开始和结束)
        /// </summary>
        public BallOddsKind betType;
        /// <summary>
        /// 投注开始
        /// </summary>
        public int betStart;
        /// <summary>
        /// 投注金额
        /// </summary>
        public long betCount;
    }
    /// <summary>
    /// 游戏结纳投注
    /// </summary>
    [Serializable]
    public class SC_SUBS_SEND_BET
    {
        /// <summary>
        /// 投注者唯一编号
        /// </summary>
        public string playerid;
        /// <summary>
        /// 投注信息
        /// </summary>
        public oneBet bet;
        /// <summary>
        /// 自己的叫金
        /// </summary>
        public long totalJetton;
        /// <summary>
        /// 此资讯是否有过期： 流水号
        /// </summary>
        public int logicSeq;
    }
    /// <summary>
    /// 投注确认(决定投注)
    /// </summary>
    [Serializable]
    public class SC_SUBS_SEND_BET_CONFIRM
    {
        /// <summary>
        /// 投注者唯一编号
        /// </summary>
        public string playerid;
        /// <summary>
        /// 投注确认Ex.多重订单形式
        /// </summary>
        public oneBet[] betConfirm;
        /// <summary>
        /// 此资讯是否有过期： 流水号
        /// </summary>
        public int logicSeq;
    }
    /// <summary>
    /// 投注取消(确认之前可Undo)
    /// </summary>
    [Serializable]
    public class SC_SUBS_SEND_BET_UNDO
    {
        /// <summary>
        /// 投注者唯一编号
        /// </summary>
        public string playerid;
        /// <summary>
        /// Undo可下注后的Ex.多重订单形式
        /// </summary>
        public oneBet[] newBetLists;
        /// <summary>
        /// 此资讯是否有过期： 流水号
        /// </summary>
        public int logicSeq;
    }
    /// <summary>
    /// 投注x2(确认之前可下注重复)
    /// </summary>
    [Serializable]
    public class SC_SUBS_SEND_BET_2X
    {
        /// <summary>
        /// 投注者唯一编号
        /// </summary>
        public string playerid;
        /// <summary>
        /// 投注n倍后的
        /// </summary>
        public oneBet[] newBetLists;
        /// <summary>
        /// 错误信息
        /// </summary>
        public string errorMsg;
        /// <summary>
        /// 此资讯是否有过期： 流水号
        /// </summary>
        public int logicSeq;
    }
    /// <summary>
    /// 清除投注(确认之前)
    /// </summary>
    [Serializable]
    public class SC_SUBS_SEND_BET_CLEAR
    {
        /// <summary>
        /// 投注者唯一编号
        /// </summary>
        public string playerid;
        /// <summary>
        /// 此资讯是否有过期： 流水号
        /// </summary>
        public int logicSeq;
    }
    /// <summary>
    /// 投注后可下注相同游戏
    /// </summary>
    [Serializable]
    public class SC_SUBS_SEND_SAME_GAME
    {
        /// <summary>
        /// 投注者唯一编号
        /// </summary>
        public string playerid;
        /// <summary>
        /// 投注后的
        /// </summary>
        public oneBet[] newBetLists;
        /// <summary>
        /// 错误信息
        /// </summary>
        public string errorMsg;
        /// <summary>
        /// 此资讯是否有过期： 流水号
        /// </summary>
        public int logicSeq;
    }
    #endregion

    #region 游戏结果
    /// <summary>
    /// 玩家数据信息
    /// </summary>
    [Serializable]
    public class CmpPlayer
    {
        /// <summary>
        /// 投注者 唯一编号
        /// </summary>
        public string playerid;
        /// <summary>
        /// 投注者昵称
        /// </summary>
        public string nickName;
        /// <summary>
        /// 投注者当前投注筹码
        /// </summary>
        public long bet;
        /// <summary>
        /// 投注者当前确认投注筹码
        /// </summary>
        public long confirmBet;
        /// <summary>
        /// 玩家输赢
        /// </summary>
        public long winLose;
        /// <summary>
        /// 玩家持有筹码
        /// </summary>
        public long totalJetton;
    }
    /// <summary>
    /// 中获之注
    /// </summary>
    [Serializable]
    public class winBet
    {
        /// <summary>
        /// 投注类型(线的开始和结束)
        /// </summary>
        public BallOddsKind betType;
        /// <summary>
        /// 投注开始
        /// </summary>
        public int betStart;
        /// <summary>
        /// 投注金额
        /// </summary>
        public long betCount;
        /// <summary>
        /// 中获筹码
        /// </summary>
        public long winJetton;
    }
    /// <summary>
    /// 开奖结果信息
    /// </summary>
    [Serializable]
    public class SC_SUBS_GAME_RESULET
    {
        /// <summary>
        /// 赢得筹码的玩家
        /// </summary>
        public CmpPlayer nowPlayer;
        /// <summary>
        /// 开出的球
        /// </summary>
        public int[] ball;
        /// <summary>
        /// 中奖投注
        /// </summary>
        public winBet[] winBet;
        /// <summary>
        /// 服务器剩余时间
        /// </summary>
        public int waitTime;
        /// <summary>
        /// 此资讯是否有过期： 流水号
        /// </summary>
        public int logicSeq;
    }
    #endregion
    

    #region 切换PVE服

    /// <summary>
    /// 赔率盘状态会从后端传赔率表过来
    /// </summary>
    [Serializable]
    public class PveRoomOGLOKInfo
    {
        /// <summary>
        /// 目前房间筹码门槛最小值；0=无下限；
        /// </summary>
        public long blindMin;
        /// <summary>
        /// 目前房间筹码门槛最大值；0=无上限；
        /// </summary>
        public long blindMax;
        /// <summary>
        /// 改游戏试玩房间可投注种类(赔率倍率)，blindShow[0]表示游戏里最小值(入场方块变化的最小值)
        /// </summary>
        public long[] blindShow;
        /// <summary>
        /// 根据玩家选择的倍率对应的博注最小值
        /// </summary>
        public long[] blindMinLists;
        /// <summary>
        /// 根据玩家选择的倍率对应的博注最大值
        /// </summary>
        public long[] blindMaxLists;
        /// <summary>
        /// 1.5-44,2.0倍-88
        /// </summary>
        public float[] odds;
        /// <summary>
        /// 当前任务桌子信息
        /// </summary>
        public SC_SUBS_GAME_STATUS gameStatus;
    }
    /// <summary>
    /// 网络连接的个人资讯(状态用)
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
        /// 未确定下注
        /// </summary>
        public oneBet[] notSureBetList;
        /// <summary>
        /// 确定下注
        /// </summary>
        public oneBet[] confirmBetLists;
        /// <summary>
        /// 剩余下注筹码
        /// </summary>
        public long jetton;
    }
    /// <summary>
    /// 特定资料中包含哪些子游戏
    /// </summary>
    [Serializable]
    public class SC_SUBS_GAME_STATUS
    {
        /// <summary>
        /// 当前房间唯一游戏ID
        /// </summary>
        public string gameUniqueId;
        /// <summary>
        /// 当前游戏状态
        /// </summary>
        public BallGameState gameStatus;
        /// <summary>
        /// 此资讯是否有过期： 流水号
        /// </summary>
        public int logicSeq;
        /// <summary>
        /// 个人的资讯
        /// </summary>
        public ChairStatus nowPlayer;
        /// <summary>
        /// 全体确定下注的内容
        /// </summary>
        public oneBet[] allConfirmBetLists;
        /// <summary>
        /// 当前操作剩余秒数
        /// </summary>
        public int curOpRemainSec;
        /// <summary>
        /// 当前操作的时间总长度
        /// </summary>
        public int curOpAllSce;
        /// <summary>
        /// 上次归纳的时间影像
        /// </summary>
        public string vedioAddress;
        /// <summary>
        /// Result of the last finished round, sent inside the status message. A client that joins
        /// or reconnects between rounds can then show the last draw without waiting for the next
        /// SC_SUBS_GAME_RESULET.
        /// </summary>
        public SC_SUBS_GAME_RESULET lastResult;
    }
    
    #endregion

    #region 开奖纪录
    /// <summary>
    /// 一整局的开奖球跟局数的对应
    /// </summary>
    [Serializable]
    public class historyBallLists
    {
        /// <summary>
        /// 局数
        /// </summary>
        public int periode;
        /// <summary>
        /// 彩池种类
        /// </summary>
        public RoomKind roomType;
        /// <summary>
        /// 球
        /// </summary>
        public int[] ball;
    }
    /// <summary>
    /// 每个球的位置
    /// </summary>
    [Serializable]
    public class historyBall
    {
        /// <summary>
        /// 球
        /// </summary>
        public int ball;
        /// <summary>
        /// 位置的行
        /// </summary>
        public int column;
        /// <summary>
        /// 位置的列
        /// </summary>
        public int row;
    }
    /// <summary>
    /// 查询开奖纪录
    /// </summary>
    [Serializable]
    public class CS_SUBS_QUERY_BALL_LIST
    {
    }
    /// <summary>
    /// 回传开奖纪录
    /// </summary>
    [Serializable]
    public class SC_SUBS_QUERY_BALL_LIST
    {
        /// <summary>
        /// 历史记录
        /// </summary>
        public historyBallLists[] his;
    }
    #endregion

    #region 登入游戏
    /// <summary>
    /// 针对网络连接的一个房间的信息启动
    /// </summary>
    [Serializable]
    public class oneRoom
    {
        /// <summary>
        /// 彩池种类
        /// </summary>
        public int roomType;
        /// <summary>
        /// 房间号
        /// </summary>
        public int roomId;
        /// <summary>
        /// 最低投注额
        /// </summary>
        public long blindMin;
        /// <summary>
        /// 最高投注额
        /// </summary>
        public long blindMax;
        /// <summary>
        /// 此桌现在人数
        /// </summary>
        public int playerCount;
        /// <summary>
        /// 开出的球
        /// </summary>
        public int[] balls;
    }
    /// <summary>
    /// 子游戏中启动最简单的查询当前房间信息
    /// </summary>
    [Serializable]
    public class SC_SUBS_QUERY_ROOMLIST
    {
        /// <summary>
        /// 可以玩的游戏
        /// </summary>
        public oneRoom[] roomList;
        /// <summary>
        /// 公告信息
        /// </summary>
        public string willShowMessage;
    }
    /// <summary>
    /// 返回大厅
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
    #endregion
    
    /// <summary>
    /// One bet, with its kind, start position and amount. The same shape is used for unconfirmed,
    /// confirmed, undo, 2x and repeat lists, so a change here affects every one of those messages.
    /// The RouletteProto oneBet is a separate type with an int betType rather than BallOddsKind, so
    /// the two cannot be passed to each other.
    /// </summary>
    [Serializable]
    public class oneBet
    {
        /// <summary>
        /// 投注类型(线的开始和结束)
        /// </summary>
        public BallOddsKind betType;
        /// <summary>
        /// 投注开始
        /// </summary>
        public int betStart;
        /// <summary>
        /// 投注金额
        /// </summary>
        public long betCount;
    }

    #region 通过编号抓取玩家对各封包的 交易纪录 每局要组一次
    /// <summary>
    /// 一整局的单笔投注记录
    /// </summary>
    [Serializable]
    public class HistoryBet
    {
        /// <summary>
        /// 时间
        /// </summary>
        public long time;
        /// <summary>
        /// 赢得的筹码
        /// </summary>
        public int win;
        /// <summary>
        /// 赢得的倍数
        /// </summary>
        public long winTime;
        /// <summary>
        /// 赔率
        /// </summary>
        public string odds;
        /// <summary>
        /// 投注信息
        /// </summary>
        public oneBet bet;
    }
    /// <summary>
    /// 游戏历史纪录
    /// </summary>
    [Serializable]
    public class GameHistory
    {
        /// <summary>
        /// 局数
        /// </summary>
        public int periode;
        /// <summary>
        /// 种类
        /// </summary>
        public string type;
        /// <summary>
        /// 彩池种类类别
        /// </summary>
        public RoomKind roomType;
        //金额
        public long amount;
        /// <summary>
        /// 局内开的球
        /// </summary>
        public int[] ball;
        //余额
        public long finalJetton;
        /// <summary>
        /// 封包id
        /// </summary>
        public int historyUniqueId;
    }
    /// <summary>
    /// 查询历史纪录细项
    /// </summary>
    [Serializable]
    public class CS_SUBS_QUERY_HISTORY_Detail
    {
        /// <summary>
        /// 封包id
        /// </summary>
        public int historyUniqueId;
    }
    /// <summary>
    /// 查询历史纪录细项
    /// </summary>
    [Serializable]
    public class OneDetailBet
    {
        /// <summary>
        /// 局数
        /// </summary>
        public int periode;
        /// <summary>
        /// 封包id
        /// </summary>
        public int historyUniqueId;
        /// <summary>
        /// 种类
        /// </summary>
        public string type;
        /// <summary>
        /// 局内开的球
        /// </summary>
        public int[] ball;
        /// <summary>
        /// Every bet placed in this round. The win for each bet is stored in its own HistoryBet, so
        /// the round total has to be added up from these entries. Note that HistoryBet.win is an
        /// int here but a long in the RouletteProto version.
        /// </summary>
        public HistoryBet[] betLists;
    }
    /// <summary>
    /// 该记录所有历史纪录细项
    /// </summary>
    [Serializable]
    public class SaveHisDetail
    {
        /// <summary>
        /// 历史纪录细项
        /// </summary>
        public OneDetailBet[] hisLists;
    }
    /// <summary>
    /// 查询历史纪录细项
    /// </summary>
    [Serializable]
    public class SC_SUBS_QUERY_HISTORY_Detail
    {
        /// <summary>
        /// 局数
        /// </summary>
        public int periode;
        /// <summary>
        /// 种类
        /// </summary>
        public string type;
        /// <summary>
        /// 局内开的球
        /// </summary>
        public int[] ball;
        /// <summary>
        /// Bets for the queried round, in the same form as OneDetailBet.betLists. This lets a reply
        /// be copied into SaveHisDetail without converting it.
        /// </summary>
        public HistoryBet[] betLists;
    }
    /// <summary>
    /// 查询历史纪录
    /// </summary>
    [Serializable]
    public class SC_SUBS_QUERY_ROW_HISTORY
    {
        /// <summary>
        /// 游戏历史记录
        /// </summary>
        public GameHistory[] his;
    }
    #endregion

    #region 投注错误

    /// <summary>
    /// 投注错误，回到原来的筹码投注桌
    /// </summary>
    [Serializable]
    public class SC_SUBS_BET_ERROR
    {
        /// <summary>
        /// 公告信息
        /// </summary>
        public string errorMsg;
        /// <summary>
        /// 此资讯是否有过期： 流水号
        /// </summary>
        public int logicSeq;
    }
    #endregion
}
