using System.Collections;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The table's start and end, the replies the dispatch names, and the buttons' handlers. The table is
/// built from the room entered (LobbyManager.GetRoomBody) as the page is made, before any reply.
/// </summary>
public partial class UIGame30Root : MonoBehaviour
{
    void Awake()
    {
        SetInstance();
        RegisterGlobalEvents();
        ApplyRoomData();
        RefreshLayout();
        // The bet list answers only between hands; a restored draw keeps it off.
        SetOddsListeners(!isDeal);
    }

    void Update()
    {
        SyncBackgroundSound();
    }

    void OnDestroy()
    {
        GlobalEventNotify notify = LMMonoSingleton<GlobalEventNotify>.GetInstanceWithoutCreate();
        if (notify != null)
        {
            notify.RemoveEventListener(6, OnUpdateRoomData);
            notify.RemoveEventListener(9, RunLogicSequence);
            notify.RemoveEventListener(14, OnReconnect);
        }
        if (_instance == this)
            _instance = null;
    }

    /// <summary>Shows the layout of the stored orientation.</summary>
    void RefreshLayout()
    {
        horizontalRoot.SetActive(!LoginManager.IsVerticalMode);
        verticalRoot.SetActive(LoginManager.IsVerticalMode);
    }

    void Replay() { RefreshLayout(); }

    /// <summary>True, and the reply is dropped, when it belongs to an earlier hand than the table's.</summary>
    bool CheckIfMatcherSequece(int logicSeq)
    {
        return logicSeq < mLogicSeq;
    }

    bool CheckLogicSeq(int logicSeq) { return CheckIfMatcherSequece(logicSeq); }

    #region Replies
    /// <summary>The deal: the five cards are shown, and the player may hold cards and draw.</summary>
    void OnGameStart(JokerPokerProto.SC_SUBS_GAME_START a)
    {
        OnSetGameState(true);
        dealOrDrw.transform.Find("Image").GetComponent<Image>().sprite = dealOrDraw[1];
        dealOrDrwS.transform.Find("Image").GetComponent<Image>().sprite = dealOrDraw[1];
        roomP.transform.parent.gameObject.SetActive(a.periode != 0);
        roomP.text = a.periode.ToString();
        roomPS.gameObject.SetActive(a.periode != 0);
        roomPS.text = a.periode.ToString();
        changeTitle.SetActive(true);
        changeTitleS.SetActive(true);
        winCardType.SetActive(false);
        winCardTypeS.SetActive(false);
        HideTableBet();
        SetFiveHoldVisible(false);
        ResetFiveHoldCards();
        SetOddsListeners(false);
        SetFiveHoldButtonsVisible(true);
        SetFiveHoldButtonsActive(true);
        SetFiveHoldListeners(true);
        BindHoldListeners(true);
        StartCoroutine(ChangeCardRoutine(true, a.cardList));
        animMask.SetActive(false);
        animMaskS.SetActive(false);
    }

    void RequestFiveStart(JokerPokerProto.SC_SUBS_GAME_START a) { OnGameStart(a); }

    void OnHoldCard(JokerPokerProto.SC_SUBS_HOLD_CARD a)
    {
        StartCoroutine(HoldCardRoutine(a));
    }

    void RequestFiveLCard(JokerPokerProto.SC_SUBS_HOLD_CARD a) { OnHoldCard(a); }

    /// <summary>
    /// The draw: the final cards land, the jackpots and balance follow the reply, and a win (one with
    /// gamble slots) is shown with its cards raised and its sound, waiting for Gamble or Save.
    /// </summary>
    IEnumerator ShowHoldResult(JokerPokerProto.SC_SUBS_HOLD_CARD a)
    {
        UIGame30SitchFruits.GetInstance().StartRandom(a.cardList);
        yield return new WaitForSeconds(1f);
        OnSetGameState(false);
        dealOrDrw.transform.Find("Image").GetComponent<Image>().sprite = dealOrDraw[0];
        dealOrDrwS.transform.Find("Image").GetComponent<Image>().sprite = dealOrDraw[0];
        changeTitle.SetActive(false);
        changeTitleS.SetActive(false);
        SetFiveHoldButtonsVisible(false);
        SetFiveHoldButtonsActive(false);
        SetFiveHoldListeners(false);
        BindHoldListeners(false);
        SetOddsListeners(true);
        SetJackpotStart((int)a.localJackpotScore, (int)a.onlineJackpotScore);
        SetJackpotStartS((int)a.localJackpotScore, (int)a.onlineJackpotScore);
        myWinCoin = a.iWinScore;
        // The balance shown leaves the win out until it is saved; myMoney is where a save lands.
        textMoney.text = MoneyFormatter.Format(a.allPacketJetton);
        textMoneyS.text = MoneyFormatter.Format(a.allPacketJetton);
        myMoney = a.allPacketJetton + a.iWinScore;
        if (a.gambleButton != null && a.gambleButton.Length > 0)
        {
            cardWinType = a.winCardType;
            myPlayer.allocatedGambles = a.gambleButton.ToList();
            WinCoinShow();
            HighlightMatchingCards(a.cardList, a.winCardList);
            HighlightFiveHold(a.cardList, a.winCardList);
            winCardType.SetActive(true);
            winCardTypeS.SetActive(true);
            PlayWinClipByType(a.winCardType);
            if (state == gameMode.selfmode)
            {
                animMask.SetActive(true);
                animMaskS.SetActive(true);
                btnGmable.gameObject.SetActive(true);
                btnGmableS.gameObject.SetActive(true);
                saveBtn.gameObject.SetActive(true);
                saveBtnS.gameObject.SetActive(true);
            }
        }
        else
        {
            yield return SettleRoutine(false);
        }
    }

    /// <summary>After a lost hand: a short look at the cards, then their backs, ready for the next deal.</summary>
    IEnumerator Settle(bool maskVisible)
    {
        yield return new WaitForSeconds(1f);
        SetCardBackVisible(true);
        animMask.SetActive(maskVisible);
        animMaskS.SetActive(maskVisible);
    }

    IEnumerator ChangeCards(bool showCardBack, int[] cards)
    {
        if (showCardBack)
        {
            SetCardBackVisible(true);
            yield return new WaitForSeconds(0.3f);
        }
        SetCardBackVisible(false);
        UIGame30SitchFruits.GetInstance().StartRandom(cards);
    }

    /// <summary>The save's count has run its time: it ends as a second press would.</summary>
    IEnumerator StopTextJump(float time)
    {
        yield return new WaitForSeconds(time);
        OnSaveClicked();
    }

    void OnGambleSelect(JokerPokerProto.SC_SUBS_GAMBLE_SELECT a)
    {
        myWinCoin = a.iWinScore;
        if (mGamble != null)
            mGamble.GetComponent<UIGame30Gamble>().ShowSelect(a);
    }

    /// <summary>The cards the test panel asked for, as the server took them.</summary>
    void OnGmMessage(JokerPokerProto.SC_SUBS_GM_MESSAGE a)
    {
        reciveTxt.text = "Recive : " + string.Join(" ", a.cardList);
    }

    void RequestFiveReset(JokerPokerProto.SC_SUBS_GM_MESSAGE a) { OnGmMessage(a); }

    void OnQueryJackpot(JokerPokerProto.SC_SUBS_QUERY_JACKPOT a)
    {
        SetJackpotStart((int)a.localJackpotScore, (int)a.onlineJackpotScore);
        SetJackpotStartS((int)a.localJackpotScore, (int)a.onlineJackpotScore);
    }

    void ReceiveGambleWinCoin(JokerPokerProto.SC_SUBS_QUERY_JACKPOT a) { OnQueryJackpot(a); }
    #endregion

    #region Buttons
    void BackToLobby()
    {
        LMMonoSingleton<SoundManager>.GetInstance().PlayEffect(LMMonoSingleton<LocManager>.GetInstance().GetUIButtonSfxString(FivePokerEvent.FivePoker_CLICK));
        UIManager.Request(CommandCode.CMD_GAME_MESSAGE, "30", (int)GameRoomSubscription.SUBS_LEAVE, "{}");
    }

    /// <summary>Opens the rules, or closes them when they are on top.</summary>
    void RuleBtnOnClick()
    {
        if (UIManager.bas() == UIManager.Game30RulePage)
            UIManager.ClosePage(UIManager.Game30RulePage);
        else
            UIManager.OpenPage(UIManager.Game30RulePage, false);
    }

    void BtnGmableOnClick() { SendGambleStart(); }
    void BtnSaveBtnOnClick() { SendSaveMessage(); }
    void BtnRefreshTicketOnClick() { OnRefreshMoneyClicked(); }

    /// <summary>Toggles the hold of card num (0-4) and its mark in that layout.</summary>
    void ToggleHold(int num, Button[] holds)
    {
        LMMonoSingleton<SoundManager>.GetInstance().PlayEffect(LMMonoSingleton<LocManager>.GetInstance().GetUIButtonSfxString(FivePokerEvent.FivePoker_CLICK));
        if (!myCard.Remove(num))
            myCard.Add(num);
        holds[num].transform.Find("ImageC").gameObject.SetActive(myCard.Contains(num));
        holds[num].GetComponent<Image>().enabled = myCard.Contains(num);
    }

    /// <summary>Test panel: card n (1-52 by suit, 53 the joker) joins the cards to send.</summary>
    void PickCard(int n)
    {
        sendCard.Add(n == 53 ? 66 : (n - 1) / 13 * 16 + (n - 1) % 13 + 1);
        UpdateSendCards(sendCard.Count);
    }

    void HeldCard(int index) { UpdateSendCards(index); }

    void BtnSendOnClick()
    {
        string json = JsonUtility.ToJson(new JokerPokerProto.CS_SUBS_GM_MESSAGE { cardList = sendCard.ToArray() });
        UIManager.Request(CommandCode.CMD_GAME_MESSAGE, "30", (int)GameRoomSubscription.SUBS_GM_MESSAGE, json);
    }

    void BtnOpenOnClick() { testObj.SetActive(true); }
    void BtnCloseOnClick() { testObj.SetActive(false); }

    void SelectBet(int index)
    {
        myOdds = betArry[index];
        changeOdds.transform.parent.Find("TextNum").GetComponent<Text>().text = myOdds.ToString();
    }

    void SelectBetS(int index)
    {
        myOdds = betArry[index];
        changeOddsS.transform.parent.Find("TextNum").GetComponent<Text>().text = myOdds.ToString();
    }

    void StopOdd(int index) { SelectBet(index); }
    void OddsTitle(int index) { SelectBetS(index); }

    void SetMaxOdds()
    {
        int index = betArry.IndexOf(betArry.Max());
        SelectBet(index);
        SelectBetS(index);
    }
    #endregion

    #region Table
    /// <summary>gaming: a hand is out, so the deal button draws.</summary>
    void OnSetGameState(bool gaming)
    {
        isDeal = gaming;
        mGameState = gaming ? GameState.Gaming : GameState.GameEnd;
    }

    /// <summary>The card backs, as the vertical layout's restore names SetCardBackVisible.</summary>
    void HandleButton(bool a) { SetCardBackVisible(a); }

    void SetCardsEnabled(bool a)
    {
        for (int i = 0; i < 5; i++)
        {
            fiveHold[i].interactable = a;
            fiveHoldS[i].interactable = a;
        }
    }

    /// <summary>The vertical layout's hold marks, as SetFiveHoldVisible does for the horizontal one.</summary>
    void SetHoldMarksVisible(bool a)
    {
        for (int i = 0; i < 5; i++)
        {
            fiveHoldS[i].transform.Find("ImageC").gameObject.SetActive(a);
            fiveHoldS[i].GetComponent<Image>().enabled = a;
        }
    }

    /// <summary>Puts every card of both layouts back in line, unmarked and not greyed.</summary>
    void HideTableBet()
    {
        foreach (Button card in fiveHold.Concat(fiveHoldS))
        {
            RectTransform rect = card.GetComponent<RectTransform>();
            rect.anchoredPosition = new Vector2(rect.anchoredPosition.x, -26);
            card.GetComponent<Image>().enabled = false;
            card.transform.Find("poker").GetComponent<Image>().color = Color.white;
        }
    }

    /// <summary>The win of the hand in its pay-table row, both layouts.</summary>
    void WinCoinShow()
    {
        cardTypeOdds[cardWinType - 1].transform.Find("num").GetComponent<Text>().text = MoneyFormatter.Format(myWinCoin);
        cardTypeOddsS[cardWinType - 1].transform.Find("num").GetComponent<Text>().text = MoneyFormatter.Format(myWinCoin);
    }

    void SetGameOdds(int[] odds)
    {
        Ratio = odds;
    }

    void SetJackpotStartS(int localmone, int onlinemone)
    {
        JokerpotBounS.SetOnlineValue(onlinemone);
        JokerpotBounS.SetLocalValue(localmone);
    }

    void BtnPawnerStartClick(int localmone, int onlinemone) { SetJackpotStartS(localmone, onlinemone); }

    /// <summary>The leave buttons answer or not; a rolling counter opens them when it has shown its value.</summary>
    public void OpenOrCloseYesOrQuit(bool a)
    {
        lobby.interactable = a;
        lobbyS.interactable = a;
    }

    /// <summary>Writes txt with each digit as the style's text for that digit.</summary>
    void SetStyleNumber(string[] styles, Text label, string txt)
    {
        label.text = string.Concat(txt.Select(c => char.IsDigit(c) ? styles[c - '0'] : c.ToString()));
    }

    /// <summary>The sprite of a card code (suit * 16 + rank; 66 the joker).</summary>
    public Sprite GetBigCard(int code)
    {
        return code == 66 ? bigCard[53] : bigCard[code / 16 * 13 + code % 16];
    }
    #endregion
}
