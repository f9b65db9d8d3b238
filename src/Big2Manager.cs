/*
 * Constants for a bandar-style round game: subscription codes, card categories, round states, win
 * summaries, gold-change reasons and tokens for a CSV parser.
 */
using Com.Proto;
using UnityEngine;
using UnityEngine.UI;
using vm;
using DG.Tweening;
public enum SubscriptionCode {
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
  /// <summary>
  /// In this set 13 is SUBS_STOP_DICE, but in the BandarGameConst sets it is SUBS_SHOW_CARD, so a
  /// raw 13 has to be read with the matching enum.
  /// </summary>
  SUBS_STOP_DICE = 13,
};
public enum CardCategory {
  CT_INVALID = 0,
  CT_SINGLE = 1,
  CT_9 = 2,
  CT_66 = 3,
};
public enum RoundState {
  enGameState_noStart = 0,
  enGameState_bet = 1,
  enGameState_waitDealing = 2,
  enGameState_dealing = 3,
  enGameState_result = 4,
};
public enum WinSummary {
  enWinShort_bandarWin = 0,
  enWinShort_bandarPlayerWin = 1,
  enWinShort_PlayerWin = 2,
  enWinShort_notPlay = 3,
};
public enum GoldChangeReason {
  enChgGoldReason_BET = 3,
  enChgGoldReason_WIN = 4,
};
public enum CsvParseToken {
		NoColumns = 0,
		EmptyColumn = 1,
		Ignore = 2,
		EndOfFile = 3,
};
