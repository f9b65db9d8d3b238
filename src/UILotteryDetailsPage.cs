/// <summary>The lottery's details page, as its rows name it.</summary>
public class UILotteryDetailsPage
{
    /// <summary>One entry of the page, with the type that sets its row's height.</summary>
    public class DetailsPageItem
    {
        public int TypeIndex;
    }
}
