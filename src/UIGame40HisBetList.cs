/// <summary>The lottery's bet-history list, as its rows name it.</summary>
public class UIGame40HisBetList
{
    /// <summary>One entry of the list; TypeIndex above 0 gives the taller row.</summary>
    public class HisBetListItem
    {
        public int TypeIndex;
    }
}
