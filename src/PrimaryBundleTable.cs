/// <summary>
/// The main package ids (bex, and their HD builds in bha) and, row by row, the games each offers
/// (bgx).
/// </summary>
public static class PrimaryBundleTable
{
    public static string[] bex = { "com.lobby.th", "com.lobby.id" };
    public static string[] bha = { "com.lobby.th.hd", "com.lobby.id.hd" };
    public static string[][] bgx =
    {
        new string[] { "1000", "1001", "1002", "1003" },
        new string[] { "1000", "1004", "1005" },
    };
}
