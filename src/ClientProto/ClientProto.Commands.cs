/*
 * Declares the serializable message shapes exchanged with a game server, covering lobby queries,
 * phone sign-up, login and register, shop orders, rooms, chat, in-game messages, slot info and
 * lottery history. Most messages are two classes: an outer one holding an int cmd, and an inner
 * *_body class holding the payload. A request and its reply usually share a suffix, with CS_ and
 * SC_ prefixes. Some messages, mostly the SUBS, language and lottery ones, put their fields
 * directly beside cmd with no body. Nested classes such as RoomDetail, GameRecordItem and
 * oneMoveListHistory_Lottery are reused by several replies, and no class declares methods or
 * checks on its public fields.
 */
namespace ClientProto
{
    /*查询房间列表*/
    [System.Serializable]
	 public class SC_CMD_QUERY_ROOMLIST
	{
		/// <summary>
		/// cmd is the one field found on every outer message class here, so it is the value to read
		/// first when telling messages apart.
		/// </summary>
		public int cmd;
		public SC_CMD_QUERY_ROOMLIST_body body;
	}

    /// <summary>
    /// One option in the quick-seat reply's openThings array, pairing a room type with its player
    /// cap and fast-match flag; an empty array leaves nothing to offer.
    /// </summary>
    [System.Serializable]
    public class QuickSeatOpenThing
    {
        public int roomType;//房间类型
        public int maxPlayer;//房间上限
        public bool isFast;//是否快速匹配
    }

    /// <summary>
    /// The quick-seat request names the game only by gameid, and the reply carries no gameid, so
    /// the reply alone does not say which game it answers.
    /// </summary>
    [System.Serializable]
    public class CS_CMD_QUICKSEAT_INFO_body
    {
        public string gameid;
    }
    [System.Serializable]
    public class CS_CMD_QUICKSEAT_INFO
    {
        public int cmd;
        public CS_CMD_QUICKSEAT_INFO_body body;
    }

    [System.Serializable]
    public class SC_CMD_QUICKSEAT_INFO_body
    {
        public QuickSeatOpenThing[] openThings;
    }
    [System.Serializable]
    public class SC_CMD_QUICKSEAT_INFO
    {
        public int cmd;
        public SC_CMD_QUICKSEAT_INFO_body body;
    }

    
    /*跑马灯 */
    [System.Serializable]
	 public class SC_CMD_MARQUEE_MSG_body
	{
        /// <summary>
        /// The marquee body carries no display text, only the int tmpId and the szParamList string
        /// array of values that go with it.
        /// </summary>
        public int tmpId;
        public string gameid;// 游戏ID
        public string[] szParamList;
    }

    [System.Serializable]
     public class SC_CMD_MARQUEE_MSG
	{
		public int cmd;
        public SC_CMD_MARQUEE_MSG_body body;
	}
    
    /*手机获取验证码*/
    [System.Serializable]
	 public class CS_CMD_PHONE_REQ_AUTHCODE_body
	{
		public string countryCode;	// 国际区号
		public string phoneNum;		// 手机号
	}

    [System.Serializable]
     public class CS_CMD_PHONE_REQ_AUTHCODE
	{
		public int cmd;
		public CS_CMD_PHONE_REQ_AUTHCODE_body body;
	}

    /// <summary>
    /// The auth-code reply holds only a bool; no code and no error text come back, so a false
    /// result gives no reason.
    /// </summary>
    [System.Serializable]
	 public class SC_CMD_PHONE_REQ_AUTHCODE_body
	{
		public bool result;
	}

    [System.Serializable]
     public class SC_CMD_PHONE_REQ_AUTHCODE
	{
		public int cmd;
		public SC_CMD_PHONE_REQ_AUTHCODE_body body;
	}

    /*手机验证注册*/
    [System.Serializable]
	 public class CS_CMD_PHONE_AUTH_body
	{
		/// <summary>
		/// Repeats countryCode and phoneNum from the auth-code request, alongside the authCode,
		/// nickname and password needed to register.
		/// </summary>
		public string countryCode;	// 国际区号
		public string phoneNum;		// 手机号
		public string authCode;		// 验证码
		public string nickName;		// 用户昵称
		public string passwd;		// 密码
	}

    [System.Serializable]
	 public class CS_CMD_PHONE_AUTH
	{
		public int cmd;
		public CS_CMD_PHONE_AUTH_body body;
	}

    [System.Serializable]
	 public class SC_CMD_PHONE_AUTH_body
	{
		public bool result;	// 验证结果， true 验证通过，false 验证失败
        /// <summary>
        /// account appears only here in the phone flow, because neither phone request sends an
        /// account.
        /// </summary>
        public string account;
	}

    [System.Serializable]
	 public class SC_CMD_PHONE_AUTH
	{
		public int cmd;
		public SC_CMD_PHONE_AUTH_body body;
	}

    /*刷新资产 */
    [System.Serializable]
	 public class CS_CMD_REFRESH_ASSET
	{
		/// <summary>
		/// This request is cmd alone with no body, the same shape used by the shop, agent-query,
		/// leave-room, ready and slot-info requests.
		/// </summary>
		public int cmd;
	}

    [System.Serializable]
	 public class SC_CMD_REFRESH_ASSET_body
	{
		/// <summary>
		/// These mirror AccountBaseInfo.vipTime and card, though the names differ in case between
		/// the two classes.
		/// </summary>
		public int viptime;
		public int roomcard;
	}

    [System.Serializable]
	 public class SC_CMD_REFRESH_ASSET
	{
		public int cmd;
		public SC_CMD_REFRESH_ASSET_body body;
	}

    /*生成订单*/
    [System.Serializable]
     public class SC_CMD_GENERATE_ORDER_body
    {
		/// <summary>
		/// The order reply echoes itemId beside the new orderID, so each reply names the item its
		/// order was made for.
		/// </summary>
		public int itemId;  // 生成订单的商品ID
		public string orderID;// 生成的订单号    
     }
    [System.Serializable]
     public class SC_CMD_GENERATE_ORDER
    {
		public int cmd;
		public SC_CMD_GENERATE_ORDER_body body;
    }
    [System.Serializable]
     public class CS_CMD_GENERATE_ORDER_body
	{
		public int itemId;  // 要购买的商品ID
	}
    [System.Serializable]
     public class CS_CMD_GENERATE_ORDER
	{
		public int cmd;
		public CS_CMD_GENERATE_ORDER_body body;
	}

    /*查询商城*/
    [System.Serializable]
     public class ShopConfigItem
    {
        public int itemID;              // ID
        public string itemSubject;      // 标题
        public string itemText;         // 内容
        public int price;               // 价格
        /// <summary>
        /// The discount is price minus discountprice. For example, price 100 with discountprice 80
        /// is a 20 discount, and price 100 with discountprice 100 means no discount.
        /// </summary>
        public int discountprice;       // 折扣价格 若无折扣则与price相同
        public string addtionText;      // 备注信息
    }

    [System.Serializable]
     public class SC_CMD_QUERY_SHOP_body
	{
		/// <summary>
		/// isPayed is one flag for the whole reply, not a flag per item in itemList.
		/// </summary>
		public bool isPayed;
		public ShopConfigItem[] itemList;
	}
    [System.Serializable]
     public class SC_CMD_QUERY_SHOP
	{
		public int cmd;
        public SC_CMD_QUERY_SHOP_body body;
	}
    [System.Serializable]
     public class CS_CMD_QUERY_SHOP
	{
		public int cmd;
	}

    /*查询记录*/
    [System.Serializable]
     public class CS_CMD_QUERY_GAMERECORD_body
	{
		/// <summary>
		/// gameid is an int here, while CS_CMD_QUICKSEAT_INFO_body, CS_CMD_CREATE_ROOM_body and
		/// RoomDetail carry gameid as a string, so values must be converted when moving between
		/// these messages.
		/// </summary>
		public int gameid;		// 游戏ID
	}

    [System.Serializable]
     public class CS_CMD_QUERY_GAMERECORD
	{
		public int cmd;
		public CS_CMD_QUERY_GAMERECORD_body body;
	}

    [System.Serializable]
    public class GameRecordPlayerScore {
        public string playerName;   // 玩家名字
        /// <summary>
        /// Because the score is signed, a loss shows as a negative value; for example, 30 is a win
        /// of 30 and -30 is a loss of 30.
        /// </summary>
        public int score;           // 玩家本回合输赢的分数
    }     
    [System.Serializable]
    public class GameRecordItem {
        public string roomid;  
        public string time;                    // 创建时间
        public GameRecordPlayerScore[] scoreList;        // 游戏成绩表
        public bool isWin;
    }
    /// <summary>
    /// Has the same single recordList field as SC_CMD_QUERY_GAMERECORD_body, so a received array
    /// can be assigned straight across; afterwards both objects refer to one shared array.
    /// </summary>
    [System.Serializable]
    public class GameRecordSaveDB
    {
        public GameRecordItem[] recordList;
    }
    [System.Serializable]
     public class SC_CMD_QUERY_GAMERECORD_body
    {
        public GameRecordItem[] recordList;
	}
    [System.Serializable]
     public class SC_CMD_QUERY_GAMERECORD
	{
		public int cmd;
		public SC_CMD_QUERY_GAMERECORD_body body;
	}

    /*请求代理绑定信息*/
    [System.Serializable]
     public class CS_CMD_AGENT_QUERY
	{
		public int cmd;
	}

    [System.Serializable]
     public class SC_CMD_AGENT_QUERY_body
	{
		public string content;  // 绑定信息，为空表示可以绑定
	}

    [System.Serializable]
     public class SC_CMD_AGENT_QUERY
	{
		public int cmd;
		public SC_CMD_AGENT_QUERY_body body;
	}

    /*绑定代理*/
    [System.Serializable]
     public class CS_CMD_AGENT_CODE_body
	{
		public string agentCode;		// 推广码
	}

    [System.Serializable]
     public class CS_CMD_AGENT_CODE
	{
		public int cmd;
		public CS_CMD_AGENT_CODE_body body;
	}

    [System.Serializable]
     public class SC_CMD_AGENT_CODE_body
	{
		/// <summary>
		/// result paired with errmsg is the same success-plus-message shape used by the login,
		/// register and bank-rule replies.
		/// </summary>
		public bool result;		// 解码结果
        public string errmsg;   // 错误信息
	}
    [System.Serializable]
     public class SC_CMD_AGENT_CODE
	{
		public int cmd;
		public SC_CMD_AGENT_CODE_body body;
	}

    /*资产变化*/
    [System.Serializable]
     public class SC_CMD_ASSET_CHG_body
	{
		public int chgType;		// 变化类型 0:游戏币 1工资积分
		/// <summary>
		/// chgVal is a difference, not a new total. For example, a coin balance of 1000 with chgVal
		/// -200 becomes 800 once the change is added.
		/// </summary>
		public long chgVal;		// 当前差值
	}

    [System.Serializable]
     public class SC_CMD_ASSET_CHG
	{
		public int cmd;
		public SC_CMD_ASSET_CHG_body body;
	}

    /*聊天 */
    [System.Serializable]
     public class chatContent
     {
         public int type;                 // 类型 0:赞踩类型
         public string tent;              // 内容
     }

    [System.Serializable]
     public class CS_CMD_CHAT_body
    {
         public chatContent content;			    // 内容
	}

    [System.Serializable]
     public class CS_CMD_CHAT
	{
         public int cmd;
         public CS_CMD_CHAT_body body;
	}

    [System.Serializable]
     public class SC_CMD_CHAT_body
	{
         public string playerId;             // 玩家ID       
         public chatContent content;			// 内容
	}

    [System.Serializable]
     public class SC_CMD_CHAT
	{
         public int cmd;
         public SC_CMD_CHAT_body body;
	}

    /// <summary>
    /// One body serves every login channel, so fields that don't apply to the chosen channel can be
    /// left at their C# defaults: null for strings, 0 for ints, false for bools.
    /// </summary>
    [System.Serializable]
     public class CS_CMD_LOGIN_body
	{
        public string account;          // 游戏账号ID
        public string password;         // 游戏登陆密码
        public string accesstoken;		// FB登陆使用
        public string openid;		    // FB登陆使用
        public int channel;             // 登陆渠道 0-内部账号 1-FB 2-Google
        /// <summary>
        /// version is also sent in CS_CMD_REGISTER_body, so both the login and register requests
        /// carry the client's version.
        /// </summary>
        public int version;             // 当前版本
        public bool isLoginTwice;       // 顶号
        public string deviceToken;      // 设备token
        public string media;	        // 活动媒体
        public string appId;   	        // 包ID
        public LanguageCode language;   // 语系
        public bool website;            // 是否为网站登入
    }

    [System.Serializable]
     public class CS_CMD_LOGIN
	{
		public int cmd;
		public CS_CMD_LOGIN_body body;
	}

    /// <summary>
    /// coin is a long while card and vipTime are ints; SC_CMD_ASSET_CHG_body.chgVal is also a long,
    /// so coin changes keep the wider range.
    /// </summary>
    [System.Serializable]
     public class AccountBaseInfo
    {
         public string account;          // 玩家账号 (登陆账号)
         public string name;			    // 玩家昵称 (可变)
         public string id;               // 玩家ID编号（不可变)
         public string icon;			    // 玩家ICON （可变）
         public int card;			        // 玩家房卡数量
         public int vipTime;	            // 月卡数量
         public long coin;               // 玩家游戏币金额
         public string token;            // 用于拉取json配置的验证token
    }
   
    [System.Serializable]
     public class SC_CMD_LOGIN_body
    {
         public bool result;             // 登陆结果
         public AccountBaseInfo data;    // 登陆账号基本资料
         public bool isShowCashier;      // 是否显示充值
         public string errmsg;           // 错误信息
         public bool isShowChat;         // 是否显示聊天
         public bool isShowChat_game5;   // 是否显示比牌聊天
         public string updateUrl;        // 更新地址    
         /// <summary>
         /// gameId and newIconGameId are int arrays of game numbers, while GameDefineInfo.gameid in
         /// the game-list reply is a string.
         /// </summary>
         public int[] gameId;            // 游戏列表乱序编号
         public string gameDownloadUrlBase;  // 游戏资源下载地址
         public bool isChips;            // 是否为筹码 (以后扩展){0:GameCoin 1:Jewel}
         public string logoUrl;          // logo地址
         public int[] newIconGameId;		// 显示new图标的游戏列表
         public int centerGameId;		// 要顶起的游戏
     }

    [System.Serializable]
     public class SC_CMD_LOGIN
	{
		public int cmd;
		public SC_CMD_LOGIN_body body;
	}

    [System.Serializable]
     public class CS_CMD_REGISTER_body
    {
         /// <summary>
         /// The five-byte minimum for account is stated only in the comment; this class holds no
         /// check for it.
         /// </summary>
         public string account;          // 账号，最小长度5字节
         public string password;         // 密码
         public string email;            // 邮箱
         public string phone;            // 手机号码
         public string media;	        // 活动媒体
         public string appid;   	    // 包ID
         public string weburl;           // web地址
         public bool website ;           // 是否为网站登入
         public LanguageCode language;   // 语系
         public int version;             // 当前版本
    }
    [System.Serializable]
     public class CS_CMD_REGISTER
	{
		public int cmd;
		public CS_CMD_REGISTER_body body;
	}

    [System.Serializable]
     public class SC_CMD_REGISTER_body
    {
         public bool result;             // 注册是否成功
         public string errmsg;           // 错误信息
    }
    [System.Serializable]
     public class SC_CMD_REGISTER
	{
		public int cmd;
		public SC_CMD_REGISTER_body body;
	}
    /*游戏列表 */
    [System.Serializable]
     public class GameDefineInfo
    {
         public string gameid;       // 游戏id
         public string name;			// 游戏名字
    }
    [System.Serializable]
     public class SC_CMD_GAMELIST_body
    {
         public GameDefineInfo[] gamelist;
    }
    [System.Serializable]
     public class SC_CMD_GAMELIST
	{
		public int cmd;
		public SC_CMD_GAMELIST_body body;
	}

    /*服务器列表 */
    [System.Serializable]
     public class ServerInfo
    {
         public string id;
         public string host;          // ip地址
         public int port;             // 端口
         public GameDefineInfo[] gamelist;      // 可以创建的游戏列表
    }
    [System.Serializable]
     public class SC_CMD_SERVERLIST_body
    {
         public ServerInfo[] serverlist;
    }
    [System.Serializable]
     public class SC_CMD_SERVERLIST
	{
		public int cmd;
		public SC_CMD_SERVERLIST_body body;
	}

    /*查询游戏模式*/
    [System.Serializable]
     public class CS_CMD_QUERY_GAMECONFIG_body
    {
        public string gameid;
        public int mode;  // 牌局模式 0:自由模式 1积分模式
    }
    [System.Serializable]
     public class CS_CMD_QUERY_GAMECONFIG
	{
		public int cmd;
        public CS_CMD_QUERY_GAMECONFIG_body body;
	}

    /// <summary>
    /// One row of the config reply. For example, a row with gamecount 8 and cost 2 pairs an 8-game
    /// room with a cost of 2 room cards.
    /// </summary>
    [System.Serializable]
     public class GameConfigInfo
	{
        public int gamecount;  // 牌局数
        public int cost;       // 消费的房卡
	}

    [System.Serializable]
     public class SC_CMD_QUERY_GAMECONFIG_body
	{
        public string gameid;		
        public bool result;
        /// <summary>
        /// minplayercnt and maxplayercnt bound the room size for the game named by gameid in the
        /// same reply.
        /// </summary>
        public int minplayercnt;//最小玩家数
        public int maxplayercnt;//最大玩家数
        public GameConfigInfo[] configList;
        public string errmsg;
	}

    [System.Serializable]
     public class SC_CMD_QUERY_GAMECONFIG
    {
        public int cmd;
        public SC_CMD_QUERY_GAMECONFIG_body body;
    }


    /*创建房间*/
    [System.Serializable]
     public class CS_CMD_CREATE_ROOM_body
    {
        public string gameid;           // 游戏ID
        public int mode;                // 牌局模式 0:自由模式 1积分模式
        /// <summary>
        /// gamecount and playercount are plain ints; nothing in these types ties them to a
        /// configList row or to the min and max player counts from the config reply.
        /// </summary>
        public int gamecount;           // 牌局数
        public int playercount;         // 玩家数量
        public int payWay;              // 付费方式 1:AA 房主付费(Jewel)
        public string privaterule;      // 规则
    }
    [System.Serializable]
     public class CS_CMD_CREATE_ROOM
	{
		public int cmd;
		public CS_CMD_CREATE_ROOM_body body;
	}

    /*房主创建的房间和加入房间的*/
    [System.Serializable]
    public class RoomMember
    {
        public string name;          // 玩家名字
        public string id;            // ID
        public string ip;            // ip地址
        public int chair;            // 椅子ID
        public bool bReady;          // 准备
        public string icon;             // 玩家位置ID
        public int sex;                 // 性别
        public long jetton;         // 筹码
    }
    /// <summary>
    /// RoomDetail is shared by the create-room, join-room and current-room replies, so a change to
    /// it affects all three.
    /// </summary>
    [System.Serializable]
    public class RoomDetail
    {
        public RoomMember[] memberlist;
        public string ownerid;
        public string gameid;
        public string roomid;
        public int playercount;         
        public int gamecount;
        public string privaterule;
        public bool isstarted;          // 房间是否开始了
        public int payWay;              // 付费方式 1:AA 房主付费(Jewel)
	}

    [System.Serializable]
     public class SC_CMD_CREATE_ROOM_body
	{
		public bool result;
        public RoomDetail roominfo;
        /// <summary>
        /// This reply names its text field error, while the login, register, agent and bank replies
        /// use errmsg.
        /// </summary>
        public string error;
	}

    [System.Serializable]
     public class SC_CMD_CREATE_ROOM
	{
		public int cmd;
		public SC_CMD_CREATE_ROOM_body body;
	}

    /*加入房间*/
    [System.Serializable]
     public class CS_CMD_JOIN_ROOM_body
    {
        public string roomid;          // 房间ID
    }
    [System.Serializable]
     public class CS_CMD_JOIN_ROOM
	{
		public int cmd;
		public CS_CMD_JOIN_ROOM_body body;
	}

    [System.Serializable]
    public class SC_CMD_JOIN_ROOM_body
    {
        public bool result;
        public RoomDetail roominfo;
        public string error;
        /// <summary>
        /// bInGame appears only in the join reply, not in the create reply, even though both carry
        /// the same RoomDetail.
        /// </summary>
        public bool bInGame;
    }

    [System.Serializable]
     public class SC_CMD_JOIN_ROOM
	{
		public int cmd;
		public SC_CMD_JOIN_ROOM_body body;
	}
    /*离开房间*/
    [System.Serializable]
     public class CS_CMD_LEAVE_ROOM
	{
		public int cmd;
	}
    [System.Serializable]
     public class SC_CMD_LEAVE_ROOM_body
	{
		public string userid; // 用户ID
        /// <summary>
        /// error is a string, so the no-error value is the text "-1" and must be compared as a
        /// string, not as a number.
        /// </summary>
        public string error;  // -1 无错误 非-1游戏已经开始了
        public int remain;
    }
    [System.Serializable]
     public class SC_CMD_LEAVE_ROOM
	{
		public int cmd;
		public SC_CMD_LEAVE_ROOM_body body;
	}

    /*解散房间*/
    [System.Serializable]
     public class CS_CMD_DISMISS_ROOM_AGREE_body
	{
        public bool bAgree;
	}

    [System.Serializable]
     public class CS_CMD_DISMISS_ROOM_AGREE
	{
		public int cmd;
		public CS_CMD_DISMISS_ROOM_AGREE_body body;
	}
    [System.Serializable]
    public class LeaveChoose
    {
        public string userid;          // 玩家账号ID      
        /// <summary>
        /// To count votes, count entries by value. For example, states 1, 1, 0 and -1 mean two
        /// players agree, one refuses and one has not chosen.
        /// </summary>
        public int chooseState;        // -1还未选择 0拒绝解散 1同意解散
    }
    [System.Serializable]
     public class SC_CMD_DISMISS_ROOM_AGREE_body
	{
        public LeaveChoose[] chooseList;
        /// <summary>
        /// remaindSec arrives with each vote update, so every SC_CMD_DISMISS_ROOM_AGREE replaces
        /// the previous remaining time.
        /// </summary>
        public int remaindSec;			        // 剩余统计时间
        public string applyUserId;              // 发起离开房间的ID 
    }

    [System.Serializable]
     public class SC_CMD_DISMISS_ROOM_AGREE
	{
		public int cmd;
		public SC_CMD_DISMISS_ROOM_AGREE_body body;
	}
    [System.Serializable]
     public class SC_CMD_ROOM_DISMISS_body
	{
		public bool result;//是否解散
	}

    [System.Serializable]
     public class SC_CMD_ROOM_DISMISS
	{
		public int cmd;
		public SC_CMD_ROOM_DISMISS_body body;
	}

    /*游戏准备好*/
    [System.Serializable]
     public class CS_CMD_GAME_REAY
	{
		public int cmd;
	}
    /// <summary>
    /// The ready reply names userid, so the same message can report any player's ready state, not
    /// only the sender's.
    /// </summary>
    [System.Serializable]
     public class SC_CMD_GAME_REAY_body
	{
		public bool result;
        public string userid;
        public string error;
	}
    [System.Serializable]
     public class SC_CMD_GAME_REAY
	{
		public int cmd;
		public SC_CMD_GAME_REAY_body body;
	}
    /*游戏开始*/
    [System.Serializable]
     public class SC_CMD_GAME_START_body
	{
		/// <summary>
		/// The game start, scene sync and game message bodies each hold one privatedata string
		/// whose inner format these types do not define.
		/// </summary>
		public string privatedata; // 私有数据
	}

    [System.Serializable]
     public class SC_CMD_GAME_START
	{
		public int cmd;
		public SC_CMD_GAME_START_body body;
	}
    /*服务器到客户端的同步数据*/
    [System.Serializable]
     public class SC_CMD_GAME_SENDSCENE_body
	{
		public string privatedata; // 私有数据
	}
    [System.Serializable]
     public class SC_CMD_GAME_SENDSCENE
	{
		public int cmd;
		public SC_CMD_GAME_SENDSCENE_body body;
	}
    /*游戏消息*/
    /*发送消息的结构*/
    [System.Serializable]
     public class CS_CMD_GAME_MESSAGE_body
	{
		public string privatedata; // 私有数据
	}

    [System.Serializable]
     public class CS_CMD_GAME_MESSAGE
	{
		/// <summary>
		/// gameid and subcmd sit on the outer message beside cmd, not inside body; subcmd varies
		/// per game while cmd stays fixed.
		/// </summary>
		public int cmd;     // = CMD_GAME_MESSAGE
        public string gameid;     // 必须填
		public int subcmd;  // 用户自定义
		public CS_CMD_GAME_MESSAGE_body body;
	}

    /*服务器回复的结构*/
    [System.Serializable]
     public class SC_CMD_GAME_MESSAGE_body
	{
		public string privatedata; // 私有数据
	}
    [System.Serializable]
     public class SC_CMD_GAME_MESSAGE
	{
		public int cmd;
		public string gameid;
		public int subcmd;
		public SC_CMD_GAME_MESSAGE_body body;
	}

    /*通知客户端有新局进入*/
    [System.Serializable]
     public class SC_CMD_NOTIFY_CURROOM_body
	{
		/// <summary>
		/// existroom is a bool sent next to the roomlist array of RoomDetail entries.
		/// </summary>
		public bool existroom;
		public RoomDetail[] roomlist;
	}
    [System.Serializable]
     public class SC_CMD_NOTIFY_CURROOM
	{
		public int cmd;
		public SC_CMD_NOTIFY_CURROOM_body body;
	}

    /*玩家掉线*/
    [System.Serializable]
     public class SC_CMD_PLAYER_OFFLINE_body
	{
		public string userid;		// 玩家账号ID
	}

    [System.Serializable]
     public class SC_CMD_PLAYER_OFFLINE
	{
		public int cmd;
		public SC_CMD_PLAYER_OFFLINE_body body;
	}
    /*玩家被房主踢出房间*/
    [System.Serializable]
     public class SC_CMD_ROOM_KICKPLAYER_body
	{
		public string userid;  // 玩家账号ID
	}

    [System.Serializable]
     public class SC_CMD_ROOM_KICKPLAYER
	{
		public int cmd;
		public SC_CMD_ROOM_KICKPLAYER_body body;
	}

    /*7POKER 大厅文字*/
    [System.Serializable]
     public class CS_SUBS_LOBBY_WORD_7POKER
	{
		/// <summary>
		/// Neither 7POKER lobby class has a body; the reply's word string sits directly beside cmd.
		/// </summary>
		public int cmd;
	}

    [System.Serializable]
     public class SC_SUBS_LOBBY_WORD_7POKER
	{
		public int cmd;
        public string word;
    }

    /*槽子机信息 */
    [System.Serializable]
     public class CS_CMD_LOBBY_QUERY_SOLTINFO
	{
		public int cmd;
	}

    /// <summary>
    /// One slot entry per game: gameId as a string, a player count, and a privateData string these
    /// types don't structure.
    /// </summary>
    [System.Serializable]
     public class SoltUnitInfo
    {
        public string gameId;
        public int playerCnt;
        public string privateData;
    }

    [System.Serializable]
        public class Dragon5SoltInfo
        {
            public int grandJackpot;
            public int majorJackPot;
        }
    [System.Serializable]
     public class SC_CMD_LOBBY_QUERY_SOLTINFO
	{
		public int cmd;
		public SC_CMD_LOBBY_QUERY_SOLTINFO_body body;
	}
    [System.Serializable]
     public class SC_CMD_LOBBY_QUERY_SOLTINFO_body
	{
		public SoltUnitInfo[] soltList;
    }

    /* 新增筹码 */
    [System.Serializable]
     public class CS_SUBS_ADD_CHIPS
	{
		public int cmd;
		public string productId;
        public string receipt;
        public string transactionID;
    }

    [System.Serializable]
    public class SC_SUBS_ADD_CHIPS {
        public int cmd;
		public long addMoney;
        public long balance;
    }

    /*银行规则*/
    [System.Serializable]
     public class CS_CMD_BANK_RULE_body
	{
		/// <summary>
		/// ruleType is an int chosen by the requester, and the reply returns the rule as the
		/// content string.
		/// </summary>
		public int ruleType; // 请求规则类型
	}

    [System.Serializable]
     public class CS_CMD_BANK_RULE
	{
		public int cmd;
		public CS_CMD_BANK_RULE_body body;
	}

    [System.Serializable]
     public class SC_CMD_BANK_RULE_body
	{
		public bool result;
        public string content;
        public string errmsg;
	}

    [System.Serializable]
     public class SC_CMD_BANK_RULE
	{
		public int cmd;
		public SC_CMD_BANK_RULE_body body;
	}

    /* 选择语系 */
    [System.Serializable]
     public class CS_LANGUAGE_CHOOSE
	{
		/// <summary>
		/// The language choice sits directly beside cmd, using the same LanguageCode type as the
		/// login and register bodies.
		/// </summary>
		public int cmd;
        public LanguageCode language;
    }

    // 单局游戏全局消息
    [System.Serializable]
     public class CS_CMD_SINGLG_GAME_GLOBAL_MSG
	{
		public int cmd;
		public CS_CMD_SINGLG_GAME_GLOBAL_MSG_body body;
	}

    /// <summary>
    /// The request and reply bodies have identical fields. Unlike CS_CMD_GAME_MESSAGE, the game id
    /// and sub-id sit inside body, and gameId uses a capital I.
    /// </summary>
    [System.Serializable]
     public class CS_CMD_SINGLG_GAME_GLOBAL_MSG_body
	{
        public string gameId;
        public int subMsgId;
        public string subMsg;
	}
    [System.Serializable]
    public class SC_CMD_SINGLG_GAME_GLOBAL_MSG {
        public int cmd;
		public SC_CMD_SINGLG_GAME_GLOBAL_MSG_body body;
    }

    [System.Serializable]
     public class SC_CMD_SINGLG_GAME_GLOBAL_MSG_body
	{
		public string gameId;
        public int subMsgId;
        public string subMsg;
	}

    /// <summary>
    /// One bet line inside a history entry; each oneMoveListHistory_Lottery holds any number of
    /// these in betDetail.
    /// </summary>
    [System.Serializable]
     public class oneBetHistory_Lottery
	{
		public int betType; // 下注类型
        public int betType2; // 下注类型2
		public long betJetton; // 下注筹码
		public string betNumber; // 下注的号码
		public long actualBetJetton; // 实际下注筹码  投的是2元  实际下注为 2*8
		public int odds; // 赔率 (total赔率)
        public int odds_1; // 赔率 (first prize赔率)
        public int odds_2; // 赔率 (second prize赔率)
		public int disc; // 返點
		public long win; // 输赢
        public string wlShow; // 输赢字符串 为了区分4D那种中两次的情况
    }

    [System.Serializable]
     public class oneMoveListHistory_Lottery
	{
		public string date; // 日期
        /// <summary>
        /// strRef is the value sent back as CS_SUBS_QUERY_LOTTERY_TRANSATION_DETAIL.refStr; note
        /// the two names are spelled differently.
        /// </summary>
        public string strRef; // 注单号   方便点进去看细节的时候发送
        public int countryType; // current language
		public int roomType; // set
		public string periode; // 期数
		public int balance; // 余额  暂时没用
		/// <summary>
		/// Three separate result strings are kept per entry, one for each drawn number.
		/// </summary>
		public string resultNumber_1; // 开奖号码
		public string resultNumber_2; // 开奖号码
		public string resultNumber_3; // 开奖号码
		public oneBetHistory_Lottery[] betDetail; // 下注细节
    }

    /* 请求历史注单 */
    [System.Serializable]
     public class CS_SUBS_QUERY_LOTTERY_HISTORY
	{
		public int cmd;
        public int countryType; // 游戏
        /// <summary>
        /// The reply declares the same countryType and isBetList fields as this request.
        /// </summary>
        public bool isBetList;
    }

    [System.Serializable]
     public class SC_SUBS_QUERY_LOTTERY_HISTORY
	{
		public int cmd;
        public int countryType; // 追回来用
        public bool isBetList;
        public oneMoveListHistory_Lottery[] betList; // 起追送回
        /// <summary>
        /// isOK paired with error is this message's success flag and text, in place of the result
        /// and errmsg names used in the ClientProto body classes.
        /// </summary>
        public bool isOK;// false  requset failed
        public string error; // 错误信息
	}

    /* 请求中奖历史数据 */
    [System.Serializable]
     public class CS_WIN_NUMBER_LOTTERY
	{
		public int cmd;
        public int countryType; // 游戏
    }

    /// <summary>
    /// One draw per entry: a period, a game type, a time string, three winning numbers, a set of
    /// bool flags and the winning zodiac bet type.
    /// </summary>
    [System.Serializable]
     public class winNumber_Lottery
	{
		public string periode; // 当前期数
        public int countryType; // 游戏
        public string time;  // 开奖时间
        public string number1st; // 开奖号码
        public string number2st; // 开奖号码
        public string number3st; // 开奖号码
		//以下为赔率
		public bool d4d3d2; // 4D赔率
		public bool d3d3d2Specail; // 3D赔率
		public bool jitu; // jitu赔率
		public bool bebas; // 4D 任意2个同用
		public bool bebas2d; // 2D 4D 3D任意1个
        public bool naga;  // naga2D
		public bool shio; // 属相
        public bool tepi; // tepi2D
        public bool dasar; // dasar2D
        public bool s5050;  //5050
        public bool silangHomo;//4D任意 / 异曲同工
        public bool kombinasi;//kombinasiKecil4D
        public bool kembangKempis;//kombinasiBesar4D-kombinasiKecil4D
        public int shioWinBetType;  // 中奖的中奖的属相
    }

    [System.Serializable]
     public class SC_WIN_NUMBER_LOTTERY
	{
		public int cmd;
        public winNumber_Lottery[] lists;
    }

    /* 请求中头奖订单 */
    [System.Serializable]
     public class CS_WIN_WINNER_Lottery
	{
		public int cmd;
        /// <summary>
        /// The draw is named by the periode string together with countryType, and the reply carries
        /// both back beside detail.
        /// </summary>
        public string periode; 
        public int countryType; // 游戏
    }

    [System.Serializable]
     public class winnerDetail_Lottery
	{
		public string gameShow; // 注单类型
        public string winner;// 中奖号   
    }

    [System.Serializable]
     public class SC_WIN_WINNER_LOTTERY
	{
		public int cmd;
        public string periode; // 期数
        public int countryType; // 游戏
        public winnerDetail_Lottery[] detail;
	}

    /* 历史注单详细内容 */
    [System.Serializable]
     public class CS_SUBS_QUERY_LOTTERY_TRANSATION_DETAIL
	{
		public int cmd;
        public string refStr;
    }

    /// <summary>
    /// Reuses oneMoveListHistory_Lottery, so the detail reply and the history reply describe bets
    /// with the same fields, and isGameFinish is added here.
    /// </summary>
    [System.Serializable]
     public class SC_SUBS_QUERY_LOTTERY_TRANSATION_DETAIL
	{
		public int cmd;
        public int countryType; // 注单游戏
        public bool isGameFinish; // 游戏是否结束
        public oneMoveListHistory_Lottery[] betList; // 注单内容
        public bool isOK;// false  requset failed
        public string error; // 错误信息
    }
}
