using System;
using Common;

namespace SAKONGProto
{
    #region 游戏开始
    /// <summary>
    /// 开始游戏
    /// </summary>
    [Serializable]
    public class SC_SUBS_GAME_START
    {
        /// <summary>
        /// 当前任务桌子信息：全桌子玩家状态
        /// </summary>
        public ChairStatus[] playerIdList;

        /// <summary>
        /// 当前游戏ID
        /// </summary>
        public int gameUniqueId;
        /// <summary>
        /// 庄家自己桌子ID
        /// </summary>
        public int button;
        /// <summary>
        /// 服务器剩余时间
        /// </summary>
        public int waitTime;
        /// <summary>
        /// 历史结果
        /// </summary>
        public BandarWinKind[] shortHistory;
        /// <summary>
        /// 是否该信息已过期判断循环
        /// </summary>
        public int logicSeq;
    }
    #endregion
    #region 投注
    /// <summary>
    /// 投注确定投资主管线，其他玩家可以通过这个信息了解整个信息
    /// </summary>
    [Serializable]
    public class betSure
    {
        /// <summary>
        /// 桌子
        /// </summary>
        public int charId;
        /// <summary>
        /// 投注的筹码量
        /// </summary>
        public long bet;
        /// <summary>
        /// 已确认投注筹码量
        /// </summary>
        public long totalJetton;
        /// <summary>
        /// 全部池总金额
        /// </summary>
        public long allPacketJetton;
    }
    #endregion
    /// <summary>
    /// 询问是否在线
    /// </summary>
    [Serializable]
    public class CS_SUBS_IS_ONLINE
    {
        /// <summary>
        /// 我的id
        /// </summary>
        public int uniqueId;
    }
    /// <summary>
    /// 在线回传
    /// </summary>
    [Serializable]
    public class SC_SUBS_IS_ONLINE
    {
        /// <summary>
        /// 我的id
        /// </summary>
        public int uniqueId;
    }
    /// <summary>
    /// 停止下注
    /// </summary>
    [Serializable]
    public class SC_SUBS_GAME_STOP_BET
    {
        /// <summary>
        /// 游戏状态
        /// </summary>
        public StandardGameState gameStatus;
        /// <summary>
        /// 游戏ID
        /// </summary>
        public string gameUniqueId;
        /// <summary>
        /// 各桌子确认的投注
        /// </summary>
        public betSure[] chairBetSure;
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
        /// 游戏状态
        /// </summary>
        public StandardGameState gameStatus;
        /// <summary>
        /// 游戏ID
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
    /// 设定离开选项(离开)
    /// </summary>
    [Serializable]
    public class SC_SUBS_WILL_LOBBY
    {
        /// <summary>
        /// 桌子id
        /// </summary>
        public int iCharId;
        /// <summary>
        /// 是否要离开
        /// </summary>
        public bool willLobby;
        /// <summary>
        /// 流水号
        /// </summary>
        public int logicSeq;
    }
    /// <summary>
    /// 设定离开选项(站起来)
    /// </summary>
    [Serializable]
    public class SC_SUBS_WILL_STANDUP
    {
        /// <summary>
        /// 桌子id
        /// </summary>
        public int iCharId;
        /// <summary>
        /// 是否要站起来
        /// </summary>
        public bool willStandUp;
        /// <summary>
        /// 流水号
        /// </summary>
        public int logicSeq;
    }
    /// <summary>
    /// 设定离开选项(跟上留下继续玩)
    /// </summary>
    [Serializable]
    public class SC_SUBS_WILL_SAME_GAME
    {
        /// <summary>
        /// 桌子id
        /// </summary>
        public int iCharId;
        /// <summary>
        /// 是否要继续玩
        /// </summary>
        public bool willSameGame;
        /// <summary>
        /// 流水号
        /// </summary>
        public int logicSeq;
    }
    /// <summary>
    /// 投注家确认
    /// </summary>
    [Serializable]
    public class CS_SUBS_SEND_BET
    {
        /// <summary>
        /// 投注大小
        /// </summary>
        public long betCount;
    }
    /// <summary>
    /// 投注家结论回传
    /// </summary>
    [Serializable]
    public class SC_SUBS_SEND_BET
    {
        /// <summary>
        /// 桌子id
        /// </summary>
        public int iCharId;
        /// <summary>
        /// 投注大小
        /// </summary>
        public long betCount;
        /// <summary>
        /// 确认投注筹码量
        /// </summary>
        public long totalJetton;
        /// <summary>
        /// 全部池总金额
        /// </summary>
        public long allPacketJetton;
        /// <summary>
        /// 此资讯是否有过期： 流水号
        /// </summary>
        public int logicSeq;
    }
    /// <summary>
    /// 投注嘉总额
    /// </summary>
    [Serializable]
    public class CS_SUBS_ADD_CHIPS
    {
        /// <summary>
        /// 投注大小
        /// </summary>
        public long addToJetton;
    }
    /// <summary>
    /// 投注加总额返回
    /// </summary>
    [Serializable]
    public class SC_SUBS_ADD_CHIPS
    {
        /// <summary>
        /// 桌子id
        /// </summary>
        public int iCharId;
        /// <summary>
        /// 投注大小
        /// </summary>
        public long bet;
        /// <summary>
        /// 已加投注筹码量
        /// </summary>
        public long addToJetton;
        /// <summary>
        /// 全部池总金额
        /// </summary>
        public long allPacketJetton;
        /// <summary>
        /// 此资讯是否有过期： 流水号
        /// </summary>
        public int logicSeq;
    }

    #region 游戏结果
    /// <summary>
    /// 玩家数据信息
    /// </summary>
    [Serializable]
    public class CmpPlayer
    {
        /// <summary>
        /// 桌子id
        /// </summary>
        public int CharId;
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
        /// 玩家输赢
        /// </summary>
        public long winJetton;
        /// <summary>
        /// 手续费
        /// </summary>
        public long feeJetton;
        /// <summary>
        /// 牌型
        /// </summary>
        public int cardType;
        /// <summary>
        /// 桌牌，最后一张会备用改
        /// </summary>
        public int[] holeCards;
        /// <summary>
        /// 目前持有钱的量
        /// </summary>
        public long totalJetton;
        /// <summary>
        /// 全部池总金额
        /// </summary>
        public long allPacketJetton;
    }
    /// <summary>
    /// 发牌给玩家
    /// </summary>
    [Serializable]
    public class SC_SUBS_SEND_HAND_CARD
    {
        /// <summary>
        /// 玩家加牌（1~2张）
        /// </summary>
        public int[] cardList;
        /// <summary>
        /// 是否该信息已过期判断循环
        /// </summary>
        public int logicSeq;
    }
    /// <summary>
    /// 开奖结果信息
    /// </summary>
    [Serializable]
    public class SC_SUBS_COMP_CARDS_RES
    {
        /// <summary>
        /// 所有玩家开牌
        /// </summary>
        public CmpPlayer[] AllPlayerCmpRes;
        /// <summary>
        /// 是否该信息已过期判断循环
        /// </summary>
        public int logicSeq;
    }
    /// <summary>
    /// 网络连接的个人资讯(状态用)
    /// </summary>
    [Serializable]
    public class ChairStatus
    {
        /// <summary>
        /// 桌子id
        /// </summary>
        public int charId;
        /// <summary>
        /// 投注者唯一编号
        /// </summary>
        public string playerid;
        /// <summary>
        /// 投注者昵称
        /// </summary>
        public string playerNickName;
        /// <summary>
        /// 有没有在投注
        /// </summary>
        public bool bIsSet;
        /// <summary>
        /// 投注筹码量
        /// </summary>
        public long bet;
        /// <summary>
        /// 持有叫金
        /// </summary>
        public long jetton;
        /// <summary>
        /// 全部池总金额
        /// </summary>
        public long allPacketJetton;
        /// <summary>
        /// 有没有在玩
        /// </summary>
        public bool isPlaying;
        /// <summary>
        /// 桌牌
        /// </summary>
        public int[] cardList;
        /// <summary>
        /// 要站起来
        /// </summary>
        public bool willStandUp;
        /// <summary>
        /// 要回主页了
        /// </summary>
        public bool willLobby;
        /// <summary>
        /// 要继续动作
        /// </summary>
        public bool willSameGame;
        /// <summary>
        /// 庄家是否坐下
        /// </summary>
        public bool isBandarSit;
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
        public int gameStatus;
        /// <summary>
        /// 是否該信息已過期判斷循環
        /// </summary>
        public int logicSeq;
        /// <summary>
        /// 庄家的桌子id
        /// </summary>
        public int button;
        /// <summary>
        /// 这坐子的状态
        /// </summary>
        public ChairStatus[] chairStatusList;
        /// <summary>
        /// 当前操作剩余秒数
        /// </summary>
        public int curOpRemainSec;
        /// <summary>
        /// 当前操作的时间总长度
        /// </summary>
        public int curOpAllSce;
        /// <summary>
        /// 30局历史
        /// </summary>
        public BandarWinKind[] shortHistory;
        /// <summary>
        /// 上次归纳的时间影像
        /// </summary>
        public string vedioAddress;
        /// <summary>
        /// 游戏结果平台资讯
        /// </summary>
        public SC_SUBS_COMP_CARDS_RES lastResult;
    }
    #endregion
}
