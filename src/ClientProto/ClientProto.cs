/*
 * Defines serializable lobby-level messages: transfer records, a per-game word query, an
 * unread-mail query, leaving a number-game lobby, and requests that carry a gameid and sitNum or
 * an appId and webUrl. Most request and reply types carry an int cmd. The word-game pair nests its
 * data in a separate _body object.
 */
using System;

namespace ClientProto
{
    [Serializable]
    public class transAllInfo
    {
        /// <summary>
        /// Every field in transAllInfo is a string, so dates and amounts arrive as text.
        /// </summary>
        public string transdate;
        public string dep;
        public string wd;
        public string wl;
    }
    [Serializable]
    public class transWinLoseInfo
    {
        public string time; // 转账时间
        public string category; // 转账类型
        /// <summary>
        /// before, change and after are strings, so any arithmetic on them first needs parsing into
        /// numbers.
        /// </summary>
        public string before; // 转账前
        public string change; // 转账
        public string after; // 转账后
        public string refStr;
        public string chair;
        public string table;
        public string periode;
        public string card;
    }

    // S2CsubsType.CMD_LOBBY_WORD_GAME
    [Serializable]
    public class CS_CMD_LOBBY_WORD_GAME_body
    {
        public string gameId;
    }
    [Serializable]
    public class CS_CMD_LOBBY_WORD_GAME
    {
        public int cmd;
        public CS_CMD_LOBBY_WORD_GAME_body body;
    }

    [Serializable]
    public class SC_CMD_LOBBY_WORD_GAME_body
    {
        public string gameId;
        public string word;
    }
    [Serializable]
    public class SC_CMD_LOBBY_WORD_GAME
    {
        public int cmd;
        public SC_CMD_LOBBY_WORD_GAME_body body;
    }


    // 新邮箱API协议
    [Serializable]
    public class CS_SUBS_QUERY_MAIL_ISREAD
    {
        public int cmd;
    }
    [Serializable]
    public class SC_SUBS_QUERY_MAIL_ISREAD
    {
        public int cmd;
        /// <summary>
        /// The bool and the count are sent separately, and nothing in the type keeps them
        /// consistent with each other.
        /// </summary>
        public bool isHaveUnreadMail;
        public int unreadMailCount;
    }

    [Serializable]
    public class CS_SUBS_LEAVE_NUMBERGAME_LOBBY
    {
        public int cmd;
    }

    [Serializable]
    public class SC_SUBS_LEAVE_NUMBERGAME_LOBBY
    {
        public int cmd;
        /// <summary>
        /// Alongside isOk, the reply says where the player is: the game id, room id, blind range
        /// and room type.
        /// </summary>
        public bool isOk;
        public string inGameId;
        public int inRoomId;
        public int blindMin;
        public int blindMax;
        public int roomType; // 房间类型
    }

    //----------------转账请求
    [Serializable]
    public class CS_OPEN_INPUT_MONEY
    {
        public int cmd;
        public string gameid;
        public int sitNum;
    }

    [Serializable]
    public class CS_GET_URL_AD
    {
        public int cmd;
        public string appId;
        public string webUrl;
    }
}
