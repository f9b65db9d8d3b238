/*
 * Drives the download badge on one game item in a Unity UI: a three-value status decides which
 * child objects and which particle effect are visible, and whether a download request is accepted.
 * The status starts as NeedDownload and is overwritten by Init. Init works out the game from the
 * GameObject's name when none is set in the Inspector, then checks the downloaded list and the
 * in-progress state. TryRequestDownload sends a pending item straight to the dialog-result
 * handler. Progress flows through SetProgress, which fills this item's bar and also forwards the
 * same clamped value to the static UIDoItemDownPageScp.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 下载对象的脚本
/// </summary>
sealed partial class UIDoItemDownScp : MonoBehaviour
{
    /// <summary>
    /// 0表示用户已下载，1表示需要下载
    /// /// </summary>
    enum DownloadStatus
    {
        HavenDownload = 0,
        NeedDownload = 1,
        StartDownload = 2,
    }

    /// <summary>
    /// 当前对象下载状态
    /// </summary>
    [SerializeField]
    DownloadStatus _enCurItemStatus = DownloadStatus.NeedDownload;

    /// <summary>
    /// 未下载文件请求容器
    /// </summary>
    [SerializeField]
    GameObject m_DownloadUIRootGo;

    /// <summary>
    /// 需要下载时GO
    /// </summary>
    [SerializeField]
    GameObject m_DownloadNeedRootGo;

    /// <summary>
    /// 下载中GO
    /// </summary>
    [SerializeField]
    GameObject m_DownLoadingRootGo;
    
    /// <summary>
    /// 进度条图片对象
    /// </summary>
    [SerializeField]
    Image m_DownloadProgressImg;

    /// <summary>
    /// 进度条文本
    /// </summary>
    [SerializeField]
    Text m_DownloadProgressText;

    /// <summary>
    /// The effect is left on for HavenDownload and switched off for NeedDownload and StartDownload.
    /// </summary>
    [SerializeField]
    private ParticleSystem m_ItemDefaultPS;

    /// <summary>
    /// 尝试下载问询通过后，回调此函数
    /// </summary>
    System.Action _tryDownloadCallback;

    /// <summary>
    /// 此对象的游戏名
    /// </summary>
    [SerializeField]
    GambleResources.GameName m_EnGameName;

    /// <summary>
    /// 下载发起人，如果为true,就是这家伙发起的下载，显示进度条
    /// </summary>
    private bool _bIsDownloadInitiator = false;


    public UIDoItemDownScp()
    {
    }

    /// <summary>
    /// 是否还可以下载（需要下载或下载中）
    /// </summary>
    internal bool IsDownloadAvailable()
    {
        // HavenDownload returns false, while NeedDownload and StartDownload return true. The final
        // false covers any value outside the three named ones, such as an integer cast to the
        // enum.
        if (_enCurItemStatus == DownloadStatus.HavenDownload)
        {
            return false;
        }
        if (_enCurItemStatus == DownloadStatus.NeedDownload)
        {
            return true;
        }
        if (_enCurItemStatus == DownloadStatus.StartDownload)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 初始化下载对象
    /// </summary>
    internal void Init()
    {
        _enCurItemStatus = DownloadStatus.NeedDownload;
        // The name is parsed only when the Inspector left the game unset. gameId starts at 1019,
        // but int.TryParse writes 0 on failure, so a non-numeric name ends up as End. Example:
        // "1005" passes 0 < 1005 < 1019 and becomes game 1005, while "1019" or "abc" becomes End.
        if (m_EnGameName == default(GambleResources.GameName))
        {
            int gameId = 1019;
            int.TryParse(gameObject.name, out gameId);
            if ((int)m_EnGameName < gameId && gameId < 1019)
            {
                m_EnGameName = (GambleResources.GameName)gameId;
            }
            else
            {
                m_EnGameName = GambleResources.GameName.End;
            }
        }
        // End marks an item that can't be used: the download container is hidden, the shared
        // progress is reset, and the item keeps the NeedDownload visuals before returning early.
        if (m_EnGameName == GambleResources.GameName.End)
        {
            if (m_DownloadUIRootGo != null)
            {
                m_DownloadUIRootGo.SetActive(false);
            }
            UIDoItemDownPageScp.ResetDownloadProgress();
            Debug.LogError("Init download item error. Item name is " + gameObject.name);
            SetItemStatus(_enCurItemStatus);
            return;
        }
        if (IsGameDownloaded())
        {
            _enCurItemStatus = DownloadStatus.HavenDownload;
        }
        // This is checked after the downloaded test, so if both report true the item ends in
        // StartDownload.
        if (IsDownloading())
        {
            _enCurItemStatus = DownloadStatus.StartDownload;
        }
        SetItemStatus(_enCurItemStatus);
    }

    /// <summary>
    /// 标记为已下载
    /// </summary>
    internal void MarkDownloaded()
    {
        SetItemStatus(DownloadStatus.HavenDownload);
    }

    /// <summary>
    /// 尝试发起下载
    /// </summary>
    internal bool TryRequestDownload(string a, System.Action b)
    {
        if (_enCurItemStatus == DownloadStatus.HavenDownload)
        {
            return false;
        }
        // A pending item stores the callback and goes straight to the OK branch of the dialog
        // handler; no dialog is raised here.
        if (_enCurItemStatus == DownloadStatus.NeedDownload)
        {
            _tryDownloadCallback = b;
            OnDownloadDialogResult(DialogResultChoice.OK);
            return true;
        }
        // An item that is already downloading counts as accepted, and the new callback is not
        // stored.
        if (_enCurItemStatus == DownloadStatus.StartDownload)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 此游戏是否已下载
    /// </summary>
    private bool IsGameDownloaded()
    {
        // Matching is an exact, case-sensitive comparison against the GameObject's name, not
        // against m_EnGameName.
        foreach (string gameName in LMMonoSingleton<GameManager>.GetInstance().GetDownloadedGameList())
        {
            if (gameName.Equals(gameObject.name))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 更新下载进度，必要时切换到下载中状态
    /// </summary>
    private void OnDownloadProgress(float progress)
    {
        // The first progress report switches the state, and that switch resets the bar to 0 just
        // before the real value is applied.
        if (_enCurItemStatus != DownloadStatus.StartDownload)
        {
            SetItemStatus(DownloadStatus.StartDownload);
        }
        SetProgress(progress);
    }

    /// <summary>
    /// 设置下载状态（隐藏下载容器）
    /// </summary>
    private void SetItemStatus(DownloadStatus status)
    {
        // The container is hidden and the effect started on every call. The NeedDownload and
        // StartDownload branches then turn the effect off again, so it stays visible only for
        // HavenDownload or an unnamed value.
        if (m_DownloadUIRootGo != null)
        {
            m_DownloadUIRootGo.SetActive(false);
        }
        if (m_ItemDefaultPS != null)
        {
            m_ItemDefaultPS.gameObject.SetActive(true);
            m_ItemDefaultPS.Play();
        }
        if (status == DownloadStatus.HavenDownload)
        {
            UIDoItemDownPageScp.ResetDownloadProgress();
        }
        else if (status == DownloadStatus.NeedDownload)
        {
            UIDoItemDownPageScp.ResetDownloadProgress();
            if (m_DownloadNeedRootGo != null)
            {
                m_DownloadNeedRootGo.SetActive(true);
            }
            if (m_DownLoadingRootGo != null)
            {
                m_DownLoadingRootGo.SetActive(false);
            }
            if (m_ItemDefaultPS != null)
            {
                m_ItemDefaultPS.gameObject.SetActive(false);
            }
        }
        else if (status == DownloadStatus.StartDownload)
        {
            if (m_DownloadNeedRootGo != null)
            {
                m_DownloadNeedRootGo.SetActive(false);
            }
            if (m_DownLoadingRootGo != null)
            {
                m_DownLoadingRootGo.SetActive(true);
            }
            // Entering StartDownload resets both this bar and the shared page progress to 0.
            SetProgress(0f);
            if (m_ItemDefaultPS != null)
            {
                m_ItemDefaultPS.gameObject.SetActive(false);
            }
        }
        // The field is written last, so while the branches run it still holds the previous status.
        _enCurItemStatus = status;
    }

    /// <summary>
    /// 设置下载状态（显示下载容器）
    /// </summary>
    private void ShowItemStatus(DownloadStatus status)
    {
        // Unlike SetItemStatus, this version shows the download container for NeedDownload and
        // StartDownload and hides it for HavenDownload. The child and effect toggles otherwise
        // match.
        if (status == DownloadStatus.HavenDownload)
        {
            if (m_DownloadUIRootGo != null)
            {
                m_DownloadUIRootGo.SetActive(false);
            }
            UIDoItemDownPageScp.ResetDownloadProgress();
            if (m_ItemDefaultPS != null)
            {
                m_ItemDefaultPS.gameObject.SetActive(true);
                m_ItemDefaultPS.Play();
            }
        }
        else if (status == DownloadStatus.NeedDownload)
        {
            if (m_DownloadUIRootGo != null)
            {
                m_DownloadUIRootGo.SetActive(true);
            }
            UIDoItemDownPageScp.ResetDownloadProgress();
            if (m_DownloadNeedRootGo != null)
            {
                m_DownloadNeedRootGo.SetActive(true);
            }
            if (m_DownLoadingRootGo != null)
            {
                m_DownLoadingRootGo.SetActive(false);
            }
            if (m_ItemDefaultPS != null)
            {
                m_ItemDefaultPS.gameObject.SetActive(false);
            }
        }
        else if (status == DownloadStatus.StartDownload)
        {
            if (m_DownloadUIRootGo != null)
            {
                m_DownloadUIRootGo.SetActive(true);
            }
            if (m_DownloadNeedRootGo != null)
            {
                m_DownloadNeedRootGo.SetActive(false);
            }
            if (m_DownLoadingRootGo != null)
            {
                m_DownLoadingRootGo.SetActive(true);
            }
            SetProgress(0f);
            if (m_ItemDefaultPS != null)
            {
                m_ItemDefaultPS.gameObject.SetActive(false);
            }
        }
        _enCurItemStatus = status;
    }

    /// <summary>
    /// 设置进度条与进度文本
    /// </summary>
    private void SetProgress(float progress)
    {
        // Example: 0.423 stays as is, fills 0.423 of the image and rounds up to "43%". 1.2 becomes
        // 1 and shows "100%", and -0.5 shows "0%". The page script receives the clamped value.
        progress = Mathf.Clamp01(progress);
        if (m_DownloadProgressImg != null)
        {
            m_DownloadProgressImg.fillAmount = progress;
        }
        if (m_DownloadProgressText != null)
        {
            m_DownloadProgressText.text = Mathf.CeilToInt(progress * 100f).ToString() + "%";
        }
        UIDoItemDownPageScp.SetDownloadProgress(progress);
    }
}
