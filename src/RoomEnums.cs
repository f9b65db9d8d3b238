/// <summary>
/// Sixteen enums give fixed integer codes for subscriptions, jackpot sources, suits, gamble kinds
/// and choices, game and player states, gold change reasons, media kinds and card types.
/// CardSuitKind has the same four numbered suits as CardSuit2, so casts between them keep the
/// suffix. Several subscription enums leave gaps in their numbering, and an unnamed integer in a
/// gap still casts without error.
/// </summary>
public enum LobbySubscription
{
    SUBS_SEND_HAND_CARD = 1,
    SUBS_NOTICE_BET = 2,
    SUBS_SEND_BET = 3,
    SUBS_COMP_CARDS_RES = 4,
    SUBS_GAME_START = 5,
    /// <summary>
    /// There is no value 6; numbering resumes at 7 and then skips 12 to 14 before SUBS_IS_ONLINE
    /// 15.
    /// </summary>
    SUBS_WILL_LOBBY = 7,
    SUBS_WILL_STAND_UP = 8,
    SUBS_QUERY_ROOMLISTS = 9,
    SUBS_QUERY_ROOM_DETAIL = 10,
    SUS_CANCEL_AUTOPLAY = 11,
    SUBS_IS_ONLINE = 15,
}

public enum GameRoomSubscription
{
    SUBS_GAME_START = 1,
    SUBS_HOLD_CARD = 2,
    SUBS_QUERY_ROOMLIST = 7,
    SUBS_LEAVE = 8,
    SUBS_IS_ONLINE = 9,
    SUBS_GAMBLE_SELECT_START = 12,
    SUBS_GAMBLE_SELECT = 13,
    SUBS_GAMBLE_SELECT_CLOSE_WINDOW = 14,
    SUBS_QUERY_ROOM_HISTROY_DETAIL = 15,
    /// <summary>
    /// Declared before SUBS_GM_MESSAGE but valued 17; Enum.GetValues lists members by value, so it
    /// puts this one after 16.
    /// </summary>
    SUBS_QUERY_SAVE_SCORE = 17,
    SUBS_GM_MESSAGE = 16,
    SUBS_REFRESH_BALANCE = 18,
    SUBS_QUERY_JACKPOT = 19,
    SUBS_QUERY_ROOM_GAME_LOG = 20,
}

public enum JackpotSource
{
    enJackPot_NULL = 0,
    enJackPot_Online = 1,
    enJackPot_Local = 2,
}

public enum CardSuitKind
{
    enCardType_FANGKUAI = 1,
    enCardType_HONGXIN = 2,
    enCardType_MEIHUA = 3,
    enCardType_HEITAO = 4,
}

public enum GambleBetKind
{
    enGambleBetType_Normal = 1,
    enGambleBetType_Half = 2,
    enGambleBetType_Double = 3,
}

public enum GambleChoice
{
    enGambleSelect_Small = 1,
    enGambleSelect_Big = 2,
    enGambleSelect_Joker = 3,
}

public enum DrawGameState
{
    enGameState_Init = 1,
    enGameState_In_DRAW = 2,
    enGameState_In_RESULT = 3,
    enGameState_In_GAMBOL = 4,
}

public enum PlayerSeatState
{
    enPlayerState_Init = 1,
    enPlayerState_Sit = 2,
    enPlayerState_Play = 3,
    /// <summary>
    /// OffLine stays at 7 as in DragonPlayerState, leaving 4 to 6 unnamed, while CommonPlayerState
    /// puts its OffLine at 4.
    /// </summary>
    enPlayerState_OffLine = 7,
}

public enum GoldChangeReasonShort
{
    enChgGoldReason_Bet = 1,
    enChgGoldReason_WIN = 2,
    enChgGoldReason_WIN_JACKPOT = 3,
    enChgGoldReason_WIN_Gamble_WIN = 4,
    /// <summary>
    /// Values 1 to 4 match GambleGoldChangeReason, but 5 here is WIN_Gamble_BET where that enum has
    /// WIN_Gamble_Fail, so casting 5 between them changes the name.
    /// </summary>
    enChgGoldReason_WIN_Gamble_BET = 5,
}

public enum MediaKind
{
    noButton = 1,
    haveVideo = 2,
    haveImage = 3,
}

public enum SlotSubscription
{
    SUBS_GAME_START = 1,
    SUBS_QUERY_ROOMLIST = 7,
    SUBS_LEAVE = 8,
    SUBS_BROAD_CHANGE_BET = 10,
    SUBS_QUERY_ROOM_HISTROY_DETAIL = 17,
    SUBS_REFRESH_BALANCE = 18,
    SUBS_HOLD_REEL = 19,
}

public enum TreasureCardType
{
    enCardType_NONE = 0,
    enCardType_FLOWER = 1,
    enCardType_POT = 2,
    enCardType_BALANCE = 3,
    enCardType_PIPE = 4,
    enCardType_LANTERN = 5,
    enCardType_BOOK = 6,
    enCardType_HOURGLASS = 7,
    enCardType_DOCTOR = 8,
}

public enum CommonGameState
{
    enGameState_Init = 1,
    enGameState_In_CommonGame = 2,
}

public enum CommonPlayerState
{
    enPlayerState_Init = 1,
    enPlayerState_Sit = 2,
    enPlayerState_Playing_CommonGame_Show = 3,
    enPlayerState_OffLine = 4,
}

public enum GoldChangeReasonBasic
{
    enChgGoldReason_Bet = 1,
    enChgGoldReason_WIN = 2,
}

public enum SeatSubscription
{
    SUBS_CALL_IN = 1,
    SUBS_CALL_OUT = 2,
    SUBS_SET_FULL = 3,
    SUBS_BET = 4,
    SUBS_FOLD = 5,
    SUBS_SEND_CARD = 6,
    SUBS_COMP_CARDS_RES = 7,
    SUBS_COMP_SAVE_COIN = 8,
    SUBS_GAME_START = 9,
    SUBS_GAME_STATUS = 10,
    SUBS_IS_ONLINE = 11,
    SUBS_QUERY_ROOMLISTS = 12,
    SUBS_LEAVE = 13,
    SUBS_JUMP_ANI = 14,
    SUBS_REFRESH_BALANCE = 15,
}
