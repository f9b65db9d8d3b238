/// <summary>
/// The kind of a native player event, telling which member of its data holds the payload.
/// </summary>
internal enum NativeEventKind : int
{
}
