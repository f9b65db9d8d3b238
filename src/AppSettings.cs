using UnityEngine;

/// <summary>
/// The program's settings, read once from Config/Settings.json: the game server's address on this
/// machine's network, the account that logs in, and the build's flags.
/// </summary>
[System.Serializable]
public class AppSettings
{
    public string host;
    public int port;
    public string account;
    public string password;
    public bool storeBuild;
    public bool bankRequireRule;

    static AppSettings sCurrent;

    public static AppSettings Get()
    {
        if (sCurrent == null)
        {
            sCurrent = JsonUtility.FromJson<AppSettings>(Resources.Load<TextAsset>("Config/Settings").text);
        }
        return sCurrent;
    }
}
