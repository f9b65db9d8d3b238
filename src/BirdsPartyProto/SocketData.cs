/*
 * Defines the serializable request, reply, state and record shapes for a grid-symbol game with
 * stages, auto-play counts and a free-game mode. A spin is sent as CS_SUBS_GAME_START with a line
 * count, bet and auto flag. It returns as SC_SUBS_GAME_START, which holds the full SymbolInfo
 * grid, a list of DelSymbolList entries each with its own winScore, the stage progress and
 * curJetton. SC_SUBS_GAME_SMALLGAME_START carries the same grid and entry data together with
 * free-play counters. TableInfo keeps the table's state, with the last request and the scene data
 * stored as strings; the record regions describe stored rounds and a periode-keyed query that
 * fetches them.
 */
using System;
namespace BirdsPartyProto
{
    /// Socket中会涉及到的一些结构体定义
    #region SocketDefine


    [Serializable]
    public class CS_SET_PLAYER_STAGE
    {
        // 1: 普通stage 2: boss stage 3: isFinish true: 3 other:1
        public int newStage;
        /// <summary>
        /// curStageStoneCnt travels with newStage in the same request, so a stage change and its
        /// count arrive together.
        /// </summary>
        public int curStageStoneCnt;
    }
    [Serializable]
    public class SC_SUBS_REFRESH_BALANCE
    {
        public int nowCoin;
        /// <summary>
        /// allPacketJetton is int here, while the same message in CashCove uses Int64.
        /// </summary>
        public int allPacketJetton;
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
        public int autoTimes; // 自动游戏次数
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
        /// <summary>
        /// The coordinates are lowercase posx and posy, and symbol is an int; CashCove's SymbolInfo
        /// uses posX, posY and a string Symbol, so code that reads by field name cannot share one
        /// shape for both.
        /// </summary>
        public int posx;
        public int posy;
        public int symbol;

    }
    [Serializable]
    public class DelSymbolList
    {
        /// <summary>
        /// Each entry pairs any number of grid positions with one long winScore that covers the
        /// whole entry.
        /// </summary>
        public SymbolInfo[] allPoint;
        public long winScore;
    }
    [Serializable]
    public class CS_SUBS_GAME_START
    {
        public int LineCount;
        public int iBet;
        public bool bIsAuto;
    }
    [Serializable]
    public class SC_SUBS_GAME_START
    {
        public SymbolInfo[] allSymbol;
        /// <summary>
        /// delInfo holds zero or more entries. iTotalWinScore is sent as its own long rather than
        /// derived, so nothing in the type ties it to the entries' scores.
        /// </summary>
        public DelSymbolList[] delInfo;
        public long iTotalWinScore;
        public bool bHaveSmallGame;
        public int curStageSymbol;
        public int lastStage;
        /// <summary>
        /// The four curStage* fields repeat StageInfo's fields one for one, but flattened into the
        /// reply instead of nested.
        /// </summary>
        public int curStage;
        public int curStageSymbolCnt;
        public int curStageSymbolTotal;
        public int logicSeq;
        public int timestamp;
        public int autoTimes;
        public int iBet;
        /// <summary>
        /// periode is long here, while the room history reply body at
        /// SC_CS_SUBS_QUERY_ROOM_HISTROY_DETAIL_body holds periode as int.
        /// </summary>
        public long periode;
        public Int64 curJetton;
        /// <summary>
        /// freeGameOverride is an int field on both spin replies, FreeGame_Scene and GameGraphEx.
        /// </summary>
        public int freeGameOverride;
    }

    [Serializable]
    public class SC_SUBS_GAME_SMALLGAME_START
    {
        public int curUseFreeTimes;
        public int curTotalFreeTimes;
        public SymbolInfo[] allSymbol;
        public DelSymbolList[] delInfo;
        public long iTotalWinScore;
        /// <summary>
        /// The free-play reply names its flag bAddSmallGame, while the normal reply uses
        /// bHaveSmallGame.
        /// </summary>
        public bool bAddSmallGame;
        public int curStageSymbol;
        public int curStage;
        public int curStageSymbolCnt;
        public int curStageSymbolTotal;
        public int logicSeq;
        public int timestamp;
        public Int64 curJetton;
        public int freeGameOverride;
        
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
        public int roomType; // 房间类型            
        public RoomUnit[] roomList;
        public string willShowMessage;//广播消息
        public int[] roomTypeList;
        public Int64 showJetton;
    }

    //1.3 游戏内解析数据
    [Serializable]
    public class ChairStatus
    {
        public int lineCnt;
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
        public int freeGameOverride;
    }
    // 记录
    [Serializable]
    public class StageInfo
    {
        public int curStageSymbol;
        public int curStage;
        public int curStageSymbolCnt;
        public int curStageSymbolTotal;
    }
    // 游戏内解析数据
    [Serializable]
    public class TableInfo
    {
        public int gameUniqueId;
        public GameStageState gameStatus;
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
        // 这个变量记录上次搬砖的时间戳
        public int curTimestamp;
        /// <summary>
        /// Here stageInfo is a nested StageInfo, whereas SC_SUBS_GAME_START carries the same four
        /// values as flat fields.
        /// </summary>
        public StageInfo stageInfo;       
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
        public string[] BetLabels;
        public string[] WinOutcomes;
        public int TotalEntries;
        public bool HasJackpot;
        public bool HasSmallGame;
        public int PayMultiplier;
        public int bet;
    }

    /// <summary>
    /// 中奖详情
    /// </summary>
    [Serializable]
    public class  WinDetail
    {
        /// <summary>
        /// pt is a rectangular two-dimensional array, so every row has the same length, unlike an
        /// int[][].
        /// </summary>
        public int[,] pt;
        public int[] da;
    }

    [Serializable]
    public class GameGraphEx
    {

        public bool isWin; //=1 中奖，0不能
        public int totalScore; //总共得分；
        public int[,] detail;
        public bool bF;
        public int freeGameOverride;
        /// <summary>
        /// winInfo is an array so that one record can hold several layers of WinDetail.
        /// </summary>
        public WinDetail[] winInfo; //小游戏是多重的，普通游戏只有一层
        
    }


    [Serializable]
    public class FreeGameRecord
    {
        public int CurFreeSpins;
        public int TotalFreeSpins;
        public int CurFreeTimes;
        public int PayMultiplier;
        public string[] BetLabels;
        public string[] WinOutcomes;
        public int TotalWin;
        public bool BonusSmallGame;
        public int RemainTimes;
    }

    [Serializable]
    public class GambolRecord
    {
        public int Choice;
        public int WinAmount;
    }   
    
    [Serializable]
    public class DragonUnit
    {
        public int Element;
        public int PosX;
        public int PosY;
    }
    /// <summary>
    /// 奖池游戏中奖记录
    /// </summary>
    [Serializable]
    public class JackPotWinRecord
    {
        public string JackpotName; // 奖池字段
        public int Count; // 元素
        public int WinAmount; // 中奖
        public DragonUnit[] Units; // 信纸列表
    }

    /// <summary>
    /// 头游戏记录结构
    /// </summary>
    [Serializable]
    public class GameRecord
    {
        public int UniqueId;
        public string GameId;
        public string Periode;
        public int EntryCount;
        public int WinEntries;
        public int InitialEntries;
        public int RoomType;
        public string BetSummary;
        public string[] FreeTimeSymbols;
        public string[] GoSymbols;
        public string JackpotNote;
        public int bet;
    }
    #endregion


    #region RoomHistory
    // 客户端请求房间历史详情
    [Serializable]
    public class CS_SUBS_QUERY_ROOM_HISTROY_DETAIL_body
    {
        public int roomId;// 房间ID
        /// <summary>
        /// periode is Int64 in this request but int in the reply body, so a value above
        /// 2,147,483,647 fits here but not in the reply.
        /// </summary>
        public Int64 periode; // 局ID
    }

    [Serializable]
    public class CS_SUBS_QUERY_ROOM_HISTROY_DETAIL
    {
        /// <summary>
        /// These history messages carry their own cmd and nest the payload in a separate _body
        /// object, unlike the flat messages above.
        /// </summary>
        public int cmd;
        public CS_SUBS_QUERY_ROOM_HISTROY_DETAIL_body body;
    }



    // 客户端请求房间历史详情
    [Serializable]
    public class SC_CS_SUBS_QUERY_ROOM_HISTROY_DETAIL_body
    {
        public int roomId;// 房间ID
        public int periode; // 局ID
        public GameRecord recode;
    }

    [Serializable]
    public class SC_CS_SUBS_QUERY_ROOM_HISTROY_DETAIL
    {
        public int cmd;
        public SC_CS_SUBS_QUERY_ROOM_HISTROY_DETAIL_body body;
    }




    #endregion
}
