/// <summary>
/// Timings of the dragon slot's free-spin banners, in seconds.
/// </summary>
internal static class oo
{
    /// <summary>
    /// How long the multiplier banner waits after the lotus banner.
    /// </summary>
    internal static readonly float cax = 1f;
}
