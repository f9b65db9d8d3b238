/*
 * Drives the joker-poker table screen. It keeps serialized references for two parallel layouts:
 * the plain fields and a mirrored set with an S suffix. ApplyRoomData rebuilds the table from the
 * lobby's room-enter body, and it runs on room updates and reconnects, each followed by
 * RefreshLayout. OnReconnect skips the rebuild when the logic sequence has not moved. The rebuild
 * writes shared state such as myMoney, myOdds, betArry, mLogicSeq and the player or audience
 * state, and the gamble, odds and hold handlers read it later. Win clips play on a separate effect
 * AudioSource, and the background music is paused or restarted around it.
 */
using ClientProto;
using DG.Tweening;
using JokerPokerProto;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class UIGame30Root : MonoBehaviour
{
    /// <summary>
    /// Shows a on the shared tips page, passing 1f as SetTips' second argument. Nothing happens if
    /// the page cannot be opened or has no UITipsPage component.
    /// </summary>
    public void ShowTip(string a)
    {
        GameObject gameObject = UIManager.OpenPage(UIManager.GetTipsPage(), false);
        if (gameObject != null)
        {
            UITipsPage component = gameObject.GetComponent<UITipsPage>();
            if (component != null)
                component.SetTips(a, 1f);
        }
    }

    /// <summary>
    /// Only builds a BigPrizeCoroutine holding the hold-card message and this root. No work happens
    /// until the caller iterates the returned enumerator, for example through StartCoroutine.
    /// </summary>
    [System.Diagnostics.DebuggerHidden]
    private IEnumerator HoldCardRoutine(JokerPokerProto.SC_SUBS_HOLD_CARD a)
    {
        return new UIGame30Root.BigPrizeCoroutine() { result = a, root = this };
    }
    /// <summary>
    /// Index 0 is put on the deal/draw button image whenever the table is rebuilt.
    /// </summary>
    [SerializeField]
    private Sprite[] dealOrDraw;
    [SerializeField]
    private Sprite[] txtType;
    [SerializeField]
    private Sprite[] btnCirlImag;
    [SerializeField]
    public Sprite[] bigCard;
    [SerializeField]
    private Sprite[] smlCard;
    [SerializeField]
    private Sprite[] ratioNum;
    [SerializeField]
    private Sprite[] bounsRew;
    /// <summary>
    /// Needs at least two entries: index 1 is shown while effects are muted and index 0 while they
    /// play.
    /// </summary>
    [SerializeField]
    private Sprite[] musicImg;
    /// <summary>
    /// Plays the win clips apart from SoundManager's background music, so muting it leaves the
    /// background music untouched.
    /// </summary>
    [SerializeField]
    private AudioSource mEffectAudioSource;
    [SerializeField]
    private AudioClip m4kAudioClip;
    [SerializeField]
    private AudioClip m5kAudioClip;
    [SerializeField]
    private AudioClip mRoyalFlushAudioClip;
    [SerializeField]
    private AudioClip mStrFlushAudioClip;
    [SerializeField]
    private AudioClip mHappyRoyalAudioClip;
    [SerializeField]
    private GameObject testObj;
    [SerializeField]
    private GameObject[] cardArry;
    [SerializeField]
    private Image[] clickCard;
    [SerializeField]
    private Image[] reciveCard;
    [SerializeField]
    private Button send;
    [SerializeField]
    private Button closeBtn;
    [SerializeField]
    private Button openBtn;
    [SerializeField]
    private Button emptyBtn;
    [SerializeField]
    private Text sendTxt;
    [SerializeField]
    private Text reciveTxt;
    [SerializeField]
    private Text cardTypeTxt;
    [SerializeField]
    private Text textName;
    [SerializeField]
    private Text textMoney;
    [SerializeField]
    private Text roomId;
    [SerializeField]
    private Text roomP;
    [SerializeField]
    private Image headImg;
    [SerializeField]
    private Button lobby;
    [SerializeField]
    private Button cashier;
    [SerializeField]
    private Button btnGmable;
    [SerializeField]
    private Button dealOrDrw;
    [SerializeField]
    private Button changeOdds;
    [SerializeField]
    private Button maxOdds;
    [SerializeField]
    private Button saveBtn;
    [SerializeField]
    private Button refreshCoin;
    [SerializeField]
    private Button openBtnMusic;
    [SerializeField]
    private Button openRule;
    /// <summary>
    /// Used with fixed indexes 0 to 4 by SetFiveHoldVisible and SetFiveHoldButtonsVisible, so it
    /// must hold at least five buttons.
    /// </summary>
    [SerializeField]
    private Button[] fiveHold;
    [SerializeField]
    private Button[] fiveHoldBtn;
    [SerializeField]
    private FiveJokerAmountManager JokerpotBoun;
    [SerializeField]
    private FiveJokerAmountManager winBigBouns;
    [SerializeField]
    private GameObject BigBouns;
    [SerializeField]
    private GameObject changeTitle;
    [SerializeField]
    private GameObject winRayol;
    [SerializeField]
    private GameObject winCardType;
    [SerializeField]
    private GameObject animMask;
    [SerializeField]
    private GameObject oddsContainer;
    [SerializeField]
    private GameObject oddsScroll;
    [SerializeField]
    private GameObject betOddsPerfbe;
    [SerializeField]
    private GameObject viewMode;
    /// <summary>
    /// One payout row per Ratio entry; each row's child "num" Text shows Ratio times the current
    /// bet.
    /// </summary>
    [SerializeField]
    private GameObject[] cardTypeOdds;
    [SerializeField]
    private GameObject horizontalRoot;
    [SerializeField]
    private GameObject verticalRoot;
    /// <summary>
    /// Count tweens that are still running; every rebuild kills and clears them so no stale count
    /// writes over fresh values.
    /// </summary>
    private List<Tween> mCountJumpTweenLst;
    private bool isDeal;
    private bool isAnimScend;
    /// <summary>
    /// True means the effect source is muted.
    /// </summary>
    private bool musicD;
    private UIGame30Root.GameState mGameState;
    private bool animaEnd;
    private long myGambleCount;
    private long myMoney;
    private long myWinCoin;
    /// <summary>
    /// Treated as one-based, because OnGambleSelectStart indexes the payout rows with cardWinType -
    /// 1; it must be at least 1 there.
    /// </summary>
    private int cardWinType;
    /// <summary>
    /// Tracks whether the odds scroll is expanded, so ToggleOddsPanel knows which way to animate.
    /// </summary>
    private bool openOdd;
    private bool cardRot;
    private GameObject mGamble;
    /// <summary>
    /// Both are reset to 0 on each rebuild; OnSwitchHorizontal passes them back to SetJackpotStart.
    /// </summary>
    private int localStart;
    private int onlineStart;
    /// <summary>
    /// Copied from the table info on each rebuild; OnReconnect compares it to decide whether a
    /// rebuild is needed.
    /// </summary>
    private int mLogicSeq;
    private bool judge5joker;
    /// <summary>
    /// Returned unchanged by both GetInstance and GetGameRoot.
    /// </summary>
    private static UIGame30Root _instance;
    private int index1;
    private int index2;
    private Tweener mTablePotChange;
    /// <summary>
    /// Mirrors of the layout references above; most handlers update both sets so the two layouts
    /// stay in step.
    /// </summary>
    [SerializeField]
    private Text textNameS;
    [SerializeField]
    private Text textMoneyS;
    [SerializeField]
    private Text roomIdS;
    [SerializeField]
    private Text roomPS;
    [SerializeField]
    private Image headImgS;
    [SerializeField]
    private Button lobbyS;
    [SerializeField]
    private Button cashierS;
    [SerializeField]
    private Button btnGmableS;
    [SerializeField]
    private Button dealOrDrwS;
    [SerializeField]
    private Button changeOddsS;
    [SerializeField]
    private Button maxOddsS;
    [SerializeField]
    private Button saveBtnS;
    [SerializeField]
    private Button refreshCoinS;
    [SerializeField]
    private Button openBtnMusicS;
    [SerializeField]
    private Button openRuleS;
    [SerializeField]
    private Button[] fiveHoldS;
    [SerializeField]
    private Button[] fiveHoldBtnS;
    [SerializeField]
    private FiveJokerAmountManager JokerpotBounS;
    [SerializeField]
    private FiveJokerAmountManager winBigBounsS;
    [SerializeField]
    private GameObject BigBounsS;
    [SerializeField]
    private GameObject changeTitleS;
    [SerializeField]
    private GameObject winRayolS;
    [SerializeField]
    private GameObject winCardTypeS;
    [SerializeField]
    private GameObject animMaskS;
    [SerializeField]
    private GameObject oddsContainerS;
    [SerializeField]
    private GameObject oddsScrollS;
    [SerializeField]
    private GameObject betOddsPerfbeS;
    [SerializeField]
    private GameObject viewModeS;
    [SerializeField]
    private GameObject[] cardTypeOddsS;
    /// <summary>
    /// Cached delegates, created on first use and then reused, so later ForEach calls do not
    /// allocate a new delegate each time.
    /// </summary>
    private static Action<Tween> KillTweenAction;
    private static Action<Tween> PendingTweenAction;
    private static Action<Tween> KillCountTweenAction;
    private static Action<Tween> ThirdTweenAction;
    /// <summary>
    /// The leave-room page opens before result is checked, so it shows even on a failed leave.
    /// Coins, state and sound change only when the leaving player id equals the logged-in account
    /// id.
    /// </summary>
    private void HandleLeaveRoom(JokerPokerProto.SC_SUBS_LEAVE a) { Debug.Log("收到返回房间的消息"); UIManager.OpenPage(UIManager.LeaveRoomPage, false); if (!a.result)
            return; if (LMMonoSingleton<LoginManager>.GetInstance().mAccountBaseInfo.id.CompareTo(a.levelPlayerId) == 0)
        {
            // The coin balance is updated only when jetton is greater than -999999999; otherwise
            // the current balance stays.
            if (a.jetton > -999999999L)
                LMMonoSingleton<LoginManager>.GetInstance().SetCoin(a.jetton);
            // Going home and setting a back reason happen only from the CStateGame state; the
            // leave sound below plays in any state.
            if (AppInstance.CurrentState() == "CStateGame")
            {
                AppInstance.EnterState("CStateHome", false);
                LMMonoSingleton<LobbyManager>.GetInstance().SetBackReason(string.Empty);
                // The reason is cleared first, so an empty reason or "0" leaves no text. A numeric
                // reason such as "12" is looked up as a TextKey, while non-numeric text is shown
                // as it is.
                if (!string.IsNullOrEmpty(a.reason) && a.reason != "0")
                {
                    int result = 0;
                    if (int.TryParse(a.reason, out result))
                        LMMonoSingleton<LobbyManager>.GetInstance().SetBackReason(LMMonoSingleton<LocManager>.GetInstance().GetText((TextKey)result));
                    else
                        LMMonoSingleton<LobbyManager>.GetInstance().SetBackReason(a.reason);
                }
                Debug.LogError("backReason444:" + LMMonoSingleton<LobbyManager>.GetInstance().GetBackReason() + ":");
            }

            // Plays for the leaving local player even when the state change above was skipped.
            LMMonoSingleton<SoundManager>.GetInstance().PlaySound(LMMonoSingleton<LocManager>.GetInstance().GetAudioClip(SevenPokerEvent.SevenPoker_GAME_OUT));
        }
    }

    public static UIGame30Root GetInstance()
    {
        return UIGame30Root._instance;
    }

    /// <summary>
    /// khj must not be null, since its name is logged first. When IsPlayBGEffectSound is set,
    /// background music is stopped before the clip replaces any clip already playing and starts
    /// from the beginning.
    /// </summary>
    private void PlayEffectClip(AudioClip khj)
    {
        Debug.Log("当前音乐名称： " + khj.name);
        if (IsPlayBGEffectSound)
            LMMonoSingleton<SoundManager>.GetInstance().StopBackgroundMusic();
        this.mEffectAudioSource.clip = khj;
        this.mEffectAudioSource.Play();
    }

    /// <summary>
    /// Flips the mute flag on the effect source only and swaps the icon in both layouts to match.
    /// </summary>
    private void ToggleMusic()
    {
        this.musicD = !this.musicD;
        this.mEffectAudioSource.mute = this.musicD;
        if (this.musicD)
        {
            openBtnMusic.transform.Find("Image").GetComponent<Image>().sprite = this.musicImg[1];
            openBtnMusicS.transform.Find("Image").GetComponent<Image>().sprite = this.musicImg[1];
        }
        else
        {
            openBtnMusic.transform.Find("Image").GetComponent<Image>().sprite = this.musicImg[0];
            openBtnMusicS.transform.Find("Image").GetComponent<Image>().sprite = this.musicImg[0];
        }
    }

    /// <summary>
    /// Returns at once when there is no effect source. With IsPlayBGEffectSound set, a playing
    /// effect stops the background music and an idle one restarts it if stopped. Without the flag,
    /// stopped background music is always restarted.
    /// </summary>
    private void SyncBackgroundSound()
    {
        if (mEffectAudioSource == null)
            return;
        if (this.IsPlayBGEffectSound)
        {
            if (this.mEffectAudioSource.isPlaying)
            {
                if (LMMonoSingleton<SoundManager>.GetInstance().IsPlayBackgroundMusic())
                    LMMonoSingleton<SoundManager>.GetInstance().StopBackgroundMusic();
            }
            else if (!LMMonoSingleton<SoundManager>.GetInstance().IsPlayBackgroundMusic())
                LMMonoSingleton<SoundManager>.GetInstance().RestartBackgroundMusic();
        }
        else if (!LMMonoSingleton<SoundManager>.GetInstance().IsPlayBackgroundMusic())
            LMMonoSingleton<SoundManager>.GetInstance().RestartBackgroundMusic();
    }

    /// <summary>
    /// Only closes the gamble page; the hidden gamble and save buttons are not restored here.
    /// </summary>
    private void OnGambleClosed()
    {
        Debug.Log("接收Gamble关闭+++++++++++++");
        UIManager.ClosePage(UIManager.GamblePage);
    }
    /// <summary>
    /// Tweens each payout row to Ratio[i] times myOdds over 0.5 seconds in both layouts. For
    /// example, ratio 250 at bet 4 counts to 1000. Both row arrays need at least Ratio.Length
    /// entries.
    /// </summary>
    private void RefreshOddsText()
    {
        for (int index = 0; index < this.Ratio.Length; ++index)
        {
            this.TweenPotChange(this.Ratio[index] * this.myOdds, this.cardTypeOdds[index].transform.Find("num").GetComponent<Text>(), false, true, null, -1L, false, 0.5f);
            this.TweenPotChange(this.Ratio[index] * this.myOdds, this.cardTypeOddsS[index].transform.Find("num").GetComponent<Text>(), false, true, null, -1L, false, 0.5f);
        }
    }

    /// <summary>
    /// kgc is stored as maskVisible on the returned enumerator, which runs only when the caller
    /// iterates it.
    /// </summary>
    private IEnumerator SettleRoutine(bool kgc)
    {
        return new UIGame30Root.SettleEnumerator() { maskVisible = kgc, root = this };
    }

    /// <summary>
    /// If the gamble page fails to open, nothing else changes. Otherwise it is set up with the
    /// message, player and player state. The gamble and save buttons are hidden in both layouts,
    /// the balance text is refreshed, and the winning row is zeroed: cardWinType 3 clears row index
    /// 2.
    /// </summary>
    private void OnGambleSelectStart(JokerPokerProto.SC_SUBS_GAMBLE_SELECT_START a)
    {
        Debug.Log("接收Gamble开始+++++++++++++");
        mGamble = UIManager.OpenPageFromRes(UIManager.GamblePage, GambleResources.GamblePrefab);
        if (mGamble != null)
        {
            UIGame30Gamble component = mGamble.GetComponent<UIGame30Gamble>();
            component.InitGamble(a, myPlayer, state);
            btnGmable.gameObject.SetActive(false);
            btnGmableS.gameObject.SetActive(false);
            saveBtn.gameObject.SetActive(false);
            saveBtnS.gameObject.SetActive(false);
            textMoney.text = MoneyFormatter.FormatCoinString(myMoney);
            cardTypeOdds[cardWinType - 1].transform.Find("num").GetComponent<Text>().text = "0";
            textMoneyS.text = MoneyFormatter.FormatCoinString(myMoney);
            cardTypeOddsS[cardWinType - 1].transform.Find("num").GetComponent<Text>().text = "0";
            animMask.SetActive(false);
            animMaskS.SetActive(false);
        }
    }

    /// <summary>
    /// Shows or hides each hold frame by toggling its ImageC child and the button's own Image.
    /// </summary>
    private void SetFiveHoldVisible(bool a)
    {
        for (int index = 0; index < 5; ++index)
        {
            this.fiveHold[index].transform.Find("ImageC").gameObject.SetActive(a);
            this.fiveHold[index].GetComponent<Image>().enabled = a;
        }
    }

    public int GetLogicSeq()
    {
        return this.mLogicSeq;
    }

    /// <summary>
    /// Plays the click sound and animates only the S layout's odds scroll. Opening sets the height
    /// from the bet count: 5 bets give 300, which is not over 565, so the height is 450; 10 bets
    /// give 600, so it is capped at 565. Closing shrinks the height to 0 and calls HideOddsScroll
    /// when the tween ends.
    /// </summary>
    private void ToggleOddsPanel()
    {
        LMMonoSingleton<SoundManager>.GetInstance().PlaySound(LMMonoSingleton<LocManager>.GetInstance().GetAudioClip(FivePokerEvent.FivePoker_CLICK));
        if (!this.openOdd)
        {
            oddsScrollS.SetActive(true);
            int num = Math.Ceiling((double)this.betArry.Count) * 60.0 > 565.0 ? 565 : (int) Math.Ceiling((double) this.betArry.Count) * 90;
            (this.oddsScrollS.transform as RectTransform).DOSizeDelta(new Vector2(200f, num), 0.2f, false);
            this.openOdd = true;
            changeOddsS.transform.Find("UIarrow").localRotation = Quaternion.Euler(0.0f, 0.0f, 180f);
        }
        else
        {
            (this.oddsScrollS.transform as RectTransform).DOSizeDelta(new Vector2(200f, 0.0f), 0.2f, false).OnComplete<Tweener>(new TweenCallback(this.HideOddsScroll));
            this.openOdd = false;
            changeOddsS.transform.Find("UIarrow").localRotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
        }
    }

    /// <summary>
    /// Only khs is carried into the enumerator, as showCardBack, together with this root.
    /// </summary>
    private IEnumerator DealRoutine(bool khs, int[] kht)
    {
        return new UIGame30Root.DealEnumerator() { showCardBack = khs, root = this };
    }

    /// <summary>
    /// Zero-padding wins over formatting: with khd set, 1234 becomes "000001234". Otherwise khc
    /// gives the coin format and neither gives plain digits. A non-empty khe sends the text to
    /// SetStyleNumber instead of assigning it.
    /// </summary>
    private void SetMoneyText(long kha, Text khb, bool khc, bool khd, string[] khe)
    {
        string txt = string.Empty;
        if (khd)
            txt = kha.ToString().PadLeft(9, '0');
        else if (khc)
            txt = MoneyFormatter.FormatCoinString(kha);
        else
            txt = kha.ToString();
        if (khe != null && khe.Length > 0)
            SetStyleNumber(khe, khb, txt);
        else
            khb.text = txt;
    }

    /// <summary>
    /// Rebuilds the whole table from the room-enter body, used on room update and on reconnect.
    /// Count tweens are killed first so an old count cannot write over the new values.
    /// StopAllCoroutines runs before RestoreGameState so no old deal or settle routine runs against
    /// the restored state. RestoreGameState restores the horizontal layout and ApplyTableState the
    /// vertical one.
    /// </summary>
    private void ApplyRoomData()
    {
        SC_CMD_ROOM_ENTER_body mBody = LMMonoSingleton<LobbyManager>.GetInstance().GetRoomBody();
        FixRoomInfo mRoom = mBody.roomInfo;
        // The table state comes as JSON inside fixRoomPrivate and is parsed again on every
        // rebuild.
        JokerPokerProto.TableInfo mInfo = JsonUtility.FromJson<JokerPokerProto.TableInfo>(mRoom.fixRoomPrivate);
        DrawGameState GAMESTATE = mInfo.gameStatus;
        // KillTween passes false to Kill, so each count stops where it is rather than jumping to
        // its end value.
        if (mCountJumpTweenLst != null)
        {
            List<Tween> tweenLst = mCountJumpTweenLst;
            if (KillTweenAction == null)
            {
                KillTweenAction = new Action<Tween>(KillTween);
            }
            tweenLst.ForEach(KillTweenAction);
            mCountJumpTweenLst.Clear();
        }
        mLogicSeq = mInfo.logicSeq;
        Debug.Log("当前我的心跳" + mLogicSeq);
        cardRot = false;
        curRoomType = mInfo.roomType;
        // Whoever is first in the member list owns the table; anyone else watching gets the
        // spectator view with cashier, balance, deal and refresh hidden in both layouts. An empty
        // member list counts as player.
        if (mBody.memberlist.Length >= 1 && mBody.memberlist[0].id != LMMonoSingleton<LoginManager>.GetInstance().mAccountBaseInfo.id)
        {
            Debug.Log("我是观众");
            cashier.gameObject.SetActive(false);
            textMoney.transform.parent.gameObject.SetActive(false);
            dealOrDrw.gameObject.SetActive(false);
            refreshCoin.gameObject.SetActive(false);
            cashierS.gameObject.SetActive(false);
            textMoneyS.gameObject.SetActive(false);
            dealOrDrwS.gameObject.SetActive(false);
            refreshCoinS.gameObject.SetActive(false);
            viewMode.gameObject.SetActive(true);
            state = PlayerState.meAudience;
        }
        else
        {
            state = PlayerState.mePlayer;
            // Only the player branch resets mGameState to GameEnd; an audience member keeps the
            // previous value.
            mGameState = GameState.GameEnd;
            viewMode.gameObject.SetActive(false);
            Debug.Log("我是玩家");
        }
        winCardType.SetActive(false);
        BigBouns.gameObject.SetActive(false);
        winRayol.SetActive(false);
        localStart = 0;
        onlineStart = 0;
        // The server list is taken in reverse, in place of the one of an earlier build.
        betArry.Clear();
        for (int index = mInfo.betArry.Length - 1; index >= 0; --index)
            betArry.Add(mInfo.betArry[index]);
        // The bet buttons are built only after betArry holds the reversed list.
        CreateBetOdds();
        SetGameOdds(mInfo.gameOddsList);
        // Without a saved bet, the last entry of the reversed list is used, which is the first
        // server value. Server [1,2,5] becomes [5,2,1], so myOdds is 1. betArry must not be empty
        // in this case.
        if (mInfo.betCnt > 0)
            myOdds = mInfo.betCnt;
        else
            myOdds = betArry[betArry.Count - 1];
        for (int index = 0; index < Ratio.Length; ++index)
        {
            // Rows are written directly without a tween, so the rebuild shows final values at
            // once.
            cardTypeOdds[index].transform.Find("num").GetComponent<Text>().text = string.Concat(Ratio[index] * myOdds, string.Empty);
            cardTypeOddsS[index].transform.Find("num").GetComponent<Text>().text = string.Concat(Ratio[index] * myOdds, string.Empty);
        }
        changeOdds.transform.parent.Find("TextNum").GetComponent<Text>().text = myOdds.ToString();
        // The room number shows only when gameUniqueId is non-zero. The first layout hides the
        // parent object, the S layout only the text.
        roomP.transform.parent.gameObject.SetActive(mInfo.gameUniqueId == 0 ? false : true);
        roomP.text = mInfo.gameUniqueId.ToString();
        changeOddsS.transform.parent.Find("TextNum").GetComponent<Text>().text = myOdds.ToString();
        roomPS.gameObject.SetActive(mInfo.gameUniqueId == 0 ? false : true);
        roomPS.text = mInfo.gameUniqueId.ToString();
        roomId.text = mRoom.roomId.ToString();
        // The first member is displayed even to an audience member, so the shown name, balance and
        // head belong to the table owner. icon must be a numeric string for Int32.Parse.
        if (mBody.memberlist.Length > 0)
        {
            myPlayer.playerName = mBody.memberlist[0].name;
            myPlayer.playerMoney = mBody.memberlist[0].jetton;
            myPlayer.icon = mBody.memberlist[0].icon;
            textName.text = mBody.memberlist[0].name;
            myMoney = mBody.memberlist[0].jetton;
            headImg.sprite = UIManager.GetHeadSprite(Int32.Parse(myPlayer.icon));
        }
        textMoney.text = MoneyFormatter.FormatCoinString(myMoney);
        textMoneyS.text = MoneyFormatter.FormatCoinString(myMoney);
        animMask.SetActive(false);
        animMaskS.SetActive(false);
        // The jackpot scores are cast to int before both layouts start from them.
        SetJackpotStart((int)mInfo.localJackpotScore, (int)mInfo.onlineJackpotScore);
        SetJackpotStartS((int)mInfo.localJackpotScore, (int)mInfo.onlineJackpotScore);
        SetFiveHoldVisible(false);
        SetHoldMarksVisible(false);
        SetCardBackVisible(true);
        SetCardsEnabled(true);
        ResetFiveHoldCards();
        dealOrDrw.transform.Find("Image").GetComponent<Image>().sprite = dealOrDraw[0];
        StopAllCoroutines();
        // bIsReset also resets the fruits screen singleton before the game state is restored.
        if (mInfo.bIsReset)
            UIGame30SitchFruits.GetInstance().ResetState();
        RestoreGameState(mInfo, GAMESTATE);
        ApplyTableState(mInfo, GAMESTATE);
    }
    /// <summary>
    /// Both arguments are ignored; the whole table is rebuilt from the lobby body and then laid
    /// out.
    /// </summary>
    private void OnUpdateRoomData(int kff, object kfg)
    {
        Debug.Log("==========HandleUpdateRoomDataEvent=========");
        ApplyRoomData();
        RefreshLayout();
    }

    private void HideTestObjects()
    {
        testObj.SetActive(false);
        winCardType.SetActive(false);
    }

    /// <summary>
    /// Plays the coin-end sound and selects the last index of betArry in both layouts, which is the
    /// first value of the server's list.
    /// </summary>
    private void OnCoinEnd()
    {
        LMMonoSingleton<SoundManager>.GetInstance().PlaySound(LMMonoSingleton<LocManager>.GetInstance().GetAudioClip(FivePokerEvent.FivePoker_GAME_coinend));
        SelectBet(betArry.Count - 1);
        SelectBetS(betArry.Count - 1);
    }

    /// <summary>
    /// Re-applies the stored jackpot starting values to the horizontal layout only.
    /// </summary>
    private void OnSwitchHorizontal()
    {
        Debug.Log("切换到横版了 当前的本地大奖为: " + localStart + " 在线大奖为：" + onlineStart);
        SetJackpotStart(localStart, onlineStart);
    }

    /// <summary>
    /// Runs the same rebuild as ApplyRoomData step for step, without RefreshLayout; a change to
    /// either method should be made in both so the two entry points restore the same table.
    /// </summary>
    private void ReloadRoomData()
    {
        SC_CMD_ROOM_ENTER_body mBody = LMMonoSingleton<LobbyManager>.GetInstance().GetRoomBody();
        FixRoomInfo mRoom = mBody.roomInfo;
        JokerPokerProto.TableInfo mInfo = JsonUtility.FromJson<JokerPokerProto.TableInfo>(mRoom.fixRoomPrivate);
        DrawGameState GAMESTATE = mInfo.gameStatus;
        if (mCountJumpTweenLst != null)
        {
            List<Tween> tweenLst = mCountJumpTweenLst;
            if (KillTweenAction == null)
            {
                KillTweenAction = new Action<Tween>(KillTween);
            }
            tweenLst.ForEach(KillTweenAction);
            mCountJumpTweenLst.Clear();
        }
        mLogicSeq = mInfo.logicSeq;
        Debug.Log("当前我的心跳" + mLogicSeq);
        cardRot = false;
        curRoomType = mInfo.roomType;
        if (mBody.memberlist.Length >= 1 && mBody.memberlist[0].id != LMMonoSingleton<LoginManager>.GetInstance().mAccountBaseInfo.id)
        {
            Debug.Log("我是观众");
            cashier.gameObject.SetActive(false);
            textMoney.transform.parent.gameObject.SetActive(false);
            dealOrDrw.gameObject.SetActive(false);
            refreshCoin.gameObject.SetActive(false);
            cashierS.gameObject.SetActive(false);
            textMoneyS.gameObject.SetActive(false);
            dealOrDrwS.gameObject.SetActive(false);
            refreshCoinS.gameObject.SetActive(false);
            viewMode.gameObject.SetActive(true);
            state = PlayerState.meAudience;
        }
        else
        {
            state = PlayerState.mePlayer;
            mGameState = GameState.GameEnd;
            viewMode.gameObject.SetActive(false);
            Debug.Log("我是玩家");
        }
        winCardType.SetActive(false);
        BigBouns.gameObject.SetActive(false);
        winRayol.SetActive(false);
        localStart = 0;
        onlineStart = 0;
        betArry.Clear();
        for (int index = mInfo.betArry.Length - 1; index >= 0; --index)
            betArry.Add(mInfo.betArry[index]);
        CreateBetOdds();
        SetGameOdds(mInfo.gameOddsList);
        if (mInfo.betCnt > 0)
            myOdds = mInfo.betCnt;
        else
            myOdds = betArry[betArry.Count - 1];
        for (int index = 0; index < Ratio.Length; ++index)
        {
            cardTypeOdds[index].transform.Find("num").GetComponent<Text>().text = string.Concat(Ratio[index] * myOdds, string.Empty);
            cardTypeOddsS[index].transform.Find("num").GetComponent<Text>().text = string.Concat(Ratio[index] * myOdds, string.Empty);
        }
        changeOdds.transform.parent.Find("TextNum").GetComponent<Text>().text = myOdds.ToString();
        roomP.transform.parent.gameObject.SetActive(mInfo.gameUniqueId == 0 ? false : true);
        roomP.text = mInfo.gameUniqueId.ToString();
        changeOddsS.transform.parent.Find("TextNum").GetComponent<Text>().text = myOdds.ToString();
        roomPS.gameObject.SetActive(mInfo.gameUniqueId == 0 ? false : true);
        roomPS.text = mInfo.gameUniqueId.ToString();
        roomId.text = mRoom.roomId.ToString();
        if (mBody.memberlist.Length > 0)
        {
            myPlayer.playerName = mBody.memberlist[0].name;
            myPlayer.playerMoney = mBody.memberlist[0].jetton;
            myPlayer.icon = mBody.memberlist[0].icon;
            textName.text = mBody.memberlist[0].name;
            myMoney = mBody.memberlist[0].jetton;
            headImg.sprite = UIManager.GetHeadSprite(Int32.Parse(myPlayer.icon));
        }
        textMoney.text = MoneyFormatter.FormatCoinString(myMoney);
        textMoneyS.text = MoneyFormatter.FormatCoinString(myMoney);
        animMask.SetActive(false);
        animMaskS.SetActive(false);
        SetJackpotStart((int)mInfo.localJackpotScore, (int)mInfo.onlineJackpotScore);
        SetJackpotStartS((int)mInfo.localJackpotScore, (int)mInfo.onlineJackpotScore);
        SetFiveHoldVisible(false);
        SetHoldMarksVisible(false);
        SetCardBackVisible(true);
        SetCardsEnabled(true);
        ResetFiveHoldCards();
        dealOrDrw.transform.Find("Image").GetComponent<Image>().sprite = dealOrDraw[0];
        StopAllCoroutines();
        if (mInfo.bIsReset)
            UIGame30SitchFruits.GetInstance().ResetState();
        RestoreGameState(mInfo, GAMESTATE);
        ApplyTableState(mInfo, GAMESTATE);
    }

    /// <summary>
    /// For each card in a, a match in b raises the S-layout hold to y -10 and enables its frame. A
    /// card with no match, when a has under six cards, drops to -26 and its poker image turns grey.
    /// With a = [3,7,9,12,20] and b = [7,20], slots 1 and 4 rise and the rest are greyed. An empty
    /// b changes nothing.
    /// </summary>
    private void HighlightFiveHold(int[] a, int[] b)
    {
        for (int index1 = 0; index1 < a.Length; ++index1)
        {
            for (int index2 = 0; index2 < b.Length; ++index2)
            {
                if (a[index1] == b[index2])
                {
                    fiveHoldS[index1].transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(fiveHoldS[index1].transform.GetComponent<RectTransform>().anchoredPosition.x, -10f);
                    this.fiveHoldS[index1].GetComponent<Image>().enabled = true;
                    break;
                }
                if (index2 == b.Length - 1 && a.Length < 6)
                {
                    fiveHoldS[index1].transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(fiveHoldS[index1].transform.GetComponent<RectTransform>().anchoredPosition.x, -26f);
                    this.fiveHoldS[index1].transform.Find("poker").GetComponent<Image>().color = new Color(0.57f, 0.57f, 0.57f, 1f);
                }
            }
        }
    }

    /// <summary>
    /// Passing false stops the tween without jumping it to its end value.
    /// </summary>
    private static void KillTween(Tween a)
    {
        a.Kill(false);
    }

    public bool AnimaEnd()
    {
        return this.animaEnd;
    }

    private void RegisterGlobalEvents()
    {
        if (LMMonoSingleton<GlobalEventNotify>.GetInstanceWithoutCreate() == null)
            return;
        // Event ids 6, 9 and 14 route room updates, game messages and reconnects. Nothing is
        // hooked up when the notifier does not exist yet.
        LMMonoSingleton<GlobalEventNotify>.GetInstanceWithoutCreate().AddEventListener(6, new MessageHandler(this.OnUpdateRoomData));
        LMMonoSingleton<GlobalEventNotify>.GetInstanceWithoutCreate().AddEventListener(9, new MessageHandler(this.RunLogicSequence));
        LMMonoSingleton<GlobalEventNotify>.GetInstanceWithoutCreate().AddEventListener(14, new MessageHandler(this.OnReconnect));
    }

    /// <summary>
    /// Returns when the lobby has no room body. A reconnect whose non-zero logicSeq equals the
    /// stored one is skipped: stored 42 with 42 is skipped, but 43 or 0 rebuilds. Before the
    /// rebuild, every poker sound stops so old clips do not play over the restored table.
    /// </summary>
    private void OnReconnect(int a, object b)
    {
        SC_CMD_ROOM_ENTER_body mBody = LMMonoSingleton<LobbyManager>.GetInstance().GetRoomBody();
        if (mBody == null)
            return;
        FixRoomInfo mRoom = mBody.roomInfo;
        JokerPokerProto.TableInfo mInfo = JsonUtility.FromJson<JokerPokerProto.TableInfo>(mRoom.fixRoomPrivate);
        if (mBody.isReconnect && mInfo.logicSeq != 0 && mInfo.logicSeq == this.mLogicSeq)
            return;
        Debug.Log("断线重连");
        LMMonoSingleton<SoundManager>.GetInstance().StopAllpokerSound();
        ApplyRoomData();
        RefreshLayout();
    }

    /// <summary>
    /// Toggles the child named "Button" on each of the five hold slots.
    /// </summary>
    private void SetFiveHoldButtonsVisible(bool a)
    {
        for (int index = 0; index < 5; ++index)
            this.fiveHold[index].transform.Find("Button").gameObject.SetActive(a);
    }

    /// <summary>
    /// Type 0 returns before logging. Types 8 to 12 each map to one clip, and any other type is
    /// logged but plays nothing.
    /// </summary>
    internal void PlayWinClipByType(int a)
    {
        if (a == 0)
            return;
        Debug.Log("当前游戏类型为：" + a);
        switch (a)
        {
            case 8:
                PlayEffectClip(m4kAudioClip);
                break;
            case 9:
                PlayEffectClip(mStrFlushAudioClip);
                break;
            case 10:
                PlayEffectClip(m5kAudioClip);
                break;
            case 11:
                PlayEffectClip(mRoyalFlushAudioClip);
                break;
            case 12:
                PlayEffectClip(mHappyRoyalAudioClip);
                break;
        }
    }

    /// <summary>
    /// Returns the same static instance as GetInstance.
    /// </summary>
    public static UIGame30Root GetGameRoot()
    {
        return UIGame30Root._instance;
    }


    /// <summary>
    /// With a set and the local user a player, each S-layout hold and its button get a fresh
    /// handler that remembers its slot number. Otherwise, audience included, all listeners are
    /// removed. Calling with true twice adds a second handler per button, so clear with false
    /// first. fiveHoldBtnS must be at least as long as fiveHoldS.
    /// </summary>
    private void BindHoldListeners(bool a)
    {
        for (int num = 0; num < fiveHoldS.Length; num++)
        {
            if (a && state == PlayerState.mePlayer)
            {
                UIGame30Root.FiveHoldClickHandler handler = new UIGame30Root.FiveHoldClickHandler();
                handler.root = this;
                handler.num = num;
                fiveHoldS[num].onClick.AddListener(handler.OnHoldClick);
                fiveHoldBtnS[num].onClick.AddListener(handler.OnHoldButtonClick);
            }
            else
            {
                fiveHoldS[num].onClick.RemoveAllListeners();
                fiveHoldBtnS[num].onClick.RemoveAllListeners();
            }
        }
    }
}
