using System.Collections.Generic;
using ClientProto;
using UnityEngine;

/// <summary>
/// Opens and closes the pages by name. A page is the view UI/&lt;name&gt; made under the canvas,
/// which is kept across scene loads; the open pages form a stack whose top is the current page.
/// </summary>
public static class UIManager
{
    const string ViewFolder = "UI/";
    const string CanvasName = "Canvas";

    static GameObject mCanvas;
    static readonly List<KeyValuePair<string, GameObject>> mPages = new List<KeyValuePair<string, GameObject>>();

    #region PAGE_NAMES
    public static string zr() { return "UIMessageBoxPage"; }
    public static string zv() { return "UITipsPage"; }
    public static string MessageBoxPage() { return zr(); }
    public static string TipsPage() { return zv(); }
    public static string GetTipsPage() { return zv(); }
    #endregion

    #region lobby pages
    public static string InputNamePage { get { return "UIInputNamePage"; } }
    public static string SettingPage() { return "UISettingPage"; }
    public static string MailPage() { return LoginManager.IsVerticalMode ? "UIMailPageForVertical" : "UIMailPage"; }
    public static string BankRecordPage() { return "UIBankRecordPage"; }
    #endregion

    static GameObject Canvas()
    {
        if (mCanvas == null)
        {
            mCanvas = new GameObject(CanvasName);
            Object.DontDestroyOnLoad(mCanvas);
        }
        return mCanvas;
    }

    static int IndexOf(string name)
    {
        mPages.RemoveAll(p => p.Value == null);
        return mPages.FindIndex(p => p.Key == name);
    }

    /// <summary>The name of the page on top, or an empty string when none is open.</summary>
    public static string bas()
    {
        IndexOf(string.Empty);
        return mPages.Count > 0 ? mPages[mPages.Count - 1].Key : string.Empty;
    }

    /// <summary>
    /// Opens the page and puts it on top; a page already open is shown and moved to the top. Every
    /// caller passes false for the flag, which changes nothing here. Null when the page has no view.
    /// </summary>
    public static GameObject bav(string name, bool flag)
    {
        int index = IndexOf(name);
        if (index >= 0)
        {
            GameObject open = mPages[index].Value;
            mPages.RemoveAt(index);
            mPages.Add(new KeyValuePair<string, GameObject>(name, open));
            open.transform.SetAsLastSibling();
            open.SetActive(true);
            return open;
        }
        GameObject view = Resources.Load<GameObject>(ViewFolder + name);
        if (view == null)
        {
            Debug.LogError("No view for page " + name);
            return null;
        }
        GameObject page = Object.Instantiate(view, Canvas().transform);
        page.name = name;
        mPages.Add(new KeyValuePair<string, GameObject>(name, page));
        return page;
    }

    public static GameObject OpenPage(string name, bool flag) { return bav(name, flag); }
    public static GameObject OpenPageByStack(string name, bool flag) { return bav(name, flag); }

    /// <summary>Closes the page if it is open.</summary>
    public static void baq(string name)
    {
        int index = IndexOf(name);
        if (index < 0)
        {
            return;
        }
        GameObject page = mPages[index].Value;
        mPages.RemoveAt(index);
        Object.Destroy(page);
    }

    public static void ClosePage(string name) { baq(name); }

    #region SEND
    /// <summary>Sends a game's own message (JSON) to the server as the private data of a game message.</summary>
    public static void SendGameMessage(CommandCode cmd, string gameId, int subcmd, string json)
    {
        CS_CMD_GAME_MESSAGE msg = new CS_CMD_GAME_MESSAGE
        {
            cmd = (int)cmd,
            gameid = gameId,
            subcmd = subcmd,
            body = new CS_CMD_GAME_MESSAGE_body { privatedata = json },
        };
        MessageHub.Send(JsonUtility.ToJson(msg), false);
    }

    public static void baz(CommandCode cmd, string gameId, int subcmd, string json) { SendGameMessage(cmd, gameId, subcmd, json); }
    public static void onPacketToGameServer(CommandCode cmd, string gameId, int subcmd, string json) { SendGameMessage(cmd, gameId, subcmd, json); }
    public static void SendUniGameReq(CommandCode cmd, string gameId, int subcmd, string json) { SendGameMessage(cmd, gameId, subcmd, json); }
    public static void Request(CommandCode cmd, string gameId, int subcmd, string json) { SendGameMessage(cmd, gameId, subcmd, json); }
    public static void Send(CommandCode cmd, string gameId, int subcmd, string json) { SendGameMessage(cmd, gameId, subcmd, json); }
    #endregion

    #region GAME5
    public const string Game5ConfirmPage = "UIGame5ConfirmPage";

    public static GameObject OpenPopUp(string name, bool flag) { return bav(name, flag); }

    /// <summary>The object the pages are made under.</summary>
    public static GameObject GetTopNode() { return Canvas(); }

    /// <summary>Opens the tips page; pages are always made under the top node, so the parent given is that node.</summary>
    public static GameObject GetTipsTip(GameObject parent, bool flag) { return bav(zv(), flag); }
    #endregion

    #region GAME42
    /// <summary>
    /// Game 42's profile popup and result page, opened and closed as pages. The group argument names
    /// the game's assets; every view sits under UI/ here.
    /// </summary>
    public const string page_profile = "UIGame42ProfilePage";
    public const string UIRoot = "UIGame42ResultPage";
    public static GameObject AddPage(string name, string group) { return bav(name, false); }
    public static void RemovePage(string name) { baq(name); }
    public static GameObject GetPrefab(string name, string group) { return bav(name, false); }
    public static void DestroyPrefab(string name) { baq(name); }

    /// <summary>A player's head picture by its icon id (Resources "Head/head_&lt;id&gt;").</summary>
    public static Sprite GetHeadSprite(int id) { return Resources.Load<Sprite>("Head/head_" + id); }
    public static Sprite GetPortrait(int id) { return GetHeadSprite(id); }
    #endregion

    #region GAME30
    /// <summary>Every page's view is UI/&lt;name&gt;; the folder and resource names the table gives name the same view.</summary>
    public static string GamblePage { get { return "UIGame30Gamble"; } }
    public static string LeaveRoomPage { get { return "UILeaveRoomPage"; } }
    public static string WaitingPanel { get { return "UIWaitingPanel"; } }
    public static string Game30RulePage { get { return "UIGame30RulePage"; } }
    public static string Game30Folder { get { return "Game30"; } }
    public static string Root { get { return string.Empty; } }
    public static string ConfigId() { return LoginManager.IsBankRequireRule ? "UIBankPageForVertical" : "UIBankPage"; }
    public static string LiveConfigId() { return "UIBankGartaroPage"; }
    public static string GetBankPageType() { return ConfigId(); }
    public static string GetWlunixBankPageType() { return "UIBankWlunixPage"; }
    public static GameObject ShowGame(string name, bool flag) { return bav(name, flag); }
    public static GameObject GetBankPage(string name, bool flag) { return bav(name, flag); }
    public static GameObject ShowDialog(string folder, string name) { return bav(name, false); }
    public static GameObject PushUI(string folder, string name) { return bav(name, false); }
    public static GameObject OpenPageFromRes(string name, string res) { return bav(name, false); }
    public static void ClosePanel(string name) { baq(name); }
    #endregion

    #region GAME4
    public const string assetPath_comfirmpage = "UIGame4ConfirmPage";

    public static GameObject Open_Page_From_Res(string name, bool flag) { return bav(name, flag); }
    #endregion
}
