/// <summary>
/// A native player's state, as a native event carries it.
/// </summary>
internal enum NativeState : int
{
}
