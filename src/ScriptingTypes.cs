/*
 * Types and delegates marked with scripting attributes: small value types and enums, callback
 * delegates and interfaces, and flag enums for serialization options. It also declares native
 * callbacks that take a raw state pointer.
 */
using System;
using UnityEngine;

[Packing(SerializationMode.Default)]
[ScriptExport(GcMode.No)]
public struct PackedByte
{
    public byte c;
}

[ScriptExport(GcMode.No)]
public enum TwoState : int
{
    E1 = 0,
    E2 = 1,
}

[ScriptCallback]
public delegate int IntTransform(int value);

[ScriptCallback]
public delegate Vector3 Vector3Transform(Vector3 value);

[ScriptCallback]
public delegate SampleRecord RecordTransform(SampleRecord value);

[ScriptCallback]
public delegate TwoState TwoStateTransform(TwoState value);

[ScriptCallback]
public delegate decimal DecimalTransform(decimal value);

[ScriptCallback]
public delegate void ArrayAction(Array array);

[ScriptCallback]
public interface IArrayHandler
{
    void Handle(Array array);
}

/// <summary>
/// number is an out parameter, so every implementation must assign it; text is ref, so the caller's
/// string is passed in and may be replaced.
/// </summary>
[ScriptCallback]
public delegate int ParseCallback(ParseSource source, int index, out double number, ref string text);

[Packing(SerializationMode.PackAsTable)]
public struct PackedPoint
{
    public int x;
    public int y;
}

public enum GcMode : int
{
    No = 0,
    /// <summary>
    /// Referencing GCOptimize produces a compiler warning through the Obsolete attribute.
    /// </summary>
    [Obsolete("use GCOptimizeAttribute instead")]
    GCOptimize = 1,
}

[Flags]
public enum SerializationMode : int
{
    Default = 0,
    PackAsTable = 1,
}

/// <summary>
/// Stateless is 0, meaning the absence of the Stateful bit. Options combine by OR, for example
/// Stateful | IntKey = 1 + 32 = 33.
/// </summary>
[Flags]
public enum SerializationFlags : int
{
    Stateless = 0,
    Stateful = 1,
    ValueTypeBoxing = 2,
    IgnoreProperty = 4,
    IgnoreNotPublic = 8,
    Inline = 16,
    IntKey = 32,
}

public delegate int NativeIntCallback(IntPtr state);

public delegate bool NativeBoolCallback(IntPtr state, int index);

public delegate object NativeObjectCallback(IntPtr state, int index, object target);

public interface ITargetHolder
{
    object Target { get; }
}

public enum ExpressionKind : int
{
    Code = 0,
    Eval = 1,
    Text = 2,
}

public enum MemberAccessKind : int
{
    Method = 0,
    FieldGet = 1,
    FieldSet = 2,
    PropertyGet = 3,
    PropertySet = 4,
    Event = 5,
}

public struct LabeledValue
{
    public int x;
    public string y;
}

/// <summary>
/// Has the same two members and values as TwoState, but the two types are distinct, so converting
/// between them needs an explicit cast.
/// </summary>
[ScriptExport(GcMode.No)]
public enum ChoiceState : int
{
    E1 = 0,
    E2 = 1,
}

[ScriptExport(GcMode.No)]
public interface IArithmetic
{
    int Add(int a, int b);
}
