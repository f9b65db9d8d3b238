/*
 * Defines the Localization message, a repeated list of LocalizationItem records. Each record has
 * an int mID, two strings mLanguage and mLanguageDes, and an int mCanUse at tags 1 to 4.
 * Deserializing fills the wrapper's existing list in place. Each record field can be read or
 * written through its property or through its Get/Set method, and both touch the same backing
 * field.
 */
namespace FenbeNex {
  #region Messages

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LocalizationItem")]
  public class LocalizationItem : global::ProtoBuf.IExtensible
  {
    public LocalizationItem() {}
    
    private int _mID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int mID
    {
      get { return _mID; }
      set { _mID = value; }
    }
    /// <summary>
    /// Both strings start as string.Empty to agree with DefaultValue(""), so empty text is not
    /// written and decodes back as empty.
    /// </summary>
    private string _mLanguage = string.Empty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mLanguage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string mLanguage
    {
      get { return _mLanguage; }
      set { _mLanguage = value; }
    }
    private string _mLanguageDes = string.Empty;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"mLanguageDes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string mLanguageDes
    {
      get { return _mLanguageDes; }
      set { _mLanguageDes = value; }
    }
    /// <summary>
    /// mCanUse is an int, not a bool, so any value round-trips. A value of 0 matches the default
    /// and is omitted, which makes an explicit 0 and an absent field identical after reading.
    /// </summary>
    private int _mCanUse;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"mCanUse", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int mCanUse
    {
      get { return _mCanUse; }
      set { _mCanUse = value; }
    }
    /// <summary>
    /// Stays null until the extension helper creates it to hold undeclared fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::System.Runtime.CompilerServices.SpecialName]
    public int GetMId()
        { return _mID; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public void SetMId(int value)
        { _mID = value; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public string GetMLanguage()
        { return _mLanguage; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public void SetMLanguage(string value)
        { _mLanguage = value; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public string GetMLanguageDes()
        { return _mLanguageDes; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public void SetMLanguageDes(string value)
        { _mLanguageDes = value; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public int GetMCanUse()
        { return _mCanUse; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public void SetMCanUse(int value)
        { _mCanUse = value; }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Localization")]
  public class Localization : global::ProtoBuf.IExtensible
  {
    public Localization() {}
    
    /// <summary>
    /// The deserializer fills this readonly list in place, and GetDataList returns this same
    /// instance.
    /// </summary>
    private readonly global::System.Collections.Generic.List<FenbeNex.LocalizationItem> _mSzDataList = new global::System.Collections.Generic.List<FenbeNex.LocalizationItem>();
    [global::ProtoBuf.ProtoMember(1, Name=@"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FenbeNex.LocalizationItem> mSzDataList
    {
      get { return _mSzDataList; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    [global::System.Runtime.CompilerServices.SpecialName]
    public System.Collections.Generic.List<FenbeNex.LocalizationItem> GetDataList()
        { return _mSzDataList; }
    /// <summary>
    /// Explicit interface implementation. Passing extensionObject by ref lets the helper create and
    /// store the extension the first time it is needed.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion
}
