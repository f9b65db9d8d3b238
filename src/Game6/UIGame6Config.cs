/// <summary>Names of Game 6's pages.</summary>
public static class UIGame6Config
{
    /// <summary>The buy/redeem chips dialog (view UI/UIGame6ButChipsPage).</summary>
    public const string S_GAME6_CHIPSPAGE = "UIGame6ButChipsPage";
}
