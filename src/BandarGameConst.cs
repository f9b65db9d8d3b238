/// <summary>
/// Integer constants for a betting card game: message subscription codes, card categories, round
/// states, win summaries and gold-change reasons. Each enum appears twice under different type
/// names with the same members and values, so a value cast from one of a pair to the other keeps
/// its meaning. Round states run from 0, not started, through betting and dealing to 4, result.
/// </summary>
public enum SubscriptionCodeShowCard {
	SUBS_SEND_HAND_CARD = 1,
	SUBS_SEND_BET = 2,
	SUBS_WILL_SAME_GAME = 3,
	SUBS_WILL_LOBBY = 4,
	SUBS_WILL_STAND_UP = 5,
	SUBS_COMP_CARDS_RES = 6,
	SUBS_GAME_START = 7,
	SUBS_GAME_STATUS = 8,
	SUBS_GAME_STOP_BET = 9,
	SUBS_GAME_DEALING = 10,
	SUBS_ADD_CHIPS = 11,
	SUBS_IS_ONLINE = 12,
	SUBS_SHOW_CARD = 13,
};
public enum CardCategoryBasic {
	CT_INVALID = 0,
	CT_SINGLE = 1,
	CT_9 = 2,
};
public enum BetRoundState {
	enGameState_noStart = 0,
	enGameState_bet = 1,
	enGameState_waitDealing = 2,
	enGameState_dealing = 3,
	enGameState_result = 4,
};
public enum WinShortSummary {
	enWinShort_bandarWin = 0,
	enWinShort_bandarPlayerWin = 1,
	enWinShort_PlayerWin = 2,
	enWinShort_notPlay = 3,
};
public enum GoldChangeReasonBig2 {
	/// <summary>
	/// Reasons start at 3, so casting 1 or 2 to this type gives a value with no name.
	/// </summary>
	enChgGoldReason_BET = 3,
	enChgGoldReason_WIN = 4,
};
public enum SubscriptionCodeSetB {
	SUBS_SEND_HAND_CARD = 1,
	SUBS_SEND_BET = 2,
	SUBS_WILL_SAME_GAME = 3,
	SUBS_WILL_LOBBY = 4,
	SUBS_WILL_STAND_UP = 5,
	SUBS_COMP_CARDS_RES = 6,
	SUBS_GAME_START = 7,
	SUBS_GAME_STATUS = 8,
	SUBS_GAME_STOP_BET = 9,
	SUBS_GAME_DEALING = 10,
	SUBS_ADD_CHIPS = 11,
	SUBS_IS_ONLINE = 12,
	SUBS_SHOW_CARD = 13,
};
public enum CardCategorySmall {
	CT_INVALID = 0,
	CT_SINGLE = 1,
	CT_9 = 2,
};
public enum TableStateA {
	enGameState_noStart = 0,
	enGameState_bet = 1,
	enGameState_waitDealing = 2,
	enGameState_dealing = 3,
	enGameState_result = 4,
};
public enum WinResultSummary {
	enWinShort_bandarWin = 0,
	enWinShort_bandarPlayerWin = 1,
	enWinShort_PlayerWin = 2,
	enWinShort_notPlay = 3,
};
public enum GoldChangeReasonAlt {
	enChgGoldReason_BET = 3,
	enChgGoldReason_WIN = 4,
};
