/*
 * Defines the same set of serializable message and record shapes as SuperDragonDeluxeProto under
 * its own namespace, so classes with identical names in the two namespaces are distinct types and
 * cannot be assigned to each other. They are plain public-field classes with no methods, and
 * fields not set stay at 0, false or null.
 */
namespace SuperDragonProto
{
    using UnityEngine;

    [System.Serializable]
    public class RoomUnit
    {
        public int roomId;
        public string playerName;
        public bool bIsCanPlay;
    }
    
    [System.Serializable]
    public class SC_SUBS_QUERY_ROOMLIST
    {
        public int roomType;
        public RoomUnit[] roomList;
        public string willShowMessage;
        public int[] roomTypeList;
        public long showJetton;
        public GameOddsUnit[] gameOddsList;
    }
    
    [System.Serializable]
    public class SC_SUBS_REFRESH_BALANCE
    {
        public int nowCoin;//当前金币
        public long allPacketJetton;//当前可用总金币
        public int logicSeq;
    }

    [System.Serializable]
    public class CS_SUBS_SET_AUTO_TIMES
    {
        public int autoTimes;
    }

    [System.Serializable]
    public class SC_SUBS_SET_AUTO_TIMES
    {
        public int autoTimes;
        public int logicSeq;
    }

    [System.Serializable]
    public class CS_SUBS_BROAD_CHANGE_BET
    {
        public int bet;//修改倍数
    }

    [System.Serializable]
    public class SC_SUBS_BROAD_CHANGE_BET
    {
        public int bet;//倍数
        public int logicSeq;
    }
    
    [System.Serializable]
    public class CS_SUBS_GAME_START
    {
        public int iBet;
        public bool bIsAuto;
    }

    /// <summary>
    /// Wraps one int array so iLineBolck can be an array of objects rather than an int[][], which
    /// Unity's serializer does not handle.
    /// </summary>
    [System.Serializable]
    public class SymbolList
    {
        public int[] Symbol;
    }

    [System.Serializable]
    public class SC_SUBS_GAME_START
    {
        public SymbolList[] iLineBolck;
        public int[] winPayLineInfo;
        public long iTotalWinScore;
        public int autoTimes;
        public int iBet;
        public long periode;
        public long curJetton;
        public int logicSeq;
        public int timestamp;
        public int winType;
    }
    
    /// <summary>
    /// Carries one reel value, whereas SC_SUBS_HOLD_REEL and TableInfo.haveHoldReelList carry the
    /// whole int array.
    /// </summary>
    [System.Serializable]
    public class CS_SUBS_HOLD_REEL
    {
        public int reel;
    }

    [System.Serializable]
    public class SC_SUBS_HOLD_REEL
    {
        public int[] haveHoldReel;
        public int logicSeq;
    }

    [System.Serializable]
    public class ChairStatus
    {
        public int betCnt;
    }

    [System.Serializable]
    public class CommonGame_Show_Scene
    {
        public int remaindAutoTimes;
    }

    /// <summary>
    /// A type and odds pair, used by both SC_SUBS_QUERY_ROOMLIST and TableInfo.
    /// </summary>
    [System.Serializable]
    public class GameOddsUnit
    {
        public int type;
        public int odds;
    }

    /// <summary>
    /// gameStatus here is a RoomCommonGameState; the other fields mirror the same-named type in
    /// SuperDragonDeluxeProto, but the two classes stay separate types despite identical names.
    /// </summary>
    [System.Serializable]
    public class TableInfo
    {
        public int gameUniqueId;
        public RoomCommonGameState gameStatus;
        public int logicSeq;
        public int playerState;
        public string lastSubMessage;
        public string sceneInfo;
        
        public int betCnt;

        public int roomType;
        public int[] betArry;
        public int curTimestamp;
        public int[] haveHoldReelList;
        public GameOddsUnit[] gameOddsList;
    }
    
    [System.Serializable]
    public class SC_SUBS_LEAVE
    {
        public bool result;
        public string levelPlayerId;
        public long jetton;
        public string reason;
        public bool bMustOut;
    }
    
    [System.Serializable]
    public class BaseGameRecord
    {
        public string[] lb;
        public string[] wo;
        public int te;
        public int bet;
    }

    [System.Serializable]
    public class GameRecord
    {
        public int ui;
        public string gi;
        public string pe;
        public long ee;
        public int we;
        public int ie;
        public long tp;
        public string be;
    }
    
    /// <summary>
    /// Request and SC_ counterpart both wrap their payload in a body object beside an int cmd,
    /// while the other messages in this file are flat; the SC_ body also carries a GameRecord in
    /// recode.
    /// </summary>
    [System.Serializable]
    public class CS_SUBS_QUERY_ROOM_HISTROY_DETAIL_body
    {
        public int roomId;
        public long periode;
    }

    [System.Serializable]
    public class CS_SUBS_QUERY_ROOM_HISTROY_DETAIL
    {
        public int cmd;
        public CS_SUBS_QUERY_ROOM_HISTROY_DETAIL_body body;
    }
    
    [System.Serializable]
    public class SC_CS_SUBS_QUERY_ROOM_HISTROY_DETAIL_body
    {
        public int roomId;
        public long periode;
        public GameRecord recode;
    }
    
    [System.Serializable]
    public class SC_CS_SUBS_QUERY_ROOM_HISTROY_DETAIL
    {
        public int cmd;
        public SC_CS_SUBS_QUERY_ROOM_HISTROY_DETAIL_body body;
    }
}
