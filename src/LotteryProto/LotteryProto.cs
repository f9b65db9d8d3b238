using System;
using Common;

namespace LotteryProto
{
    /// <summary>
    /// 网络连接时，收到的状态数据结构
    /// </summary>
    [Serializable]
    public class SC_SUBS_GAME_STATUS
    {
        /// <summary>
        /// 当前局的唯一代号
        /// </summary>
        public string gameUniqueId;
        /// <summary>
        /// 资讯是否过期的判断流水号
        /// </summary>
        public int logicSeq;
        /// <summary>
        /// 个人的资讯
        /// </summary>
        public ChairStatus nowPlayer;
        /// <summary>
        /// 当前弹出来的国家类型
        /// </summary>
        public int countryType;
        /// <summary>
        /// 后端时间日期
        /// </summary>
        public string dateStr;
        /// <summary>
        /// 有开放的彩池
        /// </summary>
        public oneRoom[] roomLists;
        /// <summary>
        /// 生肖信息
        /// </summary>
        public SHIOStatus[] shioGameNumber;
        /// <summary>
        /// 是否为游玩模式A
        /// </summary>
        public bool isPlayModeA;
        /// <summary>
        /// 国家信息列表
        /// </summary>
        public oneCountry[] countryList;
    }

    /// <summary>
    /// 投注细项的单项历史记录类
    /// </summary>
    [Serializable]
    public class oneBetHistory
    {
        /// <summary>
        /// 投注类型（数字区域123456、大/小或单/双）
        /// </summary>
        public int betType;
        /// <summary>
        /// 投注筹码
        /// </summary>
        public long betJetton;
        /// <summary>
        /// 赔率
        /// </summary>
        public int[] odds;
        /// <summary>
        /// 手续费
        /// </summary>
        public int disc;
        /// <summary>
        /// 投注获利
        /// </summary>
        public long win;
    }

    /// <summary>
    /// 历史投注记录
    /// </summary>
    [Serializable]
    public class oneMoveListHistory
    {
        /// <summary>
        /// 时间日期Unix Timestamp
        /// </summary>
        public int date;
        /// <summary>
        /// 注单编号
        /// </summary>
        public string strRef;
        /// <summary>
        /// 彩池类型 1,2,3,4,5
        /// </summary>
        public int countryType;
        /// <summary>
        /// 该局注单类型 1,2,3,4,5
        /// </summary>
        public int roomType;
        /// <summary>
        /// 投注细项记录
        /// </summary>
        public oneBetHistory[] betDetail;
    }

    /// <summary>
    /// 彩池的某国家类型
    /// </summary>
    [Serializable]
    public class oneCountry
    {
        /// <summary>
        /// 国家类型 1,2,3,4,5
        /// </summary>
        public int countryType;
        /// <summary>
        /// 该彩池有开启的场次(1,2,3)
        /// </summary>
        public int[] roomTypeList;
        /// <summary>
        /// 显示id
        /// </summary>
        public string showName;
        /// <summary>
        /// 是否开启投注
        /// </summary>
        public bool betIsOpen;
        /// <summary>
        /// 线上投注显示倒数
        /// </summary>
        public int openLeftSecond;
        /// <summary>
        /// 开奖倒数文字显示状况说明
        /// </summary>
        public string openShowStr;
        /// <summary>
        /// 未开放时显示的日期
        /// </summary>
        public string notOpenShowDate;
        /// <summary>
        /// 线上投注显示状况营业中文字：明天见
        /// </summary>
        public string notOpenShowStr;
    }
    /// <summary>
    /// 查询彩池
    /// </summary>
    [Serializable]
    public class SC_SUBS_QUERY_COUNTRYLIST
    {
        /// <summary>
        /// 彩池
        /// </summary>
        public oneCountry[] countryList;
        /// <summary>
        /// 有可以投注的彩池
        /// </summary>
        public int[] haveCountryTypes;
        /// <summary>
        /// 公告栏文字
        /// </summary>
        public string willShowMessage;
        /// <summary>
        /// 影像网址
        /// </summary>
        public oneVeido[] vidioShow;
        /// <summary>
        /// 控制
        /// </summary>
        public bool result;
        /// <summary>
        /// 原因
        /// </summary>
        public string reason;
    }
    /// <summary>
    /// 返回大厅(LoginDoneAll)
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
    /// 游戏历史
    /// </summary>
    [Serializable]
    public class GameHistory
    {
        /// <summary>
        /// 局数
        /// </summary>
        public string periode;
        //时间
        public string date;
        /// <summary>
        /// 类别类型 1,2,3,4,5
        /// </summary>
        public string type;
        //金额
        public long amount;
        //余额
        public long balance;
        //种类
        public string countryName;
        /// <summary>
        /// Reference string for this history row. It is the last field, and its name must match the
        /// key the server sends, because the serializer matches public fields by name. Renaming it
        /// silently leaves it empty.
        /// </summary>
        public string ref_str;
    }
    /// <summary>
    /// 影像网址
    /// </summary>
    [Serializable]
    public class oneVeido
    {
        /// <summary>
        /// 国家名称
        /// </summary>
        public string countryName;
        /// <summary>
        /// 国家类型
        /// </summary>
        public int countryType;
        /// <summary>
        /// 影像状态
        /// </summary>
        public MediaKind videoStatus;
        /// <summary>
        /// 时间影像网址
        /// </summary>
        public string timeVedioAddress;
        /// <summary>
        /// 时间
        /// </summary>
        public string[] timeVedioTime;
    }
    /// <summary>
    /// 更新余额
    /// </summary>
    [Serializable]
    public class SC_SUBS_REFRESH_BALANCE
    {
        /// <summary>
        /// 自己封包里的筹码数量
        /// </summary>
        public long allPacketJetton;
        /// <summary>
        /// 此信息是否有过期： 流水号
        /// </summary>
        public int logicSeq;
    }
}
