/// <summary>The mail page laid out for portrait; it works as the landscape one.</summary>
public class UIMailPageForVertical : UIMailPage
{
}
