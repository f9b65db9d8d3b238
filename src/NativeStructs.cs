/*
 * Structs for exchanging event and media data with native code. NativeEventData pairs an event
 * kind and a sender pointer with NativeUnion, an explicit-layout union whose members all start at
 * offset zero. The small wrapper structs each give one way of reading those shared bytes a named,
 * typed field. The remaining structs carry track descriptions, media info, integer pairs and
 * ranges.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// There is no StructLayout attribute, so as a C# struct it uses sequential layout: fields sit in
/// declaration order, and reordering them changes what native code reads.
/// </summary>
public struct PlayerLayoutData
{
    public int IntValue1;
    public float FloatValue1;
    public int IntValue2;
    public float FloatValue2;
    public int IntValue3;
    public int IntValue4;
    public int IntValue5;
    public int IntValue6;
    public int IntValue7;
    public int IntValue8;
    public int IntValue9;
    public int IntValue10;
    public int IntValue11;
    public int IntValue12;
    public float FloatValue3;
}

internal struct NativeEventData
{
    public NativeEventKind Kind;
    public IntPtr Sender;
    public NativeUnion Data;
}

/// <summary>
/// Name is marshalled as an LPStr, a null-terminated ANSI string. Next stays a raw IntPtr that the
/// marshaller does not follow, so reading further records needs explicit Marshal calls.
/// </summary>
internal struct NativeTrackDescription
{
    public int Id;
    [MarshalAs(UnmanagedType.LPStr)]
    public string Name;
    public IntPtr Next;
}

internal struct NativeMediaInfo
{
    public IntPtr Handle;
    [MarshalAs(UnmanagedType.LPStr)]
    public string Name;
    [MarshalAs(UnmanagedType.LPStr)]
    public string Description;
}

internal struct NativeIntPair
{
    public int First;
    public int Second;
}

internal struct NativeRange
{
    public int Start;
    public int End;
}

/// <summary>
/// All members overlap at offset 0, so the union is as large as its largest member
/// (NativePointerPair takes 16 bytes in a 64-bit process), and writing one member overwrites the
/// bytes that every other member reads.
/// </summary>
[StructLayout(LayoutKind.Explicit)]
internal struct NativeUnion
{
    [FieldOffset(0)]
    public NativeWrapperValue WrapperValue;
    [FieldOffset(0)]
    public NativePointerValue PointerValue;
    [FieldOffset(0)]
    public NativeSingleValue SingleValue;
    [FieldOffset(0)]
    public NativeLongValue LongValue;
    [FieldOffset(0)]
    public NativeIntValue IntValue;
    [FieldOffset(0)]
    public NativeHandleValue HandleValue;
    [FieldOffset(0)]
    public NativeRecordValue RecordValue;
    [FieldOffset(0)]
    public NativeFloatValue FloatValue;
    [FieldOffset(0)]
    public NativeInt64Value Int64Value;
    [FieldOffset(0)]
    public NativeCountValue CountValue;
    [FieldOffset(0)]
    public NativeIndexValue IndexValue;
    [FieldOffset(0)]
    public NativeFlagValue FlagValue;
    [FieldOffset(0)]
    public NativeBufferRef BufferRef;
    [FieldOffset(0)]
    public NativeSliceRef SliceRef;
    [FieldOffset(0)]
    public NativeViewRef ViewRef;
    [FieldOffset(0)]
    public NativeSpanRef SpanRef;
    [FieldOffset(0)]
    public NativeItemRef ItemRef;
    [FieldOffset(0)]
    public NativeHandle Handle;
    [FieldOffset(0)]
    public NativeTimestamp Timestamp;
    [FieldOffset(0)]
    public NativePointerPair PointerPair;
    [FieldOffset(0)]
    public NativeAddress Address;
}

internal struct NativeWrapperValue
{
    public NativeState Value;
}

internal struct NativePointerValue
{
    public IntPtr Value;
}

/// <summary>
/// Has the same single-long layout as NativeInt64Value and NativeTimestamp, so in the union these
/// three read identical bytes.
/// </summary>
internal struct NativeLongValue
{
    public long Value;
}

internal struct NativeIntValue
{
    public int Value;
}

internal struct NativeHandleValue
{
    public IntPtr Value;
}

internal struct NativeRecordValue
{
    public NativeRecord Value;
}

internal struct NativeFloatValue
{
    public float Value;
}

internal struct NativeInt64Value
{
    public long Value;
}

internal struct NativeCountValue
{
    public int Value;
}

internal struct NativeIndexValue
{
    public int Value;
}

internal struct NativeFlagValue
{
    public int Value;
}

/// <summary>
/// A pointer plus an int Length. NativeSliceRef, NativeViewRef and NativeSpanRef have exactly this
/// layout, so any of them reads the same pair out of the union.
/// </summary>
internal struct NativeBufferRef
{
    public IntPtr Item;
    public int Length;
}

internal struct NativeSliceRef
{
    public IntPtr Item;
    public int Length;
}

internal struct NativeViewRef
{
    public IntPtr Item;
    public int Length;
}

internal struct NativeSpanRef
{
    public IntPtr Item;
    public int Length;
}

internal struct NativeItemRef
{
    public IntPtr Item;
}

internal struct NativeHandle
{
    public IntPtr Value;
}

internal struct NativeTimestamp
{
    public long Value;
}

internal struct NativePointerPair
{
    public IntPtr First;
    public IntPtr Second;
}

internal struct NativeSingleValue
{
    public float Value;
}

internal struct NativeAddress
{
    public IntPtr Value;
}
