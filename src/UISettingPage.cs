using ClientProto;
using UnityEngine;
using UnityEngine.UI;

/// <summary>The settings page: shows the account logged in.</summary>
public class UISettingPage : MonoBehaviour
{
    [SerializeField] Text m_NameText;
    [SerializeField] Text m_IdText;

    /// <summary>Shows the page with the account's name and id.</summary>
    public void ShowSettingPage()
    {
        AccountBaseInfo info = LMMonoSingleton<LoginManager>.GetInstance().GetAccountBaseInfo();
        m_NameText.text = info.name;
        m_IdText.text = info.id;
        gameObject.SetActive(true);
    }
}
