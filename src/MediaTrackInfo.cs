/// <summary>
/// One audio, video or subtitle track of a media source.
/// </summary>
internal class MediaTrackInfo
{
}
