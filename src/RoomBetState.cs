/// <summary>
/// BetMatrix and BetList are arrays, so copying the struct shares them with the original; IsDirty
/// and count do not follow changes made through the copy.
/// </summary>
internal struct RoomBetState
{
    internal int[,] BetMatrix;
    internal int[] BetList;
    internal int count;
    internal bool IsDirty;
    internal int roomId;
}
