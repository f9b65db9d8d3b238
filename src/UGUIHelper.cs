using UnityEngine;

/// <summary>
/// Opens the 3D domino table's pages by name.
/// </summary>
public class UGUIHelper : LMMonoSingleton<UGUIHelper>
{
    /// <summary>The name of the 3D table's bet or raise page.</summary>
    public string pwk()
    {
        return "UIPointConfirmPage";
    }

    /// <summary>Opens a page by name; null when it has no view.</summary>
    public static GameObject pwq(string page)
    {
        return UIManager.bav(page, false);
    }
}
