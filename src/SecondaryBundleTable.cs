/// <summary>
/// The other package ids (bex, and their HD builds in bhd) and their game lists (bgx); row 0 is
/// also the list of a package id found in no table.
/// </summary>
public static class SecondaryBundleTable
{
    public static string[] bex = { "com.lobby.lite" };
    public static string[] bhd = { "com.lobby.lite.hd" };
    public static string[][] bgx =
    {
        new string[] { "1000" },
    };
}
