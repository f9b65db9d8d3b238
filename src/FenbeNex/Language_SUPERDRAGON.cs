/*
 * Declares the Language_SUPERDRAGON message, a repeated list of Language_SUPERDRAGONItem records.
 * Each record has an int mID at tag 1 and the strings cnValue, enValue, viValue, thValue and
 * inValue at tags 2 to 6. Decoding appends items to the wrapper's existing list instead of
 * swapping in a new one. Every field can be accessed through its property or through its Get/Set
 * method, and both share one backing field. Unrecognised fields are kept per object for
 * re-serialization.
 */
namespace FenbeNex {
  #region Messages

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Language_SUPERDRAGONItem")]
  public class Language_SUPERDRAGONItem : global::ProtoBuf.IExtensible
  {
    public Language_SUPERDRAGONItem() {}
    
    private int _mID;
    /// <summary>
    /// Written as a varint, so ids up to 127 take one byte and negative ids take ten. A value of 0
    /// equals the default and is omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int mID
    {
      get { return _mID; }
      set { _mID = value; }
    }
    /// <summary>
    /// All five strings start as string.Empty to agree with DefaultValue(""). Empty text is skipped
    /// when writing and comes back as empty, not null, when reading.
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
    /// Remains null until the extension helper creates it, either on meeting an unknown field or
    /// when a caller asks with createIfMissing set to true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// Each Get/Set method reads or assigns the same field as the matching property, so values set
    /// either way are the ones serialized.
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
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Language_SUPERDRAGON")]
  public class Language_SUPERDRAGON : global::ProtoBuf.IExtensible
  {
    public Language_SUPERDRAGON() {}
    
    /// <summary>
    /// The list is readonly and the property has no setter, so the deserializer fills this
    /// instance. Reading twice into the same object adds the second batch after the first.
    /// </summary>
    private readonly global::System.Collections.Generic.List<FenbeNex.Language_SUPERDRAGONItem> _mSzDataList = new global::System.Collections.Generic.List<FenbeNex.Language_SUPERDRAGONItem>();
    [global::ProtoBuf.ProtoMember(1, Name=@"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FenbeNex.Language_SUPERDRAGONItem> mSzDataList
    {
      get { return _mSzDataList; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Returns the same list instance as mSzDataList. Changes made by a caller are visible through
    /// both and are written by the next serialization.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    public System.Collections.Generic.List<FenbeNex.Language_SUPERDRAGONItem> GetDataList()
        { return _mSzDataList; }
    /// <summary>
    /// Explicit IExtensible member. The ref parameter lets the helper store a newly created
    /// extension in extensionObject.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion
}
