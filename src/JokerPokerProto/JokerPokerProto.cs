using System;

namespace JokerPokerProto
{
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
    }

    [Serializable]
    public class SC_SUBS_GAMBLE_SELECT_START
    {
        public int logicSeq;
    }

    [Serializable]
    public class SC_SUBS_GAMBLE_SELECT
    {
        public int logicSeq;
    }

    [Serializable]
    public class SC_SUBS_LEAVE
    {
        public bool result;
        public string levelPlayerId;
        public long jetton;
        public string reason;
    }

    [Serializable]
    public class SC_SUBS_GM_MESSAGE
    {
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
