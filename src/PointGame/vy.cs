namespace PointGame
{
    /// <summary>
    /// What a seat's forward chips stand for: the chip pile labels FOLD and CHECK and shows the
    /// amount for the others.
    /// </summary>
    internal enum vy
    {
        NONE,
        MIN_BLIND,
        BIG_BLIND,
        CALL,
        FOLD,
        CHECK,
        RIASE,
        ALLIN,
    }
}
