/// <summary>Names of the games' resources: the game ids of the lobby tiles and the views of the game pages.</summary>
public static class GambleResources
{
    #region GAME30
    /// <summary>The joker poker table's gamble page: one view under every name the table uses.</summary>
    public const string GamblePrefab = "UIGame30Gamble";
    public const string GambleDialog = "UIGame30Gamble";
    public const string UIGame30Gamble = "UIGame30Gamble";
    #endregion
}
