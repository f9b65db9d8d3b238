using System;

namespace GAPLEProto
{
    // A tile on the table. card holds the two pips as two decimal digits (smaller first, 6 is 0-6),
    // connectType how it joins the line, chairId who laid it.
    [Serializable]
    public class cardPutInTable
    {
        public int card;
        public PairResultKind connectType;
        public int chairId;
    }

    // One seat.
    [Serializable]
    public class ChairStatus
    {
        public int charId; // 玩家的iCharId
        public bool bIsSet; // true有玩家,false没有
        public string playerid;
        public string playerNickName;
        public int icon; // 头像
        public long totalJetton; // 身上筹码
        public int cardCount; // 牌的个数
        public bool isPlaying; // true这局参与游戏
        public int[] holeCards; // 自己的手牌, only in the owner's own seat
        public int[] lackPoints; // pips this player could not follow
    }

    // The whole table: seats and the line of tiles. isHidden is true while no tile is laid.
    [Serializable]
    public class SC_SUBS_GAME_STATUS
    {
        public ChairStatus[] chairStatusList;
        public bool isHidden;
        public cardPutInTable midCard;
        public cardPutInTable[] leftCards;
        public cardPutInTable[] rightCards;
        public long myAllPackageMoney; // 自己全部的筹码
        /// <summary>The turn in progress, when the table is sent during it.</summary>
        public SC_SUBS_NOTICE_BET noticeBet;
    }

    // The deal: the receiving player's own hand.
    [Serializable]
    public class SC_SUBS_SEND_HAND_CARD
    {
        public int[] cardList;
    }

    // Whose turn it is, and the pips at the two ends of the line (isFirst: the table is empty).
    [Serializable]
    public class SC_SUBS_NOTICE_BET
    {
        public int iCharId;
        public bool isFirst;
        public int leftPoint;
        public int rightPoint;
    }

    // A tile played at one end of the line (the first tile goes to the middle).
    [Serializable]
    public class CS_SUBS_SEND_BET
    {
        public int card;
        public bool isLeft;
    }

    // A play: who, which tile at which end, the tiles left in that hand and the line after it.
    [Serializable]
    public class SC_SUBS_SEND_BET
    {
        public int iCharId;
        public int card;
        public bool isLeft;
        public int leftCardCount;
        public cardPutInTable midCard;
        public cardPutInTable[] leftCards;
        public cardPutInTable[] rightCards;
    }

    [Serializable]
    public class CmpPlayer
    {
        public int CharId;
        public string playerid;
        public string nickName; // 昵称
        public int[] holeCards; // 剩下的牌
    }

    // 比牌后发给客户端的信息: the win type (1-based), how long the page stays, the seats, and what
    // the winner takes and each other seat loses.
    [Serializable]
    public class SC_SUBS_COMP_CARDS_RES
    {
        public int winMultiple;
        public int stepNeedTime; // ms
        public CmpPlayer[] AllPlayerCmpRes;
        public int winChair;
        public long winJetton;
        public long loseJetton;
    }

    // The other replies the game's holder keeps; the screen reads none of their fields.
    [Serializable]
    public class SC_SUBS_GAME_START { }

    [Serializable]
    public class SC_SUBS_IS_ONLINE { }

    [Serializable]
    public class SC_SUBS_CANCEL_AUTOPLAY { }

    [Serializable]
    public class SC_SUBS_QUERY_ROOMLIST { }

    [Serializable]
    public class SC_SUBS_QUERY_ROOM_DETAIL { }

    [Serializable]
    public class SC_SUBS_WILL_LOBBY { }

    [Serializable]
    public class SC_SUBS_WILL_STANDUP { }
}
