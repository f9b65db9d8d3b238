/*
 * Declares small value types that each carry one server reply or room event: seat changes, room
 * and player-count lists, jackpot data, lottery history, a tick range and a progress count. The
 * using directive supplies List for the name and history collections.
 */
using System.Collections.Generic;

public struct TickRange
{
    public long Start;
    public long End;
}

public struct JackpotWinListResult
{
    public ClientProto.SC_CMD_QUERY_JACKPOT_WINLIST info;
}

public struct StandUpEvent
{
    public int SeatIndex;
    public ClientProto.SC_CMD_ROOM_STANDUP_body StandUpBody;
}

public struct SitDownEvent
{
    public int SeatIndex;
    public ClientProto.SC_CMD_ROOM_SITDOWN_body SitDownBody;
}

/// <summary>
/// A default ProgressInfo has IsComplete false and both counts at zero, so any ratio taken from
/// CurrentCount and TotalCount must allow for a TotalCount of 0.
/// </summary>
public struct ProgressInfo
{
    public bool IsComplete;
    public int CurrentCount;
    public int TotalCount;
}

public struct PlayerNameList
{
    public List<string> Names;
}

public struct LotteryHistoryResult
{
    /// <summary>
    /// IsSuccess, ErrorCode, HasMore and the lowercase error string are independent fields, and
    /// nothing here keeps them consistent. HistoryItems stays null unless it is assigned.
    /// </summary>
    public bool IsSuccess;
    public int ErrorCode;
    public bool HasMore;
    public string error;
    public List<ClientProto.oneMoveListHistory_Lottery> HistoryItems;
}

public struct JackpotPushEvent
{
    public ClientProto.SC_CMD_JACKPOT_PUSH JackpotPush;
}

public struct RoomPlayerCountEvent
{
    public ClientProto.SC_CMD_QUERY_ROOM_PLAYER_COUNT PlayerCount;
}

public struct RoomListEvent
{
    public ClientProto.SC_CMD_QUERY_ROOMLIST RoomList;
}

public struct Poker7RoomListEvent
{
    public Poker7Proto.SC_SUBS_QUERY_ROOMLIST RoomList;
}

public struct RouletteRoomListEvent
{
    public RouletteProto.SC_SUBS_QUERY_ROOMLIST RoomList;
}
