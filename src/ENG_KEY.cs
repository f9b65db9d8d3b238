/// <summary>Lobby events listened to by name; each is the ClientEventCode it is raised under.</summary>
public enum ENG_KEY
{
    MAIL_NEW_INCOME = ClientEventCode.EVENT_CMD_QUERY_MAIL_ISREAD,
    #region lobby pages
    MAILBOX = ClientEventCode.EVENT_CMD_QUERY_MAILBOX,
    QUERY_TRANS_MSG = ClientEventCode.EVENT_CMD_QUERY_TRANS_MSG,
    PLAYERCOUNT_AND_JACKPOT = ClientEventCode.EVENT_CMD_PLAYERCOUNT_AND_JACKPOT,
    #endregion
}
