/// <summary>
/// A record a native event carries by value. It holds no reference, as the union it sits in needs.
/// </summary>
internal struct NativeRecord
{
}
