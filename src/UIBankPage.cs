using UnityEngine;

/// <summary>
/// The cashier page a table opens (UIManager.ConfigId): it is shown for the game it was opened from.
/// The vertical, live and older cashier pages are the same page under their own names.
/// </summary>
public class UIBankPage : MonoBehaviour
{
    /// <summary>The game id the cashier was opened from.</summary>
    public string mGameId;

    public void OpenBankPage(bool show, bool fromLobby, string gameId)
    {
        mGameId = gameId;
        gameObject.SetActive(show);
    }
}
