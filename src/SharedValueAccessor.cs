/*
 * Reads and writes the single static SharedState.SharedValue; both getters return it and both
 * setters overwrite it, so every caller sees the last stored value.
 */
using System.Runtime.CompilerServices;

internal sealed class SharedValueAccessor
{
    [SpecialName]
    public static int GetSharedValue()
    {
        return SharedState.SharedValue;
    }

    [SpecialName]
    public static int FetchSharedValue()
    {
        return SharedState.SharedValue;
    }

    [SpecialName]
    public static void SetSharedValue(int value)
    {
        SharedState.SharedValue = value;
    }

    [SpecialName]
    public static void StoreSharedValue(int value)
    {
        SharedState.SharedValue = value;
    }
}
