/// <summary>
/// The value SharedValueAccessor reads and writes.
/// </summary>
internal static class SharedState
{
    public static int SharedValue;
}
