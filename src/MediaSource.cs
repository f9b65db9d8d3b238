/// <summary>
/// The source a media player plays from.
/// </summary>
internal class MediaSource
{
}
