using System;

namespace JokerPokerProto
{
    /// <summary>The table's state in the room-enter reply (FixRoomInfo.fixRoomPrivate).</summary>
    [Serializable]
    public class TableInfo
    {
        public DrawGameState gameStatus;
        public int logicSeq;
        public int roomType;
        public int[] betArry;
        public int[] gameOddsList;
        public int betCnt;
        public long gameUniqueId;
        public long localJackpotScore;
        public long onlineJackpotScore;
        public bool bIsReset;
        /// <summary>The last hold reply, a whole SC_CMD_GAME_MESSAGE as JSON.</summary>
        public string mLastHoldMsg;
        /// <summary>The last reply of any kind, a whole SC_CMD_GAME_MESSAGE as JSON.</summary>
        public string lastSubMessage;
        /// <summary>The scene of the state: a Draw_Scene while drawing, the gamble's scene while gambling.</summary>
        public string sceneInfo;
    }

    [Serializable]
    public class Draw_Scene
    {
        public int[] cardList;
    }

    [Serializable]
    public class CS_SUBS_GAME_START
    {
        public int iBet;
    }

    [Serializable]
    public class CS_SUBS_HOLD_CARD
    {
        public int[] holdCardIndexList;
    }

    [Serializable]
    public class CS_SUBS_GAMBLE_SELECT
    {
        public int selectIndex;
    }

    [Serializable]
    public class SC_SUBS_GAME_START
    {
        public int[] cardList;
        public int iBet;
        public int periode;
        public int logicSeq;
    }

    [Serializable]
    public class SC_SUBS_HOLD_CARD
    {
        public int[] cardList;
        public int[] winCardList;
        public int winCardType;
        public int iBet;
        public long iWinScore;
        public long allPacketJetton;
        public int periode;
        public int logicSeq;
        /// <summary>The gamble slots offered; a win has at least one.</summary>
        public int[] gambleButton;
        public long localJackpotScore;
        public long onlineJackpotScore;
    }

    [Serializable]
    public class SC_SUBS_GAMBLE_SELECT_START
    {
        public int logicSeq;
        public long iWinScore;
    }

    [Serializable]
    public class SC_SUBS_GAMBLE_SELECT
    {
        public int logicSeq;
        public int selectIndex;
        public int card;
        public long iWinScore;
    }

    [Serializable]
    public class SC_SUBS_LEAVE
    {
        public bool result;
        public string levelPlayerId;
        public long jetton;
        public string reason;
    }

    /// <summary>The cards of the test panel, sent to be dealt next.</summary>
    [Serializable]
    public class CS_SUBS_GM_MESSAGE
    {
        public int[] cardList;
    }

    [Serializable]
    public class SC_SUBS_GM_MESSAGE
    {
        public int[] cardList;
    }

    [Serializable]
    public class SC_SUBS_REFRESH_BALANCE
    {
        public long allPacketJetton;
        public int logicSeq;
    }

    [Serializable]
    public class SC_SUBS_QUERY_JACKPOT
    {
        public long localJackpotScore;
        public long onlineJackpotScore;
    }

    [Serializable]
    public class SC_SUBS_QUERY_ROOM_GAME_LOG
    {
    }

    [Serializable]
    public class SC_SUBS_QUERY_ROOMLIST
    {
    }
}
