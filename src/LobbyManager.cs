using UnityEngine;

/// <summary>The lobby's data: the room entered and what the lobby shows on return.</summary>
public class LobbyManager : LMMonoSingleton<LobbyManager>
{
    public void Init()
    {
    }
}
