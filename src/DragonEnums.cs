/// <summary>
/// Ten enums hold fixed integer codes for subscriptions, card suits and filters, jackpot tiers,
/// game and player states, gold change reasons, bet multiples and colours. Some line up by value:
/// CardSelectFilter repeats CardSuit2's 1 to 4 with the same suffixes and adds 5 and 6, and
/// WinNostrumKind repeats DragonColor's 0 to 3 and adds 4. An integer cast between either pair
/// keeps the matching suffix for the shared values.
/// </summary>
public enum DragonJackpotSubscription
{
    SUBS_GAME_START = 1,
    SUBS_GAME_SMALLGAME_START = 2,
    SUBS_UPDATE_JACKPOT_POOL = 3,
    SUBS_GAME_START_JACKPOT = 4,
    SUBS_GAME_JACKPOT_TURNOVER_DRAGON = 5,
    SUBS_GAME_SMALLGAME_SELECT_DRAGON = 6,
    SUBS_QUERY_ROOMLIST = 7,
    SUBS_LEAVE = 8,
    SUBS_IS_ONLINE = 9,
    SUBS_BROAD_CHANGE_BET = 10,
    SUBS_BROAD_CHANGE_LINE = 11,
    SUBS_GAMBLE_SELECT_START = 12,
    SUBS_GAMBLE_SELECT = 13,
    SUBS_GAMBLE_SELECT_CLOSE_WINDOW = 14,
    SUBS_SET_AUTO_TIMES = 15,
    SUBS_GM_MESSAGE = 16,
    SUBS_QUERY_ROOM_HISTROY_DETAIL = 17,
    SUBS_REFRESH_BALANCE = 18,
    SUBS_STOP_SHOWRESULT = 19,
}

public enum CardSuit2
{
    enCardType_FANGKUAI = 1,
    enCardType_HONGXIN = 2,
    enCardType_MEIHUA = 3,
    enCardType_HEITAO = 4,
}

public enum CardSelectFilter
{
    enCardSelect_FANGKUAI = 1,
    enCardSelect_HONGXIN = 2,
    enCardSelect_MEIHUA = 3,
    enCardSelect_HEITAO = 4,
    enCardSelect_BLACK = 5,
    enCardSelect_RED = 6,
}

public enum DragonJackpotTier2
{
    enJackPotDragon_Grand = 1,
    enJackPotDragon_Major = 2,
    enJackPotDragon_Minor = 3,
    enJackPotDragon_Min = 4,
}

public enum DragonGameState
{
    enGameState_Init = 1,
    enGameState_In_CommonGame = 2,
    enGameState_In_SmallGame = 3,
    enGameState_In_Select_Dragons = 4,
    enGameState_In_TURNOVER_DRAGON = 5,
    enGameState_In_GAMBLE = 6,
}

/// <summary>
/// enPlayerState_Select_Dragon is 8 though declared after OffLine at 7; casts and comparisons go by
/// value, not by declaration order.
/// </summary>
public enum DragonPlayerState
{
    enPlayerState_Init = 1,
    enPlayerState_Sit = 2,
    enPlayerState_Playing_CommonGame_Show = 3,
    enPlayerState_Playing_Small_Game_Show = 4,
    enPlayerState_TurnOver_Dragon = 5,
    enPlayerState_Gamble = 6,
    enPlayerState_OffLine = 7,
    enPlayerState_Select_Dragon = 8,
}

public enum GambleGoldChangeReason
{
    enChgGoldReason_Bet = 1,
    enChgGoldReason_WIN = 2,
    enChgGoldReason_WIN_JACKPOT = 3,
    enChgGoldReason_WIN_Gamble_WIN = 4,
    enChgGoldReason_WIN_Gamble_Fail = 5,
}

/// <summary>
/// Each value equals the multiple in its name, so casting a member to int gives the multiplier
/// itself; 4 and 6 to 9 have no member.
/// </summary>
public enum BetMultiple
{
    enMultiple_1 = 1,
    enMultiple_2 = 2,
    enMultiple_3 = 3,
    enMultiple_5 = 5,
    enMultiple_10 = 10,
    enMultiple_15 = 15,
}

public enum DragonColor
{
    enDragon_EMPTY = 0,
    enDragon_BLUE = 1,
    enDragon_BLACK = 2,
    enDragon_RED = 3,
}

public enum WinNostrumKind
{
    enWinNostrumType_NONE = 0,
    enWinNostrumType_BLUE = 1,
    enWinNostrumType_BLACK = 2,
    enWinNostrumType_RED = 3,
    enWinNostrumType_ANY = 4,
}
