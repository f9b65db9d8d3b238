using ClientProto;
using DG.Tweening;
using DominoProto;
using Game5;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The domino table's root page: turns the game's server messages (the Domino holder) into calls on
/// the action and pre-action bars, the seat timers, talk bubbles and win displays, the result
/// sequence, the peek card, the chip stack, the jackpot counter and the shuffle. It keeps the one
/// queued pre-action (0 none, 1 fold, 2 check/fold, 3 check, 4 call any, 5 call, 6 all-in).
/// Seats are the server's chairs turned so that the player's own chair is seat 0.
/// </summary>
public partial class UIGame5Root
{
	static UIGame5Root mInstance;

	public string mGameID;

	[SerializeField]
	UIGame5TurnBar mTurnBar;
	[SerializeField]
	UIGame5UserBar mUserBar;
	[SerializeField]
	UIGame5BuyJackpot mBuyJackpot;
	[SerializeField]
	int[] mBuyJackpotValues;
	[SerializeField]
	UIGame5ResultControl mResultControl;
	[SerializeField]
	UIGame5ResultPage mResultPage;
	[SerializeField]
	UIGame5JackpotWin mJackpotWin;
	[SerializeField]
	UIGame5DragCard mDragCard;

	// One entry per seat.
	[SerializeField]
	UIGame5PlayerTimeCutdown[] mTimeCutdowns;
	[SerializeField]
	UIGame5Talk[] mTalks;
	[SerializeField]
	UIGame5PlayerResult[] mPlayerResults;
	[SerializeField]
	Text[] mWinTitleTexts;
	[SerializeField]
	Text[] mCardTexts;

	[SerializeField]
	Sprite[] mEmotionSprites;

	// The player's chip stack: child 0 "ChipsCount", children 1-8 the chips; one sprite per level.
	[SerializeField]
	GameObject mChipsRoot;
	[SerializeField]
	Sprite[] mChipsSprites;
	public long mMaxGold = 1000000;
	public int curChipsLevel;
	Coroutine chipsCoroutine;

	// The nine digits of the jackpot counter.
	[SerializeField]
	Text[] mJackpotTexts;
	public long mCurJumpValue;
	public long mToJumpValue;
	public bool mJumpTemp;
	public float mJumpTime = 0.05f;
	Coroutine mJumpCor;

	[SerializeField]
	GameObject mGame4CutdownRoot;
	Coroutine xipaiCoroutine;

	Tween mTablePotChange;

	int mSelectState;
	int mCurOpChair = -1;

	public static UIGame5Root GetInstance() { return mInstance; }
	public static UIGame5Root GetData() { return mInstance; }
	public static UIGame5Root gea() { return mInstance; }

	public int GetSelectState() { return mSelectState; }
	public void SetSelect(int select) { mSelectState = select; }
	public int OnGetAutioItem() { return GetSelectState(); }
	public void onSetAuitoItem(int select) { SetSelect(select); }

	void Awake()
	{
		mInstance = this;
		mGameID = LMMonoSingleton<LobbyManager>.GetInstance().GetRoomBody().gameid;
	}

	void Start()
	{
		mResultControl.OnShowPlayerCard = ShowPlayerCards;
		mResultControl.OnShowPot = ShowPot;
		mResultControl.OnEnd = EndResult;
		mResultControl.OnShowJackPotWin = jackpot => mJackpotWin.Play(jackpot.winJetton);
		mResultControl.OnSetFinalJetton = SetFinalJetton;
		mBuyJackpot.Init();
		mBuyJackpot.SetJackpotAmounts(mBuyJackpotValues[0], mBuyJackpotValues[1], mBuyJackpotValues[2]);
		mJackpotWin.Init();
		mDragCard.BindClickCallback(() => mDragCard.gameObject.SetActive(false));
	}

	void OnEnable()
	{
		GlobalEventNotify notify = LMMonoSingleton<GlobalEventNotify>.GetInstance();
		notify.AddEventListener((int)ClientEventCode.EVENT_CMD_GAME_MSG, OnGameMessage);
		notify.AddEventListener((int)ClientEventCode.EVENT_CMD_SHOW_CHAT, OnChat);
	}

	void OnDisable()
	{
		GlobalEventNotify notify = LMMonoSingleton<GlobalEventNotify>.GetInstance();
		notify.RemoveEventListener((int)ClientEventCode.EVENT_CMD_GAME_MSG, OnGameMessage);
		notify.RemoveEventListener((int)ClientEventCode.EVENT_CMD_SHOW_CHAT, OnChat);
	}

	void OnDestroy()
	{
		if (mInstance == this)
		{
			mInstance = null;
		}
	}

	/// <summary>The last seconds of a turn: the device vibrates when the turn is the player's own.</summary>
	public void gfz()
	{
		if (mCurOpChair == MyChair())
		{
			Handheld.Vibrate();
		}
	}

	/// <summary>The chip sprite of a level.</summary>
	Sprite gec(int level)
	{
		return mChipsSprites[level];
	}

	/// <summary>The chip level (0 to 3) of an amount: the first quarter of mMaxGold that holds it.</summary>
	int ggf(long chips)
	{
		int level = 0;
		while (level < 3 && chips > mMaxGold / 4 * (level + 1))
		{
			level += 1;
		}
		return level;
	}

	/// <summary>Draws the jackpot counter's nine digits.</summary>
	void ghg(char[] digits, bool rolling)
	{
		for (int i = 0; i < mJackpotTexts.Length; i++)
		{
			mJackpotTexts[i].text = digits[i].ToString();
		}
	}

	/// <summary>Fits the label's width to its text.</summary>
	void ggd(Text label)
	{
		label.rectTransform.sizeDelta = new Vector2(label.preferredWidth, label.rectTransform.sizeDelta.y);
	}

	int MyChair()
	{
		return LMMonoSingleton<LobbyManager>.GetInstance().GetCharaterId();
	}

	int Seat(int chair)
	{
		int count = mPlayerResults.Length;
		return ((chair - Mathf.Max(MyChair(), 0)) % count + count) % count;
	}

	void OnGameMessage(int code, object data)
	{
		if (!(data is DominoSubscriptions))
		{
			return;
		}
		DominoSubscriptions msg = (DominoSubscriptions)data;
		switch ((PokerSubscriptionId)msg.Code)
		{
			case PokerSubscriptionId.SUBS_GAME_START:
				OnGameStart(msg.GameStart);
				break;
			case PokerSubscriptionId.SUBS_SEND_HAND_CARD:
				mCardTexts[Seat(MyChair())].text = string.Join(" ", msg.HandCard.cardList);
				// The last card comes face down: the player peeks it by dragging.
				if (!msg.HandCard.isFirstTurn)
				{
					mDragCard.gameObject.SetActive(true);
					mDragCard.ResetToStartPosition();
				}
				break;
			case PokerSubscriptionId.SUBS_NOTICE_BET:
				OnNoticeBet(msg.NoticeBet);
				break;
			case PokerSubscriptionId.SUBS_SEND_BET:
				mTimeCutdowns[Seat(msg.SendBet.iCharId)].StopCountdown();
				if (msg.SendBet.iCharId == MyChair())
				{
					mTurnBar.HideTurnBar();
				}
				else if (msg.SendBet.betType == (int)TexasBetState.enTPBetState_ALLIN || msg.SendBet.betType == (int)TexasBetState.enTPBetState_BET || msg.SendBet.betType == (int)TexasBetState.enTPBetState_RAISE)
				{
					mUserBar.ClearCallSelection();
				}
				break;
			case PokerSubscriptionId.SUBS_UPDATE_PRESELECTION:
				mUserBar.ShowActionOptionsById(msg.UpdatePreselection.canSelect);
				break;
			case PokerSubscriptionId.SUBS_PRE_SELECTION:
				SetSelect(msg.PreSelection.selectRes);
				mUserBar.ApplyPreSelectionResult(msg.PreSelection);
				break;
			case PokerSubscriptionId.SUBS_COMP_CARDS_RES:
				StopTurn();
				mResultControl.StartResultDisplay(msg.CompCardsRes, this);
				break;
			case PokerSubscriptionId.SUBS_WIN_JACKPOT:
				mToJumpValue = msg.WinJackpot.val;
				if (mJumpCor == null)
				{
					mJumpCor = StartCoroutine(JumpAnimation());
				}
				break;
		}
	}

	void OnGameStart(SC_SUBS_GAME_START start)
	{
		mResultControl.Stop();
		EndResult();
		mJackpotWin.Stop();
		mDragCard.gameObject.SetActive(false);
		for (int i = 0; i < mCardTexts.Length; i++)
		{
			mCardTexts[i].text = string.Empty;
		}
		SetSelect(0);
		foreach (ChairStatus chair in start.playerIdList)
		{
			if (chair.charId == MyChair())
			{
				ShowMyChips(chair.totalJetton);
			}
		}
		mGame4CutdownRoot.SetActive(false);
		if (xipaiCoroutine == null)
		{
			xipaiCoroutine = StartCoroutine(ShuffleSoundRoutine());
		}
	}

	/// <summary>The player's own turn shows the action bar; every turn runs the acting seat's timer.</summary>
	void OnNoticeBet(SC_SUBS_NOTICE_BET notice)
	{
		mCurOpChair = notice.iCharId;
		for (int i = 0; i < mTimeCutdowns.Length; i++)
		{
			mTimeCutdowns[i].StopCountdown();
		}
		mTimeCutdowns[Seat(notice.iCharId)].StartCountdown(notice.remaindSec * 1000, notice.remaindSec * 1000);
		if (notice.iCharId == MyChair())
		{
			mUserBar.HideRootImmediately();
			mTurnBar.ShowTurnOptions(notice, notice.iTurnJetton, notice.iMyJetton);
		}
		else
		{
			mTurnBar.ResetTurnBarHidden();
		}
	}

	void StopTurn()
	{
		mCurOpChair = -1;
		SetSelect(0);
		mTurnBar.ResetTurnBarHidden();
		mUserBar.HideRootImmediately();
		for (int i = 0; i < mTimeCutdowns.Length; i++)
		{
			mTimeCutdowns[i].StopCountdown();
		}
	}

	void ShowPlayerCards(SC_SUBS_COMP_CARDS_RES res)
	{
		foreach (CmpPlayer player in res.AllPlayerCmpRes)
		{
			mCardTexts[Seat(player.CharId)].text = string.Join(" ", player.holeCards);
		}
	}

	/// <summary>One pot: the panel shows the winning hand, each winner's seat its hand kind and the pot's win title.</summary>
	void ShowPot(PotCmpRes pot, bool isFinal)
	{
		for (int i = 0; i < mPlayerResults.Length; i++)
		{
			mPlayerResults[i].ResetWinEffects();
		}
		mResultPage.ShowPotResult(pot, pot.CmpPlayerList[0].winJetton);
		foreach (CmpPlayer player in pot.CmpPlayerList)
		{
			if (System.Array.IndexOf(pot.WinnerList, player.CharId) >= 0)
			{
				int seat = Seat(player.CharId);
				mPlayerResults[seat].ShowWinEffect(player.cardType);
				mWinTitleTexts[seat].text = UIGame5PlayerResult.ResolveWinType(pot.winNoticeType);
			}
		}
	}

	void EndResult()
	{
		for (int i = 0; i < mPlayerResults.Length; i++)
		{
			mPlayerResults[i].ResetWinEffects();
		}
		mResultPage.transform.DOKill(false);
		mResultPage.transform.localScale = new Vector3(1f, 0f, 1f);
	}

	void SetFinalJetton(CmpPlayer[] players)
	{
		foreach (CmpPlayer player in players)
		{
			if (player.CharId == MyChair())
			{
				ShowMyChips(player.totalJetton);
			}
		}
	}

	/// <summary>Shows the player's chips: the stack grows level by level, or empties down to the new level.</summary>
	void ShowMyChips(long chips)
	{
		Text count = mChipsRoot.transform.Find("ChipsCount").GetComponent<Text>();
		bool fewer = count.text.Length > 0 && chips < long.Parse(count.text.Replace(",", string.Empty));
		if (chipsCoroutine != null)
		{
			StopCoroutine(chipsCoroutine);
		}
		chipsCoroutine = StartCoroutine(ChipsAnimation(mChipsRoot, chips, fewer ? ggf(chips) : ggf(chips) + 1, fewer, false, 0.05f));
		if (fewer)
		{
			// Emptying leaves the new level on top, as a fill up to it would.
			curChipsLevel = ggf(chips) + 1;
		}
		count.text = MoneyFormatter.bdq(chips);
	}

	/// <summary>A chat line from a player at the table: type 0 is an emoticon named by its text, any other type a line of text.</summary>
	void OnChat(int code, object data)
	{
		SC_CMD_CHAT_body chat = (SC_CMD_CHAT_body)data;
		RoomMember[] members = LMMonoSingleton<LobbyManager>.GetInstance().GetRoomBody().memberlist;
		foreach (RoomMember member in members ?? new RoomMember[0])
		{
			if (member.id == chat.playerId)
			{
				mTalks[Seat(member.chair)].ShowTalk(chat.content.type == 0, chat.content.tent, mEmotionSprites);
			}
		}
	}
}
