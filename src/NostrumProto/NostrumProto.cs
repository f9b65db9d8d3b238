using System;
using Common;

namespace NostrumProto
{
    /// <summary>
    /// 单个房间信息
    /// </summary>
    [Serializable]
    public class RoomUnit
    {
        /// <summary>
        /// 房间ID
        /// </summary>
        public int roomId;
        /// <summary>
        /// 玩家名称
        /// </summary>
        public string playerName;
        /// <summary>
        /// 玩家可否玩
        /// </summary>
        public bool bIsCanPlay;
    }
    /// <summary>
    /// 支付点
    /// </summary>
    [Serializable]
    public class PayPoint
    {
        /// <summary>
        /// 列号
        /// </summary>
        public int Column;
        /// <summary>
        /// 卷轴的号码
        /// </summary>
        public int reel;
    }
    /// <summary>
    /// 赢法
    /// </summary>
    [Serializable]
    public class LineBase
    {
        /// <summary>
        /// Line number that lineDetail belongs to. Per-line win records elsewhere
        /// (PayLineData.iLineNum) carry line numbers too, so both need to mean the same thing for a
        /// win to be drawn on the right path.
        /// </summary>
        public int lineNum;
        /// <summary>
        /// 赢法
        /// </summary>
        public PayPoint[] lineDetail;
    }
    /// <summary>
    /// 子游戏中最简单的查询当前房间信息 资讯
    /// </summary>
    [Serializable]
    public class SC_SUBS_QUERY_ROOMLIST
    {
        /// <summary>
        /// 表示拉霸机(1)，彩金机(2)，超靓机(3)
        /// </summary>
        public int roomType;
        /// <summary>
        /// 可以玩的玩家
        /// </summary>
        public RoomUnit[] roomList;
        /// <summary>
        /// 公告信息
        /// </summary>
        public string willShowMessage;
        /// <summary>
        /// 该彩池有开启的场次 
        /// </summary>
        public int[] roomTypeList;
        /// <summary>
        /// 彩池累积金额
        /// </summary>
        public long showJetton;
        /// <summary>
        /// 赔率
        /// </summary>
        public GameOddsUnit[] gameOddsList;
    }
    /// <summary>
    /// 信息放入后会传回的相同信息的流水号 更新余额
    /// </summary>
    [Serializable]
    public class SC_SUBS_REFRESH_BALANCE
    {
        /// <summary>
        /// Coin value shown next to allPacketJetton. This version of the balance message carries
        /// both, while the LotteryProto version has only allPacketJetton, so code shared between
        /// games cannot assume this field exists.
        /// </summary>
        public int nowCoin;
        /// <summary>
        /// Chip total in the player's own packet. It is a long while nowCoin is an int, so the two
        /// must not be stored in the same variable without a range check.
        /// </summary>
        public long allPacketJetton;
        /// <summary>
        /// 此信息是否有过期： 流水号
        /// </summary>
        public int logicSeq;
    }
    /// <summary>
    /// 自动倍数
    /// </summary>
    [Serializable]
    public class CS_SUBS_SET_AUTO_TIMES
    {
        /// <summary>
        /// 自动次数
        /// </summary>
        public int autoTimes;
    }
    /// <summary>
    /// 自动倍数返回
    /// </summary>
    [Serializable]
    public class SC_SUBS_SET_AUTO_TIMES
    {
        /// <summary>
        /// 自动次数
        /// </summary>
        public int autoTimes;
        /// <summary>
        /// 此信息是否有过期： 流水号
        /// </summary>
        public int logicSeq;
    }
    /// <summary>
    /// 筹码变更
    /// </summary>
    [Serializable]
    public class CS_SUBS_BROAD_CHANGE_BET
    {
        /// <summary>
        /// 投注金额
        /// </summary>
        public int bet;
    }
    /// <summary>
    /// 筹码变更返回
    /// </summary>
    [Serializable]
    public class SC_SUBS_BROAD_CHANGE_BET
    {
        /// <summary>
        /// 投注金额
        /// </summary>
        public int bet;
        /// <summary>
        /// 此信息是否有过期： 流水号
        /// </summary>
        public int logicSeq;
    }
    /// <summary>
    /// 游戏开始
    /// </summary>
    [Serializable]
    public class CS_SUBS_GAME_START
    {
        /// <summary>
        /// 当前投金
        /// </summary>
        public int iBet;
        /// <summary>
        /// 是否为自动投注游戏
        /// </summary>
        public bool bIsAuto;
    }
    /// <summary>
    /// 生成结果
    /// </summary>
    [Serializable]
    public class SymbolList
    {
        /// <summary>
        /// 图标
        /// </summary>
        public int[] Symbol;
    }
    /// <summary>
    /// 每行的奖励
    /// </summary>
    [Serializable]
    public class PayLineData
    {
        /// <summary>
        /// 行数
        /// </summary>
        public int iLineNum;
        /// <summary>
        /// 奖金由于图标名称
        /// </summary>
        public int winType;
        /// <summary>
        /// 得分
        /// </summary>
        public long winScore;
    }
    /// <summary>
    /// 表示已启动所有游戏继续生成权结果
    /// </summary>
    [Serializable]
    public class SC_SUBS_GAME_START
    {
        /// <summary>
        /// 生成结果
        /// </summary>
        public SymbolList[] iLineBolck;
        /// <summary>
        /// 每行的奖励
        /// </summary>
        public PayLineData[] winPayLineInfo;
        /// <summary>
        /// 游戏总得分
        /// </summary>
        public long iTotalWinScore;
        /// <summary>
        /// 自动次数
        /// </summary>
        public int autoTimes;
        /// <summary>
        /// 当前投金
        /// </summary>
        public int iBet;
        /// <summary>
        /// 唯一编号
        /// </summary>
        public long periode;
        /// <summary>
        /// 用户当前持有的硬币数量
        /// </summary>
        public long curJetton;
        /// <summary>
        /// 此信息是否有过期： 流水号
        /// </summary>
        public int logicSeq;
        /// <summary>
        /// 当前毫秒数
        /// </summary>
        public int timestamp;
        /// <summary>
        /// 倍数种类
        /// </summary>
        public BetMultiple multipleType;
    }
    /// <summary>
    /// 保留卷轴
    /// </summary>
    [Serializable]
    public class CS_SUBS_HOLD_REEL
    {
        /// <summary>
        /// 卷轴编号
        /// </summary>
        public int reel;
    }
    /// <summary>
    /// 保留卷轴返回
    /// </summary>
    [Serializable]
    public class SC_SUBS_HOLD_REEL
    {
        /// <summary>
        /// 已保留的卷轴列表
        /// </summary>
        public int[] haveHoldReel;
        /// <summary>
        /// 此信息是否有过期： 流水号
        /// </summary>
        public int logicSeq;
    }
    /// <summary>
    /// 堂状态
    /// </summary>
    [Serializable]
    public class ChairStatus
    {
        /// <summary>
        /// The only field in this ChairStatus. It shares its name with the betCnt in TableInfo, but
        /// the two are separate copies and nothing here keeps them in step.
        /// </summary>
        public int betCnt;
    }
    /// <summary>
    /// 游戏场景启动中
    /// </summary>
    [Serializable]
    public class CommonGame_Show_Scene
    {
        /// <summary>
        /// 自动倍数
        /// </summary>
        public int remaindAutoTimes;
    }
    /// <summary>
    /// 游戏倍数
    /// </summary>
    [Serializable]
    public class GameOddsUnit
    {
        /// <summary>
        /// 彩池类型
        /// </summary>
        public int type;
        /// <summary>
        /// 赔率 (1,2,3)
        /// </summary>
        public float odds;
    }
    /// <summary>
    /// 将状态数据
    /// </summary>
    [Serializable]
    public class TableInfo
    {
        /// <summary>
        /// 当前桌子唯一的ID
        /// </summary>
        public int gameUniqueId;
        /// <summary>
        /// 游戏状态
        /// </summary>
        public CommonGameState gameStatus;
        /// <summary>
        /// 信息是否过期的判断流水号
        /// </summary>
        public int logicSeq;
        /// <summary>
        /// Player state as a bare int. No enum in this file gives its values, so any comparison
        /// against it must use the values the server sends.
        /// </summary>
        public int playerState;
        /// <summary>
        /// 当前子回合子游戏 最后使用过的信息资讯
        /// </summary>
        public string lastSubMessage;
        /// <summary>
        /// 子游戏场景信息
        /// </summary>
        public string sceneInfo;
        /// <summary>
        /// Bet count for the table. It sits beside betArry, but nothing here ties the count to the
        /// array length, so index betArry by its own Length.
        /// </summary>
        public int betCnt;
        /// <summary>
        /// 场景信息类别 游戏类型
        /// </summary>
        public int roomType;
        /// <summary>
        /// 投注
        /// </summary>
        public int[] betArry;
        /// <summary>
        /// 当前毫秒数
        /// </summary>
        public int curTimestamp;
        /// <summary>
        /// 已保留的卷轴列表
        /// </summary>
        public int[] haveHoldReelList;
        /// <summary>
        /// 赔率
        /// </summary>
        public GameOddsUnit[] gameOddsList;
        /// <summary>
        /// 赢法
        /// </summary>
        public LineBase[] lineInfo;
    }
    /// <summary>
    /// 离开游戏返回
    /// </summary>
    [Serializable]
    public class SC_SUBS_LEAVE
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
        /// <summary>
        /// 是否必须离开
        /// </summary>
        public bool bMustOut;
    }
    /// <summary>
    /// 基底游戏历史记录
    /// </summary>
    [Serializable]
    public class BaseGameRecord
    {
        /// <summary>
        /// 各线投注
        /// </summary>
        public string[] LineBets;
        /// <summary>
        /// 中奖线列表
        /// </summary>
        public PayLineData[] WinLines;
        /// <summary>
        /// 总收益
        /// </summary>
        public int TotalEarn;
        /// <summary>
        /// 投金
        /// </summary>
        public int bet;
    }
    /// <summary>
    /// 子游戏历史记录
    /// </summary>
    [Serializable]
    public class GameRecord
    {
        /// <summary>
        /// 唯一编号
        /// </summary>
        public int UniqueId;
        /// <summary>
        /// 游戏ID
        /// </summary>
        public string GameId;
        /// <summary>
        /// 期间编号
        /// </summary>
        public string Periode;
        /// <summary>
        /// 筹码收入
        /// </summary>
        public long Earnings;
        /// <summary>
        /// Win category as a bare int. It is kept next to ItemIndex and Earnings so one history row
        /// can be shown without another lookup.
        /// </summary>
        public int WinType;
        /// <summary>
        /// 种类
        /// </summary>
        public int ItemIndex;
        /// <summary>
        /// 总派彩
        /// </summary>
        public long TotalPayout;
        /// <summary>
        /// 投注细节
        /// </summary>
        public string BetDetail;
    }
    /// <summary>
    /// Body of the history-detail request. It is kept separate from its wrapper so that cmd and the
    /// payload are serialised as two JSON levels, body nested under the wrapper.
    /// </summary>
    [Serializable]
    public class CS_SUBS_QUERY_ROOM_HISTROY_DETAIL_body
    {
        /// <summary>
        /// Room whose history is requested. The matching reply echoes roomId, so a late reply can
        /// be checked against the room currently open.
        /// </summary>
        public int roomId;
        /// <summary>
        /// 期间编号
        /// </summary>
        public long periode;
    }
    /// <summary>
    /// Request envelope. The command number goes in cmd and the payload in body, so the outgoing
    /// JSON has a "cmd" key and a nested "body" object.
    /// </summary>
    [Serializable]
    public class CS_SUBS_QUERY_ROOM_HISTROY_DETAIL
    {
        /// <summary>
        /// Command code that routes this message. It must equal the code the server expects for a
        /// history-detail query.
        /// </summary>
        public int cmd;
        /// <summary>
        /// Payload. If it is left null, no roomId or periode can be sent for this request.
        /// </summary>
        public CS_SUBS_QUERY_ROOM_HISTROY_DETAIL_body body;
    }
    /// <summary>
    /// Reply body for the history-detail query. roomId and periode echo the request, so a reply can
    /// be matched to the query that caused it.
    /// </summary>
    [Serializable]
    public class SC_CS_SUBS_QUERY_ROOM_HISTROY_DETAIL_body
    {
        /// <summary>
        /// Echoed room id. Compare it with the room being viewed before showing recode.
        /// </summary>
        public int roomId;
        /// <summary>
        /// 期间编号
        /// </summary>
        public long periode;
        /// <summary>
        /// The single matching record. The field is spelled "recode", and that name must stay as it
        /// is to match the incoming key.
        /// </summary>
        public GameRecord recode;
    }
    /// <summary>
    /// Reply envelope, mirroring the request. The type name has both SC_ and CS_ prefixes and must
    /// stay as spelled wherever the type is referenced.
    /// </summary>
    [Serializable]
    public class SC_CS_SUBS_QUERY_ROOM_HISTROY_DETAIL
    {
        /// <summary>
        /// Command code of the reply. Its value is used to pick this type when the message is
        /// deserialised.
        /// </summary>
        public int cmd;
        /// <summary>
        /// Reply payload. It holds the echoed keys and the record.
        /// </summary>
        public SC_CS_SUBS_QUERY_ROOM_HISTROY_DETAIL_body body;
    }
}
