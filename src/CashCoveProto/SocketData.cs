/*
 * Defines the serializable messages and records for a CashCove line-based symbol game. A spin is
 * sent as CS_SUBS_GAME_START with only a bet and an auto flag. It returns as SC_SUBS_GAME_START
 * with the iLineBolck symbol grid, winPayLine entries that each hold symbols and a score, the
 * Int64 total and curJetton. Free plays use SC_SUBS_GAME_SMALLGAME_START, which has the same grid
 * and line data plus free-play counters. Line count and bet changes travel as their own CS/SC
 * pairs, and the room list adds per-room-type jackpot lists. The history records use short field
 * names.
 */
using System;
namespace CashCoveProto
{
    /// Socket中会涉及到的一些结构体定义
    #region SocketDefine


    [Serializable]
    public class SC_SUBS_REFRESH_BALANCE
    {
        public int nowCoin;
        /// <summary>
        /// nowCoin is int while allPacketJetton is Int64, so the two amounts have different ranges.
        /// </summary>
        public Int64 allPacketJetton;
        public int logicSeq;
    }
    // 设置自动游戏次数
    [Serializable]
    public class CS_SUBS_SET_AUTO_TIMES
    {
        public int autoTimes; // 自动游戏次数
    }
    // 设置自动游戏次数
    [Serializable]
    public class SC_SUBS_SET_AUTO_TIMES
    {
        /// <summary>
        /// This reply has no logicSeq, unlike BirdsParty's SC_SUBS_SET_AUTO_TIMES and the
        /// change-line and change-bet replies in this file.
        /// </summary>
        public int autoTimes; // 自动游戏次数
    }
    // 广播改变用户选择 
    [Serializable]
    public class CS_SUBS_BROAD_CHANGE_LINE
    {
        public int lineCnt; // 更该后的选择
    }
    // 广播用户更改投注
    [Serializable]
    public class SC_SUBS_BROAD_CHANGE_LINE
    {
        public int lineCnt; // 更该后的选择
        public int logicSeq;

    }
    // 广播改变用户选择 
    [Serializable]
    public class CS_SUBS_BROAD_CHANGE_BET
    {
        public int bet; // 更该后的选择
    }
    // 广播用户更改投注
    [Serializable]
    public class SC_SUBS_BROAD_CHANGE_BET
    {
        public int bet; // 更该后的选择
        public int logicSeq;

    }


    [Serializable]
    public class SymbolInfo
    {
        public int posX;
        public int posY;
        /// <summary>
        /// Symbol is a string here, where BirdsParty's SymbolInfo uses an int; note the capitalised
        /// posX and posY.
        /// </summary>
        public string Symbol;

    } 

    [Serializable]
    public class winPayLine
    {
        public SymbolInfo[] symbolList;
        /// <summary>
        /// Each line's winScore is int, while iTotalWinScore in the spin replies is Int64.
        /// </summary>
        public int winScore;
    }


    [Serializable]
    public class RoomTyJackPot
    {
        public int roomType;
        /// <summary>
        /// Each RoomTyJackPot pairs one roomType with its jackpotList, and the room list reply
        /// sends an array of them in jackpotRoomType.
        /// </summary>
        public int[] jackpotList;
    }

    [Serializable]
    public class CS_SUBS_GAME_START
    {
        /// <summary>
        /// The request has no line count; in this file, a client sends lineCnt only in
        /// CS_SUBS_BROAD_CHANGE_LINE.
        /// </summary>
        public int iBet;
        public bool bIsAuto;
    }
    [Serializable]
    public class SC_SUBS_GAME_START
    {
        public SymbolInfo[] iLineBolck;
        public winPayLine[] winPayLineInfo;
        public Int64 iTotalWinScore;
        public bool bHaveSmallGame;
        public int logicSeq;
        public int timestamp;
        public int autoTimes;
        public int iBet;
        public long periode;
        public Int64 curJetton;
    } 

    [Serializable]
    public class SC_SUBS_GAME_SMALLGAME_START
    {
        public int    curUseFreeTimes;
        public int    curTotalFreeTimes;
        public bool   bAddSmallGame       ;
        public SymbolInfo[] iLineBolck;
        public winPayLine[] winPayLineInfo;
        public Int64 iTotalWinScore;
        public int logicSeq;
        public int timestamp;
        public int iTimes;
        public Int64 curJetton;

    } 
    //客户端请求房间信息
    [Serializable]
    public class RoomUnit
    {
        public int roomId;
        public string playerName;
        public bool bIsCanPlay;
    }
    [Serializable]
    public class SC_SUBS_QUERY_ROOMLIST
    {
        public int roomType;
        public RoomUnit[] roomList;
        public string willShowMessage;//广播消息
        public int[] roomTypeList;
        public Int64 showJetton;
        public RoomTyJackPot[] jackpotRoomType;
    }    

    //1.3 游戏内解析数据
    [Serializable]
    public class ChairStatus
    { 
        /// <summary>
        /// This ChairStatus carries only betCnt and has no lineCnt, unlike BirdsParty's.
        /// </summary>
        public int betCnt;
    }
    [Serializable]
    public class CommonGame_Show_Scene
    {
        public int remaindAutoTimes; // 自动游戏剩余次数

    }
    [Serializable]
    public class FreeGame_Scene
    {
        public int totalWin;
        public int curFreeTimes;
        public int TotalFreeTimes;
    }
    // 游戏内解析数据
    [Serializable]
    public class TableInfo
    {
        public int gameUniqueId;
        /// <summary>
        /// The status here is GameStageStateV2, while BirdsParty's TableInfo uses GameStageState.
        /// </summary>
        public GameStageStateV2 gameStatus;
        public int logicSeq;
        public int playerState;
        // 最后一次请求的消息
        public string lastSubMessage;
        // 场景数据
        public string sceneInfo;
        // 玩家当前页面数据
        public int betCnt;
        public int roomType;
        public int[] betArry;
        /// <summary>
        /// TableInfo also holds curJetton here, which BirdsParty's TableInfo does not have.
        /// </summary>
        public Int64 curJetton;
        // 这个变量记录上次搬砖的时间戳
        public int curTimestamp;
    }   
    
    //客户端发来离开房间
    [Serializable]
    public class SC_SUBS_LEAVE
    {
        public bool result;
        public string levelPlayerId;
        public Int64 jetton;
        public string reason; // 返回原因
        public bool bMustOut;

    }
    #endregion

    #region HistroyRecord
    /// <summary>
    /// 游戏记录结构
    /// </summary>
    [Serializable]
    public class BaseGameRecord
    {     
        public string[] lb;
        public string[] wo;
        public Int64 te;
        public bool hsg;
        public int bet;
    }

    [Serializable]
    public class FreeGameRecord
    {
        public int cfs;
        public int tcfs;
        public int cft;
        /// <summary>
        /// lb and wo have the same names and string-array types as in BaseGameRecord, so they are
        /// read the same way in both records.
        /// </summary>
        public string[] lb;
        public string[] wo;
        public Int64 tw; // 总赢取
        public bool bsg; // 开始新的
        public int rts; // 礼物倍率
    }

    /// <summary>
    /// 头游戏记录结构
    /// </summary>
    [Serializable]
    public class GameRecord
    {
        public int ui; // RoomId
        public string gi; // 期数ID
        public string pe; // 时间格式 20170525 08:04:09
        public int ee; // MARK
        public int we; // 赢钱
        public int ie; // 下注
        public int tp; // 线数
        public string be; // 押注
        public string[] ft; //开局         
        public string[] go; //中间过程         
        public string jn; //小游戏结果
    }
    #endregion 


    #region RoomHistory
    // 客户端请求房间历史详情
    [Serializable]
    public class CS_SUBS_QUERY_ROOM_HISTROY_DETAIL_body
    {
        public int roomId;// 房间ID
        public Int64 periode; // 局ID
    }

    [Serializable]
    public class CS_SUBS_QUERY_ROOM_HISTROY_DETAIL 
    {
        public int cmd;
        public CS_SUBS_QUERY_ROOM_HISTROY_DETAIL_body body;
    }



    // 客户端请求房间历史详情
    [Serializable]
    public class SC_SUBS_QUERY_ROOM_HISTROY_DETAIL_body
    {
        public int roomId;// 房间ID
        /// <summary>
        /// periode is int in this reply body but Int64 in the request body, so values above
        /// 2,147,483,647 do not fit here.
        /// </summary>
        public int periode; // 局ID
        public GameRecord recode;
    }

    [Serializable]
    public class SC_SUBS_QUERY_ROOM_HISTROY_DETAIL
    {
        /// <summary>
        /// This reply is named with an SC_SUBS_ prefix, whereas BirdsParty's matching reply uses
        /// SC_CS_SUBS_.
        /// </summary>
        public int cmd;
        public SC_SUBS_QUERY_ROOM_HISTROY_DETAIL_body body;
    }




    #endregion 
}
