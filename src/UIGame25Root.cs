using NostrumProto;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Game 25 (gem slot): the slot page. A tap on the spin button asks the server for a spin; the
/// reply (the game's holder, NostrumSubscriptions) runs the multiplier reel onto the multiple won,
/// and the stop button may land it early. Holding the spin button (UIGame25AutoSpin) turns
/// auto-spin on or off; with it on, each landing spins again.
/// </summary>
public class UIGame25Root : MonoBehaviour
{
    /// <summary>Whether the running reel may be stopped: canClick while the stop button shows.</summary>
    public enum c { noClick, canClick }

    const string GameId = "25";

    /// <summary>The multiples in the order of the reel's symbols: symbol i shows m_Gem[i] and m_Multiple[i].</summary>
    static readonly BetMultiple[] Multiples =
    {
        BetMultiple.enMultiple_1, BetMultiple.enMultiple_2, BetMultiple.enMultiple_3,
        BetMultiple.enMultiple_5, BetMultiple.enMultiple_10, BetMultiple.enMultiple_15,
    };

    static UIGame25Root sInstance;

    public Sprite[] m_Gem;
    public Sprite[] m_Multiple;
    public c stop;

    [SerializeField] Button m_SpinButton;
    [SerializeField] Button m_StopButton;
    [SerializeField] GameObject m_AutoMark;
    [SerializeField] UIGame25MultyItem m_MultyItem;
    [SerializeField] Text m_WinText;

    bool mAutoSpin;
    bool mSpinning;
    int mBet;
    float mReelStart;
    SC_SUBS_GAME_START mResult;

    public static UIGame25Root Instance() { return sInstance; }

    #region Lifecycle
    void Awake()
    {
        sInstance = this;
        ReelSymbolGenerator.ReseedRandom();
        m_MultyItem.SetRangeSymbolsFrom(ReelSymbolGenerator.GenerateFakeSymbols(40).ToArray());
        LMMonoSingleton<GlobalEventNotify>.GetInstance().AddEventListener((int)ClientEventCode.EVENT_CMD_GAME_MSG, OnGameMessage);
    }

    void Start()
    {
        mBet = JsonUtility.FromJson<TableInfo>(LMMonoSingleton<LobbyManager>.GetInstance().GetRoomBody().roomInfo.fixRoomPrivate).betCnt;
        m_SpinButton.onClick.AddListener(Spin);
        m_StopButton.onClick.AddListener(StopReel);
        MsgBtns();
    }

    void OnDestroy()
    {
        if (sInstance == this)
        {
            sInstance = null;
        }
        GlobalEventNotify events = LMMonoSingleton<GlobalEventNotify>.GetInstanceWithoutCreate();
        if (events != null)
        {
            events.RemoveEventListener((int)ClientEventCode.EVENT_CMD_GAME_MSG, OnGameMessage);
        }
    }
    #endregion

    #region Spin
    /// <summary>Asks the server for a spin, unless one runs.</summary>
    void Spin()
    {
        if (mSpinning)
        {
            return;
        }
        mSpinning = true;
        CS_SUBS_GAME_START start = new CS_SUBS_GAME_START { iBet = mBet, bIsAuto = mAutoSpin };
        UIManager.SendGameMessage(CommandCode.CMD_GAME_MESSAGE, GameId, (int)SlotSubscription.SUBS_GAME_START, JsonUtility.ToJson(start));
        MsgBtns();
    }

    void OnGameMessage(int eventId, object data)
    {
        if (!(data is NostrumSubscriptions))
        {
            return;
        }
        NostrumSubscriptions msg = (NostrumSubscriptions)data;
        if (msg.Code == (int)SlotSubscription.SUBS_GAME_START)
        {
            StartReel(msg.GameStart);
        }
    }

    /// <summary>Runs the multiplier reel onto the multiple won: its symbol lands in the middle, the next ones of the strip above and below.</summary>
    void StartReel(SC_SUBS_GAME_START result)
    {
        mResult = result;
        int won = System.Array.IndexOf(Multiples, result.multipleType);
        int n = Multiples.Length;
        m_MultyItem.ApplyResultSymbols(new[] { (won + 1) % n, won, (won + n - 1) % n });
        // Clears the early stop of the last spin, which StartSpinTween keeps.
        m_MultyItem.StopAllTweens();
        m_MultyItem.StartSpinTween(true);
        mReelStart = Time.time;
        ShowCanClickStopBtns();
    }

    /// <summary>Lands the reel early: 14 steps after those run so far (each 0.05 s, after the 0.35 s lift).</summary>
    void StopReel()
    {
        if (stop != c.canClick)
        {
            return;
        }
        stop = c.noClick;
        m_MultyItem.PauseReelAt(false, Mathf.Max(0, (int)((Time.time - mReelStart - 0.35f) / 0.05f)));
        MsgBtns();
    }

    /// <summary>The reel has landed: the win shows, and auto-spin spins again.</summary>
    public void SomeAniComplete(string name)
    {
        mSpinning = false;
        stop = c.noClick;
        m_WinText.text = MoneyFormatter.bdq(mResult.iTotalWinScore);
        MsgBtns();
        if (mAutoSpin)
        {
            Spin();
        }
    }
    #endregion

    #region Buttons
    public bool IsAutoSpin()
    {
        return mAutoSpin;
    }

    public void SetAutoSpin(bool autoSpin)
    {
        mAutoSpin = autoSpin;
        MsgBtns();
        if (autoSpin)
        {
            Spin();
        }
    }

    public void PlayPressSpinSound()
    {
        LMMonoSingleton<SoundManager>.GetInstance().PlayEffect(LMMonoSingleton<LocManager>.GetInstance().GetAudioName(NostrumGemsEvent.NostrumGems_GAME_BTN));
    }

    /// <summary>The running reel may be stopped: the stop button shows.</summary>
    public void ShowCanClickStopBtns()
    {
        stop = c.canClick;
        MsgBtns();
    }

    /// <summary>Sets the buttons to the play: spin while idle, stop while the reel may be stopped, the auto mark while auto-spin is on.</summary>
    public void MsgBtns()
    {
        m_SpinButton.interactable = !mSpinning;
        m_StopButton.gameObject.SetActive(stop == c.canClick);
        m_AutoMark.SetActive(mAutoSpin);
    }
    #endregion
}
