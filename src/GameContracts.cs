/// <summary>
/// Game-side contracts: three player-mode enums with the same members and values 0 to 2, two
/// betting-action enums, and two callback interfaces that receive lottery and client protobuf
/// messages for bet results, paged bet history and room state.
/// </summary>
public enum PlayerMode2 : int
{
    enPlayerMode_Default = 0,
    enPlayerMode_Watch = 1,
    enPlayerMode_Game = 2,
}

public enum SeatPlayerMode : int
{
    enPlayerMode_Default = 0,
    enPlayerMode_Watch = 1,
    enPlayerMode_Game = 2,
}

public enum ViewerPlayerMode : int
{
    enPlayerMode_Default = 0,
    enPlayerMode_Watch = 1,
    enPlayerMode_Game = 2,
}

public enum PokerAction : int
{
    MIN_BLIND = 0,
    BIG_BLIND = 1,
    CALL = 2,
    FOLD = 3,
    CHECK = 4,
    RIASE = 5,
    ALLIN = 6,
}

/// <summary>
/// Same names and values as PokerAction for 0 to 5 but no ALLIN, so casting PokerAction.ALLIN (6)
/// to BetAction gives an unnamed value.
/// </summary>
public enum BetAction : int
{
    MIN_BLIND = 0,
    BIG_BLIND = 1,
    CALL = 2,
    FOLD = 3,
    CHECK = 4,
    RIASE = 5,
}

public interface IBetCallback
{
    void HandleBetResult(LotteryProto.oneBet bet, string message);
    void HandleBetHistory(ClientProto.oneBetHistory_Lottery history, int page, bool isFirst, bool isLast);
}

public interface IRoomView
{
    void SetRoomId(int roomId);
    void ClearRoom();
    void ApplyRoom(LotteryProto.oneRoom room);
    int GetRoomId();
    float GetRoomTimer();
}
