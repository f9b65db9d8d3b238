/*
 * Contracts for a media player layer. IMediaPlayer is the high-level player surface, with
 * playback, volume, geometry and listener registration. IMediaSource and IMediaTrackList expose
 * track lists with a selectable current track. IVideoPlayerControl and the track provider and
 * selector interfaces are lower-level calls that take an optional player object. A set of
 * single-method listener interfaces, whose names match PlayerEventType members, each receive one
 * kind of playback event.
 */
using System;
using UnityEngine;

internal interface IMediaPlayer
{
    GameObject[] Renderers { get; set; }
    MediaSource Source { get; }
    MediaTrackCollection Tracks { get; }
    PlayerEventType State { get; }
    object UserData { get; }
    void AddListener(IPlayerListener listener);
    void RemoveListener(IPlayerListener listener);
    void Reset();
    bool Play();
    void Pause();
    /// <summary>
    /// There are two Stop overloads: this one takes clearFrame, which decides whether the last
    /// frame is cleared, and the parameterless one leaves that choice to the implementation.
    /// </summary>
    void Stop(bool clearFrame);
    void Stop();
    void Dispose();
    string FilePath { get; set; }
    bool IsPlaying { get; }
    bool IsPaused { get; }
    bool IsSeekable { get; }
    long Length { get; }
    string GetInfo(bool detailed);
    float PlaybackRate { get; }
    int Channel { get; }
    byte[] Buffer { get; }
    long Position { get; set; }
    float Opacity { get; set; }
    float Zoom { get; set; }
    int Volume { get; set; }
    bool Muted { get; set; }
    int Width { get; }
    int Height { get; }
    Vector2 Resolution { get; }
}

internal interface IMediaTrackList
{
    MediaTrackInfo[] Tracks { get; }
    MediaTrackInfo Current { get; set; }
}

/// <summary>
/// Has the same track members as IMediaTrackList plus Open, which returns a bool telling whether
/// the given Uri could be opened.
/// </summary>
internal interface IMediaSource
{
    MediaTrackInfo[] Tracks { get; }
    MediaTrackInfo Current { get; set; }
    bool Open(Uri uri);
}

public interface IPlayerMessageHandler
{
    void HandleMessage(string message, bool isError);
}

public interface IPlayerOpeningListener
{
    void OnPlayerOpening();
}

public interface IPlayerBufferingListener
{
    void OnPlayerBuffering(float percentage);
}

public interface IPlayerSnapshotListener
{
    void HandleSnapshot(Texture2D snapshot);
}

public interface IPlayerVideoSizeListener
{
    void HandleVideoSize(int width, int height);
}

public interface IPlayerPlayingListener
{
    void OnPlayerPlaying();
}

public interface IPlayerPausedListener
{
    void OnPlayerPaused();
}

public interface IPlayerStoppedListener
{
    void OnPlayerStopped();
}

public interface IPlayerEndListener
{
    void OnPlayerEndReached();
}

public interface IPlayerErrorListener
{
    void OnPlayerEncounteredError();
}

public interface IPlayerTimeChangedListener
{
    void HandleTimeChanged(long time);
}

public interface IPlayerPositionListener
{
    void HandlePositionChanged(float position);
}

public interface IPlayerMetaListener
{
    void HandleMeta(string meta);
}

/// <summary>
/// Unlike the typed listeners above, this one receives the whole PlayerEventHub.Args object for an
/// event.
/// </summary>
public interface IPlayerEventArgsListener
{
    void HandleEvent(PlayerEventHub.Args args);
}

/// <summary>
/// Every parameter named player defaults to null, so callers may omit it; what a null player
/// selects is up to the implementation.
/// </summary>
internal interface ITrackProvider
{
    MediaTrackInfo[] GetTracks(object player = null);
    int GetTrackCount(object player = null);
    int GetTrackIndex(int index, object player = null);
}

internal interface IIdentified
{
    int Index { get; }
}

internal interface IVideoPlayerControl
{
    void SetSource(string path, object player = null);
    bool IsReady(object player = null);
    void Start(object player = null);
    void Pause(object player = null);
    void Resume(object player = null);
    bool IsMuted(object player = null);
    long GetPosition(object player = null);
    long GetLength(object player = null);
    void SeekTo(long position, object player = null);
    float GetVolume(object player = null);
    void SetVolume(float volume, object player = null);
    float GetRate(object player = null);
    bool SetRate(float rate, object player = null);
    int GetChannel(object player = null);
    int SetChannel(int channel, object player = null);
    bool IsLooping(object player = null);
    void SetLooping(bool looping, object player = null);
    int GetWidth(object player = null);
    int GetHeight(object player = null);
    int GetState(object player = null);
    /// <summary>
    /// GetStatus and GetUserData are the only members here that take no player argument.
    /// </summary>
    PlayerEventType GetStatus();
    object GetUserData();
}

/// <summary>
/// Declares the same three members with the same signatures as ITrackProvider, so one class can
/// implement both interfaces with a single set of public methods.
/// </summary>
internal interface ITrackSelector
{
    MediaTrackInfo[] GetTracks(object player = null);
    int GetTrackCount(object player = null);
    int GetTrackIndex(int index, object player = null);
}
