using System;

/// <summary>
/// Marks a type that the script bridge exports to scripts, with its GC mode.
/// </summary>
public class ScriptExportAttribute : Attribute
{
    public ScriptExportAttribute(GcMode mode)
    {
    }
}
