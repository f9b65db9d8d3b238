/*
 * Runs the lobby screen. It decides which paired H/V buttons (mail, settings, transaction) and
 * cashier containers are visible from the app identifier, platform and account flags, and wires
 * their clicks to pages opened through UIManager. Start plays music, subscribes to new-mail
 * events, requests the jackpot number, then either forces name entry and stops or queries mail
 * status and shows any pending back reason. Update handles Escape and refreshes lobby task data on
 * an 11-second timer. Click listeners are paired across OnEnable/OnDisable, and the mail event
 * listener across Start/OnDestroy.
 */
using UnityEngine;
using UnityEngine.UI;
using ClientProto;

public class UILobbyForVertical : MonoBehaviour
{
    #region define
    [SerializeField] private Button m_MailButtonH;
    [SerializeField] private Button m_MailButtonV;
    [SerializeField] private Button m_SettingButtonH;
    [SerializeField] private Button m_SettingButtonV;
    [SerializeField] private Button m_TransactionButtonH;
    [SerializeField] private Button m_TransactionButtonV;
    [SerializeField] private GameObject m_CachierFatherH;
    [SerializeField] private GameObject m_CachierFatherV;
    #endregion
    
    private bool isShowDomino = true;
    private bool isShowSeven = true;
    private bool isShowTexas2 = true;
    private bool isShowSeven2 = true;
    private bool isShowDomin2 = true;
    /// <summary>
    /// Optional; when null, Start skips the first-spin-count query.
    /// </summary>
    [SerializeField] UIRoomCasinoRoulettePage m_CasinoPage;

    #region life cycle
    /// <summary>
    /// Hides the mail buttons only for the NORMAL_APP_LIVE_ID build on a platform other than the
    /// Windows player. Start runs after this and sets the mail buttons' visibility again from
    /// IsShowStore, so this hiding lasts only while IsShowStore is true.
    /// </summary>
    private void Awake()
    {
        if (Application.identifier == LoginManager.NORMAL_APP_LIVE_ID)
        {
            if(Application.platform != RuntimePlatform.WindowsPlayer)
            {
                if (m_MailButtonH != null)
                {
                    m_MailButtonH.gameObject.SetActive(false);
                }
                if (m_MailButtonV != null)
                {
                    m_MailButtonV.gameObject.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Time.time deadline for the next lobby task refresh. It stays 0 until Start sets it, and
    /// Start always runs before the first Update.
    /// </summary>
    private float mNextCheckBalanceTime = 0;
    // Use this for initialization
    void Start()
    {
        LMMonoSingleton<SoundManager>.GetInstance().PlayLobbyBGM(SoundKeys.BGM_PATH_NORMAL, false);

        
        // The store branch below can switch the cashier containers back on, so they end up visible
        // when IsUserChashierBank or IsShowStore is true. For example, a non-cashier user in store
        // mode still sees them.
        if (LMMonoSingleton<LoginManager>.GetInstance().IsUserChashierBank())
        {
            if (m_CachierFatherH != null)
                m_CachierFatherH.gameObject.SetActive(true);
            if (m_CachierFatherV != null)
                m_CachierFatherV.gameObject.SetActive(true);
        }
        else
        {
            if (m_CachierFatherH != null)
                m_CachierFatherH.gameObject.SetActive(false);
            if (m_CachierFatherV != null)
                m_CachierFatherV.gameObject.SetActive(false);
        }
        // Read here but used only in the name check further down; a null info skips that check
        // entirely.
        AccountBaseInfo info = LMMonoSingleton<LoginManager>.GetInstance().GetAccountBaseInfo();
        // Registered before _QueryMailInfo sends its request, so the reply raising MAIL_NEW_INCOME
        // finds a listener.
        LMMonoSingleton<GlobalEventNotify>.GetInstance().AddMessageListener(ENG_KEY.MAIL_NEW_INCOME, _OnNewMail);
        mNextCheckBalanceTime = Time.time + 11;
        LMMonoSingleton<LobbyManager>.GetInstance().GetJackpotNumber();

        Debug.Log("<color=#00ff00> is show store is " + LMMonoSingleton<LoginManager>.GetInstance().IsShowStore() + "</color>");
        // Store mode hides transaction and mail and shows the cashier containers. Otherwise
        // transaction and mail are shown and cashier visibility is left as set above.
        if (LMMonoSingleton<LoginManager>.GetInstance().IsShowStore())
        {
            if (m_TransactionButtonH != null)
            {
                m_TransactionButtonH.gameObject.SetActive(false);
            }
            if (m_TransactionButtonV != null)
            {
                m_TransactionButtonV.gameObject.SetActive(false);
            }

            if (m_MailButtonH != null)
            {
                m_MailButtonH.gameObject.SetActive(false);
            }
            if (m_MailButtonV != null)
            {
                m_MailButtonV.gameObject.SetActive(false);
            }

            if (m_CachierFatherH != null)
                m_CachierFatherH.gameObject.SetActive(true);
            if (m_CachierFatherV != null)
                m_CachierFatherV.gameObject.SetActive(true);
        }
        else
        {
            if (m_TransactionButtonH != null)
            {
                m_TransactionButtonH.gameObject.SetActive(true);
            }
            if (m_TransactionButtonV != null)
            {
                m_TransactionButtonV.gameObject.SetActive(true);
            }

            if (m_MailButtonH != null)
            {
                m_MailButtonH.gameObject.SetActive(true);
            }
            if (m_MailButtonV != null)
            {
                m_MailButtonV.gameObject.SetActive(true);
            }
        }
        // Settings buttons are shown in every mode.
        if (m_SettingButtonH != null)
        {
            m_SettingButtonH.gameObject.SetActive(true);
        }
        if (m_SettingButtonV != null)
        {
            m_SettingButtonV.gameObject.SetActive(true);
        }


        if (m_CasinoPage != null)
        {
            m_CasinoPage.QueryFirstSpinCount("7");
        }

       
        // A null or empty name opens the name-input page with a random name and returns. The mail
        // query, back-reason tip and clearing of the child win-back list are then all skipped for
        // this Start.
        if (info != null)
        {
            if (info.name == null || info.name.Equals(string.Empty))
            {
                Debug.LogError("startPage");
                GameObject go = UIManager.OpenPageByStack(UIManager.InputNamePage, false);
                if (go != null)
                {
                    UIInputNamePage page = go.GetComponent<UIInputNamePage>();
                    if (page != null)
                        page.ShowRandomName();
                }
                return;
            }
        }
        //Query Mail
        _QueryMailInfo();
        Debug.LogError("backReason:" + LMMonoSingleton<LobbyManager>.GetInstance().GetBackReason());
        // The back reason is shown in a tip that closes after 1 second. It is reset to empty
        // afterwards, even if the tip page failed to open, so it appears at most once.
        if (LMMonoSingleton<LobbyManager>.GetInstance().GetBackReason() != null && string.Empty != LMMonoSingleton<LobbyManager>.GetInstance().GetBackReason())
        {
            GameObject go = UIManager.OpenPageByStack(UIManager.TipsPage(), false);
            if (go != null)
            {
                UITipsPage page = go.GetComponent<UITipsPage>();
                if (page != null)
                {
                    Debug.LogError("backReason222:" + LMMonoSingleton<LobbyManager>.GetInstance().GetBackReason());
                    page.ShowMessageWithAutoClose(LMMonoSingleton<LobbyManager>.GetInstance().GetBackReason(), 1f);
                }
            }
            LMMonoSingleton<LobbyManager>.GetInstance().SetBackReason(string.Empty);
        }
        // Clears the list returned by GetChildWinBackIdList in place on each Start that gets this
        // far.
        LMMonoSingleton<LobbyManager>.GetInstance().GetChildWinBackIdList().Clear();
    }

    private GameObject mEscapeMessageBox;
    /// <summary>
    /// Escape opens the exit box only when no stored box object exists, so repeated presses do not
    /// stack boxes while one is showing.
    /// </summary>
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (mEscapeMessageBox == null)
                _OpenEscapeMessageBox();
        }
        // The deadline restarts from the current time. For example, Start at t=2 gives a first
        // refresh just after t=13, the next about 11 seconds later.
        if (Time.time > mNextCheckBalanceTime)
        {
            mNextCheckBalanceTime = Time.time + 11;
            LMMonoSingleton<LobbyManager>.GetInstance().UpdateLobbyTaskData();
        }
    }

    /// <summary>
    /// Unsubscribes only when a notifier instance already exists. Button clicks were already
    /// removed in OnDisable, which Unity calls before OnDestroy.
    /// </summary>
    private void OnDestroy()
    {
        if (LMMonoSingleton<GlobalEventNotify>.GetInstanceWithoutCreate() != null)
            LMMonoSingleton<GlobalEventNotify>.GetInstanceWithoutCreate().RemoveMessageListener(ENG_KEY.MAIL_NEW_INCOME, _OnNewMail);

        m_MailButtonH = null;
        m_MailButtonV = null;
        m_SettingButtonH = null;
        m_SettingButtonV = null;
        m_TransactionButtonH = null;
        m_TransactionButtonV = null;
    }
    #endregion

    /// <summary>
    /// 新邮件
    /// </summary>
    void _OnNewMail(int msgid, object param)
    {
        // param must be a MailReadStatusHolder: any other type throws on the cast, and null throws
        // at the next line.
        MailReadStatusHolder _mailData = (MailReadStatusHolder)param;
        if (_mailData.MailIsRead.isHaveUnreadMail)
        {
            GameObject go = UIManager.OpenPageByStack(UIManager.MessageBoxPage(), false);
            if (go)
            {
                UIMessageBoxPage page = go.GetComponent<UIMessageBoxPage>();
                // The unread count is formatted into the localized content string, and the box's
                // answer goes to _OnEMailTip.
                page.Initialize(MessageBoxType.enMessageBoxType_READ_CLOSE, LMMonoSingleton<LocManager>.GetInstance().GetString(TextKey.KEY_UNREAD_MESSAGE_TITLE), string.Format(LMMonoSingleton<LocManager>.GetInstance().GetString(TextKey.KEY_UNREAD_MESSAGE_CONTENT), _mailData.MailIsRead.unreadMailCount), _OnEMailTip);

            }
        }
    }


    #region panel
    /// <summary>
    /// OK opens the mail page and then closes the box, Cancel only closes it, and any other choice
    /// leaves the box open.
    /// </summary>
    private void _OnEMailTip(DialogResultChoice eType)
    {
        switch (eType)
        {
            case DialogResultChoice.OK:
                _OnMailButtonClicked();
                UIManager.ClosePage(UIManager.MessageBoxPage());
                break;
            case DialogResultChoice.CANCEL:
                UIManager.ClosePage(UIManager.MessageBoxPage());
                break;
            default:
                break;
        }
    }


    /// <summary>
    /// The opened object is kept in mEscapeMessageBox so Update can tell a box is already showing.
    /// </summary>
    private void _OpenEscapeMessageBox()
    {
        mEscapeMessageBox = UIManager.OpenPageByStack(UIManager.MessageBoxPage(), false);
        UIMessageBoxPage page = mEscapeMessageBox.GetComponent<UIMessageBoxPage>();
        if (page != null)
        {
            page.Initialize(MessageBoxType.enMessageBoxType_OK_CACNEL, LMMonoSingleton<LocManager>.GetInstance().GetString(TextKey.KEY_NOTICE_TITLE), LMMonoSingleton<LocManager>.GetInstance().GetString(TextKey.KEY_ESCAPE_LOBBY), _ExitLobbyMessageBoxEventHandle);
        }
    }
    #endregion

    #region messagebox
    /// <summary>
    /// Closes the box for every choice; only OK leaves the lobby by switching the main state
    /// machine to "CStateLogin".
    /// </summary>
    private void _ExitLobbyMessageBoxEventHandle(DialogResultChoice eType)
    {
        UIManager.ClosePage(UIManager.MessageBoxPage());
        if (eType == DialogResultChoice.OK)
        {
            MainStateMachine.ChangeState("CStateLogin", false);
        }
    }
    #endregion

    private void _OnSettingButtonClicked()
    {
        LMMonoSingleton<SoundManager>.GetInstance().PlayEffectAudio(SoundKeys.CLICK_BUTTON);
        Debug.Log("设置");
        GameObject go = UIManager.OpenPageByStack(UIManager.SettingPage(), false);
        if (go != null)
        {
            UISettingPage page = go.GetComponent<UISettingPage>();
            if (page != null)
                page.ShowSettingPage();
        }
    }

    /// <summary>
    /// The component looked up depends on LoginManager.IsVerticalMode, since the mail page object
    /// carries a different page type in each mode.
    /// </summary>
    private void _OnMailButtonClicked()
    {
        LMMonoSingleton<SoundManager>.GetInstance().PlayEffectAudio(SoundKeys.CLICK_BUTTON);
        Debug.Log("邮件");
        GameObject go = UIManager.OpenPageByStack(UIManager.MailPage(), false);
        if (go != null)
        {
            if (LoginManager.IsVerticalMode)
            {
                UIMailPageForVertical page = go.GetComponent<UIMailPageForVertical>();
                if (page != null)
                    page.ShowMailDetailWithAllLetter();
            }
            else
            {
                UIMailPage page = go.GetComponent<UIMailPage>();
                if (page != null)
                    page.ShowMailDetailWithAllLetter();
            }
        }
    }

    private void _OnTransactionButtonClicked()
    {
        LMMonoSingleton<SoundManager>.GetInstance().PlayEffectAudio(SoundKeys.CLICK_BUTTON);
        Debug.Log("银行存取记录");
        // The Lobby source is passed to the record page.
        GameObject go = UIManager.OpenPageByStack(UIManager.BankRecordPage(), false);
        if (go != null)
        {
            UIBankRecordPage page = go.GetComponent<UIBankRecordPage>();
            if (page != null)
                page.ShowBankRecords(UIBankRecordPageWlClick.Source.Lobby);
        }
    }

    #region Click Listener
    /// <summary>
    /// 申请邮箱信息(红点信息)
    /// </summary>
    private void _QueryMailInfo()
    {
        //因为注册MAIL_NEW_INCOME事件后，返回有红点的话外部调用会自动弹出消息确认框
        if (!LMMonoSingleton<LoginManager>.GetInstance().IsShowStore())
        {
            // Serialized with JsonUtility and sent through MessageHub. This runs only outside
            // store mode, the same mode in which Start shows the mail buttons.
            CS_SUBS_QUERY_MAIL_ISREAD csInfo = new CS_SUBS_QUERY_MAIL_ISREAD { cmd = 92 };
            string csString = JsonUtility.ToJson(csInfo);
            MessageHub.Send(csString, false);
        }
    }
    #endregion

    /// <summary>
    /// The same handler methods are added here and removed in OnDisable, so a disable/enable cycle
    /// does not register duplicates. Missing buttons are skipped.
    /// </summary>
    private void OnEnable()
    {
        if (m_MailButtonH != null)
            m_MailButtonH.onClick.AddListener(_OnMailButtonClicked);
        if (m_MailButtonV != null)
            m_MailButtonV.onClick.AddListener(_OnMailButtonClicked);
        if (m_SettingButtonH != null)
            m_SettingButtonH.onClick.AddListener(_OnSettingButtonClicked);
        if (m_SettingButtonV != null)
            m_SettingButtonV.onClick.AddListener(_OnSettingButtonClicked);
        if (m_TransactionButtonH != null)
            m_TransactionButtonH.onClick.AddListener(_OnTransactionButtonClicked);
        if (m_TransactionButtonV != null)
         m_TransactionButtonV.onClick.AddListener(_OnTransactionButtonClicked);
    }

    private void OnDisable()
    {
        if (m_MailButtonH != null)
            m_MailButtonH.onClick.RemoveListener(_OnMailButtonClicked);
        if (m_MailButtonV != null)
            m_MailButtonV.onClick.RemoveListener(_OnMailButtonClicked);
        if (m_SettingButtonH != null)
            m_SettingButtonH.onClick.RemoveListener(_OnSettingButtonClicked);
        if (m_SettingButtonV != null)
            m_SettingButtonV.onClick.RemoveListener(_OnSettingButtonClicked);
        if (m_TransactionButtonH != null)
            m_TransactionButtonH.onClick.RemoveListener(_OnTransactionButtonClicked);
        if (m_TransactionButtonV != null)
            m_TransactionButtonV.onClick.RemoveListener(_OnTransactionButtonClicked);
    }
}
