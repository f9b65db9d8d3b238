namespace PointGame
{
    /// <summary>
    /// A seat panel's state: nobody sits there, or a player does (name and chips shown).
    /// </summary>
    internal enum vx
    {
        EMPTY,
        SEATED,
    }
}
