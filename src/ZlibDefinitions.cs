/// <summary>
/// Defines the enums and constants a zlib-style codec needs: internal block and
/// compression-function states, public flush, level, strategy and direction options, an internal
/// stream-format tag, and zlib's result codes and buffer sizes.
/// </summary>
internal enum BlockState
{
    NeedMore = 0,
    BlockDone = 1,
    FinishStarted = 2,
    FinishDone = 3
}

internal enum CompressionFunction
{
    Store = 0,
    Fast = 1,
    Slow = 2
}

public enum FlushMode
{
    None = 0,
    Partial = 1,
    Sync = 2,
    Full = 3,
    Finish = 4
}

public enum CompressionLevel
{
    /// <summary>
    /// None and Level0 share 0, as do BestSpeed and Level1 at 1, Default and Level6 at 6, and
    /// BestCompression and Level9 at 9. Converting a number back to this enum therefore cannot tell
    /// which name set it.
    /// </summary>
    None = 0,
    Level0 = 0,
    BestSpeed = 1,
    Level1 = 1,
    Level2 = 2,
    Level3 = 3,
    Level4 = 4,
    Level5 = 5,
    Default = 6,
    Level6 = 6,
    Level7 = 7,
    Level8 = 8,
    BestCompression = 9,
    Level9 = 9
}

public enum CompressionStrategy
{
    Default = 0,
    Filtered = 1,
    HuffmanOnly = 2
}

public enum CompressionDirection
{
    Compress = 0,
    Decompress = 1
}

internal enum StreamFormat
{
    ZLIB = 1950,
    DEFLATE = 1951,
    GZIP = 1952
}

public static class ZlibConstants
{
    /// <summary>
    /// Fifteen window bits gives a 32768-byte window, which is zlib's maximum, so the default
    /// window is also the largest.
    /// </summary>
    public const int DefaultWindowBits = 15;
    public const int MaxWindowBits = 15;
    public const int ResultOk = 0;
    public const int ResultStreamEnd = 1;
    public const int ResultNeedDict = 2;
    /// <summary>
    /// Following zlib's convention, the success and status codes are 0 to 2 and every error code is
    /// negative.
    /// </summary>
    public const int ResultStreamError = -2;
    public const int ResultDataError = -3;
    public const int ResultBufferError = -5;
    public const int DefaultBufferSize = 16384;
    public const int SmallBufferSize = 1024;
}
