using System;

/// <summary>
/// Marks a delegate or interface that scripts implement and the code calls.
/// </summary>
public class ScriptCallbackAttribute : Attribute
{
}
