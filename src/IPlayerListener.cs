/// <summary>
/// A listener a media player tells of its events.
/// </summary>
internal interface IPlayerListener
{
}
