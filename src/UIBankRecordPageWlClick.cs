/// <summary>The bank record page's win/lose records, by where the page was opened from.</summary>
public static class UIBankRecordPageWlClick
{
    public enum Source
    {
        Lobby,
    }
}
