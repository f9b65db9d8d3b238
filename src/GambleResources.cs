/// <summary>Names of the games' resources: the game ids of the lobby tiles and the views of the game pages.</summary>
public static class GambleResources
{
    #region Lobby tiles
    /// <summary>
    /// The game a lobby tile stands for: its game id (1 to 1018, the number of the tile's name) as
    /// the value; None is unset and End a tile with no game.
    /// </summary>
    public enum GameName
    {
        None = 0,
        End = 1019,
    }
    #endregion

    #region GAME42
    /// <summary>A game's asset group, named when one of its pages is opened.</summary>
    public enum GameType { Gaple }
    /// <summary>A game's resource group, named when one of its prefabs is made.</summary>
    public enum ResourceType { Gaple }
    #endregion

    #region GAME30
    /// <summary>The joker poker table's gamble page: one view under every name the table uses.</summary>
    public const string GamblePrefab = "UIGame30Gamble";
    public const string GambleDialog = "UIGame30Gamble";
    public const string UIGame30Gamble = "UIGame30Gamble";
    #endregion
}
