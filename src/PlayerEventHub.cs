/// <summary>
/// The media player's event stream; Args is one event handed to its listeners.
/// </summary>
public class PlayerEventHub
{
    public class Args
    {
    }
}
