/// <summary>Names of the games' resources: the game ids of the lobby tiles and the views of the game pages.</summary>
public static class GambleResources
{
}
