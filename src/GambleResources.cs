/// <summary>Names of the games' resources: the game ids of the lobby tiles and the views of the game pages.</summary>
public static class GambleResources
{
    #region GAME42
    /// <summary>A game's asset group, named when one of its pages is opened.</summary>
    public enum GameType { Gaple }
    /// <summary>A game's resource group, named when one of its prefabs is made.</summary>
    public enum ResourceType { Gaple }
    #endregion
}
