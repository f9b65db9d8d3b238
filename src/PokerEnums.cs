/// <summary>
/// Fifteen enums give fixed integer codes for subscriptions, card combinations, betting and play
/// states, gold change reasons, win notices, player choices, game states and hand ranks. Several
/// repeat part of another enum by value: SimpleGameState matches the first two CardGameState
/// values, TexasBetStateShort keeps FOLD 1 and BET 5 from TexasBetState, and NormalHandType holds
/// only CT_NORMAL 0. Where the values match, a cast through int carries the same name across.
/// </summary>
public enum PokerSubscriptionId
{
    SUBS_SEND_HAND_CARD = 1,
    SUBS_SEND_PUBLIC_CARDS = 2,
    SUBS_NOTICE_BET = 3,
    SUBS_SEND_BET = 4,
    SUBS_COMP_CARDS_RES = 5,
    SUBS_BUY_JACKPOT = 6,
    SUBS_GAME_START = 7,
    SUBS_GAME_STATUS = 8,
    SUBS_PRE_SELECTION = 9,
    SUBS_UPDATE_PRESELECTION = 10,
    SUBS_OPEN_RAISE = 11,
    SUBS_UPDATE_POTLIST = 12,
    SUBS_WIN_JACKPOT = 13,
    SUBS_ADD_CHIPS = 14,
    SUBS_IS_ONLINE = 15,
    SUBS_SHOW_LAST_CARD = 16,
}

public enum CardComboType
{
    CT_INVALID = 0,
    CT_SINGLE = 1,
    CT_BIG_CARDS = 2,
    CT_SMALL_CARDS = 3,
    CT_TWIN_CARDS = 4,
    CT_SIX_DEVIL = 5,
}

public enum TexasBetState
{
    enTPBetState_FOLD = 1,
    enTPBetState_CHECK = 2,
    enTPBetState_ALLIN = 3,
    enTPBetState_CALL = 4,
    enTPBetState_BET = 5,
    enTPBetState_BIGBLIND = 6,
    enTPBetState_SMALLBLIND = 7,
    enTPBetState_RAISE = 8,
}

public enum SimpleGameState
{
    enGameState_normal = 1,
    enGameState_playing = 2,
}

public enum PokerGoldChangeReason
{
    enChgGoldReason_ALLIN = 3,
    enChgGoldReason_CALL = 4,
    enChgGoldReason_BETORRAISE = 5,
    enChgGoldReason_BIGBLIND = 6,
    enChgGoldReason_SMALLBLIND = 7,
    enChgGoldReason_WIN = 8,
    enChgGoldReason_JACKPOT = 9,
}

public enum WinNoticeKind
{
    enwinNoticeType_NoSidePotWin = 1,
    enwinNoticeType_NoSidePotSplitWin = 2,
    enwinNoticeType_BigChipWin = 3,
    enwinNoticeType_SidePotWin = 4,
    enwinNoticeType_SldePotSplitWin = 5,
    enwinNoticeType_HaveSidePotWin = 6,
    enwinNoticeType_HaveSidePotSplitMainWin = 7,
    enwinNoticeType_SidePotOnlyOne = 8,
}

/// <summary>
/// enSelectNull is 0, so an unset field of this type holds it.
/// </summary>
public enum PlayerActionChoice
{
    enSelectNull = 0,
    enFold = 1,
    enCheckAndFold = 2,
    enCheck = 3,
    enCallAny = 4,
    enCall = 5,
    enAllIn = 6,
}

public enum TexasPlayState
{
    enTPBetState_WAIT = 0,
    enTPBetState_PASS = 1,
    enTPBetState_PLAY = 2,
}

public enum CardGameState
{
    enGameState_normal = 1,
    enGameState_playing = 2,
    enGameState_shuffleCard = 3,
    enGameState_sendHandCard = 4,
    enGameState_result = 5,
}

public enum PairResultKind
{
    en66 = 1,
    en16 = 2,
    en61 = 3,
}

/// <summary>
/// Values run 0 to 12 without gaps; CT_FULL_HOUSE 7 has no counterpart in PokerHandRankShort, so
/// the two enums agree by number only up to 6.
/// </summary>
public enum PokerHandRank
{
    CT_NORMAL = 0,
    CT_ACE_PAIR = 1,
    CT_TWO_PAIR = 2,
    CT_3T = 3,
    CT_5STRAIGHT = 4,
    CT_5FLUSH = 5,
    CT_3T_1DOUBLE = 6,
    CT_FULL_HOUSE = 7,
    CT_4T_SINGLE = 8,
    CT_5STRAIGHT_FLUSH = 9,
    CT_5T = 10,
    CT_5STRAIGHT_FLUSH_RROYAL = 11,
    CT_IS_FIVE_JOKERS = 12,
}

public enum NormalHandType
{
    CT_NORMAL = 0,
}

/// <summary>
/// For example CT_4T_SINGLE is 8 in PokerHandRank but 7 here, so casting 8 through int would give
/// CT_5STRAIGHT_FLUSH.
/// </summary>
public enum PokerHandRankShort
{
    CT_NORMAL = 0,
    CT_ACE_PAIR = 1,
    CT_TWO_PAIR = 2,
    CT_3T = 3,
    CT_5STRAIGHT = 4,
    CT_5FLUSH = 5,
    CT_3T_1DOUBLE = 6,
    CT_4T_SINGLE = 7,
    CT_5STRAIGHT_FLUSH = 8,
    CT_5T_SINGLE = 9,
    CT_5STRAIGHT_FLUSH_RROYAL = 10,
}

/// <summary>
/// Values 0 to 15 form two rows of eight: adding 4 turns a _fold member into its _4bet one
/// (royal_fold 0 to royal_4bet 4), and adding 8 gives the _joker twin (4K_4bet 7 to 4K_4bet_joker
/// 15).
/// </summary>
public enum PokerShortcutKind
{
    enShort_royal_fold = 0,
    enShort_5K_fold = 1,
    enShort_staight_flush_fold = 2,
    enShort_4K_fold = 3,
    enShort_royal_4bet = 4,
    enShort_5K_4bet = 5,
    enShort_staight_flush_4bet = 6,
    enShort_4K_4bet = 7,
    enShort_royal_fold_joker = 8,
    enShort_5K_fold_joker = 9,
    enShort_staight_flush_fold_joker = 10,
    enShort_4K_fold_joker = 11,
    enShort_royal_4bet_joker = 12,
    enShort_5K_4bet_joker = 13,
    enShort_staight_flush_4bet_joker = 14,
    enShort_4K_4bet_joker = 15,
    enShort_FULL_HOUSE = 16,
    enShort_JP_JP4K = 17,
    enShort_JP_JP4Kf = 18,
    enShort_JP_JPSTR = 19,
    enShort_JP_JPSTRF = 20,
    enShort_JP_JP5K = 21,
    enShort_JP_JP5KF = 22,
    enShort_JP_JPROYAL = 23,
    enShort_JP_JPROYALf = 24,
}

public enum TexasBetStateShort
{
    enTPBetState_FOLD = 1,
    enTPBetState_BET = 5,
}
