/*
 * Runs the five-card draw table screen: it wires and unwires every button, sends deal and draw
 * requests, applies server replies, shows the balance, opens the cashier and rebuilds the table
 * after a reconnect. Most visible widgets come in pairs, a plain one and an S-suffixed copy, and
 * the handlers usually update both together. A deal or draw click raises mLogicSeq before sending
 * its request. OnReconnect2 compares that counter with the logicSeq in the server's saved table to
 * decide whether a rebuild is needed. isDeal chooses whether the shared deal/draw button sends a
 * game start or a hold request, and RestoreGameState sets it again from the saved game state.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public partial class UIGame30Root : MonoBehaviour
{
    /// <summary>
    /// Pairs with OnEnable, which adds these handlers each time the object is enabled; removing
    /// them here keeps a second enable from registering every handler twice.
    /// </summary>
    private void OnDisable()
    {
        lobby.onClick.RemoveListener(BackToLobby);
        cashier.onClick.RemoveListener(OnCashExchangeClicked);
        dealOrDrw.onClick.RemoveListener(OnDealOrDrawClick);
        btnGmable.onClick.RemoveListener(BtnGmableOnClick);
        saveBtn.onClick.RemoveListener(BtnSaveBtnOnClick);
        // Odds buttons and card buttons are cleared with RemoveAllListeners, because their
        // handlers are lambdas that RemoveListener cannot match; this also drops any listener
        // other code put on them.
        for (int i = 0; i < oddsContainer.transform.childCount; i++)
        {
            oddsContainer.transform.GetChild(i).GetComponent<Button>().onClick.RemoveAllListeners();
        }
        openBtnMusic.onClick.RemoveListener(ToggleMusic);
        refreshCoin.onClick.RemoveListener(BtnRefreshTicketOnClick);
        openRule.onClick.RemoveListener(RuleBtnOnClick);

        lobbyS.onClick.RemoveListener(BackToLobby);
        openRuleS.onClick.RemoveListener(RuleBtnOnClick);
        cashierS.onClick.RemoveListener(OnCashExchangeClicked);
        dealOrDrwS.onClick.RemoveListener(OnDealOrDrawClick);
        btnGmableS.onClick.RemoveListener(BtnGmableOnClick);
        saveBtnS.onClick.RemoveListener(BtnSaveBtnOnClick);
        openBtnMusicS.onClick.RemoveListener(ToggleMusic);
        refreshCoinS.onClick.RemoveListener(BtnRefreshTicketOnClick);

        for (int i = 0; i < cardArry.Length; i++)
        {
            cardArry[i].GetComponent<Button>().onClick.RemoveAllListeners();
        }
        // clickCard is walked with a fixed count, so it must hold at least five buttons.
        for (int i = 0; i < 5; i++)
        {
            clickCard[i].GetComponent<Button>().onClick.RemoveAllListeners();
        }
        send.onClick.RemoveListener(BtnSendOnClick);
        openBtn.onClick.RemoveListener(BtnOpenOnClick);
        closeBtn.onClick.RemoveListener(BtnCloseOnClick);
        emptyBtn.onClick.RemoveListener(BtnOpenOnClick);
    }

    /// <summary>
    /// _index picks the new bet from betArry, so it must be a valid index into that array; the
    /// chosen bet is written to the TextNum label beside both odds controls.
    /// </summary>
    void ChooseOdds(int _index)
    {
        LMMonoSingleton<SoundManager>.GetInstance().PlayEffect(LMMonoSingleton<LocManager>.GetInstance().GetUIButtonSfxString(FivePokerEvent.FivePoker_GAME_coinend));

        myOdds = betArry[_index];
        changeOdds.transform.parent.Find("TextNum").GetComponent<Text>().text = myOdds.ToString();
        changeOddsS.transform.parent.Find("TextNum").GetComponent<Text>().text = myOdds.ToString();
        // openOdd is set to true just before ToggleOddsPanel runs, so that call always starts from
        // the same flag value whatever state the panel had before.
        openOdd = true;
        ToggleOddsPanel();
    }

    /// <summary>
    /// Filters a server game packet by its logic sequence and then routes it by Code. For codes 1,
    /// 2, 12, 13 and 18 the packet's logicSeq goes to CheckIfMatcherSequece, and a true result
    /// drops the packet. Every other code leaves ifCheckPass false, so it is dispatched without a
    /// check.
    /// </summary>
    void RunLogicSequence(int sequenceId, object data)
    {
        JokerPokerSubscriptions packet = (JokerPokerSubscriptions)data;
        bool ifCheckPass = false;
        switch (packet.Code)
        {
            case 1: { ifCheckPass = CheckIfMatcherSequece(packet.GameStart.logicSeq); break; }
            case 2: { ifCheckPass = CheckIfMatcherSequece(packet.HoldCard.logicSeq); break; }
            case 12: { ifCheckPass = CheckIfMatcherSequece(packet.GambleSelectStart.logicSeq); break; }
            case 13: { ifCheckPass = CheckIfMatcherSequece(packet.GambleSelect.logicSeq); break; }
            // Code 9 passes the check but has no case in the dispatch switch below, so it ends up
            // doing nothing; any code missing from both switches is ignored the same way.
            case 9: break;
            case 18: { ifCheckPass = CheckIfMatcherSequece(packet.RefreshBalance.logicSeq); break; }
        }
        if (ifCheckPass == true)
        {
            return;
        }
        // Codes 1 and 2 answer the game-start and hold requests that OnDealOrDrawClick sends with
        // those same subcommand numbers.
        switch (packet.Code)
        {
            case 1: { RequestFiveStart(packet.GameStart); break; }
            case 2: { RequestFiveLCard(packet.HoldCard); break; }
            case 12: { OnGambleSelectStart(packet.GambleSelectStart); break; }
            case 13: { OnGambleSelect(packet.GambleSelect); break; }
            case 14: { OnGambleClosed(); break; }
            case 8: { HandleLeaveRoom(packet.Leave); break; }
            case 16: { RequestFiveReset(packet.GmMessage); break; }
            case 17: { OnSaveClicked(); break; }
            case 18: { OnRefreshBalance(packet.RefreshBalance); break; }
            case 19: { ReceiveGambleWinCoin(packet.QueryJackpot); break; }
        }
    }

    /// <summary>
    /// Sets the balance outright and shows it on both money labels.
    /// </summary>
    public void UpdateMoney(long myAll)
    {
        // Running count-up tweens are killed and the list cleared first, so none of them keeps
        // writing to the money text after the new value is set.
        if(mCountJumpTweenLst != null)
        {
            mCountJumpTweenLst.ForEach(delegate(Tween tween)
            {
                tween.Kill();
            });

            mCountJumpTweenLst.Clear();
        }


        myMoney = myAll;
        Debug.Log("gamble结束 我的钱为" + myAll);
        textMoney.text = MoneyFormatter.Format(myMoney);
        textMoneyS.text = MoneyFormatter.Format(myMoney);
    }

    //钱兑换
    void OpenCashier()
    {
        LMMonoSingleton<SoundManager>.GetInstance().PlayEffect(SoundKeys.Jump);
        Debug.Log("现金兑换");
        // Builds other than the live app identifier, and any Windows player build, get the regular
        // bank page; the Wlunix page is used only for the live identifier on other platforms.
        if (Application.identifier != LoginManager.NORMAL_APP_LIVE_ID || Application.platform == RuntimePlatform.WindowsPlayer)
        {
            GameObject bankPage = UIManager.GetBankPage(UIManager.GetBankPageType(), false);
            if (bankPage != null)
            {
                // IsBankRequireRule picks the vertical bank page component, which takes an extra
                // false argument; when the expected component is missing from the page, nothing
                // opens.
                if (LoginManager.IsBankRequireRule)
                {
                    UIBankPageForVertical p = bankPage.GetComponent<UIBankPageForVertical>();
                    if (p != null)
                    {
                        p.OpenBankPage(true, false, "30", false);
                    }
                }
                else
                {

                    UIBankPage p = bankPage.GetComponent<UIBankPage>();

                    if (p != null)
                    {
                        p.OpenBankPage(true, false, "30");
                    }
                }
            }
        }
        else
        {
            GameObject bankPage = UIManager.GetBankPage(UIManager.GetWlunixBankPageType(), false);
            if (bankPage != null)
            {
                UIBankWlunixPage p = bankPage.GetComponent<UIBankWlunixPage>();

                if (p != null)
                {
                    p.OpenBankPage(true, false, "30");
                }
            }
        }
    }

    /// <summary>
    /// Keeps the background effect audio in step with this screen's own effect source. When
    /// IsPlayBGEffectSound is on and the source is playing, background effects are paused if
    /// SoundManager reports they should be. If the source is idle or the flag is off, they are
    /// unpaused when SoundManager reports they are not meant to stay paused.
    /// </summary>
    void UpdateEffectSound()
    {
        // Without an effect source, the background effect audio is left as it is.
        if (mEffectAudioSource == null)
        {
            return;
        }

        if (IsPlayBGEffectSound)
        {
            if (mEffectAudioSource.isPlaying)
            {
                if (LMMonoSingleton<SoundManager>.GetInstance().GetBGEffectAudioPauseIfNeed())
                {
                    LMMonoSingleton<SoundManager>.GetInstance().PauseBGEffectAudioIfNeed();
                }
            }
            else
            {
                if (!LMMonoSingleton<SoundManager>.GetInstance().GetBGEffectAudioPauseIfNeed())
                {
                    LMMonoSingleton<SoundManager>.GetInstance().UnPauseBGEffectAudioIfNeed();
                }
            }
        }
        else
        {
            if (!LMMonoSingleton<SoundManager>.GetInstance().GetBGEffectAudioPauseIfNeed())
            {
                LMMonoSingleton<SoundManager>.GetInstance().UnPauseBGEffectAudioIfNeed();
            }
        }
    }

    /// <summary>
    /// Rebuilds the table after a reconnect, using the room-enter packet cached by LobbyManager.
    /// </summary>
    void OnReconnect2(int _index, object _data)
    {
        ClientProto.SC_CMD_ROOM_ENTER_body packet = LMMonoSingleton<LobbyManager>.GetInstance().GetSrvRoomEnterPacket();

        // With no cached room-enter packet there is nothing to restore from, so the table is left
        // untouched.
        if (packet == null)
        {
            return;
        }

        ClientProto.FixRoomInfo fixRoomInfo = packet.roomInfo;
        // The room's private data is JSON for the saved table, and its logicSeq is compared with
        // the local counter.
        JokerPokerProto.TableInfo lastTableInfo = JsonUtility.FromJson<JokerPokerProto.TableInfo>(fixRoomInfo.fixRoomPrivate);
        // A reconnect whose saved logicSeq matches mLogicSeq means the server has seen no action
        // that this client has not; for example, local 7 and server 7 skip the rebuild, while
        // server 8 rebuilds. A saved logicSeq of 0 never counts as a match.
        if (packet.isReconnect && (lastTableInfo.logicSeq != 0) && (lastTableInfo.logicSeq == mLogicSeq))
        {
            return;
        }
        Debug.Log("断线重连");

        // Background effect audio is stopped before ApplyRoomData and Replay rebuild the table, so
        // sounds from the earlier state do not keep playing.
        LMMonoSingleton<SoundManager>.GetInstance().StopBGPlayerEffectAudio();

        ApplyRoomData();
        Replay();
    }

    /// <summary>
    /// Integer division that truncates toward zero: with changeNum 1050 and curRoomType 100 the
    /// result is 10. curRoomType must not be zero, or the division throws DivideByZeroException.
    /// </summary>
    long GetRoomCostShare(long changeNum)
    {
        long retChange;
        retChange = changeNum / curRoomType;
        return retChange;
    }

    /// <summary>
    /// One button serves both steps of a hand: while isDeal is false it starts a game with the
    /// current bet, and once cards are dealt it sends the held-card indexes.
    /// </summary>
    void OnDealOrDrawClick()
    {
        // The balance is checked only before a deal; for example, a balance of 40 with a bet of 50
        // shows the insufficient-balance tip and sends nothing. A draw sends no new bet, so it
        // skips the check.
        if (!isDeal && myMoney < myOdds)
        {
            string strLangTemp = LMMonoSingleton<LocManager>.GetInstance().GetLabelContent(PokerTextKey.KEY_GAME5POKER_BALANCENT);
            ShowTip(strLangTemp);
            return;
        }

        // Both animation masks are switched on before the request goes out.
        animMask.SetActive(true);
        animMaskS.SetActive(true);

        // The counter goes up before the request is sent, so this action is already counted when
        // OnReconnect2 compares it with the server's saved sequence.
        mLogicSeq++;

        if (!isDeal)
        {
            Debug.Log("发送游戏开始");

            // An open odds list is collapsed to zero height over 0.2 seconds, and openOdd is
            // cleared, so the bet cannot be changed once the deal request is sent.
            if(openOdd == true)
            {
                (oddsScrollS.transform as RectTransform).DOSizeDelta(new Vector2(143, 0), 0.2f);
                openOdd = false;
            }

            LMMonoSingleton<SoundManager>.GetInstance().PlayEffect(LMMonoSingleton<LocManager>.GetInstance().GetUIButtonSfxString(FivePokerEvent.FivePoker_GAME_START));
            LMMonoSingleton<SoundManager>.GetInstance().PlayEffect(LMMonoSingleton<LocManager>.GetInstance().GetUIButtonSfxString(FivePokerEvent.FivePoker_GAME_BET));

            string msg = JsonUtility.ToJson(new JokerPokerProto.CS_SUBS_GAME_START { iBet = myOdds });

            UIManager.Request(CommandCode.CMD_GAME_MESSAGE, "30", 1, msg);
        }
        else
        {
            LMMonoSingleton<SoundManager>.GetInstance().PlayEffect(LMMonoSingleton<LocManager>.GetInstance().GetUIButtonSfxString(FivePokerEvent.FivePoker_CLICK));

            JokerPokerProto.CS_SUBS_HOLD_CARD packet = new JokerPokerProto.CS_SUBS_HOLD_CARD();
            // myCard holds the indexes of the cards the player chose to hold; an empty list sends
            // an empty array.
            packet.holdCardIndexList = myCard.ToArray();
            for (int i = 0; i < myCard.Count; i++)
            {
                Debug.Log("当前我Hold的牌为" + myCard[i]);
            }
            Debug.Log("一共Hold了" + myCard.Count);

            string msg = JsonUtility.ToJson(packet);

            UIManager.Request(CommandCode.CMD_GAME_MESSAGE, "30", 2, msg);

        }
    }

    /// <summary>
    /// Rebuilds the table from the server's saved TableInfo according to the saved game state. Each
    /// saved message is JSON: an outer SC_CMD_GAME_MESSAGE whose body.privatedata holds the inner
    /// game packet, so each one is parsed twice. mLastHoldMsg carries the last hold reply, and
    /// lastSubMessage the latest game message.
    /// </summary>
    void RestoreGameState(JokerPokerProto.TableInfo tableInfo, DrawGameState _state)
    {
        JokerPokerProto.SC_SUBS_HOLD_CARD packetMe = new JokerPokerProto.SC_SUBS_HOLD_CARD();
        JokerPokerProto.SC_SUBS_HOLD_CARD packet = new JokerPokerProto.SC_SUBS_HOLD_CARD();

        switch (_state)
        {
            case DrawGameState.enGameState_Init:
                {
                    Debug.Log("此时游戏应该是在初始状态");

                    // An empty hold message means no hand has been settled yet, so only the
                    // running card coroutines are stopped.
                    if (tableInfo.mLastHoldMsg != string.Empty)
                    {
                        ClientProto.SC_CMD_GAME_MESSAGE SC_Message = JsonUtility.FromJson<ClientProto.SC_CMD_GAME_MESSAGE>(tableInfo.mLastHoldMsg);

                        packetMe = JsonUtility.FromJson<JokerPokerProto.SC_SUBS_HOLD_CARD>(SC_Message.body.privatedata);

                        // A hold reply with no cards also ends the restore early, after stopping
                        // the card coroutines.
                        if ((packetMe.cardList == null) || (packetMe.cardList.Length == 0))
                        {
                            Debug.Log("当前断线重连没有 收到卡牌信息 显示初始卡牌动画");
                            //如果没有收到卡牌数据 则显示动画 结束
                            UIGame30SitchFruits.GetInstance().UIStopAllCoroutines();
                            return;
                        }

                        cardRot = true;

                        myOdds = packetMe.iBet;
                        myWinCoin = packetMe.iWinScore;

                        int[] tempint = new int[packetMe.cardList.Length];

                        for (int i = 0; i < packetMe.cardList.Length; i++)
                        {
                            tempint[i] = packetMe.cardList[i];
                        }


                        // The log reads indexes 0, 1 and 4, so the hold reply must carry at least
                        // five cards or this line throws IndexOutOfRangeException.
                        Debug.Log("当前卡牌的长度" + tempint.Length + "第一个：" + tempint[0] + "第二个" + tempint[1] + "最后一个" + tempint[4]);

                        // A periode of 0 hides the round label's parent; any other value shows it
                        // with that number.
                        roomP.transform.parent.gameObject.SetActive(packetMe.periode == 0 ? false : true);
                        roomP.text = packetMe.periode.ToString();

                        changeOdds.transform.parent.Find("TextNum").GetComponent<Text>().text = myOdds.ToString();

                        changeTitle.SetActive(false);
                        changeTitleS.SetActive(false);

                        // The table goes back to the between-hands layout: title off, card backs
                        // hidden and hold clicks off.
                        OnSetGameState(false);
                        SetCardBackVisible(false);
                        SetFiveHoldListeners(false);

                        // Both jackpot values are cast to int before they are shown and stored.
                        SetJackpotStart((int)packetMe.localJackpotScore, (int)packetMe.onlineJackpotScore);

                        BtnPawnerStartClick((int)packetMe.localJackpotScore, (int)packetMe.onlineJackpotScore);

                        UIGame30SitchFruits.GetInstance().StartRandom(tempint);

                        mCardR = false;

                        // A non-empty gambleButton list is how this code tells a winning hand from
                        // a losing one; a win highlights the cards in winCardList and shows the
                        // hand-type banner.
                        if ((packetMe.gambleButton != null) && (packetMe.gambleButton.Length > 0))
                        {
                            Debug.Log("我赢钱了");

                            cardWinType = packetMe.winCardType;

                            HideTableBet();
                            HighlightMatchingCards(packetMe.cardList, packetMe.winCardList);

                            winCardType.SetActive(true);
                            winCardTypeS.SetActive(true);

                        }
                        else
                        {
                            Debug.Log("我输钱了  HHHHHHHH" + mCardR);

                            // A losing hand goes straight to settlement with false passed in.
                            StartCoroutine(SettleRoutine(false));
                        }

                        // The winning hand type is 1-based, so type 1 clears the first pay-table
                        // row; a lost hand (type 0) has no row.
                        if (packetMe.winCardType > 0)
                        {
                            cardTypeOdds[packetMe.winCardType - 1].transform.Find("num").GetComponent<Text>().text = "0";
                            cardTypeOddsS[packetMe.winCardType - 1].transform.Find("num").GetComponent<Text>().text = "0";
                        }
                    }
                    else
                    {
                        UIGame30SitchFruits.GetInstance().UIStopAllCoroutines();
                    }
                    break;
                }
            // A hand was dealt but not drawn: the bet comes from the last game-start message, and
            // the cards from the saved scene.
            case DrawGameState.enGameState_In_DRAW:
                {
                    mGameState = GameState.Gaming;
                    //游戏状态
                    JokerPokerProto.SC_SUBS_GAME_START packetOop = new JokerPokerProto.SC_SUBS_GAME_START();


                    // With no last game message, packetOop keeps its default values, so myOdds is
                    // set to the default iBet.
                    if (tableInfo.lastSubMessage != string.Empty)
                    {
                        ClientProto.SC_CMD_GAME_MESSAGE SC_Message30 = JsonUtility.FromJson<ClientProto.SC_CMD_GAME_MESSAGE>(tableInfo.lastSubMessage);

                        packetOop = JsonUtility.FromJson<JokerPokerProto.SC_SUBS_GAME_START>(SC_Message30.body.privatedata);
                    }

                    JokerPokerProto.Draw_Scene packetTable = JsonUtility.FromJson<JokerPokerProto.Draw_Scene>(tableInfo.sceneInfo);

                    // isDeal set to true makes the next deal/draw click send a hold request
                    // instead of a new game.
                    isDeal = true;
                    cardRot = true;
                    myOdds = packetOop.iBet;

                    // The array is fixed at five slots: a scene with fewer cards leaves zeros in
                    // the rest, and one with more would throw on copy.
                    int[] tempint = new int[5];

                    for (int i = 0; i < packetTable.cardList.Length; i++)
                    {
                        tempint[i] = packetTable.cardList[i];
                    }
                    Debug.Log("当前卡牌的长度" + tempint.Length + "第一个：" + tempint[0] + "第二个" + tempint[1] + "最后一个" + tempint[4]);

                    changeTitle.SetActive(true);
                    changeTitleS.SetActive(true);

                    roomP.transform.parent.gameObject.SetActive(packetOop.periode == 0 ? false : true);
                    roomP.text = packetOop.periode.ToString();

                    changeOdds.transform.parent.Find("TextNum").GetComponent<Text>().text = myOdds.ToString();

                    // The deal/draw button shows the second sprite in dealOrDraw, the one that
                    // matches the draw step.
                    dealOrDrw.transform.Find("Image").GetComponent<Image>().sprite = dealOrDraw[1];

                    OnSetGameState(true);
                    SetCardBackVisible(false);
                    // Bet buttons are switched off and hold buttons on, so only held cards can
                    // change until the draw is sent.
                    SetOddsListeners(false);
                    SetFiveHoldListeners(true);

                    UIGame30SitchFruits.GetInstance().StartRandom(tempint);
                    break;
                }
            // The hand was settled: the hold reply gives the cards and result, and the latest game
            // message tells what followed.
            case DrawGameState.enGameState_In_RESULT:
                {
                    if (tableInfo.lastSubMessage != string.Empty)
                    {
                        ClientProto.SC_CMD_GAME_MESSAGE SC_Message30 = JsonUtility.FromJson<ClientProto.SC_CMD_GAME_MESSAGE>(tableInfo.lastSubMessage);

                        ClientProto.SC_CMD_GAME_MESSAGE SC_MessageMe = JsonUtility.FromJson<ClientProto.SC_CMD_GAME_MESSAGE>(tableInfo.mLastHoldMsg);

                        packetMe = JsonUtility.FromJson<JokerPokerProto.SC_SUBS_HOLD_CARD>(SC_MessageMe.body.privatedata);

                        packet = JsonUtility.FromJson<JokerPokerProto.SC_SUBS_HOLD_CARD>(SC_Message30.body.privatedata);

                        if ((packetMe.cardList == null) || (packetMe.cardList.Length == 0))
                        {
                            Debug.Log("当前断线重连没有 收到卡牌信息 显示初始卡牌动画");
                            //如果没有收到卡牌数据 则显示动画 结束
                            UIGame30SitchFruits.GetInstance().UIStopAllCoroutines();
                            return;
                        }

                        cardRot = true;

                        myOdds = packetMe.iBet;
                        myWinCoin = packetMe.iWinScore;

                        int[] tempint = new int[packetMe.cardList.Length];

                        for (int i = 0; i < packetMe.cardList.Length; i++)
                        {
                            tempint[i] = packetMe.cardList[i];
                        }


                        Debug.Log("当前卡牌的长度" + tempint.Length + "第一个：" + tempint[0] + "第二个" + tempint[1] + "最后一个" + tempint[4]);

                        roomP.transform.parent.gameObject.SetActive(packetMe.periode == 0 ? false : true);
                        roomP.text = packetMe.periode.ToString();

                        changeOdds.transform.parent.Find("TextNum").GetComponent<Text>().text = myOdds.ToString();

                        changeTitle.SetActive(false);
                        changeTitleS.SetActive(false);

                        OnSetGameState(false);
                        SetCardBackVisible(false);
                        SetFiveHoldListeners(false);

                        SetJackpotStart((int)packetMe.localJackpotScore, (int)packetMe.onlineJackpotScore);

                        BtnPawnerStartClick((int)packetMe.localJackpotScore, (int)packetMe.onlineJackpotScore);

                        UIGame30SitchFruits.GetInstance().StartRandom(tempint);

                        mCardR = false;

                        // In self mode the masks stay up, so the table waits for the gamble or
                        // save choice.
                        if(state == gameMode.selfmode)
                        {
                            animMask.SetActive(true);
                            animMaskS.SetActive(true);
                        }

                        if ((packetMe.gambleButton != null) && (packetMe.gambleButton.Length > 0))
                        {
                            Debug.Log("我赢钱了");

                            cardWinType = packetMe.winCardType;

                            HideTableBet();
                            HighlightMatchingCards(packetMe.cardList, packetMe.winCardList);

                            winCardType.SetActive(true);
                            // Gamble and save buttons are shown only in self mode, and only on the
                            // plain copies.
                            if (state == gameMode.selfmode)
                            {
                                btnGmable.gameObject.SetActive(true);
                                saveBtn.gameObject.SetActive(true);
                            }
                        }
                        else
                        {
                            Debug.Log("我输钱了  HHHHHHHH" + mCardR);

                            animMask.SetActive(false);

                            StartCoroutine(SettleRoutine(false));
                        }

                        // Subcommand 17 is the same code RunLogicSequence sends to OnSaveClicked,
                        // so a win that was already saved gets no gamble or save buttons, and its
                        // pay-table row is zeroed.
                        if (SC_Message30.subcmd == 17)
                        {
                            animMask.SetActive(false);

                            btnGmable.gameObject.SetActive(false);
                            saveBtn.gameObject.SetActive(false);
                            cardTypeOdds[cardWinType - 1].transform.Find("num").GetComponent<Text>().text = "0";
                            cardTypeOddsS[cardWinType - 1].transform.Find("num").GetComponent<Text>().text = "0";
                        }
                        else
                        {
                            // Otherwise the balance comes from the hold reply, with the win a
                            // save lands on, and the gamble slots already taken are copied for
                            // the gamble wheel.
                            myMoney = packetMe.allPacketJetton + myWinCoin;
                            textMoney.text = MoneyFormatter.Format(packetMe.allPacketJetton);

                            if ((packet.gambleButton != null) && (packet.gambleButton.Length > 0))
                            {
                                //用于轮盘博弈的时候占位检测
                                myPlayer.allocatedGambles = new List<int>();
                                for (int i = 0; i < packet.gambleButton.Length; i++)
                                {
                                    myPlayer.allocatedGambles.Add(packet.gambleButton[i]);
                                }
                            }
                        }
                    }
                    break;
                }
            // The player was in the gamble round: the gamble screen is reopened from the saved
            // scene, and the settled hand is drawn behind it from the hold reply.
            case DrawGameState.enGameState_In_GAMBOL:
                {
                    //显示轮盘博弈
                    if (mGamble == null)
                    {
                        mGamble = UIManager.PushUI(UIManager.Root, GambleResources.UIGame30Gamble);
                    }

                    if (mGamble != null)
                    {
                        UIGame30Gamble temp = mGamble.GetComponent<UIGame30Gamble>();

                        temp.StartGamble(tableInfo.sceneInfo, myPlayer);
                    }

                    //显示游戏中的状态
                    JokerPokerProto.SC_SUBS_HOLD_CARD packetMeGambol = new JokerPokerProto.SC_SUBS_HOLD_CARD();

                    ClientProto.SC_CMD_GAME_MESSAGE SC_Message31 = JsonUtility.FromJson<ClientProto.SC_CMD_GAME_MESSAGE>(tableInfo.mLastHoldMsg);

                    packetMeGambol = JsonUtility.FromJson<JokerPokerProto.SC_SUBS_HOLD_CARD>(SC_Message31.body.privatedata);

                    // Without cards the card coroutines stop, but the gamble screen opened above
                    // stays open.
                    if ((packetMeGambol.cardList == null) || (packetMeGambol.cardList.Length == 0))
                    {
                        Debug.Log("当前断线重连没有 收到卡牌信息 显示初始卡牌动画");
                        //如果没有收到卡牌数据 则显示动画 结束
                        UIGame30SitchFruits.GetInstance().UIStopAllCoroutines();
                        return;
                    }

                    cardRot = true;

                    myOdds = packetMeGambol.iBet;
                    myWinCoin = packetMeGambol.iWinScore;

                    int[] tempint = new int[packetMeGambol.cardList.Length];

                    for (int i = 0; i < packetMeGambol.cardList.Length; i++)
                    {
                        tempint[i] = packetMeGambol.cardList[i];
                    }

                    roomP.transform.parent.gameObject.SetActive(packetMeGambol.periode == 0 ? false : true);
                    roomP.text = packetMeGambol.periode.ToString();

                    changeOdds.transform.parent.Find("TextNum").GetComponent<Text>().text = myOdds.ToString();

                    changeTitle.SetActive(false);
                    changeTitleS.SetActive(false);

                    OnSetGameState(false);
                    SetCardBackVisible(false);
                    SetFiveHoldListeners(false);

                    SetJackpotStart((int)packetMeGambol.localJackpotScore, (int)packetMeGambol.onlineJackpotScore);

                    BtnPawnerStartClick((int)packetMeGambol.localJackpotScore, (int)packetMeGambol.onlineJackpotScore);

                    UIGame30SitchFruits.GetInstance().StartRandom(tempint);

                    mCardR = false;

                    if ((packetMeGambol.gambleButton != null) && (packetMeGambol.gambleButton.Length > 0))
                    {
                        Debug.Log("我赢钱了");

                        cardWinType = packetMeGambol.winCardType;

                        HideTableBet();
                        HighlightMatchingCards(packetMeGambol.cardList, packetMeGambol.winCardList);

                        winCardType.SetActive(true);
                    }

                    // Gamble and save controls are hidden on both copies, because the gamble
                    // screen now handles the choice.
                    animMask.SetActive(false);
                    btnGmable.gameObject.SetActive(false);
                    saveBtn.gameObject.SetActive(false);

                    animMaskS.SetActive(false);
                    btnGmableS.gameObject.SetActive(false);
                    saveBtnS.gameObject.SetActive(false);
                    // The row index comes from cardWinType, which is set above only for a winning
                    // hand.
                    cardTypeOdds[cardWinType - 1].transform.Find("num").GetComponent<Text>().text = "0";
                    cardTypeOddsS[cardWinType - 1].transform.Find("num").GetComponent<Text>().text = "0";

                    break;
                }
        }
    }

    /// <summary>
    /// Shows both jackpot values and keeps them in localStart and onlineStart as starting points
    /// for later jackpot updates.
    /// </summary>
    void SetJackpotStart(int localmone, int onlinemone)
    {
        JokerpotBoun.SetOnlineValue(onlinemone);
        JokerpotBoun.SetLocalValue(localmone);

        localStart = localmone;
        onlineStart = onlinemone;
    }

    /// <summary>
    /// Card i gets sprite i from smlCard, so smlCard must have at least as many entries as
    /// cardArry.
    /// </summary>
    void ResetCardSprites()
    {
        for(int i = 0;i < cardArry.Length;i++)
        {
            cardArry[i].GetComponent<Image>().sprite = smlCard[i];
        }
    }

    
    /// <summary>
    /// Removes the same set of handlers that OnDisable removes, for callers that need the buttons
    /// unwired while the object stays enabled.
    /// </summary>
    private void RemoveAllButtonListeners()
    {
        lobby.onClick.RemoveListener(BackToLobby);
        cashier.onClick.RemoveListener(OnCashExchangeClicked);
        dealOrDrw.onClick.RemoveListener(OnDealOrDrawClick);
        btnGmable.onClick.RemoveListener(BtnGmableOnClick);
        saveBtn.onClick.RemoveListener(BtnSaveBtnOnClick);
        for (int i = 0; i < oddsContainer.transform.childCount; i++)
        {
            oddsContainer.transform.GetChild(i).GetComponent<Button>().onClick.RemoveAllListeners();
        }
        openBtnMusic.onClick.RemoveListener(ToggleMusic);
        refreshCoin.onClick.RemoveListener(BtnRefreshTicketOnClick);
        openRule.onClick.RemoveListener(RuleBtnOnClick);

        lobbyS.onClick.RemoveListener(BackToLobby);
        openRuleS.onClick.RemoveListener(RuleBtnOnClick);
        cashierS.onClick.RemoveListener(OnCashExchangeClicked);
        dealOrDrwS.onClick.RemoveListener(OnDealOrDrawClick);
        btnGmableS.onClick.RemoveListener(BtnGmableOnClick);
        saveBtnS.onClick.RemoveListener(BtnSaveBtnOnClick);
        openBtnMusicS.onClick.RemoveListener(ToggleMusic);
        refreshCoinS.onClick.RemoveListener(BtnRefreshTicketOnClick);

        for (int i = 0; i < cardArry.Length; i++)
        {
            cardArry[i].GetComponent<Button>().onClick.RemoveAllListeners();
        }
        for (int i = 0; i < 5; i++)
        {
            clickCard[i].GetComponent<Button>().onClick.RemoveAllListeners();
        }
        send.onClick.RemoveListener(BtnSendOnClick);
        openBtn.onClick.RemoveListener(BtnOpenOnClick);
        closeBtn.onClick.RemoveListener(BtnCloseOnClick);
        emptyBtn.onClick.RemoveListener(BtnOpenOnClick);
    }

    /// <summary>
    /// Wires every button each time the object is enabled; OnDisable removes the same handlers, so
    /// enable and disable cycles do not stack duplicates.
    /// </summary>
    private void OnEnable()
    {
        lobby.onClick.AddListener(BackToLobby);
        cashier.onClick.AddListener(OnCashExchangeClicked);
        dealOrDrw.onClick.AddListener(OnDealOrDrawClick);
        btnGmable.onClick.AddListener(BtnGmableOnClick);
        saveBtn.onClick.AddListener(BtnSaveBtnOnClick);
        openRule.onClick.AddListener(RuleBtnOnClick);
        openBtnMusic.onClick.AddListener(ToggleMusic);
        refreshCoin.onClick.AddListener(BtnRefreshTicketOnClick);

        lobbyS.onClick.AddListener(BackToLobby);
        cashierS.onClick.AddListener(OnCashExchangeClicked);
        dealOrDrwS.onClick.AddListener(OnDealOrDrawClick);
        btnGmableS.onClick.AddListener(BtnGmableOnClick);
        saveBtnS.onClick.AddListener(BtnSaveBtnOnClick);
        openRuleS.onClick.AddListener(RuleBtnOnClick);
        openBtnMusicS.onClick.AddListener(ToggleMusic);
        refreshCoinS.onClick.AddListener(BtnRefreshTicketOnClick);

        for (int i = 0; i < cardArry.Length; i++)
        {
            // Each pass makes its own copy of the index so every lambda keeps its own value;
            // cardArry buttons pass a 1-based index, so cardArry[0] calls PickCard(1).
            int _index = i + 1;
            cardArry[i].GetComponent<Button>().onClick.AddListener(delegate () { PickCard(_index); });
        }

        for (int i = 0; i < 5; i++)
        {
            // The hold buttons pass a 0-based index, so clickCard[0] calls HeldCard(0).
            int _index = i;
            clickCard[i].GetComponent<Button>().onClick.AddListener(delegate () { HeldCard(_index); });
        }
        send.onClick.AddListener(BtnSendOnClick);
        openBtn.onClick.AddListener(BtnOpenOnClick);
        emptyBtn.onClick.AddListener(BtnOpenOnClick);
        closeBtn.onClick.AddListener(BtnCloseOnClick);
    }

    /// <summary>
    /// Stores this object in the static _instance field, so the most recent caller is the one
    /// returned.
    /// </summary>
    void SetInstance()
    {
        _instance = this;
    }

    /// <summary>
    /// Counts a money label from originalMoney up or down to newMoney over duration seconds. With
    /// the defaults, a call with newMoney 1000 climbs from 0 to 1000 over half a second. The
    /// caller's flags are stored under the state's own field names: isPrimising goes to zeroPadded,
    /// isTableJump to formatMoney and useLWDesktopDelegate to showSign.
    /// </summary>
    public void TweenPotChange(long newMoney, Text targetText, bool isPrimising, bool isTableJump, PotChangeListener action = null, long originalMoney = 0L, bool useLWDesktopDelegate = false,float duration = 0.5f)
    {
        PotTweenState tweenState = new PotTweenState();
        tweenState.zeroPadded = isPrimising;
        tweenState.formatMoney = isTableJump;
        tweenState.label = targetText;
        tweenState.onUpdated = action;
        tweenState.targetValue = newMoney;
        tweenState.showSign = useLWDesktopDelegate;
        tweenState.root = this;

        // DOTween calls SetDisplayedValue on every step, and RefreshPotText once at the end;
        // mTablePotChange holds the latest tween started here.
        mTablePotChange = DOTween.To(tweenState.SetDisplayedValue, originalMoney, tweenState.targetValue, duration).OnComplete(tweenState.RefreshPotText);
    }
}
