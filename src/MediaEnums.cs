/// <summary>
/// Integer-backed enums for media playback: player event kinds, log levels, track, codec and format
/// kinds, log severities, operation results and stream kinds.
/// </summary>
public enum PlayerEventType : int
{
    Empty = 0,
    Opening = 1,
    Buffering = 2,
    ImageReady = 3,
    Prepared = 4,
    Playing = 5,
    Paused = 6,
    Stopped = 7,
    EndReached = 8,
    EncounteredError = 9,
    TimeChanged = 10,
    PositionChanged = 11,
    SnapshotTaken = 12,
}

/// <summary>
/// Warning (3) is numerically above Error (2), so comparing the integer values does not rank
/// severity.
/// </summary>
public enum LogLevel : int
{
    Disable = 0,
    Debug = 1,
    Error = 2,
    Warning = 3,
}

public enum MediaTrackType : int
{
    None = 0,
    Audio = 1,
    Video = 2,
}

public enum AudioCodec : int
{
    Mp3 = 0,
    Aac = 1,
    Vorbis = 2,
    Opus = 3,
    Unknown = 4,
}

public enum VideoFormat : int
{
    Mp4 = 0,
    WebM = 1,
    Mobile = 2,
    Flv = 3,
    Unknown = 4,
}

internal enum LogSeverity : int
{
    Debug = 0,
    Notice = 2,
    Warning = 3,
    Error = 4,
}

internal enum OperationResult : int
{
    Skipped = 0,
    Failed = 1,
    Timeout = 2,
    Done = 3,
}

internal enum TrackKind : int
{
    Subtitle = 0,
    Audio = 1,
}

/// <summary>
/// Unknown is -1, so a zero-initialised StreamKind reads as Audio, not Unknown.
/// </summary>
internal enum StreamKind : int
{
    Unknown = -1,
    Audio = 0,
    Video = 1,
    Text = 2,
}
