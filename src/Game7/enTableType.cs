namespace Game7
{
    /// <summary>Game 7's tables by their count of numbers; the values are the rooms' types (FixRoomInfo.roomtype).</summary>
    public enum enTableType
    {
        T24 = 2,
        T36 = 3,
        T50 = 4,
    }
}
