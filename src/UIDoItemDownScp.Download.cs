using ContentDelivery;
using UnityEngine;

/// <summary>
/// The tile's fetch: a confirmed download asks the content server for the game's content
/// and shows its progress; when it is done the tile is marked downloaded, the game is added to the
/// downloaded list and the one who asked is called back.
/// </summary>
sealed partial class UIDoItemDownScp
{
    void Start()
    {
        Init();
    }

    void Update()
    {
        if (_enCurItemStatus != DownloadStatus.StartDownload)
        {
            return;
        }
        ContentFetch fetch = LMMonoSingleton<GameManager>.GetInstance().GetGameFetch(gameObject.name);
        if (fetch == null)
        {
            return;
        }
        // Only the tile that started the fetch drives the progress bars.
        if (_bIsDownloadInitiator)
        {
            OnDownloadProgress(fetch.progress);
        }
        if (!fetch.isDone)
        {
            return;
        }
        _bIsDownloadInitiator = false;
        MarkDownloaded();
        LMMonoSingleton<GameManager>.GetInstance().AddDownloadedGame(gameObject.name);
        System.Action callback = _tryDownloadCallback;
        _tryDownloadCallback = null;
        if (callback != null)
        {
            callback();
        }
    }

    /// <summary>
    /// The answer to the download question: OK starts fetching this tile's game and shows the download container.
    /// </summary>
    private void OnDownloadDialogResult(DialogResultChoice choice)
    {
        if (choice != DialogResultChoice.OK)
        {
            return;
        }
        _bIsDownloadInitiator = true;
        LMMonoSingleton<GameManager>.GetInstance().StartGameFetch(gameObject.name);
        ShowItemStatus(DownloadStatus.StartDownload);
    }

    /// <summary>
    /// True while this tile's game is being fetched.
    /// </summary>
    private bool IsDownloading()
    {
        return LMMonoSingleton<GameManager>.GetInstance().GetGameFetch(gameObject.name) != null;
    }
}
