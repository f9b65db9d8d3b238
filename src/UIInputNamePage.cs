using UnityEngine;
using UnityEngine.UI;

/// <summary>The name page, opened for an account that has no name yet: it offers a name to take.</summary>
public class UIInputNamePage : MonoBehaviour
{
    [SerializeField] Text m_NameText;

    /// <summary>Shows a random name: "Player" and four digits.</summary>
    public void ShowRandomName()
    {
        m_NameText.text = "Player" + Random.Range(1000, 10000);
    }
}
