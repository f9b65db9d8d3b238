/// <summary>The cashier page of the bank rule (LoginManager.IsBankRequireRule).</summary>
public class UIBankPageForVertical : UIBankPage
{
    public void OpenBankPage(bool show, bool fromLobby, string gameId, bool flag)
    {
        OpenBankPage(show, fromLobby, gameId);
    }
}
