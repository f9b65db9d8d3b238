/*
 * Declares a protobuf-net pair for a table of id-keyed string records: Language_SICBO wraps a
 * repeated list of Language_SICBOItem. Each item holds an int mID and five strings, cnValue,
 * enValue, viValue, thValue and inValue, at tags 2 to 6. Reading the wrapper fills its existing
 * list, and each item field is shared between its property and its Get/Set methods. Every string
 * starts as string.Empty, so an item that is missing a field reads back as empty rather than null.
 */
namespace FenbeNex {
  #region Messages

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Language_SICBOItem")]
  public class Language_SICBOItem : global::ProtoBuf.IExtensible
  {
    public Language_SICBOItem() {}
    
    private int _mID;
    /// <summary>
    /// mID is a varint and is left off the wire when it is 0. Nothing in this type enforces that
    /// the ids in the list are unique or sorted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int mID
    {
      get { return _mID; }
      set { _mID = value; }
    }
    /// <summary>
    /// Each of the five strings defaults to string.Empty, with a matching DefaultValue(""). An
    /// empty string is therefore not written, and a missing field decodes to empty instead of null.
    /// </summary>
    private string _cnValue = string.Empty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cnValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string cnValue
    {
      get { return _cnValue; }
      set { _cnValue = value; }
    }
    private string _enValue = string.Empty;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"enValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string enValue
    {
      get { return _enValue; }
      set { _enValue = value; }
    }
    private string _viValue = string.Empty;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"viValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string viValue
    {
      get { return _viValue; }
      set { _viValue = value; }
    }
    private string _thValue = string.Empty;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"thValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string thValue
    {
      get { return _thValue; }
      set { _thValue = value; }
    }
    private string _inValue = string.Empty;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"inValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string inValue
    {
      get { return _inValue; }
      set { _inValue = value; }
    }
    /// <summary>
    /// The GetExtensionObject helper below fills this field lazily, so that fields this contract
    /// does not declare survive a round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// The Get/Set methods are a second route to the same private fields the properties use. No
    /// copying or validation happens on either route.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    public int GetMId()
        { return _mID; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public void SetMId(int value)
        { _mID = value; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public string GetCnValue()
        { return _cnValue; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public void SetCnValue(string value)
        { _cnValue = value; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public string GetEnValue()
        { return _enValue; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public void SetEnValue(string value)
        { _enValue = value; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public string GetViValue()
        { return _viValue; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public void SetViValue(string value)
        { _viValue = value; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public string GetThValue()
        { return _thValue; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public void SetThValue(string value)
        { _thValue = value; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public string GetInValue()
        { return _inValue; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public void SetInValue(string value)
        { _inValue = value; }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Language_SICBO")]
  public class Language_SICBO : global::ProtoBuf.IExtensible
  {
    public Language_SICBO() {}
    
    /// <summary>
    /// The list is readonly and has no setter, so deserialization adds items to this very list.
    /// Merging into a non-empty instance appends, which can leave two entries with the same mID.
    /// </summary>
    private readonly global::System.Collections.Generic.List<FenbeNex.Language_SICBOItem> _mSzDataList = new global::System.Collections.Generic.List<FenbeNex.Language_SICBOItem>();
    [global::ProtoBuf.ProtoMember(1, Name=@"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FenbeNex.Language_SICBOItem> mSzDataList
    {
      get { return _mSzDataList; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Returns the live list rather than a copy, so a caller that changes it also changes what is
    /// serialized next.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    public System.Collections.Generic.List<FenbeNex.Language_SICBOItem> GetDataList()
        { return _mSzDataList; }
    /// <summary>
    /// Explicit interface implementation. Passing the field by ref lets the helper create the
    /// extension and keep it on this wrapper instance.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion
}
