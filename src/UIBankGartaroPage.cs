/// <summary>The live app's cashier page.</summary>
public class UIBankGartaroPage : UIBankPage
{
}
