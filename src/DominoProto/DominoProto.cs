namespace DominoProto
{
    [System.Serializable]
    public class SetPlayerinfo {
        public string Id;//玩家ID
        public long totalJetton;//玩家身上的筹码
        public int chairId;//玩家座位
    }
    /*游戏开始（第0轮状态开始）*/
    [System.Serializable]
    public class SC_SUBS_GAME_START
    {
        /// <summary>
        /// Element type is declared elsewhere; together with button this sets who sits where and
        /// who is dealer.
        /// </summary>
        public ChairStatus[] playerIdList; // 玩家ID列表


        /// <summary>
        /// If scanning is not enabled before the countdown ends, the system folds the player by
        /// default.
        /// </summary>
        public int checkCardCD; // 开启扫描的时间 （开局前5秒 没开扫描的话系统默认弃牌）
        public int gameUniqueId; // 唯一的gameSessionId
        public int button; // 庄家
        /// <summary>
        /// logicSeq orders server game messages; compare it with the last value handled to detect
        /// gaps or stale messages.
        /// </summary>
        public int logicSeq;
    }

    /*发手牌*/
    [System.Serializable]
    public class SC_SUBS_SEND_HAND_CARD
    {
        public bool isFirstTurn; // 是否为第一轮发牌
        /// <summary>
        /// Holds up to 4 cards; the card numbers are encoded and must be decoded the same way as
        /// the public cards.
        /// </summary>
        public int[] cardList; // 手牌列表 （4存）
        public int logicSeq;
    }

    /* /公共牌发牌*/
    [System.Serializable]
    public class SC_SUBS_SEND_PUBLIC_CARDS
    {
        public int[] publicCardList; //公共牌
        public int logicSeq;

    }

    /*等待下注（下注状态开始）*/
    [System.Serializable]
    public class SC_SUBS_NOTICE_BET
    {
        public int iCharId; // 当前操作玩家ID
        /// <summary>
        /// Seconds, counted from when this message arrives, not from a server time.
        /// </summary>
        public int remaindSec; // 操作剩余时间（收到该消息开始计时）
        public bool bShowCheck; // false-Don't display 扫描; true-display 扫描 
        public bool bShowBet; // false-Don't display 下注; true-display 下注 
        public long callValue; // call模式同时下注筹码

        /// <summary>
        /// The all-in option always bets iAllInVal; only the three pot options have can-bet flags.
        /// </summary>
        public long iAllInVal; // allInval下注筹码
        /*4种下注模式是否可选 iAllInVal模式为inAll*/

        public bool bCanPot1; // true-可以下; false-不可以下
        public bool bCanPot3; // true-可以下; false-不可以下
        public bool bCanPot5; // true-可以下; false-不可以下
        public long iPot; // 当前轮pot数量
		public long iCurTurnMaxJetton; // 当前轮次中最大的下注
		/// <summary>
		/// A raise must be at least iRaiseLeast and at most iAllInMost; stay within that range and
		/// within iMyJetton.
		/// </summary>
		public long iRaiseLeast; // 最小raise值
		public long iTurnJetton; // 轮次底注

        /*当前玩家可下注范围上下限*/
        public long iAllInMost; // 玩家最多下注额度
        public long iMyJetton; // 玩家身上的筹码

        public int logicSeq;
    }

	[System.Serializable]
    public class CS_SUBS_SEND_BET {
		/// <summary>
		/// betType 0 scan, above 0 call, -1 all in; betCount is read together with this mode.
		/// </summary>
		public int betType;//下注模式 0扫描  >0 call; -1 allIn
		public long betCount;//下注金额
    }
		
    /*下注结果（发送给所有玩家）*/
    [System.Serializable]
    public class SC_SUBS_SEND_BET
    {
        public int iCharId; // 当前下注的玩家ID
		public int betType; // 下注模式 0扫描  >0 call; -1 allIn
        /// <summary>
        /// A running total for this player, not the amount of this action.
        /// </summary>
        public long betCount; // 当前玩家下注的总和
        public long totalJetton;//玩家筹码
        public long allPacketJetton; // 总pot 的数量
        public int logicSeq;
    }

    /*查询玩家状态*/
    [System.Serializable]
    public class CS_SUBS_IS_ONLINE
    {
        /// <summary>
        /// long here, although SC_SUBS_GAME_START sends gameUniqueId as int; values past int range
        /// cannot arrive there.
        /// </summary>
        public long uniqueId; // gameSessionId
    }

    /*玩家状态返回*/
    [System.Serializable]
    public class SC_SUBS_IS_ONLINE
    {
        public long uniqueId; //  gameSessionID
    }

    /* 客户端发送开启扫描下标的请求 */
    [System.Serializable]
    public class CS_SUBS_SHOW_LAST_CARD
    {
        /* don't need any params */
    }

    /* 结束回合时, 服务器发送开启的扫描下标 */
    [System.Serializable]
    public class SC_SUBS_SHOW_LAST_CARD
    {
        public int iCharId;  /* 玩家ID */
        /// <summary>
        /// Sent at round end with the index of the revealed public card.
        /// </summary>
        public int card; // 公共牌号码
    }	
}
