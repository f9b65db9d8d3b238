/*
 * Defines one protobuf-net message, CashCove_SymbolPoolItem, which pairs an int mReelID and a
 * string mSymbol with ten int fields at tags 3 to 12. Five of those fields are named mMainReel1 to
 * mMainReel5 and five are named mFreeReel1 to mFreeReel5. Each value can be reached through its
 * property or through a Get/Set method pair, and both use the same backing field, so the two paths
 * never disagree. Unknown fields met while reading are held in the extension store and written
 * back out on the next serialization.
 */
namespace FenbeNex {
  #region Messages

  /// <summary>
  /// Tags 1 to 12 on this type's members define its binary layout. Adding a member needs a new,
  /// unused tag, because reusing an old tag would make existing data decode into the wrong field.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CashCove_SymbolPoolItem")]
  public class CashCove_SymbolPoolItem : global::ProtoBuf.IExtensible
  {
    public CashCove_SymbolPoolItem() {}
    
    /// <summary>
    /// mReelID is written as a varint. An id of 0 matches the DefaultValue and is not written, so
    /// an explicit 0 and an absent field read back the same.
    /// </summary>
    private int _mReelID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mReelID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int mReelID
    {
      get { return _mReelID; }
      set { _mReelID = value; }
    }
    /// <summary>
    /// Starts as string.Empty to match DefaultValue(""), so an empty symbol is not serialized and
    /// decodes back as empty rather than null.
    /// </summary>
    private string _mSymbol = string.Empty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mSymbol", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string mSymbol
    {
      get { return _mSymbol; }
      set { _mSymbol = value; }
    }
    /// <summary>
    /// The mMainReel fields take tags 3 to 7 in order, and each int is varint-encoded. For example,
    /// 300 takes two bytes and -1 takes ten.
    /// </summary>
    private int _mMainReel1;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"mMainReel1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int mMainReel1
    {
      get { return _mMainReel1; }
      set { _mMainReel1 = value; }
    }
    private int _mMainReel2;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"mMainReel2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int mMainReel2
    {
      get { return _mMainReel2; }
      set { _mMainReel2 = value; }
    }
    private int _mMainReel3;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"mMainReel3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int mMainReel3
    {
      get { return _mMainReel3; }
      set { _mMainReel3 = value; }
    }
    private int _mMainReel4;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"mMainReel4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int mMainReel4
    {
      get { return _mMainReel4; }
      set { _mMainReel4 = value; }
    }
    private int _mMainReel5;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"mMainReel5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int mMainReel5
    {
      get { return _mMainReel5; }
      set { _mMainReel5 = value; }
    }
    /// <summary>
    /// The mFreeReel fields continue at tags 8 to 12 with the same encoding, and the same rule
    /// applies: a value of 0 is left off the wire.
    /// </summary>
    private int _mFreeReel1;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"mFreeReel1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int mFreeReel1
    {
      get { return _mFreeReel1; }
      set { _mFreeReel1 = value; }
    }
    private int _mFreeReel2;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"mFreeReel2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int mFreeReel2
    {
      get { return _mFreeReel2; }
      set { _mFreeReel2 = value; }
    }
    private int _mFreeReel3;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"mFreeReel3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int mFreeReel3
    {
      get { return _mFreeReel3; }
      set { _mFreeReel3 = value; }
    }
    private int _mFreeReel4;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"mFreeReel4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int mFreeReel4
    {
      get { return _mFreeReel4; }
      set { _mFreeReel4 = value; }
    }
    private int _mFreeReel5;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"mFreeReel5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int mFreeReel5
    {
      get { return _mFreeReel5; }
      set { _mFreeReel5 = value; }
    }
    /// <summary>
    /// Stays null until the extension helper creates it. The helper does this when unknown fields
    /// are read or when a caller asks with createIfMissing set to true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// Method access to mReelID. This method and every Get/Set pair below read and write the
    /// property's own backing field, with no validation or conversion.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    public int GetMReelId()
        { return _mReelID; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public void SetMReelId(int value)
        { _mReelID = value; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public string GetMSymbol()
        { return _mSymbol; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public void SetMSymbol(string value)
        { _mSymbol = value; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public int GetMMainReel1()
        { return _mMainReel1; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public void SetMMainReel1(int value)
        { _mMainReel1 = value; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public int GetMMainReel2()
        { return _mMainReel2; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public void SetMMainReel2(int value)
        { _mMainReel2 = value; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public int GetMMainReel3()
        { return _mMainReel3; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public void SetMMainReel3(int value)
        { _mMainReel3 = value; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public int GetMMainReel4()
        { return _mMainReel4; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public void SetMMainReel4(int value)
        { _mMainReel4 = value; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public int GetMMainReel5()
        { return _mMainReel5; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public void SetMMainReel5(int value)
        { _mMainReel5 = value; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public int GetMFreeReel1()
        { return _mFreeReel1; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public void SetMFreeReel1(int value)
        { _mFreeReel1 = value; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public int GetMFreeReel2()
        { return _mFreeReel2; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public void SetMFreeReel2(int value)
        { _mFreeReel2 = value; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public int GetMFreeReel3()
        { return _mFreeReel3; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public void SetMFreeReel3(int value)
        { _mFreeReel3 = value; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public int GetMFreeReel4()
        { return _mFreeReel4; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public void SetMFreeReel4(int value)
        { _mFreeReel4 = value; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public int GetMFreeReel5()
        { return _mFreeReel5; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public void SetMFreeReel5(int value)
        { _mFreeReel5 = value; }
    /// <summary>
    /// Explicit IExtensible member. The ref argument lets the helper assign a new extension into
    /// extensionObject when it creates one.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion
}
