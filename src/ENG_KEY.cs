/// <summary>Lobby events listened to by name; each is the ClientEventCode it is raised under.</summary>
public enum ENG_KEY
{
    MAIL_NEW_INCOME = (int)ClientEventCode.EVENT_CMD_QUERY_MAIL_ISREAD,
}
