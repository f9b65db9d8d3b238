using System.Collections.Generic;
using ClientProto;
using DG.Tweening;
using DominoProto;
using PointGame;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The 3D domino table's root page: Game 5's protocol, on the 3D table. It turns the game's server
/// messages (the Domino holder) into calls on the table (seats, hands, chip piles, pools, dealer
/// marker) and on the action and pre-action bars, the seat timers, talk bubbles and win displays,
/// the result sequence, the peek card, the chip stack, the jackpot counter and the shuffle. It keeps
/// the one queued pre-action (0 none, 1 fold, 2 check/fold, 3 check, 4 call any, 5 call, 6 all-in).
/// The room's capacity picks the open places of the table (mSetOpenSet); the chairs are turned so
/// that the player's own chair is place 0.
/// </summary>
public partial class RootForPointGame
{
	static RootForPointGame mInstance;

	/// <summary>
	/// Row: the table's capacity (0 to 7); column: a place at the table, 0 being the player's own;
	/// 1 opens the place. Each row opens as many places as its capacity.
	/// </summary>
	public static int[,] mSetOpenSet = new int[8, 7]
	{
		{ 0, 0, 0, 0, 0, 0, 0 },
		{ 1, 0, 0, 0, 0, 0, 0 },
		{ 1, 0, 0, 1, 0, 0, 0 },
		{ 1, 0, 1, 0, 1, 0, 0 },
		{ 1, 1, 0, 1, 0, 1, 0 },
		{ 1, 1, 1, 0, 1, 1, 0 },
		{ 1, 1, 1, 1, 1, 1, 0 },
		{ 1, 1, 1, 1, 1, 1, 1 },
	};

	public string mGameID;

	[SerializeField]
	Point3DController m3DController;
	[SerializeField]
	UIPointTurnBar mTurnBar;
	[SerializeField]
	UIPointUserBar mUserBar;
	[SerializeField]
	UIGamePointBuyJackpot mBuyJackpot;
	[SerializeField]
	int[] mBuyJackpotValues;
	[SerializeField]
	UIPointResultControl mResultControl;
	[SerializeField]
	UIPointResultPage mResultPage;
	[SerializeField]
	UIPointJackpotWin mJackpotWin;
	[SerializeField]
	UIPointDragCard mDragCard;

	// One entry per place at the table.
	[SerializeField]
	UIPointPlayerTimeCutdown[] mTimeCutdowns;
	[SerializeField]
	UIPointTalk[] mTalks;
	[SerializeField]
	UIPointPlayerResult[] mPlayerResults;
	[SerializeField]
	Text[] mWinTitleTexts;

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

	int mCurPointSelectType;
	int mCapacity;
	// The chairs in the hand, from the game start.
	int[] mPlayingChairs = new int[0];
	// Each chair's bets of the round, and the pots, as last sent.
	readonly Dictionary<int, long> mRoundBets = new Dictionary<int, long>();
	long[] mPots = new long[0];

	public static RootForPointGame Instance() { return mInstance; }
	public static RootForPointGame GetInstance() { return mInstance; }
	public static RootForPointGame php() { return mInstance; }

	public int getCurPointSelectType() { return mCurPointSelectType; }
	public void setCurPointSelectType(int type) { mCurPointSelectType = type; }
	public int pio() { return getCurPointSelectType(); }
	public void pin(int type) { setCurPointSelectType(type); }

	void Awake()
	{
		mInstance = this;
		SC_CMD_ROOM_ENTER_body room = LMMonoSingleton<LobbyManager>.GetInstance().GetRoomBody();
		mGameID = room.gameid;
		mCapacity = room.roomInfo.maxmember;
	}

	void Start()
	{
		m3DController.Init(mCapacity);
		m3DController.RotateChairMap(FirstChair());
		foreach (RoomMember member in LMMonoSingleton<LobbyManager>.GetInstance().GetRoomBody().memberlist ?? new RoomMember[0])
		{
			m3DController.SyncRoomMember(member);
		}
		mResultControl.OnShowPlayerCard = ShowPlayerCards;
		mResultControl.OnShowPot = ShowPot;
		mResultControl.OnEnd = EndResult;
		mResultControl.OnShowJackPotWin = jackpot => mJackpotWin.Play(jackpot.winJetton);
		mResultControl.OnSetFinalJetton = SetFinalJetton;
		mBuyJackpot.Init();
		mBuyJackpot.SetJackpotValues(mBuyJackpotValues[0], mBuyJackpotValues[1], mBuyJackpotValues[2]);
		mJackpotWin.Init();
		mDragCard.onClick = ShowLastCard;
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

	/// <summary>The chip sprite of a level.</summary>
	Sprite phr(int level)
	{
		return mChipsSprites[level];
	}

	/// <summary>The chip level (0 to 3) of an amount: the first quarter of mMaxGold that holds it.</summary>
	int pjq(long chips)
	{
		int level = 0;
		while (level < 3 && chips > mMaxGold / 4 * (level + 1))
		{
			level += 1;
		}
		return level;
	}

	/// <summary>Draws the jackpot counter's nine digits.</summary>
	void pkr(char[] digits, bool rolling)
	{
		for (int i = 0; i < mJackpotTexts.Length; i++)
		{
			mJackpotTexts[i].text = digits[i].ToString();
		}
	}

	/// <summary>Fits the label's width to its text.</summary>
	void pjo(Text label)
	{
		label.rectTransform.sizeDelta = new Vector2(label.preferredWidth, label.rectTransform.sizeDelta.y);
	}

	int MyChair()
	{
		return LMMonoSingleton<LobbyManager>.GetInstance().GetCharaterId();
	}

	/// <summary>The chair at place 0: the player's own; one without a chair watches from chair 0's place.</summary>
	int FirstChair()
	{
		return Mathf.Max(MyChair(), 0);
	}

	/// <summary>The place at the table of a chair: its seat counted from place 0's chair, among the open places.</summary>
	int Seat(int chair)
	{
		int seat = ((chair - FirstChair()) % mCapacity + mCapacity) % mCapacity;
		for (int place = 0; place < mTimeCutdowns.Length; place++)
		{
			if (mSetOpenSet[mCapacity, place] == 1 && seat-- == 0)
			{
				return place;
			}
		}
		return 0;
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
				OnHandCard(msg.HandCard);
				break;
			case PokerSubscriptionId.SUBS_NOTICE_BET:
				OnNoticeBet(msg.NoticeBet);
				break;
			case PokerSubscriptionId.SUBS_SEND_BET:
				OnSendBet(msg.SendBet);
				break;
			case PokerSubscriptionId.SUBS_UPDATE_PRESELECTION:
				mUserBar.ApplyBetType(msg.UpdatePreselection.canSelect);
				break;
			case PokerSubscriptionId.SUBS_PRE_SELECTION:
				setCurPointSelectType(msg.PreSelection.selectRes);
				mUserBar.ApplyPreSelection(msg.PreSelection);
				break;
			case PokerSubscriptionId.SUBS_UPDATE_POTLIST:
				OnPotList(msg.UpdatePotList.potList);
				break;
			case PokerSubscriptionId.SUBS_COMP_CARDS_RES:
				StopTurn();
				mResultControl.BeginReveal(msg.CompCardsRes, this);
				break;
			case PokerSubscriptionId.SUBS_WIN_JACKPOT:
				mToJumpValue = msg.WinJackpot.val;
				if (mJumpCor == null)
				{
					mJumpCor = StartCoroutine(new JumpCounterIterator { owner = this });
				}
				break;
		}
	}

	/// <summary>A new hand: the table is cleared, the stack of face-down tiles is full, the seats show their players and the dealer marker moves.</summary>
	void OnGameStart(SC_SUBS_GAME_START start)
	{
		mResultControl.Stop();
		EndResult();
		mJackpotWin.Stop();
		mDragCard.HideCard();
		setCurPointSelectType(0);
		mRoundBets.Clear();
		mPots = new long[0];
		m3DController.ResetTable();
		for (int pool = 0; pool < 3; pool++)
		{
			m3DController.AddPoolBet(pool, 0);
		}
		m3DController.UpdateTableChipPoolText(0);
		m3DController.HideFakeCards(4 * mCapacity);
		m3DController.ShowFakeCards(4 * mCapacity);
		mPlayingChairs = new int[start.playerIdList.Length];
		for (int i = 0; i < start.playerIdList.Length; i++)
		{
			ChairStatus chair = start.playerIdList[i];
			mPlayingChairs[i] = chair.charId;
			m3DController.SetChairStatus(chair.charId, chair);
			m3DController.ApplySeatChips(chair.charId, chair.totalJetton);
			if (chair.charId == MyChair())
			{
				ShowMyChips(chair.totalJetton);
			}
		}
		m3DController.MoveDotToSeat(start.button, true);
		mGame4CutdownRoot.SetActive(false);
		if (xipaiCoroutine == null)
		{
			xipaiCoroutine = StartCoroutine(new SpineAnimationIterator { Owner = this });
		}
	}

	/// <summary>
	/// The player's hand: the first deal gives every seat in the hand its first tiles, a later one
	/// the last tile, which the player peeks by dragging. The player's own tiles land face up.
	/// </summary>
	void OnHandCard(SC_SUBS_SEND_HAND_CARD hand)
	{
		int start = hand.isFirstTurn ? 0 : hand.cardList.Length - 1;
		int count = hand.cardList.Length - start;
		m3DController.HideMidFakeCards(count * mPlayingChairs.Length);
		m3DController.DealCardsToSeats((int[])mPlayingChairs.Clone(), hand.cardList, start, count, 0, true);
		if (!hand.isFirstTurn)
		{
			mDragCard.PlayPeepCard();
		}
	}

	/// <summary>The peeked tile is shown: the peek card goes and the server is asked to show the last tile.</summary>
	void ShowLastCard()
	{
		mDragCard.HideCard();
		m3DController.SendShowLastCard();
	}

	/// <summary>The player's own turn shows the action bar; every turn runs the acting seat's timer.</summary>
	void OnNoticeBet(SC_SUBS_NOTICE_BET notice)
	{
		for (int i = 0; i < mTimeCutdowns.Length; i++)
		{
			mTimeCutdowns[i].ResetCutdown();
		}
		mTimeCutdowns[Seat(notice.iCharId)].BeginCountdownTimer(notice.remaindSec * 1000, notice.remaindSec * 1000);
		if (notice.iCharId == MyChair())
		{
			mUserBar.ResetRootPosition();
			mTurnBar.ShowNoticeBet(notice, notice.iTurnJetton, notice.iMyJetton);
		}
		else
		{
			mTurnBar.ForceHide();
		}
	}

	/// <summary>
	/// A seat's action: its chips fly forward by what it adds to its bets of the round (a fold or
	/// check shows its label and a fold sends the hand to the middle), and the table shows the
	/// total of the pots.
	/// </summary>
	void OnSendBet(SC_SUBS_SEND_BET bet)
	{
		mTimeCutdowns[Seat(bet.iCharId)].ResetCutdown();
		if (bet.iCharId == MyChair())
		{
			mTurnBar.HideAnimated();
		}
		else if (bet.betType == (int)TexasBetState.enTPBetState_ALLIN || bet.betType == (int)TexasBetState.enTPBetState_BET || bet.betType == (int)TexasBetState.enTPBetState_RAISE)
		{
			mUserBar.ClearCallSelection();
		}
		long before;
		mRoundBets.TryGetValue(bet.iCharId, out before);
		mRoundBets[bet.iCharId] = bet.betCount;
		m3DController.ApplyPlayerBet((TexasBetState)bet.betType, bet.iCharId, bet.totalJetton, bet.betCount - before, true);
		if (bet.betType == (int)TexasBetState.enTPBetState_FOLD)
		{
			m3DController.MoveCardToMid(bet.iCharId, true);
		}
		m3DController.UpdateTableChipPoolText(bet.allPacketJetton);
	}

	/// <summary>The round's bets are collected: the seats' forward chips fly to the main pool, which grows by its change; a side pool takes its amount.</summary>
	void OnPotList(long[] potList)
	{
		for (int i = 0; i < potList.Length && i < 3; i++)
		{
			if (i == 0)
			{
				m3DController.BroadcastPoolChips(0, potList[0] - (mPots.Length > 0 ? mPots[0] : 0), true, null);
			}
			else
			{
				m3DController.AddPoolBet(i, potList[i]);
			}
		}
		mPots = potList;
		mRoundBets.Clear();
	}

	void StopTurn()
	{
		setCurPointSelectType(0);
		mTurnBar.ForceHide();
		mUserBar.ResetRootPosition();
		for (int i = 0; i < mTimeCutdowns.Length; i++)
		{
			mTimeCutdowns[i].ResetCutdown();
		}
	}

	void ShowPlayerCards(SC_SUBS_COMP_CARDS_RES res)
	{
		foreach (CmpPlayer player in res.AllPlayerCmpRes)
		{
			m3DController.ShowSeatCards(player.CharId, player.holeCards, true);
		}
	}

	/// <summary>One pot: the panel shows the winning hand; each winner's seat its hand kind and the pot's win title, and the pools fly to it.</summary>
	void ShowPot(PotCmpRes pot, bool isFinal)
	{
		for (int i = 0; i < mPlayerResults.Length; i++)
		{
			mPlayerResults[i].ResetWinEffects();
		}
		mResultPage.ShowResultItems(pot, 4f);
		foreach (CmpPlayer player in pot.CmpPlayerList)
		{
			if (System.Array.IndexOf(pot.WinnerList, player.CharId) >= 0)
			{
				int seat = Seat(player.CharId);
				mPlayerResults[seat].PlayWinEffect(player.cardType);
				mWinTitleTexts[seat].text = UIPointPlayerResult.GetWinTypeName(pot.winNoticeType);
				m3DController.PushChipsToPool(player.CharId, player.winJetton, player.winJetton, 0, true);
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
			m3DController.ApplySeatChips(player.CharId, player.totalJetton);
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
		chipsCoroutine = StartCoroutine(new ChipsAnimationIterator { owner = this, chipsRoot = mChipsRoot, potSnapshot = chips, levelCount = fewer ? pjq(chips) : pjq(chips) + 1, isRestoring = fewer, delaySeconds = 0.05f });
		if (fewer)
		{
			// Emptying leaves the new level on top, as a fill up to it would.
			curChipsLevel = pjq(chips) + 1;
		}
		count.text = MoneyFormatter.bdq(chips);
	}

	/// <summary>A chat line from a player at the table: type 0 is an emoticon named by its text, any other type a line of text.</summary>
	void OnChat(int code, object data)
	{
		SC_CMD_CHAT_body chat = (SC_CMD_CHAT_body)data;
		foreach (RoomMember member in LMMonoSingleton<LobbyManager>.GetInstance().GetRoomBody().memberlist ?? new RoomMember[0])
		{
			if (member.id == chat.playerId)
			{
				mTalks[Seat(member.chair)].ShowTalkBubble(chat.content.type == 0, chat.content.tent, mEmotionSprites);
			}
		}
	}
}
