/// <summary>
/// The source a parse callback reads its number from.
/// </summary>
public class ParseSource
{
}
