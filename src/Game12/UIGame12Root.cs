using ClientProto;
using OGLOKProto;
using UnityEngine;
using UnityEngine.UI;

namespace Game12
{
	/// <summary>
	/// Game 12's screen, a fish-prawn-crab dice table (OGLOK messages): the 38-cell betting table, the
	/// result banner and the history and rule panels. A tap on a cell while betting is open sends a
	/// bet of the selected chip; the server's start, stop, bet, clear, result and history replies
	/// drive the panels. The room's chips and limits come from the room entered (PveRoomOGLOKInfo).
	/// </summary>
	public class UIGame12Root : MonoBehaviour
	{
		const string GameId = "12";

		/// <summary>
		/// How many cells each bet kind has, in BallOddsKind's order; the table's cells follow that
		/// order, and a cell's bet start is its place within its kind, from 1.
		/// </summary>
		static readonly int[] KindCells = { 6, 6, 1, 6, 4, 15 };

		[SerializeField] UIGame12TableChips m_TableChips;
		[SerializeField] UIGame12Resulet m_Result;
		[SerializeField] UIGame12DataTableHistory m_History;
		[SerializeField] UIGame12DataRule m_Rule;
		[SerializeField] Button m_HistoryButton;
		[SerializeField] Button m_RuleButton;
		[SerializeField] Button[] m_ChipButtons;
		/// <summary>The symbols' sprites, by AnimalCardType less 1.</summary>
		[SerializeField] Sprite[] m_SymbolSprites;

		public static UIGame12Root Instance { get; private set; }

		long[] mChips;
		long mSelChip;
		bool mCanBet;
		readonly long[] mConfirmed = new long[38];
		readonly long[] mPending = new long[38];

		public static UIGame12Root eut() { return Instance; }

		void Awake()
		{
			Instance = this;
		}

		void Start()
		{
			PveRoomOGLOKInfo room = JsonUtility.FromJson<PveRoomOGLOKInfo>(LMMonoSingleton<LobbyManager>.GetInstance().GetRoomBody().roomInfo.fixRoomPrivate);
			mChips = room.blindShow;
			mSelChip = mChips[0];
			for (int i = 0; i < m_ChipButtons.Length; i++)
			{
				int chip = i;
				m_ChipButtons[i].onClick.AddListener(() => mSelChip = mChips[chip]);
			}
			m_HistoryButton.onClick.AddListener(() => ewu(PanelKind.History));
			m_RuleButton.onClick.AddListener(() => ewu(PanelKind.Rule));

			m_TableChips.Init();
			m_TableChips.ApplyChipsLayout(true, false);
			m_TableChips.HideChipsPanel();
			m_Result.HideResult();
			m_History.HidePanel();
			m_Rule.HidePanel();
			m_History.SetLimits(room.blindMin, room.blindMax, 0, 0);
			if (room.gameStatus != null && room.gameStatus.gameStatus == BallGameState.enGameState_bet)
			{
				OpenBet();
			}

			MessageHub.Listen(GameId, (int)BallGameSubscription.SUBS_GAME_START, OnGameStart);
			MessageHub.Listen(GameId, (int)BallGameSubscription.SUBS_GAME_STOP_BET, OnStopBet);
			MessageHub.Listen(GameId, (int)BallGameSubscription.SUBS_BET, OnBet);
			MessageHub.Listen(GameId, (int)BallGameSubscription.SUBS_CLEAR_BET, OnClearBet);
			MessageHub.Listen(GameId, (int)BallGameSubscription.SUBS_COMP_CARDS_RES, OnResult);
			MessageHub.Listen(GameId, (int)BallGameSubscription.SUBS_QUERY_BALL_LIST, OnBallList);
		}

		void OnDestroy()
		{
			MessageHub.Cancel(GameId, (int)BallGameSubscription.SUBS_GAME_START, OnGameStart);
			MessageHub.Cancel(GameId, (int)BallGameSubscription.SUBS_GAME_STOP_BET, OnStopBet);
			MessageHub.Cancel(GameId, (int)BallGameSubscription.SUBS_BET, OnBet);
			MessageHub.Cancel(GameId, (int)BallGameSubscription.SUBS_CLEAR_BET, OnClearBet);
			MessageHub.Cancel(GameId, (int)BallGameSubscription.SUBS_COMP_CARDS_RES, OnResult);
			MessageHub.Cancel(GameId, (int)BallGameSubscription.SUBS_QUERY_BALL_LIST, OnBallList);
			if (Instance == this)
			{
				Instance = null;
			}
		}

		#region table
		/// <summary>Sends a bet of the selected chip on the cell tapped (0..37), while betting is open.</summary>
		public void ChipSeletClick(int index)
		{
			if (!mCanBet)
			{
				return;
			}
			int kind = 0;
			while (index >= KindCells[kind])
			{
				index -= KindCells[kind++];
			}
			CS_SUBS_SEND_BET bet = new CS_SUBS_SEND_BET { betType = (BallOddsKind)kind, betStart = index + 1, betCount = mSelChip };
			UIManager.SendGameMessage(CommandCode.CMD_GAME_MESSAGE, GameId, (int)BallGameSubscription.SUBS_BET, JsonUtility.ToJson(bet));
		}

		public long[] GetBetChipArray() { return mChips; }

		public long GetSelBetChip() { return mSelChip; }

		/// <summary>A symbol's sprite (AnimalCardType 1..6).</summary>
		public Sprite eyi(int symbol)
		{
			return m_SymbolSprites[symbol - 1];
		}

		static int CellOf(oneBet bet)
		{
			int cell = bet.betStart - 1;
			for (int kind = 0; kind < (int)bet.betType; kind++)
			{
				cell += KindCells[kind];
			}
			return cell;
		}

		void ShowCell(int cell)
		{
			m_TableChips.UpdateBetChips(cell, mConfirmed[cell] + mPending[cell], mConfirmed[cell], mPending[cell]);
		}

		/// <summary>A new round: the table is cleared, upright and open to bets; the last result goes.</summary>
		void OpenBet()
		{
			mCanBet = true;
			System.Array.Clear(mConfirmed, 0, mConfirmed.Length);
			System.Array.Clear(mPending, 0, mPending.Length);
			m_TableChips.ResetChipsItem();
			m_TableChips.ClearChips();
			m_TableChips.ShowChipsItem();
			m_TableChips.ApplyChipsLayout(false, true);
			m_Result.HideResult();
		}
		#endregion

		#region panels
		/// <summary>Opens or closes a panel: the history (asking for its rows), the rules, or none.</summary>
		internal void ewu(PanelKind kind)
		{
			switch (kind)
			{
				case PanelKind.CloseAll:
					m_History.HidePanel();
					m_Rule.HidePanel();
					break;
				case PanelKind.History:
					m_Rule.HidePanel();
					if (m_History.ShowHorizontalPanel(true))
					{
						UIManager.SendGameMessage(CommandCode.CMD_GAME_MESSAGE, GameId, (int)BallGameSubscription.SUBS_QUERY_BALL_LIST, JsonUtility.ToJson(new CS_SUBS_QUERY_BALL_LIST()));
					}
					break;
				case PanelKind.Rule:
					m_History.HidePanel();
					m_Rule.ToggleRulePanel(true);
					break;
			}
		}
		#endregion

		#region server
		static T Body<T>(NetMessage message)
		{
			return JsonUtility.FromJson<T>(message.Parse<SC_CMD_GAME_MESSAGE>().body.privatedata);
		}

		static bool IsMe(string playerId)
		{
			return playerId == LMMonoSingleton<LoginManager>.GetInstance().GetAccountBaseInfo().id;
		}

		void OnGameStart(NetMessage message)
		{
			OpenBet();
		}

		/// <summary>Betting ends: taps are refused, the press marks go and the table tilts back.</summary>
		void OnStopBet(NetMessage message)
		{
			mCanBet = false;
			m_TableChips.HideChipsPanel();
			m_TableChips.ResetChipSelection();
			m_TableChips.ApplyChipsLayout(true, true);
		}

		/// <summary>One's own bet taken: the cell shows its amounts and pulses.</summary>
		void OnBet(NetMessage message)
		{
			SC_SUBS_SEND_BET reply = Body<SC_SUBS_SEND_BET>(message);
			if (!IsMe(reply.playerid))
			{
				return;
			}
			int cell = CellOf(reply.bet);
			mPending[cell] += reply.bet.betCount;
			ShowCell(cell);
			m_TableChips.SelectBet(cell);
		}

		/// <summary>One's own bets not yet confirmed are taken back.</summary>
		void OnClearBet(NetMessage message)
		{
			if (!IsMe(Body<SC_SUBS_SEND_BET_CLEAR>(message).playerid))
			{
				return;
			}
			m_TableChips.ClearChips();
			for (int i = 0; i < mPending.Length; i++)
			{
				if (mPending[i] != 0)
				{
					mPending[i] = 0;
					ShowCell(i);
				}
			}
		}

		/// <summary>The three symbols drawn, and one's win or loss when one has bet; a win's chip flies.</summary>
		void OnResult(NetMessage message)
		{
			SC_SUBS_GAME_RESULET result = Body<SC_SUBS_GAME_RESULET>(message);
			mCanBet = false;
			m_TableChips.HideChipsPanel();
			CmpPlayer me = result.nowPlayer;
			bool played = me != null && (me.bet > 0 || me.confirmBet > 0);
			long winLose = me != null ? me.winLose : 0;
			m_Result.SetResult(winLose > 0, result.ball, winLose, played);
			m_Result.ShowWinEffect(winLose > 0);
		}

		/// <summary>The draws so far (oldest first) and how often each symbol came, in percent.</summary>
		void OnBallList(NetMessage message)
		{
			historyBallLists[] his = Body<SC_SUBS_QUERY_BALL_LIST>(message).his ?? new historyBallLists[0];
			RoomBetState state = new RoomBetState { count = his.Length, BetMatrix = new int[his.Length, 3], BetList = new int[6] };
			for (int i = 0; i < his.Length; i++)
			{
				for (int j = 0; j < 3; j++)
				{
					state.BetMatrix[i, j] = his[i].ball[j];
					state.BetList[his[i].ball[j] - 1]++;
				}
			}
			for (int s = 0; s < 6 && his.Length > 0; s++)
			{
				state.BetList[s] = state.BetList[s] * 100 / (his.Length * 3);
			}
			m_History.ApplyHistoryData(state);
		}
		#endregion
	}
}
