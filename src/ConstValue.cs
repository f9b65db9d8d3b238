using UnityEngine;
using LitJson;
using DG.Tweening;
using TsGameCore;
using vm;
/// <summary>
/// Values count up implicitly from 1 until an explicit assignment resets the count. Inserting a
/// member therefore shifts every later value up to the next explicit one and breaks the server
/// protocol.
/// </summary>
public enum CommandCode {
	CMD_LOGIN = 1,
	CMD_REGISTER,
	CMD_GAMELIST,
	CMD_SERVERLIST,
	CMD_CREATE_ROOM,
	CMD_JOIN_ROOM,              //请求进入房间
	CMD_GAME_REAY,              //准备
	CMD_LEAVE_ROOM,             //离开房间
	CMD_GAME_START,             //开始游戏
	CMD_GAME_SENDSCENE,         //推送场景
	CMD_GAME_MESSAGE,           //游戏消息
	CMD_NOTIFY_CURROOM,         //断线重连发送当前房间信息
	CMD_QUERY_GAMECONFIG,       //查询游戏配置
	CMD_PLAYER_OFFLINE,         //玩家离线
	CMD_DISMISS_ROOM_AGREE,     //同意解散房间
	CMD_ROOM_DISMISS,           //房间解散通知
	CMD_CHAT,                   //聊天
	CMD_ASSET_CHG,              //资产变化通知
	CMD_AGENT_QUERY,            //查询代理返点信息
	CMD_AGENT_CODE,             //填邀请码
	CMD_QUERY_GAMERECORD,       //查询战绩
	CMD_QUERY_SHOP,             //查询商城
	CMD_GENERATE_ORDER,         //生成订单
	CMD_REFRESH_ASSET,          //查询资产
	CMD_PHONE_REQ_AUTHCODE,     //请求验证码
	CMD_PHONE_AUTH,             //验证
	CMD_MARQUEE_MSG,           // 跑马灯
	CMD_QUERY_ROOMLIST,         //百人场查询房间列表
	CMD_ROOM_SITDOWN,           //百人场,上座
	CMD_ROOM_STANDUP,           //百人场,下座
	CMD_ROOM_ENTER,             //百人场,进入
	CMD_ROOM_BACKLOBBY,         //百人场,回到大厅
	CMD_ROOM_COUNTDOWN,         //倒计时请求
	CMD_AGENT_QUERYLOG,         //查询代理返点日志
	CMD_CHANGE_HEAD,			//更换头像
	CMD_CHANGE_PASSWD,			//更改密码
	CMD_CHANGE_NICKNAME,			 //更改昵称
	CMD_QUERY_JACKPOT,			//查询奖池
	CMD_QUERY_MAILBOX,			//查询邮箱
	CMD_READ_MAIL,				//读取信件
	CMD_DELETE_MAIL,			//删除邮件
	CMD_SEND_MAIL,				//发送邮件
	CMD_DEPOSIT,				//存钱
	CMD_JACKPOT_PUSH,			//打开列表顺便拿奖池
	CMD_AUTO_SITDOWN,			  //小游戏请求上座
	CMD_QUERY_CURRENTFIXROOM,	  //查询客户端当前的房间
	CMD_ROOM_KICKPLAYER,			//踢人
	CMD_ROLLING_BROADMSG,		//走马灯
	CMD_QUERY_GAMEHISTORY,		// 游戏记录查询
	CMD_HEARTBEAT,				//心跳
	CMD_REVERT_GAME,			//幸运之神
	CMD_RECONNECT_LOGIN,		//掉线回来登入
	CMD_QUERY_JACKPOT_WINLIST,	//QUERYWIN单子
	CMD_JACKPOT_BUY_FALSE,		//重置记数
	CMD_KICK_RELOGIN,			//顶掉别人重登
	CMD_QUERY_ROOMPLAYERCOUNT,	//查询房间玩家人数
	CMD_QUERY_QUICKSEAT_INFO,   //快速登入
	CMD_QUERY_BANK,				//保险箱所有数据
	CMD_QUERY_BANK_STATUS,		//银行状态
	CMD_QUERY_BANK_DEPOSIT,		//存款单子
	CMD_QUERY_BANK_WITHDRAW,	//潜钱单子
	CMD_INSERT_BANK,			//存款
	CMD_DOING_BANK_DEPOSIT,		//向保险柜存钱
	CMD_DOING_BANK_WTIHDRAW,	//从保险柜取钱
	CMD_QUERY_BANK_BONUS,		//queryBank&Bonus
	CMD_QUERY_RULES_NEWS,		//消息表
	CMD_QUERY_TRANS_ALL,		//bank&msgRecord
	CMD_QUERY_TRANS_DEPOSIT,	//bank&msgRecord
	CMD_QUERY_TRANS_WITHDRAW,	//bank&msgRecord
	CMD_QUERY_TRANS_WINLOSE ,	//bank&msgRecord
	CMD_QUERY_BANK_NAME_LENGTH,  //bank&nameLenght
	/// <summary>
	/// The count jumps to 81 here, so CMD_ADD_CHIPS lands on 96 and 97 is left unused before
	/// CMD_QUERY_BANK_RULES = 98.
	/// </summary>
	CMD_CHECK_BALANCE = 81,		// 查余额
	CMD_LOGIN_OUT,				//退出
	CMD_GET_URL_AD,				//取广告连接
	CMD_QUERY_GAMEHISTORY_POKER7,//取7PK奖池记录
	CMD_QUERY_GAMEHISTORY_ROULETTE,	//幸运地砖奖池记录
	CMD_GET_WERURL_LOGO_URL,	//取得图片
	CMD_OPEN_INPUT_MONEY,		//取保险箱资金输入
	CMD_QUERY_TRANS_ALL_NUMBERGAME,   // bank&msgRecord
	CMD_QUERY_TRANS_WINLOSE_NUMBERGAME ,	// bank&msgRecord
	CMD_QUERY_GAMEHISTORY_BandarDadu, //查询BandarDadu s的历史记录
	CMD_LEAVE_NUMBERGAME_LOBBY, //lobby&离开游戏
	CMD_LOBBY_QUERY_MAIL_ISREAD, //lobby&系统邮件
	CMD_LOBBY_WORD_7POKER,           //滚动文字
	CMD_QUERY_GAMEHISTORY_BandarQ, 	//取Bandar Q记录
	CMD_QUERY_GAMEHISTORY_OGLOK,//OGLOK record
	CMD_ADD_CHIPS,
	CMD_QUERY_BANK_RULES = 98, //查询保险箱规则
	CMD_QUERY_GAMEHISTORY_SAKONG,//取得Bandar Sakong记录
	CMD_QUERY_GAMEHISTORY_ADUQ,//取得Bandar AduQ记录
	/// <summary>
	/// 101 is skipped (SAKONG = 99, ADUQ = 100). The members after this one continue as 103 and
	/// 104.
	/// </summary>
	CMD_QUERY_CHOOSE_LANGUAGE = 102,
	CMD_LOBBY_WORD_BIG2 ,    //big2lobbywords
	CMD_LOBBY_WORD_DRAGONS5 ,  //dragon5lobbywords
	/// <summary>
	/// 105 is skipped. The lottery codes run 106 to 109, then 111 and 112 after 110 is skipped.
	/// </summary>
	CMD_QUERY_GAMEHISTORY_LOTTERY = 106,    //取得彩票游戏记录
	CMD_QUERY_WINNUMBER_LOTTERY, //取得得奖号码
	CMD_QUERY_WINNUMBER_WINNER_LOTTERY, //得奖用户 
	CMD_LOBBY_WORD_GAME,// 全部游戏的滚动文字
	CMD_QUERY_TRANSATION_DETAIL_LOTTERY = 111,//交易明细
	CMD_QUERY_TRANSATION_LIST_LOTTERY,  //交易列表
	/// <summary>
	/// Explicit 301 and 302 sit far outside the main range.
	/// </summary>
	CMD_LOBBY_QUERY_SOLTINFO=301,
	CMD_SINGLG_GAME_GLOBAL_MSG=302,//区域点波

};

/// <summary>
/// STATUS is implicitly 3.
/// </summary>
public enum BankQueryType {
	enQueryBankType_DEPOSIT = 1,
	enQueryBankType_WITHDRAW = 2,
	enQueryBankType_STATUS,
};

/// <summary>
/// Keys are implicit from 1 up to downLoadUrl = 8.
/// </summary>
public enum ServerConfigKey {
	enAnnouncement = 1,// 公告
	enNumberOfAi,//机器人人数 + 比率
	enCloseMainTenance,//关闭游戏
	enSendCard,//牌型(559) , 小游戏(彩金)
	enTableSet,//设定桌上有人
	enChangePng,//peng的图档
	robotBuyJackpotChance, //机器人购买奖池之概率
	downLoadUrl,    //下载apk的地址
};
public enum JackpotCategory 
{
	enJackPotType_RoyalFlush_or_sixGod = 1,
	enJackPotType_StraightFlush_or_twinSeries = 2,
	enJackPotType_4OfKind_or_bigSeries = 3,
	enJackPotType_FullHouse_or_smallSeries = 4,
};
public enum LoginChannel 
{
	enLoginChanel_WeChat = 0,
	enLoginChanel_Facebook = 1, 
}
/// <summary>
/// The tiers start at 2, and -1 stands for any tier; 0 and 1 are not tiers.
/// </summary>
public enum RoomTier{
	enRoomType_any = -1,
	enRoomType_Smallest = 2,
	enRoomType_Small = 3,
	enRoomType_Medium = 4,
	enRoomType_Large = 5,
	enRoomType_VIP =6,
}

public enum AssetChangeType {
	enChgType_RoomCard = 1,
	enChgType_Gold,
}

public enum ChatMessageType {
	enChatType_default = 1,
	enChatType_Text,
	enChatType_Image,
	enChatType_Voice,
}

/// <summary>
/// GOLD is implicitly 2.
/// </summary>
public enum ConsumeMode {
	enComsumeMode_VIP = 0,
	enComsumeMode_Card = 1,
	enComsumeMode_GOLD,
}

public enum PayMode {
	Pay_RoomOwner = 0,
	Pay_AA = 1,
}

public enum Gender {
	enSex_Boy = 1,
	enSex_Girl = 2,
}

public enum InvitationChoice {
	enChoose_Agree = 1,
	enChoose_Refuse = 2,
	enChoose_Wait = 3,
}
public enum LanguageCode {
	enLanguage_EN = 1,
	enLanguage_TH = 2,
	enLanguage_IN = 3,
};
