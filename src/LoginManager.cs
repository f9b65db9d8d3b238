using ClientProto;
using UnityEngine;

/// <summary>
/// The login: sends the account of the settings and keeps the account the server answers with,
/// with the flags of that reply and of the build.
/// </summary>
public class LoginManager : LMMonoSingleton<LoginManager>
{
    /// <summary>The package id of the live app.</summary>
    public const string NORMAL_APP_LIVE_ID = "com.lobby.th";

    public AccountBaseInfo mAccountBaseInfo;
    SC_CMD_LOGIN_body mLoginBody;

    /// <summary>The lobby and tables are laid out for portrait when the stored orientation is portrait.</summary>
    public static bool IsVerticalMode
    {
        get { return PlayerPrefs.GetInt("Screen") == 2; }
    }

    public static bool IsBankRequireRule
    {
        get { return AppSettings.Get().bankRequireRule; }
    }

    public void Init()
    {
        mAccountBaseInfo = null;
        mLoginBody = null;
    }

    public void Login()
    {
        AppSettings settings = AppSettings.Get();
        CS_CMD_LOGIN packet = new CS_CMD_LOGIN
        {
            cmd = (int)CommandCode.CMD_LOGIN,
            body = new CS_CMD_LOGIN_body
            {
                account = settings.account,
                password = settings.password,
                appId = Application.identifier,
                language = LMMonoSingleton<LocManager>.GetInstance().mLanguage,
            },
        };
        MessageHub.Send(JsonUtility.ToJson(packet), false);
    }

    /// <summary>A good login keeps the account and goes on to the lobby; a failed one shows the server's message.</summary>
    public void OnLogin(SC_CMD_LOGIN_body body)
    {
        if (!body.result)
        {
            GameManager.ShowMessageAlt(body.errmsg, GameManager.LocalizationKey.enType_Box);
            return;
        }
        mLoginBody = body;
        mAccountBaseInfo = body.data;
        MainStateMachine.ChangeState(v.CStateHome.Title, false);
    }

    public AccountBaseInfo GetAccountBaseInfo() { return mAccountBaseInfo; }
    public AccountBaseInfo GetAccountInfo() { return mAccountBaseInfo; }
    public AccountBaseInfo GetInitializeData() { return mAccountBaseInfo; }

    public void SetCoin(long coin)
    {
        if (mAccountBaseInfo != null)
        {
            mAccountBaseInfo.coin = coin;
        }
    }

    public bool IsUserChashierBank()
    {
        return mLoginBody != null && mLoginBody.isShowCashier;
    }

    public bool IsShowStore()
    {
        return AppSettings.Get().storeBuild;
    }
}
