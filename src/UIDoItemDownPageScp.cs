using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The lobby's shared download progress: the bar and "N%" of the game being fetched, shown while a
/// tile reports progress and hidden when it is reset.
/// </summary>
sealed class UIDoItemDownPageScp : MonoBehaviour
{
    [SerializeField]
    GameObject m_ProgressRootGo;

    [SerializeField]
    Image m_ProgressImg;

    [SerializeField]
    Text m_ProgressText;

    static UIDoItemDownPageScp _instance;

    void Awake()
    {
        _instance = this;
    }

    void OnDestroy()
    {
        if (_instance == this)
        {
            _instance = null;
        }
    }

    internal static void ResetDownloadProgress()
    {
        if (_instance != null)
        {
            _instance.m_ProgressRootGo.SetActive(false);
        }
    }

    internal static void SetDownloadProgress(float progress)
    {
        if (_instance == null)
        {
            return;
        }
        _instance.m_ProgressRootGo.SetActive(true);
        _instance.m_ProgressImg.fillAmount = progress;
        _instance.m_ProgressText.text = Mathf.CeilToInt(progress * 100f).ToString() + "%";
    }
}
