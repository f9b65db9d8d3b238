/// <summary>
/// The tracks of a media player.
/// </summary>
internal class MediaTrackCollection
{
}
