/// <summary>The live app's cashier page of the older table code.</summary>
public class UIBankWlunixPage : UIBankPage
{
}
