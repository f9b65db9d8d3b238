/*
 * Rebuilds the poker table after a reconnect, routes server sub-messages to their handlers, sends
 * save, gamble and balance-refresh requests, and animates coin counters. Server payloads are JSON
 * wrapped in an SC_CMD_GAME_MESSAGE whose body.privatedata holds the game message. ApplyTableState
 * decodes that message and restores the shared fields myOdds, myWinCoin, cardWinType and myMoney,
 * which OnSaveClicked, SendSaveMessage, SendGambleStart and ShowGambleStart read later. Counter
 * tweens made by PlayCountJump are kept in mCountJumpTweenLst, so a later Save press can kill them
 * and write final values. Many updates are made on both the plain and the S-suffixed set of
 * widgets.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using bh = FivePokerEvent;

public partial class UIGame30Root : MonoBehaviour
{
    /// <summary>
    /// 调用拿到服务器返回的断线重连的消息
    /// </summary>
    /// <param name="tableInfo">桌面信息</param>
    /// <param name="setState">根据不同状态处理不同消息</param>
    private void ApplyTableState(JokerPokerProto.TableInfo tableInfo, DrawGameState setState)
    {
        // Starts as a default instance and is overwritten only in the branches that decode a
        // stored hold message.
        JokerPokerProto.SC_SUBS_HOLD_CARD holdCardData = new JokerPokerProto.SC_SUBS_HOLD_CARD();
        switch (setState)
        {
            case DrawGameState.enGameState_Init:
                // A stored hold message means the round got past its hold step before the
                // disconnect, so that result is rebuilt. Without one, only the initial card
                // animation is shown.
                if (tableInfo.mLastHoldMsg != string.Empty)
                {
                    ClientProto.SC_CMD_GAME_MESSAGE scObj = JsonUtility.FromJson<ClientProto.SC_CMD_GAME_MESSAGE>(tableInfo.mLastHoldMsg);
                    holdCardData = JsonUtility.FromJson<JokerPokerProto.SC_SUBS_HOLD_CARD>(scObj.body.privatedata);
                    // If the decoded hold has no cards, the table falls back to the initial card
                    // display and returns before any button or label is changed.
                    if (holdCardData.cardList == null || holdCardData.cardList.Length == 0)
                    {
                        Debug.Log("当前断线重连没有 收到卡牌信息 显示初始卡牌动画");
                        UIGame30SitchFruits.Instance().LoadAndShowPoker();   //初始化显示卡牌
                        return;
                    }
                    // The bet and win restored here are what the odds label shows and what a later
                    // save or gamble request sends.
                    cardRot = true;
                    myOdds = holdCardData.iBet;
                    myWinCoin = holdCardData.iWinScore;

                    // The cards are copied into a separate array before being passed to
                    // LoadAndShowCard.
                    int[] tmpcard = new int[holdCardData.cardList.Length];
                    for (int i = 0; i < holdCardData.cardList.Length; i++)
                    {
                        tmpcard[i] = holdCardData.cardList[i];
                    }
                    Debug.Log("当前卡牌的长度" + tmpcard.Length + "第一个：" + tmpcard[0] + "第二个" + tmpcard[1] + "最后一个" + tmpcard[4]);
                    // The period label is hidden when periode is 0 and shows the number otherwise.
                    roomPS.gameObject.SetActive(holdCardData.periode == 0 ? false : true);
                    roomPS.text = holdCardData.periode.ToString();
                    changeOddsS.transform.parent.Find("TextNum").GetComponent<Text>().text = myOdds.ToString();//长按倍数
                    changeTitleS.SetActive(false);
                    // The hold step is already decided, so the hold buttons, action buttons and
                    // hold listeners are all switched off.
                    SetFiveHoldButtonsActive(false);
                    HandleButton(false);
                    BindHoldListeners(false);
                    UIGame30SitchFruits.Instance().LoadAndShowCard(tmpcard);//显示收到的牌
                    // A non-empty gambleButton array is treated as a winning hand, which shows the
                    // win type, the amount and the highlighted cards. Any other value runs
                    // StopTextRoutine with the mask hidden.
                    if (holdCardData.gambleButton != null && holdCardData.gambleButton.Length > 0)
                    {
                        Debug.Log("我赢钱了");

                        cardWinType = holdCardData.winCardType;
                        WinCoinShow();
                        HighlightFiveHold(holdCardData.cardList, holdCardData.winCardList);
                        winCardTypeS.SetActive(true);
                    }
                    else
                    {
                        Debug.Log("我输钱了  HHHHHHHH" + mCardR);
                        StartCoroutine(StopTextRoutine(false));
                    }
                }
                else
                {
                    UIGame30SitchFruits.Instance().LoadAndShowPoker();//初始化显示卡牌
                }
                break;
            // Draw state means the first five cards were dealt and holds are still open. Hold
            // buttons and hold listeners are enabled, while the odds listeners stay off.
            case DrawGameState.enGameState_In_DRAW:
                JokerPokerProto.SC_SUBS_GAME_START startData = new JokerPokerProto.SC_SUBS_GAME_START();
                // Without a stored sub-message, startData stays default and the period label ends
                // up hidden.
                if (tableInfo.lastSubMessage != string.Empty)
                {
                    ClientProto.SC_CMD_GAME_MESSAGE scObj = JsonUtility.FromJson<ClientProto.SC_CMD_GAME_MESSAGE>(tableInfo.lastSubMessage);
                    startData = JsonUtility.FromJson<JokerPokerProto.SC_SUBS_GAME_START>(scObj.body.privatedata);
                }
                changeTitleS.SetActive(true);//显示兑换界面
                SetFiveHoldButtonsActive(true);//开启锁卡牌
                HandleButton(false);
                SetOddsListeners(false);
                BindHoldListeners(true);
                changeOddsS.transform.parent.Find("TextNum").GetComponent<Text>().text = myOdds.ToString();//长按倍数
                roomPS.gameObject.SetActive(startData.periode == 0 ? false : true);
                roomPS.text = startData.periode.ToString();
                // There are always five slots, and slots beyond the received card count keep the
                // value 0.
                int[] startCards = new int[5];
                for (int i = 0; i < startData.cardList.Length; i++)
                {
                    startCards[i] = startData.cardList[i];
                }
                UIGame30SitchFruits.Instance().LoadAndShowCard(startCards);//显示第一次Draw的 5张牌
                // The deal/draw button gets sprite index 1 of dealOrDraw.
                dealOrDrwS.transform.Find("Image").GetComponent<Image>().sprite = dealOrDraw[1];//deal
                break;
            // Two messages are decoded here: lastSubMessage tells which command came last, and
            // mLastHoldMsg carries the hold result that is rebuilt.
            case DrawGameState.enGameState_In_RESULT:
                if (tableInfo.lastSubMessage != string.Empty)
                {
                    ClientProto.SC_CMD_GAME_MESSAGE histaus = JsonUtility.FromJson<ClientProto.SC_CMD_GAME_MESSAGE>(tableInfo.lastSubMessage);
                    ClientProto.SC_CMD_GAME_MESSAGE scObj = JsonUtility.FromJson<ClientProto.SC_CMD_GAME_MESSAGE>(tableInfo.mLastHoldMsg);
                    holdCardData = JsonUtility.FromJson<JokerPokerProto.SC_SUBS_HOLD_CARD>(scObj.body.privatedata);
                    if (holdCardData.cardList == null || holdCardData.cardList.Length == 0)
                    {
                        Debug.Log("当前断线重连没有 收到卡牌信息 显示初始卡牌动画");
                        return;
                    }
                    myOdds = holdCardData.iBet;
                    myWinCoin = holdCardData.iWinScore;
                    changeTitleS.SetActive(false);
                    SetFiveHoldButtonsActive(false);
                    HandleButton(false);
                    BindHoldListeners(false);
                    changeOddsS.transform.parent.Find("TextNum").GetComponent<Text>().text = myOdds.ToString();//长按倍数
                    roomPS.gameObject.SetActive(holdCardData.periode == 0 ? false : true);
                    roomPS.text = holdCardData.periode.ToString();
                    int[] tmpcard = new int[holdCardData.cardList.Length];
                    for (int i = 0; i < holdCardData.cardList.Length; i++)
                    {
                        tmpcard[i] = holdCardData.cardList[i];
                    }
                    Debug.Log("当前卡牌的长度" + tmpcard.Length + "第一个：" + tmpcard[0] + "第二个" + tmpcard[1] + "最后一个" + tmpcard[4]);
                    if (holdCardData.gambleButton != null && holdCardData.gambleButton.Length > 0)
                    {
                        Debug.Log("我赢钱了");
                        cardWinType = holdCardData.winCardType;
                        WinCoinShow();
                        HighlightFiveHold(holdCardData.cardList, holdCardData.winCardList);
                        winCardTypeS.SetActive(true);
                        // Gamble and save buttons appear only for PlayerState.Normal. Any other
                        // state hides the gamble button and leaves the save button unchanged.
                        if (state == PlayerState.Normal)
                        {
                            btnGmableS.gameObject.SetActive(true);
                            saveBtnS.gameObject.SetActive(true);
                        }
                        else
                        {
                            btnGmableS.gameObject.SetActive(false);
                        }
                    }
                    else
                    {
                        Debug.Log("我输钱了  SSSSSS" + mCardR);
                        animMaskS.SetActive(false);
                        StartCoroutine(StopTextRoutine(false));
                    }
                    // Subcommand 17 is the save request sent by SendSaveMessage, so the win is
                    // treated as already banked and the money label is not touched. Otherwise the
                    // label shows pocket chips without the win, and myMoney holds their sum, so a
                    // later Save counts up to it. For example, allPacketJetton 5000 and myWinCoin
                    // 200 show 5000 and set myMoney to 5200.
                    if (histaus.subcmd == 17)//謂前正好是SAVE的狀態
                    {
                        animMaskS.SetActive(false);
                        btnGmableS.gameObject.SetActive(false);
                        saveBtnS.gameObject.SetActive(false);
                    }
                    else
                    {
                        textMoneyS.text = MoneyFormatter.GetHumanMoneyString(holdCardData.allPacketJetton);
                        myMoney = holdCardData.allPacketJetton + myWinCoin;
                    }
                }
                break;
            // Gamble state shows the win without the gambleButton check used in the other states.
            // myOdds is not restored here, so the odds label shows whatever value it already held.
            case DrawGameState.enGameState_In_GAMBOL:
                ClientProto.SC_CMD_GAME_MESSAGE scGamble = JsonUtility.FromJson<ClientProto.SC_CMD_GAME_MESSAGE>(tableInfo.mLastHoldMsg);
                holdCardData = JsonUtility.FromJson<JokerPokerProto.SC_SUBS_HOLD_CARD>(scGamble.body.privatedata);
                if (holdCardData.cardList == null || holdCardData.cardList.Length == 0)
                {
                    Debug.Log("当前断线重连没有 收到卡牌信息 显示初始卡牌动画");
                    return;
                }
                changeTitleS.SetActive(false);
                SetFiveHoldButtonsActive(false);
                HandleButton(false);
                BindHoldListeners(false);
                changeOddsS.transform.parent.Find("TextNum").GetComponent<Text>().text = myOdds.ToString();//长按倍数
                roomPS.gameObject.SetActive(holdCardData.periode == 0 ? false : true);
                roomPS.text = holdCardData.periode.ToString();
                int[] cardList = new int[holdCardData.cardList.Length];
                for (int i = 0; i < holdCardData.cardList.Length; i++)
                {
                    cardList[i] = holdCardData.cardList[i];
                }

                Debug.Log("我赢钱了");
                cardWinType = holdCardData.winCardType;
                WinCoinShow();
                HighlightFiveHold(holdCardData.cardList, holdCardData.winCardList);
                winCardTypeS.SetActive(true);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 保存金币的动画
    /// </summary>
    /// <param name="var">计数器</param>
    private static void KillTween2(Tween var)
    {
        // A static wrapper around Tween.Kill that can be passed as a delegate, in the same way
        // KillTween is passed to List.ForEach in OnSaveClicked.
        var.Kill();
    }

    //孖牌閃爍(非孖牌變淺)
    private void HighlightMatchingCards(int[] mCardList, int[] mCardValue)
    {
        // Each card is compared with the winning values. A match is raised to y -15 with its
        // background image enabled. If the last comparison fails and the list has fewer than 6
        // cards, the card is lowered to -26 and its face is greyed. For list {3,5,7} and values
        // {5}: card 0 fails at the last j and is greyed, and card 1 matches and is raised.
        for (int i = 0; i < mCardList.Length; i++)
        {
            for (int j = 0; j < mCardValue.Length; j++)
            {
                if (mCardList[i] == mCardValue[j])
                {
                    fiveHold[i].transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(fiveHold[i].transform.GetComponent<RectTransform>().anchoredPosition.x, -15);
                    fiveHold[i].GetComponent<Image>().enabled = true;
                    break;
                }
                else if (j == mCardValue.Length - 1 && mCardList.Length < 6)
                {
                    fiveHold[i].transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(fiveHold[i].transform.GetComponent<RectTransform>().anchoredPosition.x, -26);
                    fiveHold[i].transform.Find("poker").GetComponent<Image>().color = new Color(0.57f, 0.57f, 0.57f, 1);
                }
            }
        }
    }

    //保存金币 第一次点击播放金币跳动 第二次点击直接显示结果
    private void OnSaveClicked()
    {
        Debug.Log("接收到保存钱币的消息");
        // Running count tweens are killed first, so an old animation cannot keep writing to the
        // labels this press sets.
        if (mCountJumpTweenLst != null)
        {
            mCountJumpTweenLst.ForEach(KillTween);
            mCountJumpTweenLst.Clear();
        }
        btnGmable.gameObject.SetActive(false);
        btnGmableS.gameObject.SetActive(false);
        // isAnimScend alternates on each press. The first press starts the count-up, and the
        // second ends it and writes the final values.
        if (!isAnimScend)
        {
            Debug.Log("第一次点击SAVE 保存钱数");
            if (state == PlayerState.Normal)
            {
                LMMonoSingleton<SoundManager>.GetInstance().PlayLoopSoundEffect(LMMonoSingleton<LocManager>.GetInstance().GetEffectAudioClip(bh.FivePoker_CHIPS_FLY));
            }
            // cardWinType - 1 indexes the odds tables, so win types start at 1. The odds labels
            // count down to 0 while the money labels count up to myMoney. The duration returned by
            // the last call times StopTextJump.
            PlayCountJump(0, cardTypeOdds[cardWinType - 1].transform.Find("num").GetComponent<Text>(), true, false, 0f, -1f);
            PlayCountJump(myMoney, textMoney, true, false, 0f, -1f);
            PlayCountJump(0, cardTypeOddsS[cardWinType - 1].transform.Find("num").GetComponent<Text>(), true, false, 0f, -1f);
            float jumpTime = PlayCountJump(myMoney, textMoneyS, true, false, 0f, -1f);
            // The coroutine is started by name so that the second press can stop it with
            // StopCoroutine("StopTextJump").
            StartCoroutine("StopTextJump", jumpTime);
            isAnimScend = true;
        }
        else
        {
            Debug.Log("第二次点击SAVE 杀掉动画");
            StopCoroutine("StopTextJump");
            LMMonoSingleton<SoundManager>.GetInstance().StopSoundEffect();
            isAnimScend = false;
            saveBtn.gameObject.SetActive(false);
            saveBtnS.gameObject.SetActive(false);
            textMoney.text = MoneyFormatter.GetHumanMoneyString(myMoney);
            cardTypeOdds[cardWinType - 1].transform.Find("num").GetComponent<Text>().text = "0";
            textMoneyS.text = MoneyFormatter.GetHumanMoneyString(myMoney);
            cardTypeOddsS[cardWinType - 1].transform.Find("num").GetComponent<Text>().text = "0";
        }
        // For normal players, the masks follow isAnimScend: they are shown while counting and
        // hidden after the second press.
        if (state == PlayerState.Normal)
        {
            animMask.SetActive(isAnimScend);
            animMaskS.SetActive(isAnimScend);
        }
    }

    private void OnCashExchangeClicked()
    {
        LMMonoSingleton<SoundManager>.GetInstance().PlaySoundEffectAudioClip(SoundKeys.Bank);
        Debug.Log("现金兑换");
        // A non-live app identifier, or the Windows player, opens the regular bank config, and
        // IsBankRequireRule then picks the vertical page. Any other case opens the live config
        // with its own bank page. Every path passes "30", the game id this file also uses for its
        // messages.
        if (Application.identifier != LoginManager.NORMAL_APP_LIVE_ID || Application.platform == RuntimePlatform.WindowsPlayer)
        {
            GameObject bankJALNOFEN = UIManager.ShowGame(UIManager.ConfigId(), false);
            if (bankJALNOFEN != null)
            {
                if (LoginManager.IsBankRequireRule)
                {
                    UIBankPageForVertical bankvertical = bankJALNOFEN.GetComponent<UIBankPageForVertical>();
                    if (bankvertical != null)
                        bankvertical.OpenBankPage(true, false, "30", false);
                }
                else
                {
                    UIBankPage bank = bankJALNOFEN.GetComponent<UIBankPage>();
                    if (bank != null)
                        bank.OpenBankPage(true, false, "30");
                }
            }
        }
        else
        {
            GameObject bankJALNOFEN = UIManager.ShowGame(UIManager.LiveConfigId(), false);
            if (bankJALNOFEN != null)
            {
                UIBankGartaroPage bank = bankJALNOFEN.GetComponent<UIBankGartaroPage>();
                if (bank != null)
                    bank.OpenBankPage(true, false, "30");
            }
        }


    }

    //判断isBool True可用 False不可用 设置牌的变化 卡牌上锁
    private void SetFiveHoldListeners(bool isBool)
    {

        // When enabled for a normal player, each slot gets its own CardClickHandler2 that carries
        // its index, so a face click and a button click both know which card they hit. Any other
        // call removes every listener. Listeners added with true are not removed first, so a false
        // call clears them before rebinding.
        for (int i = 0; i < fiveHold.Length; i++)
        {
            if (isBool && state == PlayerState.Normal)
            {
                CardClickHandler2 handler = new CardClickHandler2();
                handler.root = this;
                handler.num = i;
                fiveHold[i].onClick.AddListener(handler.OnCardClick);
                fiveHoldBtn[i].onClick.AddListener(handler.OnCardClickAgain);
            }
            else
            {
                fiveHold[i].onClick.RemoveAllListeners();
                fiveHoldBtn[i].onClick.RemoveAllListeners();
            }
        }
    }

    /// <summary>
    /// 进入5选1 gamble
    /// </summary>
    private void SendGambleStart()
    {
        LMMonoSingleton<SoundManager>.GetInstance().PlaySoundEffectAudioClip(LMMonoSingleton<LocManager>.GetInstance().GetEffectAudioClip(bh.FivePoker_CLICK));
        JokerPokerProto.CS_SUBS_GAME_START gambleData = new JokerPokerProto.CS_SUBS_GAME_START();
        // The win is cast to int to fill iBet.
        gambleData.iBet = (int)myWinCoin;
        Debug.Log("进入GAMBLE 发送的钱为:" + myWinCoin);
        string json = JsonUtility.ToJson(gambleData);
        // Subcommand 12 (GAMBLE_SELECT_START) asks the server to start the pick-one gamble with the
        // current win as the stake.
        UIManager.SendGameMessage(CommandCode.CMD_GAME_MESSAGE, "30", 12, json);
    }

    /// <summary>
    /// 开始进入赢钱的时候的处理显示
    /// </summary>
    /// <param name="gambleData"></param>
    private void ShowGambleStart(JokerPokerProto.SC_SUBS_GAMBLE_SELECT_START gambleData)
    {
        Debug.Log("接收Gamble开始+++++++++++++");
        // If the dialog loads, the end state matches a second Save press: buttons hidden, money
        // labels set to myMoney, odds label reset to 0 and masks off. If ShowDialog returns null,
        // nothing changes.
        mGamble = UIManager.ShowDialog(UIManager.Game30Folder, GambleResources.GambleDialog);
        if (mGamble != null)
        {
            UIGame30Gamble mDialog = mGamble.GetComponent<UIGame30Gamble>();
            // The dialog receives the gamble data, the player and the current player state.
            mDialog.DialoginitGamble(gambleData, myPlayer, state);
            btnGmable.gameObject.SetActive(false);
            btnGmableS.gameObject.SetActive(false);
            saveBtn.gameObject.SetActive(false);//禁止保存玩家当前赢的金币
            saveBtnS.gameObject.SetActive(false);//禁止保存玩家当前赢的金币
            textMoney.text = MoneyFormatter.GetHumanMoneyString(myMoney);//恢复金币值
            cardTypeOdds[cardWinType - 1].transform.Find("num").GetComponent<Text>().text = "0";
            textMoneyS.text = MoneyFormatter.GetHumanMoneyString(myMoney);//恢复金币值
            cardTypeOddsS[cardWinType - 1].transform.Find("num").GetComponent<Text>().text = "0";
            animMask.SetActive(false);
            animMaskS.SetActive(false);
        }
    }

    /// <summary>
    /// 当长按redouble时显示的可选择倍数页面的初始显示
    /// </summary>
    private void CreateBetOdds()
    {
        // The entries of an earlier build go first, so each bet stands once in each panel.
        foreach (Transform old in oddsContainer.transform)
            Destroy(old.gameObject);
        foreach (Transform old in oddsContainerS.transform)
            Destroy(old.gameObject);
        // Each bet in betArry gets one entry in each panel, named after its value. Both entries
        // share one handler that holds index i. The plain entry calls HandleHold and the S entry
        // calls HandleRelease.
        for (int i = 0; i < betArry.Count; i++)
        {
            BetClickHandler handler = new BetClickHandler();
            handler.root = this;
            GameObject obj = GameObject.Instantiate<GameObject>(betOddsPerfbe);
            GameObject objS = GameObject.Instantiate<GameObject>(betOddsPerfbeS);

            obj.transform.SetParent(oddsContainer.transform);
            obj.transform.localPosition = new Vector3(0, 0, 0);
            obj.transform.localScale = new Vector3(1, 1, 0);
            obj.SetActive(true);
            obj.transform.Find("Text").GetComponent<Text>().text = betArry[i].ToString();
            obj.name = betArry[i].ToString();

            objS.transform.SetParent(oddsContainerS.transform);
            objS.transform.localPosition = new Vector3(0, 0, 0);
            objS.transform.localScale = new Vector3(1, 1, 0);
            objS.SetActive(true);
            objS.transform.Find("Text").GetComponent<Text>().text = betArry[i].ToString();
            objS.name = betArry[i].ToString();
            handler.num = i;
            obj.GetComponent<Button>().onClick.AddListener(handler.HandleHold);
            objS.GetComponent<Button>().onClick.AddListener(handler.HandleRelease);
            // Even rows (0, 2, 4, …) get a faint white tint, which stripes the list.
            if (i % 2 == 0)
            {
                obj.GetComponent<Image>().color = new Color(1, 1, 1, 0.1f);
                objS.GetComponent<Image>().color = new Color(1, 1, 1, 0.1f);
                obj.GetComponent<Image>().color = new Color(1, 1, 1, 0.1f);
                objS.GetComponent<Image>().color = new Color(1, 1, 1, 0.1f);
            }

        }
    }

    private IEnumerator StopTextRoutine(bool maskVisible)
    {
        // Returns an enumerator object that carries the mask flag and this root for the coroutine
        // to use.
        return new StopTextRoutine2 { maskVisible = maskVisible, root = this };
    }

    /// <summary>
    /// Exposes animaEnd so it can be polled as a condition.
    /// </summary>
    private bool IsAnimEnded() { return animaEnd; }

    //保存金币
    private void SendSaveMessage()
    {
        LMMonoSingleton<SoundManager>.GetInstance().PlaySoundEffectAudioClip(LMMonoSingleton<LocManager>.GetInstance().GetEffectAudioClip(bh.FivePoker_CLICK));
        JokerPokerProto.CS_SUBS_GAME_START saveData = new JokerPokerProto.CS_SUBS_GAME_START();
        // The win is sent as an int under subcommand 17. A reply with code 17 reaches
        // OnSaveClicked through HandleServerMessage.
        saveData.iBet = (int)myWinCoin;
        Debug.Log("发送保存钱币的消息:" + myWinCoin);

        string json = JsonUtility.ToJson(saveData);
        UIManager.SendGameMessage(CommandCode.CMD_GAME_MESSAGE, "30", 17, json);
    }

    //重置锁卡牌
    private void ResetFiveHoldCards()
    {
        // myCard holds the indices of held slots, which ShowFiveHoldSprites skips. After the
        // reset, every S slot is back at y -26 with its marker and background hidden.
        myCard.Clear();
        for (int i = 0; i < 5; i++)
        {
            fiveHoldS[i].GetComponent<RectTransform>().anchoredPosition = new Vector2(fiveHoldS[i].GetComponent<RectTransform>().anchoredPosition.x, -26);
            fiveHoldS[i].transform.Find("ImageC").gameObject.SetActive(false);
            fiveHoldS[i].GetComponent<Image>().enabled = false;
        }
    }

    /// <summary>
    /// 长按redouble 停止倍数上涨
    /// </summary>
    private void OnCoinEndSound()
    {
        LMMonoSingleton<SoundManager>.GetInstance().PlaySoundEffectAudioClip(LMMonoSingleton<LocManager>.GetInstance().GetEffectAudioClip(bh.FivePoker_GAME_coinend));
        // The last index of betArry is used as the bet for StopOdd and OddsTitle, and openOdd is
        // set before ToggleOddsPanel shows the panel.
        StopOdd(betArry.Count - 1);
        OddsTitle(betArry.Count - 1);
        openOdd = true;
        ToggleOddsPanel();//选择倍数面板显示
    }

    //金币跳动
    public void PlayPotChange(long Pot, Text TablePotChange, bool hasK, bool hasComma, PotChangeListener jumpBack = null, long originPot = 0, bool playSound = false, float speed = 0.5F)
    {
        // Tweens from originPot to Pot over speed seconds. PotTweenState receives each value
        // through SetDisplayedValue and runs RefreshPotText on completion. The parameters map to
        // state fields as assigned here: hasK to zeroPadded, hasComma to formatMoney and playSound
        // to showSign. Only the latest tween is kept in mTablePotChange.
        PotTweenState potState = new PotTweenState();
        potState.zeroPadded = hasK;
        potState.formatMoney = hasComma;
        potState.label = TablePotChange;
        potState.onUpdated = jumpBack;
        potState.targetValue = Pot;
        potState.showSign = playSound;
        potState.root = this;
        mTablePotChange = DOTween.To(potState.SetDisplayedValue, originPot, potState.targetValue, speed).OnComplete(potState.RefreshPotText);
    }

    //倍数按钮的注册与注销
    private void SetOddsListeners(bool isBool)
    {
        // Binding happens only for normal players, and any other call removes the same two
        // handlers.
        if (isBool && state == PlayerState.Normal)
        {
            changeOddsS.onClick.AddListener(ToggleOddsPanel);
            maxOddsS.onClick.AddListener(SetMaxOdds);
        }
        else
        {
            changeOddsS.onClick.RemoveListener(ToggleOddsPanel);
            maxOddsS.onClick.RemoveListener(SetMaxOdds);
        }
    }

    //刷新服务器返回的卡牌显示
    private void UpdateSendCards(int index)
    {
        // An empty list returns at once. The entry at index is removed only if it exists, and the
        // five small slots are redrawn from what remains.
        if (sendCard.Count == 0)
        {
            return;
        }
        if (sendCard.Count > index)
        {
            sendCard.RemoveAt(index);
        }
        string cardText = null;
        for (int i = 0; i < 5; i++)
        {
            if (i < sendCard.Count)
            {
                if (sendCard[i] == 66)
                {
                    clickCard[i].sprite = smlCard[52];
                }
                else
                {
                    // Code/16 gives the suit block and code%16 gives a rank starting at 1. For
                    // example, 35 gives 35/16 = 2 and 35%16 = 3, which selects smlCard[2*13+3-1] =
                    // smlCard[28]. Code 66 uses smlCard[52] instead.
                    clickCard[i].sprite = smlCard[sendCard[i] / 16 * 13 + sendCard[i] % 16 - 1];
                }
                cardText = cardText + " " + sendCard[i];
            }
            else
            {
                clickCard[i].sprite = btnCirlImag[0];
            }
        }
        // The label lists each remaining code after a space.
        sendTxt.text = "Send : /n" + cardText;
    }

    //显示五张牌的牌面
    private void ShowFiveHoldSprites(int[] cards)
    {
        // A null array returns without changes. Slots listed in myCard are held and keep their
        // current face.
        if (cards == null)
        {
            return;
        }
        for (int i = 0; i < 5; i++)
        {
            if (!myCard.Contains(i))
            {
                if (cards[i] == 66)
                {
                    Debug.Log("是大王派");
                    fiveHold[i].transform.Find("poker").GetComponent<Image>().sprite = bigCard[53];
                }
                else
                {
                    // Unlike the small sprites, no 1 is subtracted here, so 35 selects
                    // bigCard[29]. Code 66, logged as the big joker, uses bigCard[53].
                    fiveHold[i].transform.Find("poker").GetComponent<Image>().sprite = bigCard[cards[i] / 16 * 13 + cards[i] % 16];
                }
            }
        }
    }

    /// <summary>
    /// 长按redouble的改变倍数的界面显示 关闭
    /// </summary>
    private void HideOddsScroll()
    {
        oddsScrollS.SetActive(false);
    }

    /// <summary>
    /// 游戏赢钱的时候根据类型播放相应的音效
    /// </summary>
    /// <param name="cardwinType"></param>
    internal void PlayWinTypeAudio(int cardwinType)
    {
        // Type 0 returns without logging. Only types 8 to 12 have a sound, and any other type
        // plays nothing.
        if (cardwinType == 0)
        {
            return;
        }
        Debug.Log("当前游戏类型为：" + cardwinType);
        switch (cardwinType)
        {
            case 8:
                PlayEffectClip(m4kAudioClip);
                break;
            case 10:
                PlayEffectClip(m5kAudioClip);
                break;
            case 9:
                PlayEffectClip(mStrFlushAudioClip);
                break;
            case 11:
                PlayEffectClip(mRoyalFlushAudioClip);
                break;
            case 12:
                PlayEffectClip(mHappyRoyalAudioClip);
                break;
            default:
                break;
        }
    }

    private IEnumerator ChangeCardRoutine(bool showCardBack, int[] num)
    {
        // Returns an enumerator object that holds the back-visibility flag, the card codes and
        // this root.
        return new ChangeCardRoutine2 { showCardBack = showCardBack, num = num, root = this };
    }

    /// <summary>
    /// 发牌前五张牌-背面
    /// </summary>
    /// <param name="isBool">true可用 false不可用</param>
    private void SetCardBackVisible(bool isBool)
    {
        // Card backs are shown or hidden on both slot sets together.
        for (int i = 0; i < 5; i++)
        {
            fiveHold[i].transform.Find("Card_back").gameObject.SetActive(isBool);
            fiveHoldS[i].transform.Find("Card_back").gameObject.SetActive(isBool);
        }
    }

    //刷新钱币的消息
    private void OnRefreshMoneyClicked()
    {
        LMMonoSingleton<SoundManager>.GetInstance().PlaySoundEffectAudioClip(LMMonoSingleton<LocManager>.GetInstance().GetEffectAudioClip(bh.FivePoker_CLICK));
        // The waiting panel stays open until OnRefreshBalance closes it when the reply with code
        // 18 arrives.
        UIManager.ShowGame(UIManager.WaitingPanel, false);
        JokerPokerProto.CS_SUBS_GAME_START saveData = new JokerPokerProto.CS_SUBS_GAME_START();
        saveData.iBet = (int)myWinCoin;
        Debug.Log("发送刷新钱币的消息");

        string json = JsonUtility.ToJson(saveData);
        UIManager.SendGameMessage(CommandCode.CMD_GAME_MESSAGE, "30", 18, json);
    }

    /// <summary>
    /// Only the S slots have these hold buttons toggled.
    /// </summary>
    private void SetFiveHoldButtonsActive(bool isBool)
    {
        for (int i = 0; i < 5; i++)
        {
            fiveHoldS[i].transform.Find("Button").gameObject.SetActive(isBool);
        }
    }

    /// <summary>
    /// 将反转动画加在无限循环里 可调时间
    /// </summary>
    /// <param name="Pot">当前金额</param>
    /// <param name="TablePotChange">Text</param>
    /// <param name="hasK">金额单位K</param>
    /// <param name="hasComma">位数处理</param>
    /// <param name="setOffestTime">下个数字延迟时间</param>
    /// <param name="oddsTime">一个数字翻转动画时间</param>
    public float PlayCountJump(long Pot, Text TablePotChange, bool hasK, bool hasComma, float setOffestTime, float oddsTime = -1)
    {
        // The start value is read from the label text after its last ':' with commas removed. If
        // parsing fails, nothing animates and 0 is returned. Note that hasK goes to formatMoney
        // and hasComma to zeroPadded.
        CountJumpState jumpState = new CountJumpState();
        jumpState.targetValue = Pot;
        jumpState.label = TablePotChange;
        jumpState.formatMoney = hasK;
        jumpState.zeroPadded = hasComma;
        jumpState.root = this;
        float AllTime = 0;
        jumpState.startValue = -1;
        string[] strArray = jumpState.label.text.Split(':');
        if (long.TryParse(strArray[strArray.Length - 1].Replace(",", string.Empty), out jumpState.startValue))
        {
            CountJumpTweenState tweenState = new CountJumpTweenState();
            tweenState.state7 = jumpState;
            // The absolute difference between the start and target values sets the length of the
            // animation.
            long GoldWidths = jumpState.startValue >= jumpState.targetValue ? jumpState.startValue - jumpState.targetValue : jumpState.targetValue - jumpState.startValue;
            tweenState.frameTimes = new List<float>();
            // A difference under 100 becomes one step of difference/100 seconds, so 40 takes 0.4
            // s. Larger differences are split digit group by digit group. For 12345: 345 gives
            // 3.45 s and leaves 1200, then 200 gives 2.0 s and leaves 100, then 100 gives 1.0 s,
            // for 6.45 s in total.
            if (GoldWidths < 100)
            {
                AllTime = GoldWidths / 100f;
                tweenState.frameTimes.Add(AllTime);
            }
            else
            {
                while (GoldWidths > 0)
                {
                    long Num1 = GoldWidths % 1000;
                    if (Num1 < 100)
                    {
                        // A remainder under 100 is topped up by 1000 while at least 1000 is left.
                        // For example, 1050 takes a single 10.5 s step.
                        Num1 = GoldWidths >= 1000 ? 1000 + Num1 : 0;
                    }
                    AllTime += Num1 / 100f;
                    tweenState.frameTimes.Add(Num1 / 100f);
                    GoldWidths -= Num1;
                    GoldWidths /= 10;
                }
            }
            // A difference of 0 yields no steps, so the sound stops, the target is written
            // directly and 0 is returned.
            if (tweenState.frameTimes.Count <= 0)
            {
                LMMonoSingleton<SoundManager>.GetInstance().StopSoundEffect();
                SetMoneyText(jumpState.targetValue, jumpState.label, jumpState.formatMoney, jumpState.zeroPadded, null);
                return 0;
            }

            MonoBehaviour.print("all time is " + AllTime);

            if (mCountJumpTweenLst == null)
            {
                mCountJumpTweenLst = new List<Tween>();
            }
            tweenState.restoreValue = 0;
            // The tween runs linearly from 0 to AllTime over AllTime seconds, so the value
            // ApplyStep receives equals the elapsed seconds after the setOffestTime delay.
            Tween tweenTime = DOTween.To(tweenState.ApplyStep, 0, AllTime, AllTime).SetDelay(setOffestTime).SetEase(Ease.Linear).OnComplete(tweenState.OnJumpComplete);
            // Stored so that OnSaveClicked can kill it on the next press.
            mCountJumpTweenLst.Add(tweenTime);
        }

        // Returns the total duration without the delay, which OnSaveClicked uses to time
        // StopTextJump.
        return AllTime;
    }

    private void OnRefreshBalance(JokerPokerProto.SC_SUBS_REFRESH_BALANCE balanceData)
    {
        // Closes the waiting panel that OnRefreshMoneyClicked opened, then shows the new balance.
        UIManager.ClosePanel(UIManager.WaitingPanel);
        UpdateMoney(balanceData.allPacketJetton);
    }

    //收到小游戏的消息之后  各种操作
    private void HandleServerMessage(int subcmd, object m_data)
    {
        // Codes 1, 2, 12, 13 and 18 first go through CheckLogicSeq, and a true result drops the
        // message. Other codes skip the check. Code 9 matches no handler below, so it has no
        // effect.
        JokerPokerSubscriptions data = (JokerPokerSubscriptions)m_data;
        bool doSomething = false;
        switch (data.Code)
        {
            case 1:
                doSomething = CheckLogicSeq(data.GameStart.logicSeq);
                break;
            case 2:
                doSomething = CheckLogicSeq(data.HoldCard.logicSeq);
                break;
            case 12:
                doSomething = CheckLogicSeq(data.GambleSelectStart.logicSeq);
                break;
            case 13:
                doSomething = CheckLogicSeq(data.GambleSelect.logicSeq);
                break;
            case 9:
                break;
            case 18:
                doSomething = CheckLogicSeq(data.RefreshBalance.logicSeq);
                break;
        }
        if (doSomething)
        {
            return;
        }
        switch (data.Code)
        {
            case 1:
                OnGameStart(data.GameStart);
                break;
            case 2:
                OnHoldCard(data.HoldCard);
                break;
            case 12:
                OnGambleSelectStart(data.GambleSelectStart);
                break;
            case 13:
                OnGambleSelect(data.GambleSelect);
                break;
            case 14:
                OnGambleClosed();
                break;
            case 8:
                HandleLeaveRoom(data.Leave);
                break;
            case 16:
                OnGmMessage(data.GmMessage);
                break;
            case 17:
                // The code 17 reply runs the same two-press toggle as the Save button, so each
                // reply advances it one step.
                OnSaveClicked();
                break;
            case 18:
                OnRefreshBalance(data.RefreshBalance);
                break;
            case 19:
                OnQueryJackpot(data.QueryJackpot);
                break;
        }
    }

}
