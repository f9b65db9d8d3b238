/*
 * Defines the serializable message shapes exchanged with a server: account and balance queries,
 * bank deposits and withdrawals, rules and news, mail, jackpots, profile changes, and room entry,
 * seating and listing. A class with a public int cmd is a top-level message, and it takes one of
 * two shapes: its payload fields sit directly beside cmd, or cmd is paired with a nested *_body
 * class that holds them. Row types such as bankInfo, MailItem, JackPotItem and FixRoomInfo only
 * appear inside those bodies. The classes have public fields and no methods or constructors, so
 * nothing here validates or fills values. A freshly constructed message has cmd 0 and every
 * reference field, body included, null until the sender assigns it. [Serializable] and the
 * public-field layout are what a field-based serializer such as Unity's reads, so renaming a field
 * changes what gets written and read.
 */
using UnityEngine;
using System;

namespace ClientProto
{
	/// <summary>
	/// Flat shape: isShow and url sit beside cmd with no body wrapper, as in the logo-url, kick,
	/// heartbeat and game-history messages.
	/// </summary>
	[Serializable]
	public class SC_GET_URL_AD {
		public int cmd;
		public bool isShow;//是否显示
		public string url;//地址
	}
	
	[Serializable]
	public class CS_GET_WEBURL_LOGO_URL {
		public int cmd;
		public string appid;
		public string weburl;//站点网址
		public LanguageCode language;//相关地址语言code
	}
	/// <summary>
	/// Repeats the weburl field of CS_GET_WEBURL_LOGO_URL, so each reply carries the site it
	/// answers as well as the url found for it.
	/// </summary>
	[Serializable]
	public class SC_GET_WEBURL_LOGO_URL {
		public int cmd;
		public bool isOk;//获取状态
		public string weburl;//站点网址
		public string url;//地址
		public string errorMsg;//error msg
	}

    /// <summary>
    /// Carries only cmd, so the command number alone is the whole request; the balance,
    /// all-transactions, bank-name-length, bank-bonus, revert, deposit, jackpot, back-lobby and
    /// stand-up requests share this cmd-only shape.
    /// </summary>
    [Serializable]
    public class CS_CMD_LOGIN_OUT
    {
        public int cmd;
    }

    [Serializable]
    public class CS_CMD_CHECK_BALANCE
    {
        public int cmd;
    }

    [Serializable]
    public class SC_CMD_CHECK_BALANCE_body
    {
        /// <summary>
        /// Held as long, so balances above int.MaxValue (2,147,483,647) fit; most other amounts
        /// here are long too, but jackpotCoin, JackPotItem.win and the blind and stake fields are
        /// int.
        /// </summary>
        public long balance;
    }

    [Serializable]
    public class SC_CMD_CHECK_BALANCE
    {
        public int cmd;
        public SC_CMD_CHECK_BALANCE_body body;
    }

    [Serializable]
    public class CS_CMD_QUERY_TRANS_ALL
    {
        public int cmd;
    }

    /// <summary>
    /// Pairs a result flag with errmsg, as many reply bodies here do; info stays null unless
    /// something assigns it.
    /// </summary>
    [Serializable]
    public class SC_CMD_QUERY_TRANS_ALL_body
    {
        public bool result;
        public string errmsg;
        public transAllInfo[] info;
    }

    [Serializable]
    public class SC_CMD_QUERY_TRANS_ALL
    {
        public int cmd;
        public SC_CMD_QUERY_TRANS_ALL_body body;
    }

    [Serializable]
    public class CS_CMD_QUERY_TRANS_WINLOSE
    {
        public int cmd;
        public CS_CMD_QUERY_TRANS_WINLOSE_body body;
    }

    [Serializable]
    public class CS_CMD_QUERY_TRANS_WINLOSE_body
    {
        /// <summary>
        /// queryDate is a plain string, so its date format is set only by what sender and reader
        /// agree on, not by any type here.
        /// </summary>
        public string queryDate;
        public int hal;
    }

    /// <summary>
    /// Returns queryDate and hal, the same two fields the request sends, alongside the rows;
    /// totalrec is a separate int, and nothing here ties it to info.Length.
    /// </summary>
    [Serializable]
    public class SC_CMD_QUERY_TRANS_WINLOSE_body
    {
        public bool result;
        public string errmsg;
        public transWinLoseInfo[] info;
        public int hal;
        public int totalrec;
        public string queryDate;
    }

    [Serializable]
    public class SC_CMD_QUERY_TRANS_WINLOSE
    {
        public int cmd;
        public SC_CMD_QUERY_TRANS_WINLOSE_body body;
    }

    [Serializable]
	public class CS_CMD_QUERY_BANK_body
    {
		/// <summary>
		/// queryType is a bare int with no enum here, so its allowed values are fixed by the code
		/// that sets and reads it.
		/// </summary>
		public int queryType;
		public bool isLobby;
		public string tbcode;
    }

    [Serializable]
    public class CS_CMD_QUERY_BANK
    {
        public int cmd;
        public CS_CMD_QUERY_BANK_body body;
    }

    [Serializable]
    public class SC_CMD_QUERY_BANK_body
    {
        public bool result;
        public string errmsg;
        public bool isShowInsertBank;
    }

    [Serializable]
    public class SC_CMD_QUERY_BANK
    {
        public int cmd;
        public SC_CMD_QUERY_BANK_body body;
    }

	/// <summary>
	/// All three fields are strings, accNumber included, so leading zeros survive and no numeric
	/// range applies; bankNameLengthInfo pairs a bankName with an int accNumberLength.
	/// </summary>
	[Serializable]
	public class bankInfo{
		public string bankName;
		public string accNumber;
		public string accName;
	}

    [Serializable]
    public class bankNameLengthInfo
    {
        public string bankName;
        public int accNumberLength;
    }

	/// <summary>
	/// Every field, nominal included, is a string, unlike bankBonusRow, whose amount and bonus are
	/// long.
	/// </summary>
	[Serializable]
	public class bankStatusTran{
		public string time;
        public string nominal;
		public string ket;
        public string status;
	}

	[Serializable]
	public class bankBonusRow{
		public string time;
        public long amount;
        public long bonus;
	}

    [Serializable]
    public class CS_CMD_QUERY_BANK_NAME_LENGTH
    {
        public int cmd;
    }

    [Serializable]
    public class SC_CMD_QUERY_BANK_NAME_LENGTH_body
    {
        public bool result;
        public string errmsg;
        public bankNameLengthInfo[] bank;

    }

    [Serializable]
    public class SC_CMD_QUERY_BANK_NAME_LENGTH
    {
        public int cmd;
        public SC_CMD_QUERY_BANK_NAME_LENGTH_body body;


    }

    /// <summary>
    /// Has the same four fields with the same types as CS_CMD_DOING_BANK_DEPOSIT_body, so values
    /// received here can be copied field for field into that request.
    /// </summary>
    [Serializable]
	public class SC_CMD_QUERY_BANK_DEPOSIT_body{
		public bankInfo yourBank;
		public bankInfo transToBan;
		public string date;
        public long depositAmount;
	}

	[Serializable]
	public class SC_CMD_QUERY_BANK_DEPOSIT
    {
        public int cmd;
        public SC_CMD_QUERY_BANK_DEPOSIT_body body;
    }

	/// <summary>
	/// Holds the bank, withdrawAmount and password fields of CS_CMD_DOING_BANK_WITHDRAW_body plus a
	/// long balance.
	/// </summary>
	[Serializable]
	public class SC_CMD_QUERY_BANK_WITHDRAW_body{
		public bankInfo bank;
		public long balance;
		public long withdrawAmount;
		public string password;
	}

	[Serializable]
	public class SC_CMD_QUERY_BANK_WITHDRAW
    {
        public int cmd;
        public SC_CMD_QUERY_BANK_WITHDRAW_body body;
    }

    [Serializable]
    public class CS_CMD_RULES_NEWS_body
    {
        /// <summary>
        /// One request type serves two kinds of content, selected by this flag; the reply body
        /// repeats isRules so a handler can tell which of the two its content holds.
        /// </summary>
        public bool isRules;
    }

    [Serializable]
    public class CS_CMD_RULES_NEWS
    {
        public int cmd;
        public CS_CMD_RULES_NEWS_body body;
    }

    [Serializable]
    public class SC_CMD_RULES_NEWS_body
    {
        public bool result;
        public bool isRules;
        public string content;
        public string errmsg;
    }

    [Serializable]
    public class SC_CMD_RULES_NEWS
    {
        public int cmd;
        public SC_CMD_RULES_NEWS_body body;
    }

	[Serializable]
	public class CS_CMD_DOING_BANK_DEPOSIT_body{
		public bankInfo yourBank;
		public bankInfo transToBan;
		public string date;
        public long depositAmount;
	}

	[Serializable]
	public class CS_CMD_DOING_BANK_DEPOSIT
    {
        public int cmd;
        public CS_CMD_DOING_BANK_DEPOSIT_body body;
    }

	/// <summary>
	/// Same shape as SC_CMD_DOING_BANK_WITHDRAW_body: a result flag, an errmsg and a long
	/// playerJetton.
	/// </summary>
	[Serializable]
    public class SC_CMD_DOING_BANK_DEPOSIT_body {
        public bool result;
        public string errmsg;
        public long playerJetton;
    }

	[Serializable]
    public class SC_CMD_DOING_BANK_DEPOSIT {
        public int cmd;
        public SC_CMD_DOING_BANK_DEPOSIT_body body;
    }

	[Serializable]
    public class SC_CMD_DOING_BANK_WITHDRAW_body {
        public bool result;
        public string errmsg;
        public long playerJetton;
	}

	[Serializable]
    public class SC_CMD_DOING_BANK_WITHDRAW {
        public int cmd;
        public SC_CMD_DOING_BANK_WITHDRAW_body body;
	}

	[Serializable]
	public class CS_CMD_DOING_BANK_WITHDRAW_body{
		public bankInfo bank;
		public long withdrawAmount;
		public string password;
	}

	[Serializable]
	public class CS_CMD_DOING_BANK_WITHDRAW
    {
        public int cmd;
        public CS_CMD_DOING_BANK_WITHDRAW_body body;
    }

    [Serializable]
    public class SC_CMD_INSERT_BANK_body
    {
        public bool result;
        public string errmsg;
    }

    [Serializable]
    public class SC_CMD_INSERT_BANK
    {
        public int cmd;
        public SC_CMD_INSERT_BANK_body body;
    }

    [Serializable]
    public class CS_CMD_INSERT_BANK_body
    {
        public bankInfo bank;
    }

    [Serializable]
    public class CS_CMD_INSERT_BANK
    {
        public int cmd;
        public CS_CMD_INSERT_BANK_body body;
    }

    /// <summary>
    /// Unlike the bank bonus and bank-name-length bodies, this one has no result or errmsg; trans
    /// is its only field.
    /// </summary>
    [Serializable]
    public class SC_CMD_QUERY_BANK_STATUS_body
    {
        public bankStatusTran[] trans;
    }

    [Serializable]
    public class SC_CMD_QUERY_BANK_STATUS
    {
        public int cmd;
        public SC_CMD_QUERY_BANK_STATUS_body body;
    }

    [Serializable]
    public class CS_CMD_QUERY_BANK_BONUS
    {
        public int cmd;
    }

    [Serializable]
    public class SC_CMD_QUERY_BANK_BONUS_body
    {
        public bool result;
        public string errmsg;
        public bankBonusRow[] bonus;
    }

    [Serializable]
    public class SC_CMD_QUERY_BANK_BONUS
    {
        public int cmd;
        public SC_CMD_QUERY_BANK_BONUS_body body;
    }

	/// <summary>
	/// reason is an int with a string reasonStr beside it, both at the top level next to cmd.
	/// </summary>
	[Serializable]
	public class SC_CMD_KICK_RELOGIN {
		public int cmd;
		public int reason;
		public string reasonStr;
	}

    [Serializable]
    public class SC_CMD_JACKPOT_BUY_FALSE
    {
        public int cmd;
    }

	[Serializable]
    public class CS_CMD_RECONNECT_LOGIN_body{
        public string gameid;
        public string playerId;
        public string token;
    }

    [Serializable]
    public class CS_CMD_RECONNECT_LOGIN
    {
        public int cmd;
        public CS_CMD_RECONNECT_LOGIN_body body;
    }

	[Serializable]
    public class SC_CMD_RECONNECT_LOGIN_body {
        public bool result;
		public bool isBindServer;
        public string errmsg;
    }

    [Serializable]
    public class SC_CMD_RECONNECT_LOGIN
    {
        public int cmd;
        public SC_CMD_RECONNECT_LOGIN_body body;
    }

    /// <summary>
    /// isInRoom is an int here, while SC_CMD_QUERY_CURRENTFIXROOM_body uses a bool of the same
    /// name, so moving a value between them needs a conversion.
    /// </summary>
    [Serializable]
    public class CS_HEARTBEAT
    {
        public int cmd;
        public int isInRoom;
        /// <summary>
        /// logicSeq also appears, always as int, in the countdown, stand-up and sit-down reply
        /// bodies.
        /// </summary>
        public int logicSeq;
        /// <summary>
        /// A 32-bit int, range -2,147,483,648 to 2,147,483,647, so any value put here must fit that
        /// range; SC_HEARTBEAT has an int tstamp of the same type.
        /// </summary>
        public int tstamp;      //timestamp
    }

    [Serializable]
    public class SC_HEARTBEAT
    {
        public int cmd;
        public int tstamp;
    }

    [Serializable]
    public class CS_CMD_REVERT_GAME
    {
        public int cmd;
    }

    [Serializable]
    public class CS_CMD_QUERY_GAMEHISTORY
    {
        public int cmd;
        public string gameid;
    }

    //pokerSeven
    [Serializable]
    public class CS_CMD_QUERY_GAMEHISTORY_POKER7
    {
        public int cmd;
        public string gameid;
        /// <summary>
        /// Typed int, whereas roomid in the room enter, sit-down and current-room messages is a
        /// string, so callers convert between the two forms.
        /// </summary>
        public int roomid; //更新為固定房間的查詢
    }

    [Serializable]
    public class SC_CMD_QUERY_GAMEHISTORY_body
    {
        /// <summary>
        /// Each history entry arrives as a single string; no per-entry fields are defined here.
        /// </summary>
        public string[] hisList;
    }

    [Serializable]
    public class SC_CMD_QUERY_GAMEHISTORY
    {
        public int cmd;
        public SC_CMD_QUERY_GAMEHISTORY_body body;
    }

    [Serializable]
    public class SC_CMD_ROLLING_BROADMSG_body
    {
        public string msg;
    }

    [Serializable]
    public class SC_CMD_ROLLING_BROADMSG
    {
        public int cmd;
        public SC_CMD_ROLLING_BROADMSG_body body;
    }

    [Serializable]
    public class CS_CMD_QUERY_CURRENTFIXROOM_body
    {
        public string gameid;
    }

    [Serializable]
    public class CS_CMD_QUERY_CURRENTFIXROOM
    {
        public int cmd;
        public CS_CMD_QUERY_CURRENTFIXROOM_body body;
    }

    /// <summary>
    /// When isInRoom is false, nothing here requires gameid, roomid or roominfo to be filled, so
    /// readers check the flag before using them.
    /// </summary>
    [Serializable]
    public class SC_CMD_QUERY_CURRENTFIXROOM_body
    {
        public bool isInRoom;
        public string gameid;
        public string roomid;
        public FixRoomInfo roominfo;
    }

    [Serializable]
    public class SC_CMD_QUERY_CURRENTFIXROOM
    {
        public int cmd;
        public SC_CMD_QUERY_CURRENTFIXROOM_body body;
    }

    /// <summary>
    /// isFast is an int rather than a bool, like isInRoom in CS_HEARTBEAT; roomType and playerCount
    /// are plain ints with no range enforced here.
    /// </summary>
    [Serializable]
    public class CS_CMD_AUTO_SITDOWN_body
    {
        public string gameid;
        public int roomType;
        public int playerCount;
        public int isFast;
    }

    [Serializable]
    public class CS_CMD_AUTO_SITDOWN
    {
        public int cmd;
        public CS_CMD_AUTO_SITDOWN_body body;
    }

    /// <summary>
    /// Failure text goes in reason, not errmsg; the back-lobby and stand-up reply bodies also use
    /// reason.
    /// </summary>
    [Serializable]
    public class SC_CMD_AUTO_SITDOWN_body
    {
        public string gameid;
        public bool result;
        public string reason;
    }

    [Serializable]
    public class SC_CMD_AUTO_SITDOWN
    {
        public int cmd;
        public SC_CMD_AUTO_SITDOWN_body body;
    }

    /// <summary>
    /// Same name-plus-long pair as SC_CMD_QUERY_JACKPOT_body, with the amount under coin instead of
    /// jackpot.
    /// </summary>
    [Serializable]
    public class SC_CMD_JACKPOT_PUSH_body
    {
        public string name;
        public long coin;
    }

    [Serializable]
    public class SC_CMD_JACKPOT_PUSH
    {
        public int cmd;
        public SC_CMD_JACKPOT_PUSH_body body;
    }

    [Serializable]
    public class CS_CMD_DEPOSIT
    {
        public int cmd;
    }

    //Mail
    [Serializable]
    public class CS_CMD_SEND_MAIL_body
    {
        public string title;
        public string message;
    }

    [Serializable]
    public class CS_CMD_SEND_MAIL
    {
        public int cmd;
        public CS_CMD_SEND_MAIL_body body;
    }

    [Serializable]
    public class SC_CMD_SEND_MAIL_body
    {
        public bool result;
        public string errmsg;
    }

    [Serializable]
    public class SC_CMD_SEND_MAIL
    {
        public int cmd;
        public SC_CMD_SEND_MAIL_body body;
    }

    [Serializable]
    public class CS_CMD_READ_MAIL_body
    {
        /// <summary>
        /// The reply body repeats mailId and isRead together with its result flag.
        /// </summary>
        public string mailId;
        public bool isRead;
    }

    [Serializable]
    public class CS_CMD_READ_MAIL
    {
        public int cmd;
        public CS_CMD_READ_MAIL_body body;
    }

    [Serializable]
    public class SC_CMD_READ_MAIL_body
    {
        public bool result;
        public string mailId;
        public bool isRead;
        public string errmsg;
    }

    [Serializable]
    public class SC_CMD_READ_MAIL
    {
        public int cmd;
        public SC_CMD_READ_MAIL_body body;
    }

    [Serializable]
    public class CS_CMD_QUERY_MAILBOX_body
    {
        /// <summary>
        /// The reply body repeats isInBox beside mailList.
        /// </summary>
        public bool isInBox;
    }

    [Serializable]
    public class CS_CMD_QUERY_MAILBOX
    {
        public int cmd;
        public CS_CMD_QUERY_MAILBOX_body body;
    }

    /// <summary>
    /// The names differ from the read-mail bodies: mailid versus mailId and isReaded versus isRead,
    /// so code copying between them maps each field by hand.
    /// </summary>
    [Serializable]
    public class MailItem
    {
        public string mailid;
        public string date;
        public string title;
        public string information;
        public bool isReaded;
    }

    [Serializable]
    public class SC_CMD_QUERY_MAILBOX_body
    {
        public bool isInBox;
        public MailItem[] mailList;
    }

    [Serializable]
    public class SC_CMD_QUERY_MAILBOX
    {
        public int cmd;
        public SC_CMD_QUERY_MAILBOX_body body;
    }

	//Get jackPotAmount
    [Serializable]
    public class CS_CMD_QUERY_JACKPOT
    {
        public int cmd;
    }

	[Serializable]
    public class CS_CMD_QUERY_JACKPOT_WINLIST_body
    {
        public string gameid;
    }

    [Serializable]
    public class CS_CMD_QUERY_JACKPOT_WINLIST
    {
        public int cmd;
        public CS_CMD_QUERY_JACKPOT_WINLIST_body body;
    }

    [Serializable]
    public class JackPotItem
    {
        public string date;
        public string name;
        public int win;
        public int roomId;
    }

    /// <summary>
    /// Groups win entries under an int jackPotType; nextSaveIndex is an int kept beside itemList,
    /// and nothing in this type relates it to itemList.Length.
    /// </summary>
    [Serializable]
    public class JackPotGroup
    {
        public int jackPotType;
        public int nextSaveIndex;
        public JackPotItem[] itemList;
    }

    [Serializable]
    public class SC_CMD_QUERY_JACKPOT_WINLIST_body
    {
        public JackPotGroup[] jackpotGroupList;
    }

    [Serializable]
    public class SC_CMD_QUERY_JACKPOT_WINLIST
    {
        public int cmd;
        public SC_CMD_QUERY_JACKPOT_WINLIST_body body;
    }

    //change data
    [Serializable]
    public class CS_CMD_CHANGE_NICKNAME_body
	{
		public string nickName;
	}

	[Serializable]
    public class SC_CMD_QUERY_JACKPOT_body
    {
        public string name;
        public long jackpot;
    }

    [Serializable]
    public class SC_CMD_QUERY_JACKPOT
    {
        public int cmd;
        public SC_CMD_QUERY_JACKPOT_body body;
    }

	/// <summary>
	/// C# resolves types whatever their declaration order, so the jackpot classes placed between
	/// the nickname classes change nothing about them.
	/// </summary>
	[Serializable]
	public class CS_CMD_CHANGE_NICKNAME
	{
        public int cmd;
        public CS_CMD_CHANGE_NICKNAME_body body;
	}

	/// <summary>
	/// Returns nickName with the result flag but no errmsg, unlike SC_CMD_CHANGE_PASSWD_body.
	/// </summary>
	[Serializable]
	public class SC_CMD_CHANGE_NICKNAME_body{
		public bool result;
		public string nickName;
	}

	[Serializable]
	public class SC_CMD_CHANGE_NICKNAME
	{
        public int cmd;
        public SC_CMD_CHANGE_NICKNAME_body body;
	}

	[Serializable]
	public class CS_CMD_CHANGE_PASSWD_body{
		public string oldpasswd;
		public string newpasswd;
	}

	[Serializable]
	public class CS_CMD_CHANGE_PASSWD
	{
        public int cmd;
        public CS_CMD_CHANGE_PASSWD_body body;
	}

	[Serializable]
	public class SC_CMD_CHANGE_PASSWD_body{
        public bool result;
        public string errmsg;
	}

	[Serializable]
	public class SC_CMD_CHANGE_PASSWD
	{
        public int cmd;
        public SC_CMD_CHANGE_PASSWD_body body;
	}

	[Serializable]
	public class CS_CMD_CHANGE_HEAD_body{
		public string headicon;
	}

	[Serializable]
	public class CS_CMD_CHANGE_HEAD
	{
        public int cmd;
        public CS_CMD_CHANGE_HEAD_body body;
	}

	/// <summary>
	/// Holds only headicon: no result flag and no errmsg.
	/// </summary>
	[Serializable]
	public class SC_CMD_CHANGE_HEAD_body{
        public string headicon;
	}

	[Serializable]
    public class SC_CMD_CHANGE_HEAD {
        public int cmd;
        public SC_CMD_CHANGE_HEAD_body body;
	}

	[Serializable]
	public class CS_CMD_AGENT_QUERYLOG_body{
		public string url;
	}

	[Serializable]
	public class CS_CMD_AGENT_QUERYLOG{
        public int cmd;
        public CS_CMD_AGENT_QUERYLOG_body body;
	}

	[Serializable]
    public class SC_CMD_AGENT_QUERYLOG_body {
        public bool result;
        public string logurl;
    }

	[Serializable]
	public class SC_CMD_AGENT_QUERYLOG
	{
        public int cmd;
        public SC_CMD_AGENT_QUERYLOG_body body;
	}

	/// <summary>
	/// The enter reply also carries countdown state, as isCountDownStart and countDownTime, so a
	/// client that enters a room receives it there.
	/// </summary>
	[Serializable]
	public class SC_CMD_ROOM_COUNTDOWN_body{
		public bool isCancel;
		public int time;
		public int logicSeq;
	}

	[Serializable]
	public class SC_CMD_ROOM_COUNTDOWN
	{
        public int cmd;
        public SC_CMD_ROOM_COUNTDOWN_body body;
	}

	[Serializable]
	public class CS_CMD_ROOM_BACKLOBBY{
        public int cmd;
	}

	[Serializable]
    public class SC_CMD_ROOM_BACKLOBBY_body {
        public bool result;
		/// <summary>
		/// A long, matching the takeInJetton fields sent when entering and sitting down.
		/// </summary>
		public long jetton;
        public string reason;
    }

	[Serializable]
    public class SC_CMD_ROOM_BACKLOBBY {
        public int cmd;
        public SC_CMD_ROOM_BACKLOBBY_body body;
	}

	[Serializable]
	public class CS_CMD_ROOM_ENTER_body
	{
		public string gameid;
		public string roomid;
		public long takeInJetton;
	}

	[Serializable]
	public class CS_CMD_ROOM_ENTER
    {
        public int cmd;
        public CS_CMD_ROOM_ENTER_body body;
	}

	[Serializable]
	public class SC_CMD_ROOM_ENTER_body
	{
        /// <summary>
        /// result and errmsg lead the body; the room fields that follow are separate values, and
        /// nothing here clears them when result is false.
        /// </summary>
        public bool result;

        public string errmsg;
        public string gameid;
		public string roomid;
        public ClientProto.RoomMember[] memberlist;
        public bool isCountDownStart;
        public int countDownTime;
        public ClientProto.FixRoomInfo roomInfo;
        public bool isReconnect;
	}

	[Serializable]
	public class SC_CMD_ROOM_ENTER
    {
        public int cmd;
        public SC_CMD_ROOM_ENTER_body body;
	}

	[Serializable]
	public class CS_CMD_ROOM_STANDUP{
        public int cmd;
	}

	/// <summary>
	/// Carries chair, isSpectator and isPlaying in one reply, with logicSeq beside them as in the
	/// sit-down reply body.
	/// </summary>
	[Serializable]
	public class SC_CMD_ROOM_STANDUP_body{
        public bool result;
		public int chair;
        public bool isSpectator;
        public bool isPlaying;
        public string reason;
        public int logicSeq;
	}

	[Serializable]
	public class SC_CMD_ROOM_STANDUP
	{
        public int cmd;
        public SC_CMD_ROOM_STANDUP_body body;
	}

	[Serializable]
	public class CS_CMD_ROOM_SITDOWN_body
	{
		public string roomid;
		public int chair;
		public long takeInJetton;
	}

	[Serializable]
	public class CS_CMD_ROOM_SITDOWN
    {
        public int cmd;
        public CS_CMD_ROOM_SITDOWN_body body;
	}

    [Serializable]
    public class SC_CMD_ROOM_SITDOWN_body
	{
		public bool result;
		public int chair;
		/// <summary>
		/// Carries the seated RoomMember beside the chair number, so one reply gives both the seat
		/// and who took it.
		/// </summary>
		public ClientProto.RoomMember member;
        public bool isPlaying;
        public int logicSeq;
	}

	[Serializable]
	public class SC_CMD_ROOM_SITDOWN
    {
        public int cmd;
        public SC_CMD_ROOM_SITDOWN_body body;
	}

    //query roomlist
    [Serializable]
    public class CS_CMD_QUERY_ROOMLIST_body
    {

        public string gameid;
        /// <summary>
        /// The request spells this roomtype, while SC_CMD_QUERY_ROOMLIST_body spells it roomType,
        /// so code copying between them maps the two by hand.
        /// </summary>
        public int roomtype;
    }

    [Serializable]
    public class CS_CMD_QUERY_ROOMLIST
    {
        public int cmd;
        public CS_CMD_QUERY_ROOMLIST_body body;
    }

    [Serializable]
    public class CS_CMD_QUERY_ROOM_PLAYER_COUNT_body
    {
        public string gameid;
        public int roomtype;
    }

    [Serializable]
    public class CS_CMD_QUERY_ROOM_PLAYER_COUNT
    {
        public int cmd;
        public CS_CMD_QUERY_ROOM_PLAYER_COUNT_body body;
    }

    /// <summary>
    /// Combines long minGold and maxGold limits, int stakes, the int ...Times fields and three
    /// buyjackpot ints with a TexaspokerProto.SC_SUBS_GAME_STATUS, so this namespace depends on
    /// that one.
    /// </summary>
    [Serializable]
    public class FixRoomTexasInfo
    {
        public long minGold;
        public long maxGold;
        public int smallStake;
        public int bigStake;
        public int royalFlushTimes;
        public int straightFlushTimes;
        public int fourKindTimes;
        public int fullHouseTimes;
        public int buyjackpot1;
        public int buyjackpot2;
        public int buyjackpot3;
		public TexaspokerProto.SC_SUBS_GAME_STATUS gameStatus;
    }

    /// <summary>
    /// curMember and maxmember are independent ints; nothing here keeps curMember at or below
    /// maxmember.
    /// </summary>
    [Serializable]
    public class FixRoomInfo
    {
        
        public string roomId;
        public int roomtype;
        public int maxmember;
        public int curMember;
        public int fastTime;
		public string fixRoomPrivate;
    }

    /// <summary>
    /// count is a string, not a number, so a reader parses it before doing arithmetic with it; each
    /// count sits with its own startRoomId.
    /// </summary>
    [Serializable]
    public class RoomPlayerCount
    {
        public string startRoomId;
        public string count;
    }

    [Serializable]
    public class SC_CMD_QUERY_ROOM_PLAYER_COUNT_body
    {
        public string gameid;
        /// <summary>
        /// Despite the name, roomList here is a single RoomPlayerCount, not an array; jackpotCoin
        /// is an int.
        /// </summary>
        public RoomPlayerCount roomList;
        public bool haveJackpot;
        public string jackpotName;
        public int jackpotCoin;
    }

    [Serializable]
    public class SC_CMD_QUERY_ROOM_PLAYER_COUNT
    {
        public int cmd;
        public SC_CMD_QUERY_ROOM_PLAYER_COUNT_body body;
    }

	[Serializable]
	public class RoomMinMax
	{
		public long min;
		public long max;
        public string room;
	}

    [Serializable]
    public class RoomBlind
    {
        public int small;
        public int big;
        public string room;
    }

	/// <summary>
	/// maxMemberRoomId is a string array while the other room ids are single strings; each
	/// RoomMinMax and RoomBlind entry carries its own room string, so an entry can be matched to
	/// its room by that value.
	/// </summary>
	[Serializable]
	public class RoomList
	{
        public string roomId;
        public string[] maxMemberRoomId;
        public string minMemberNot2;
        public string fastRoom;
        public RoomMinMax[] minMax;
        public RoomBlind[] blind;
	}

    [Serializable]
    public class SC_CMD_QUERY_ROOMLIST_body
    {
        public string gameid;
        public int roomType;
        /// <summary>
        /// Mixes a long allCoin with an int jackpotCoin; playerCount is a single RoomPlayerCount,
        /// as in the player-count reply.
        /// </summary>
        public RoomList roomList;
        public RoomPlayerCount playerCount;
        public bool haveJackpot;
        public string jackpotName;
        public int jackpotCoin;
        public long allCoin;
		public string willShowMessage;
    }
}
