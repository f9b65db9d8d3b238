/// <summary>
/// Six enums give fixed integer codes: subscriptions 1 to 16, game states 0 to 4, one room kind at
/// 5, odds kinds 0 to 5, card types 1 to 6 and gold change reasons 3 and 4. Each value is written
/// out, so reordering or inserting members never renumbers existing ones.
/// </summary>
public enum BallGameSubscription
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
    SUBS_QUERY_BALL_LIST = 13,
    SUBS_QUERY_ROW_HISTORY = 14,
    SUBS_QUERY_ROW_HISTORY_DETAIL = 15,
    SUBS_BET_ERROR = 16,
}

public enum BallGameState
{
    enGameState_noStart = 0,
    enGameState_bet = 1,
    enGameState_waitDealing = 2,
    enGameState_dealing = 3,
    enGameState_result = 4,
}

public enum RoomKind
{
    enRoomType_6ball = 5,
}

public enum BallOddsKind
{
    enOdds_1In6 = 0,
    enOdds_3sameIn1 = 1,
    enOdds_3sameIn6 = 2,
    enOdds_2sameIn6 = 3,
    enOdds_3In4 = 4,
    enOdds_2In15 = 5,
}

/// <summary>
/// No member is 0, so default(AnimalCardType) matches no named card type.
/// </summary>
public enum AnimalCardType
{
    enCardType_lobster = 1,
    enCardType_cock = 2,
    enCardType_gourd = 3,
    enCardType_coin = 4,
    enCardType_crab = 5,
    enCardType_carp = 6,
}

public enum GoldChangeReasonBetWin
{
    enChgGoldReason_BET = 3,
    enChgGoldReason_WIN = 4,
}
