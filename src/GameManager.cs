/*
 * Keeps session-wide state for a singleton: the list of games for this app's package, which games
 * have content on the device, their running content fetches, and simple login, config and user
 * values. Init prepares the localization, login and lobby managers, then GameType_nation picks the
 * active game list. Message helpers turn a text id or literal text into a notice box or a tip.
 * Awake starts with no downloaded games. StartGameFetch tracks a fetch, and AddDownloadedGame
 * later drops that fetch and records the game.
 */
using DG.Tweening;
using Firebase.Messaging;
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class GameManager : LMMonoSingleton<GameManager>
{
    string _uuid = string.Empty;
    /// <summary>
    /// Used as the selection until SetSelectedIndex replaces it.
    /// </summary>
    int _CHARACTER_INDEX = 2;

    public bool mFirstLogin;
    bool _accSys = true;

    ModuleFunction _curConfig;

    #region GAME_TYPE
    /// <summary>
    /// This stays null until GameType_nation runs from Init, and HasGame reads its Length, so
    /// HasGame must not be called before Init.
    /// </summary>
    string[] _gameNameArr;

    /// <summary>
    /// Tries four package-name tables in a fixed order and stops at the first match:
    /// PrimaryBundleTable.bex, then bha, then SecondaryBundleTable.bex, then bhd. The match's index
    /// picks the row of that table set's bgx, so each name table must line up with its bgx row by
    /// row. For example, a package found at bha[3] gives PrimaryBundleTable.bgx[3]. If no table
    /// matches, row 0 of SecondaryBundleTable.bgx is used.
    /// </summary>
    void GameType_nation()
    {
        string pkg = Application.identifier;
        for (int i = 0; i < PrimaryBundleTable.bex.Length; i++)
        {
            if (PrimaryBundleTable.bex[i].CompareTo(pkg) == 0)
            {
                SetupGameType(i, PrimaryBundleTable.bgx);
                return;
            }
        }
        for (int i = 0; i < PrimaryBundleTable.bha.Length; i++)
        {
            if (PrimaryBundleTable.bha[i].CompareTo(pkg) == 0)
            {
                SetupGameType(i, PrimaryBundleTable.bgx);
                return;
            }
        }
        for (int i = 0; i < SecondaryBundleTable.bex.Length; i++)
        {
            if (SecondaryBundleTable.bex[i].CompareTo(pkg) == 0)
            {
                SetupGameType(i, SecondaryBundleTable.bgx);
                return;
            }
        }
        for (int i = 0; i < SecondaryBundleTable.bhd.Length; i++)
        {
            if (SecondaryBundleTable.bhd[i].CompareTo(pkg) == 0)
            {
                SetupGameType(i, SecondaryBundleTable.bgx);
                return;
            }
        }

        SetupGameType(0, SecondaryBundleTable.bgx);
    }

    void SetupGameType(int index, string[][] gameTypes)
    {
        // The row array is stored by reference, not copied, and index must be within gameTypes.
        _gameNameArr = gameTypes[index];
    }
    #endregion

    #region SET_GATE

    public enum LocalizationKey
    {
        enType_Box = 0,
        enType_Tip = 1
    };

    /// <summary>
    /// First, for the chosen kind, calls UIManager.baq with zr or zv when UIManager.bas() equals
    /// that value. It then builds the body: "0" gives an empty body, an integer string is looked up
    /// as a TextKey, and any other text is shown as is. extraMsg goes in front, so str "15" with
    /// extraMsg "Err: " shows "Err: " followed by the text for key 15. The title is fetched for
    /// both kinds but only the box uses it.
    /// </summary>
    public static void ShowMessageAlt(string str, LocalizationKey boxType, string extraMsg = "")
    {
        switch (boxType)
        {
            case LocalizationKey.enType_Box:
                if (UIManager.bas().CompareTo(UIManager.zr()) == 0)
                {
                    UIManager.baq(UIManager.zr());
                }
                break;
            case LocalizationKey.enType_Tip:
                if (UIManager.bas().CompareTo(UIManager.zv()) == 0)
                {
                    UIManager.baq(UIManager.zv());
                }
                break;
            default:
                break;
        }

        string loc_title = LMMonoSingleton<LocManager>.GetInstance().buf(TextKey.KEY_NOTICE_TITLE);

        string body = string.Empty;
        // A null str passes this test, TryParse fails, and body becomes null, which the
        // concatenation below treats as empty.
        if (str != "0")
        {
            int id = 0;
            if (int.TryParse(str, out id))
            {
                body = LMMonoSingleton<LocManager>.GetInstance().buf((TextKey)id);
            }
            else
            {
                body = str;
            }
        }

        if (!string.IsNullOrEmpty(extraMsg))
        {
            body = extraMsg + body;
        }

        switch (boxType)
        {
            case LocalizationKey.enType_Box:
                ShowMSGBox_CallBack(loc_title, body);
                break;
            case LocalizationKey.enType_Tip:
                ShowTipsPage(body);
                break;
            default:
                break;
        }
    }

    static void ShowMSGBox_CallBack(string title, string msg)
    {
        // Calls baq on zr before bav fetches the page object. Nothing is shown if the object or
        // its UIMessageBoxPage component is missing.
        UIManager.baq(UIManager.zr());
        GameObject boxObj = UIManager.bav(UIManager.zr(), false);
        if (boxObj != null)
        {
            UIMessageBoxPage boxPage = boxObj.GetComponent<UIMessageBoxPage>();
            if (boxPage != null)
            {
                boxPage.cdc(MessageBoxType.enMessageBoxType_OK, title, msg, OnMessageBoxClosed);
            }
        }
    }

    /// <summary>
    /// The choice is ignored, so every way of closing the box has the same effect.
    /// </summary>
    static void OnMessageBoxClosed(DialogResultChoice result)
    {
        UIManager.baq(UIManager.zr());
    }

    static void ShowTipsPage(string msg)
    {
        GameObject tipsObj = UIManager.bav(UIManager.zv(), false);
        if (tipsObj != null)
        {
            UITipsPage tipsPage = tipsObj.GetComponent<UITipsPage>();
            if (tipsPage != null)
            {
                tipsPage.cfb(msg, 1f);
            }
        }
    }

    /// <summary>
    /// The managers are initialized before the game list is chosen. Anything that reads
    /// _gameNameArr depends on this call.
    /// </summary>
    public void Init()
    {
        LMMonoSingleton<LocManager>.GetInstance().Init();
        LMMonoSingleton<LoginManager>.GetInstance().Init();
        LMMonoSingleton<LobbyManager>.GetInstance().Init();
        GameType_nation();
    }

    /// <summary>
    /// Follows the same rules as the body in ShowMessageAlt, except that null or empty input
    /// returns an empty string. For example, "0" gives "" and "abc" gives "abc".
    /// </summary>
    public static string LocalizeText(string msg)
    {
        if (string.IsNullOrEmpty(msg))
            return string.Empty;

        string output = string.Empty;
        if (msg != "0")
        {
            int id = 0;
            if (int.TryParse(msg, out id))
            {
                output = LMMonoSingleton<LocManager>.GetInstance().buf((TextKey)id);
            }
            else
            {
                output = msg;
            }
        }

        return output;
    }

    #endregion

    #region SET_USER_DATA 
    public int GetSelectedIndex()
    {
        return _CHARACTER_INDEX;
    }

    public void SetSelectedIndex(int index)
    {
        this._CHARACTER_INDEX = index;
    }
    #endregion

    #region SET_LOGIN_INFO
    public bool GetFirstLoginValue()
    {
        return mFirstLogin;
    }

    public void SetFirstLogin(bool _login)
    {
        mFirstLogin = _login;
    }

    public ModuleFunction GetCurrentConfig()
    {
        return _curConfig;
    }

    public void SetCurrentConfigValue(ModuleFunction config)
    {
        _curConfig = config;
    }
    #endregion

    #region JOSONDATA
    JosnConfigData _JSONConfigData;
    AssetBundleJson _AssetBundleData;
    public JosnConfigData GetJsonConfig()
    {
        return _JSONConfigData;
    }

    public void SetJsonConfigValue(JosnConfigData _rcvData)
    {
        this._JSONConfigData = _rcvData;
    }
    public AssetBundleJson GetAssetBundles()
    {
        return _AssetBundleData;
    }

    public void SetAssetBundles(AssetBundleJson _rcvData)
    {
        this._AssetBundleData = _rcvData;
    }
    #endregion

    #region GAMETYPE_HAVE
    /// <summary>
    /// Set to an empty array in Awake and grown by AddDownloadedGame. bfw hands out this array
    /// itself, not a copy.
    /// </summary>
    string[] _curGameHave;

    /// <summary>
    /// The games whose content is on this device.
    /// </summary>
    internal string[] bfw()
    {
        return _curGameHave;
    }

    internal string[] GetDownloadedGameList()
    {
        return bfw();
    }

    internal string[] GetActiveGameList()
    {
        return _gameNameArr;
    }

    /// <summary>
    /// Matches exact text against the active list from GameType_nation and logs the result on each
    /// call.
    /// </summary>
    internal bool HasGame(string gameNation)
    {
        bool have = false;
        for (int i = 0; i < _gameNameArr.Length; i++)
        {
            if (_gameNameArr[i].CompareTo(gameNation) == 0)
            {
                have = true;
                break;
            }
        }

        Debug.Log("----------------have game --------" + have);

        return have;
    }

    /// <summary>
    /// Returns false when the downloaded list is null or has no equal entry.
    /// </summary>
    internal bool IsInstalledGame(string gameHave)
    {
        string[] gameTypes = bfw();
        bool have = false;
        if (gameTypes != null)
        {
            for (int i = 0; i < gameTypes.Length; i++)
            {
                if (gameTypes[i].Equals(gameHave))
                {
                    have = true;
                    break;
                }
            }
        }

        return have;
    }
    #endregion

    #region UUID
    /// <summary>
    /// The session id is an empty string until SetSessionIdValue sets it.
    /// </summary>
    public string GetSessionId()
    {
        return _uuid;
    }

    public void SetSessionIdValue(string value)
    {
        _uuid = value;
    }
    #endregion

    /// <summary>
    /// Starts as true until SetIsEnabled changes it.
    /// </summary>
    public bool GetIsEnabled()
    {
        return _accSys;
    }

    public void SetIsEnabled(bool _enable)
    {
        _accSys = _enable;
    }

    #region GAMETYPE_DOWNLOAD
    /// <summary>The fetches of game content running, by game; they outlast the lobby's tiles.</summary>
    readonly System.Collections.Generic.Dictionary<string, ContentDelivery.ContentFetch> _curGameFetch = new System.Collections.Generic.Dictionary<string, ContentDelivery.ContentFetch>();

    /// <summary>The program starts with no game's content on this device; each finished fetch adds its game.</summary>
    void Awake()
    {
        _curGameHave = new string[0];
    }

    /// <summary>The running fetch of the game's content, or null.</summary>
    internal ContentDelivery.ContentFetch GetGameFetch(string game)
    {
        ContentDelivery.ContentFetch fetch;
        // TryGetValue leaves fetch null when the game has no entry, and a null game throws
        // ArgumentNullException.
        _curGameFetch.TryGetValue(game, out fetch);
        return fetch;
    }

    internal void StartGameFetch(string game)
    {
        // The indexer replaces any fetch already stored for this game, so the earlier one is no
        // longer tracked here.
        _curGameFetch[game] = ContentDelivery.ContentServer.Fetch(game);
    }

    /// <summary>The game's fetch is done: its content is on this device.</summary>
    internal void AddDownloadedGame(string game)
    {
        // The fetch entry is dropped before the game is appended. Array.Resize builds a new array
        // one longer, so arrays handed out earlier by bfw keep their old contents. For example,
        // ["a"] plus "b" gives ["a","b"]. There is no duplicate check, so adding a game twice
        // lists it twice.
        _curGameFetch.Remove(game);
        Array.Resize(ref _curGameHave, _curGameHave.Length + 1);
        _curGameHave[_curGameHave.Length - 1] = game;
    }
    #endregion
}
