/// <summary>
/// Declares round-state, subscription-code, room-type, odds, suit, dragon-colour and hand-type
/// constants for several games. Some sets repeat another's names and numbers exactly, such as
/// DealingGameState and WaitDealingGameState, while others reuse names with different numbers:
/// SUBS_COMP_CARDS_RES is 7 in BetSubscriptionCode, 6 in CardGameSubscription and 5 in
/// HoldemSubscriptionCode, and enChgGoldReason_WIN is 4 in several sets but 2 in GoldChangeBetWin.
/// A numeric code therefore has to be read against the enum of its own game.
/// </summary>
public enum Game5RoundState
{
    enGameState_noStart = 0,
    /// <summary>
    /// Bet and deal phases alternate: waitBet_n is 2n−1 and sendCard_n is 2n, so round 3 gives
    /// waitBet_3 = 5 and sendCard_3 = 6.
    /// </summary>
    enGameState_waitBet_1 = 1,
    enGameState_sendCard_1 = 2,
    enGameState_waitBet_2 = 3,
    enGameState_sendCard_2 = 4,
    enGameState_waitBet_3 = 5,
    enGameState_sendCard_3 = 6,
    enGameState_waitBet_4 = 7,
    enGameState_sendCard_4 = 8,
    enGameState_waitCompareCard = 9,
    enGameState_CompareCard = 10,
    enGameState_CompareCard_2 = 11,
}

/// <summary>
/// Members start at 2, so default(RoomMultiplierType), which is 0, names no member.
/// </summary>
public enum RoomMultiplierType
{
    enRoomType_x10 = 2,
    enRoomType_x5 = 3,
    enRoomType_double = 4,
    enRoomType_50c = 5,
    enRoomType_20c = 6,
    enRoomType_10c = 7,
}

public enum BetSubscriptionCode
{
    SUBS_BET = 1,
    SUBS_CONFIRM_BET = 2,
    SUBS_UNDO_BET = 3,
    SUBS_CLEAR_BET = 4,
    SUBS_SAME_GAME = 5,
    SUBS_BET_2X = 6,
    SUBS_COMP_CARDS_RES = 7,
    SUBS_GAME_START = 8,
    SUBS_GAME_STOP_BET = 9,
    SUBS_GAME_DEALING = 10,
    SUBS_QUERY_ROOMLISTS = 11,
    SUBS_LEAVE = 12,
    SUBS_QUERY_HISTORY = 13,
    SUB_QUERY_ROW_HISTORY = 14,
    SUBS_QUERY_ROW_HISTORY_DETAIL = 15,
    /// <summary>
    /// 16 here, but 17 in LotteryBetSubscription, where 16 is SUBS_QUERY_BALL_HISTORY.
    /// </summary>
    SUBS_BET_ERROR = 16,
}

public enum SimpleResultKind
{
    CT_NORMAL = 0,
}

public enum DealingGameState
{
    enGameState_noStart = 0,
    enGameState_bet = 1,
    enGameState_waitDealing = 2,
    enGameState_dealing = 3,
    enGameState_result = 4,
}

/// <summary>
/// Also starts at 2; 0 and 1 are unnamed.
/// </summary>
public enum LotteryRoomType
{
    enRoomType_24ball = 2,
    enRoomType_36ball = 3,
    enRoomType_50ball = 4,
}

public enum BetOddsType
{
    enOdds_straightSingle = 0,
    enOdds_redBlack = 1,
    enOdds_smallBig = 2,
    enOdds_evenOdd = 3,
    enOdds_dozen = 4,
    enOdds_2to1 = 5,
    enOdds_head = 6,
    enOdds_bigEvenOdd = 7,
    enOdds_smallEvenOdd = 8,
}

public enum GoldChangeReason2
{
    enChgGoldReason_BET = 3,
    enChgGoldReason_WIN = 4,
}

public enum CardGameSubscription
{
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
}

public enum HandCardType
{
    CT_INVALID = 0,
    CT_SINGLE = 1,
    CT_0 = 2,
    CT_3KONG = 3,
    CT_3A = 4,
}

/// <summary>
/// Adds enGameState_sendCard at 4, which pushes enGameState_result to 5 instead of the 4 used in
/// DealingGameState and WaitDealingGameState.
/// </summary>
public enum StandardGameState
{
    enGameState_noStart = 0,
    enGameState_bet = 1,
    enGameState_waitDealing = 2,
    enGameState_dealing = 3,
    enGameState_sendCard = 4,
    enGameState_result = 5,
}

public enum BandarWinKind
{
    enWinShort_bandarWin = 0,
    enWinShort_bandarPlayerWin = 1,
    enWinShort_PlayerWin = 2,
    enWinShort_notPlay = 3,
}

public enum ChipChangeReason
{
    enChgGoldReason_BET = 3,
    enChgGoldReason_WIN = 4,
}

public enum LotteryBetSubscription
{
    SUBS_BET = 1,
    SUBS_CONFIRM_BET = 2,
    SUBS_UNDO_BET = 3,
    SUBS_CLEAR_BET = 4,
    SUBS_SAME_GAME = 5,
    SUBS_BET_2X = 6,
    SUBS_COMP_CARDS_RES = 7,
    SUBS_GAME_START = 8,
    SUBS_GAME_STOP_BET = 9,
    SUBS_GAME_DEALING = 10,
    SUBS_QUERY_ROOMLISTS = 11,
    SUBS_LEAVE = 12,
    SUBS_QUERY_HISTORY = 13,
    /// <summary>
    /// Listed before 14 and 15 but numbered 16; explicit values make source order irrelevant to the
    /// numbers.
    /// </summary>
    SUBS_QUERY_BALL_HISTORY = 16,
    SUBS_QUERY_ROW_HISTORY = 14,
    SUBS_QUERY_ROW_HISTORY_DETAIL = 15,
    SUBS_BET_ERROR = 17,
}

public enum NormalResultKind
{
    CT_NORMAL = 0,
}

public enum WaitDealingGameState
{
    enGameState_noStart = 0,
    enGameState_bet = 1,
    enGameState_waitDealing = 2,
    enGameState_dealing = 3,
    enGameState_result = 4,
}

public enum SixBallRoomType
{
    enRoomType_6ball = 4,
}

public enum SixDiceOdds
{
    enOdds_1In6 = 0,
    enOdds_3sameIn1 = 1,
    enOdds_3sameIn6 = 2,
    enOdds_2In15 = 3,
    enOdds_BigSmall = 4,
    enOdds_OddEven = 5,
    enOdds_2sameIn6 = 6,
    /// <summary>
    /// Each enOdds_addAll_N equals N + 3: addAll_4 is 7, addAll_10 is 13, addAll_17 is 20.
    /// </summary>
    enOdds_addAll_4 = 7,
    enOdds_addAll_5 = 8,
    enOdds_addAll_6 = 9,
    enOdds_addAll_7 = 10,
    enOdds_addAll_8 = 11,
    enOdds_addAll_9 = 12,
    enOdds_addAll_10 = 13,
    enOdds_addAll_11 = 14,
    enOdds_addAll_12 = 15,
    enOdds_addAll_13 = 16,
    enOdds_addAll_14 = 17,
    enOdds_addAll_15 = 18,
    enOdds_addAll_16 = 19,
    enOdds_addAll_17 = 20,
}

/// <summary>
/// Starts at 1, so the default value 0 matches no mode.
/// </summary>
public enum DiceEatMode
{
    EAT_ALL = 1,
    EAT_EXCEPT_DICE = 2,
    EAT_EXCEPT_NUMBER_DICE = 3,
}

public enum BetWinReason
{
    enChgGoldReason_BET = 3,
    enChgGoldReason_WIN = 4,
}

public enum ReelGameSubscription
{
    /// <summary>
    /// Numbers jump from 1 to 7 and from 10 to 15; an int from those gaps casts to an unnamed
    /// value. RoomSubscriptionCode holds the same name and number pairs.
    /// </summary>
    SUBS_GAME_START = 1,
    SUBS_QUERY_ROOMLIST = 7,
    SUBS_LEAVE = 8,
    SUBS_IS_ONLINE = 9,
    SUBS_BROAD_CHANGE_BET = 10,
    SUBS_SET_AUTO_TIMES = 15,
    SUBS_GM_MESSAGE = 16,
    SUBS_QUERY_ROOM_HISTROY_DETAIL = 17,
    SUBS_REFRESH_BALANCE = 18,
    SUBS_HOLD_REEL = 19,
}

/// <summary>
/// Extends DragonColorSimple's 0 to 3 with enDragon_GOLD at 4.
/// </summary>
public enum DragonColor2
{
    enDragon_EMPTY = 0,
    enDragon_BLUE = 1,
    enDragon_BLACK = 2,
    enDragon_RED = 3,
    enDragon_GOLD = 4,
}

/// <summary>
/// GOLD is 5 here but 4 in DragonColor2, since ANY takes 4, so a DragonColor2 gold value cast
/// straight to this type lands on ANY.
/// </summary>
public enum SuperDragonDeluxeWinType
{
    enWinSuperDragonDeluxeType_NONE = 0,
    enWinSuperDragonDeluxeType_BLUE = 1,
    enWinSuperDragonDeluxeType_BLACK = 2,
    enWinSuperDragonDeluxeType_RED = 3,
    enWinSuperDragonDeluxeType_ANY = 4,
    enWinSuperDragonDeluxeType_GOLD = 5,
    enWinSuperDragonDeluxeType_GOLD1_ANY = 6,
}

public enum CommonGameState2
{
    enGameState_Init = 1,
    enGameState_In_CommonGame = 2,
}

public enum CommonPlayerState2
{
    enPlayerState_Init = 1,
    enPlayerState_Sit = 2,
    enPlayerState_Playing_CommonGame_Show = 3,
    enPlayerState_OffLine = 4,
}

public enum GoldChangeBetWin
{
    enChgGoldReason_Bet = 1,
    enChgGoldReason_WIN = 2,
}

public enum RoomSubscriptionCode
{
    SUBS_GAME_START = 1,
    SUBS_QUERY_ROOMLIST = 7,
    SUBS_LEAVE = 8,
    SUBS_IS_ONLINE = 9,
    SUBS_BROAD_CHANGE_BET = 10,
    SUBS_SET_AUTO_TIMES = 15,
    SUBS_GM_MESSAGE = 16,
    SUBS_QUERY_ROOM_HISTROY_DETAIL = 17,
    SUBS_REFRESH_BALANCE = 18,
    SUBS_HOLD_REEL = 19,
}

public enum CardSuit3
{
    enCardType_FANGKUAI = 1,
    enCardType_HONGXIN = 2,
    enCardType_MEIHUA = 3,
    enCardType_HEITAO = 4,
}

/// <summary>
/// Repeats CardSuit3's four values 1 to 4 in the same order and adds 5 and 6.
/// </summary>
public enum CardSelection2
{
    enCardSelect_FANGKUAI = 1,
    enCardSelect_HONGXIN = 2,
    enCardSelect_MEIHUA = 3,
    enCardSelect_HEITAO = 4,
    enCardSelect_BLACK = 5,
    enCardSelect_RED = 6,
}

public enum DragonColorSimple
{
    enDragon_EMPTY = 0,
    enDragon_BLUE = 1,
    enDragon_BLACK = 2,
    enDragon_RED = 3,
}

public enum SuperDragonWinType
{
    enWinSuperDragonType_NONE = 0,
    enWinSuperDragonType_BLUE = 1,
    enWinSuperDragonType_BLACK = 2,
    enWinSuperDragonType_RED = 3,
    enWinSuperDragonType_ANY = 4,
}

public enum RoomCommonGameState
{
    enGameState_Init = 1,
    enGameState_In_CommonGame = 2,
}

public enum RoomPlayerState
{
    enPlayerState_Init = 1,
    enPlayerState_Sit = 2,
    enPlayerState_Playing_CommonGame_Show = 3,
    enPlayerState_OffLine = 4,
}

public enum BetWinChipReason
{
    enChgGoldReason_Bet = 1,
    enChgGoldReason_WIN = 2,
}

public enum HoldemSubscriptionCode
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
}

public enum PokerHandType2
{
    CT_INVALID = 0,
    CT_SINGLE = 1,
    CT_1DOUBLE = 2,
    CT_2DOUBLE = 3,
    CT_3T = 4,
    CT_5STRAIGHT = 5,
    CT_5FLUSH = 6,
    CT_3T_1DOUBLE = 7,
    CT_4T_SINGLE = 8,
    CT_5STRAIGHT_FLUSH = 9,
    CT_5STRAIGHT_FLUSH_RROYAL = 10,
    /// <summary>
    /// CT_1DOUBLE_WIN and CT_2DOUBLE_WIN follow at 11 and 12, above the royal value 10, so a
    /// numeric comparison puts them above every other member.
    /// </summary>
    CT_1DOUBLE_WIN = 11,
    CT_2DOUBLE_WIN = 12,
}

/// <summary>
/// Values rise from Start (-1) to End (38) with uneven gaps between neighbours: 6 from Single to
/// BothSame, 1 to ThreeSame, 6 to TwoSame, 6 to ThreeDiff, 4 to TwoDiff and 15 to End.
/// </summary>
internal enum BetZoneRange
{
    Start = -1,
    Single = 0,
    BothSame = 6,
    ThreeSame = 7,
    TwoSame = 13,
    ThreeDiff = 19,
    TwoDiff = 23,
    End = 38,
}

/// <summary>
/// Same layout from -1 to 52; the gaps between successive members are 2, 2, 6, 6, 1, 14, 15 and 6.
/// </summary>
internal enum SicBoRangeType
{
    Start = -1,
    SmallAndBig = 0,
    OddAndEven = 2,
    Twin = 4,
    Triplets = 10,
    Tripletsany = 16,
    Total = 17,
    Two = 31,
    Single = 46,
    End = 52,
}
