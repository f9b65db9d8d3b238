/// <summary>
/// A record a script callback takes and returns.
/// </summary>
public struct SampleRecord
{
}
