/// <summary>
/// CommandId tells which of the message fields holds the data; the others can stay at their
/// default.
/// </summary>
public struct GapleMessageCache
{
    public int CommandId;
    public GAPLEProto.SC_SUBS_CANCEL_AUTOPLAY CancelAutoPlayMessage;
    public GAPLEProto.SC_SUBS_COMP_CARDS_RES CompCardsResMessage;
    public GAPLEProto.SC_SUBS_GAME_START GameStartMessage;
    public GAPLEProto.SC_SUBS_GAME_STATUS GameStatusMessage;
    public GAPLEProto.SC_SUBS_IS_ONLINE IsOnlineMessage;
    public GAPLEProto.SC_SUBS_NOTICE_BET NoticeBetMessage;
    public GAPLEProto.SC_SUBS_QUERY_ROOMLIST QueryRoomListMessage;
    public GAPLEProto.SC_SUBS_QUERY_ROOM_DETAIL QueryRoomDetailMessage;
    public GAPLEProto.SC_SUBS_SEND_BET SendBetMessage;
    public GAPLEProto.SC_SUBS_SEND_HAND_CARD SendHandCardMessage;
    public GAPLEProto.SC_SUBS_WILL_LOBBY WillLobbyMessage;
    public GAPLEProto.SC_SUBS_WILL_STANDUP WillStandUpMessage;
}

internal struct RoomBetHistory
{
    internal int[,] BetMatrix;
    internal int[] BetAmounts;
    internal int count;
    internal bool IsDirty;
    internal int roomId;
}

/// <summary>
/// The counts are separate arrays, and TotalSum is kept on its own, so it has to be updated with
/// them.
/// </summary>
public struct SicBoRoundHistory
{
    public int[] SmallCounts;
    public int[] BigCounts;
    public int[] OddCounts;
    public int[] EvenCounts;
    public int[] TotalCounts;
    public int TotalSum;
    public SICBOProto.historyBall[] RecentBallHistory;
    public SICBOProto.historyBall[] FullBallHistory;
}

/// <summary>
/// The matrix is shared between copies of the struct, and count and IsDirty are not.
/// </summary>
internal struct SimpleBetState
{
    internal int[,] BetMatrix;
    internal int count;
    internal bool IsDirty;
    internal int roomId;
}
