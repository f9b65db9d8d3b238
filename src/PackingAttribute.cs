using System;

/// <summary>
/// Marks a type that the script bridge packs, by the given mode.
/// </summary>
public class PackingAttribute : Attribute
{
    public PackingAttribute(SerializationMode mode)
    {
    }
}
