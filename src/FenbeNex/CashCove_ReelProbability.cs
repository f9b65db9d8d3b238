/*
 * Defines two protobuf-net message types: CashCove_ReelProbability wraps a repeated list of
 * CashCove_ReelProbabilityItem records, and each record holds one int id, one string, three int
 * fields and six float fields. Reading a CashCove_ReelProbability fills its existing list in place
 * rather than replacing it. Every record field can be reached through its property or through a
 * matching Get/Set method, and both touch the same backing field. Fields the reader does not
 * recognise are kept in each object's extension store, so a read-then-write round trip carries
 * them through unchanged.
 */
namespace FenbeNex {
  #region Messages

  /// <summary>
  /// The binary data identifies each field by its ProtoMember tag, not by its C# name. Renaming a
  /// property is harmless, but changing a tag number breaks reading of bytes that were already
  /// written.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CashCove_ReelProbabilityItem")]
  public class CashCove_ReelProbabilityItem : global::ProtoBuf.IExtensible
  {
    public CashCove_ReelProbabilityItem() {}
    
    private int _mReelID;
    /// <summary>
    /// TwosComplement writes the int as a plain varint, so 0 to 127 take one byte and a negative id
    /// takes ten bytes. Because the field is optional with a default of 0, an id of 0 is not
    /// written at all, and a reader cannot tell it apart from an absent field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mReelID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int mReelID
    {
      get { return _mReelID; }
      set { _mReelID = value; }
    }
    /// <summary>
    /// Initialized to string.Empty to agree with DefaultValue(""). An empty string is therefore
    /// left off the wire, and a message without field 2 reads back as empty rather than null.
    /// </summary>
    private string _mDES = string.Empty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mDES", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string mDES
    {
      get { return _mDES; }
      set { _mDES = value; }
    }
    /// <summary>
    /// The three mFakeSymbol fields use tags 3 to 5 and the same varint encoding as mReelID, and
    /// each is omitted whenever it is 0.
    /// </summary>
    private int _mFakeSymbol0;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"mFakeSymbol0", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int mFakeSymbol0
    {
      get { return _mFakeSymbol0; }
      set { _mFakeSymbol0 = value; }
    }
    private int _mFakeSymbol1;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"mFakeSymbol1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int mFakeSymbol1
    {
      get { return _mFakeSymbol1; }
      set { _mFakeSymbol1 = value; }
    }
    private int _mFakeSymbol2;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"mFakeSymbol2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int mFakeSymbol2
    {
      get { return _mFakeSymbol2; }
      set { _mFakeSymbol2 = value; }
    }
    /// <summary>
    /// FixedSize stores each float as exactly four bytes, whatever its value. As with the ints, a
    /// value of 0 is skipped, so 0 and a missing field look the same after reading.
    /// </summary>
    private float _mProbability0;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"mProbability0", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float mProbability0
    {
      get { return _mProbability0; }
      set { _mProbability0 = value; }
    }
    private float _mProbability1;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"mProbability1", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float mProbability1
    {
      get { return _mProbability1; }
      set { _mProbability1 = value; }
    }
    private float _mProbability2;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"mProbability2", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float mProbability2
    {
      get { return _mProbability2; }
      set { _mProbability2 = value; }
    }
    /// <summary>
    /// mTwoSameSymbol, mThreeSameSymbol and mFourSameSymbol follow at tags 9 to 11 with the same
    /// four-byte encoding. No member of this type checks float ranges or any relation between the
    /// fields.
    /// </summary>
    private float _mTwoSameSymbol;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"mTwoSameSymbol", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float mTwoSameSymbol
    {
      get { return _mTwoSameSymbol; }
      set { _mTwoSameSymbol = value; }
    }
    private float _mThreeSameSymbol;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"mThreeSameSymbol", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float mThreeSameSymbol
    {
      get { return _mThreeSameSymbol; }
      set { _mThreeSameSymbol = value; }
    }
    private float _mFourSameSymbol;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"mFourSameSymbol", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float mFourSameSymbol
    {
      get { return _mFourSameSymbol; }
      set { _mFourSameSymbol = value; }
    }
    /// <summary>
    /// Stays null until the GetExtensionObject helper below creates it. That happens when the
    /// reader meets an unknown field or when a caller passes createIfMissing as true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// This pair, and every Get/Set pair after it, reads or writes the same private field as the
    /// matching property, with no checks. Whatever is set through either path is what gets
    /// serialized.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    public int GetMReelId()
        { return _mReelID; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public void SetMReelId(int value)
        { _mReelID = value; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public string GetMDes()
        { return _mDES; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public void SetMDes(string value)
        { _mDES = value; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public int GetMFakeSymbol0()
        { return _mFakeSymbol0; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public void SetMFakeSymbol0(int value)
        { _mFakeSymbol0 = value; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public int GetMFakeSymbol1()
        { return _mFakeSymbol1; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public void SetMFakeSymbol1(int value)
        { _mFakeSymbol1 = value; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public int GetMFakeSymbol2()
        { return _mFakeSymbol2; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public void SetMFakeSymbol2(int value)
        { _mFakeSymbol2 = value; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public float GetMProbability0()
        { return _mProbability0; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public void SetMProbability0(float value)
        { _mProbability0 = value; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public float GetMProbability1()
        { return _mProbability1; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public void SetMProbability1(float value)
        { _mProbability1 = value; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public float GetMProbability2()
        { return _mProbability2; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public void SetMProbability2(float value)
        { _mProbability2 = value; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public float GetMTwoSameSymbol()
        { return _mTwoSameSymbol; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public void SetMTwoSameSymbol(float value)
        { _mTwoSameSymbol = value; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public float GetMThreeSameSymbol()
        { return _mThreeSameSymbol; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public void SetMThreeSameSymbol(float value)
        { _mThreeSameSymbol = value; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public float GetMFourSameSymbol()
        { return _mFourSameSymbol; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public void SetMFourSameSymbol(float value)
        { _mFourSameSymbol = value; }
    /// <summary>
    /// This is an explicit interface implementation, so it can only be reached through an
    /// IExtensible reference. Passing the field by ref lets the helper store a newly created
    /// extension back into this instance.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// The only field of this message is the repeated item list, so an empty list writes no bytes for
  /// field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CashCove_ReelProbability")]
  public class CashCove_ReelProbability : global::ProtoBuf.IExtensible
  {
    public CashCove_ReelProbability() {}
    
    /// <summary>
    /// The list is created once and exposed without a setter, so the deserializer adds decoded
    /// items to this same instance. Merging more bytes into an existing object appends to the list
    /// instead of replacing it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<FenbeNex.CashCove_ReelProbabilityItem> _mSzDataList = new global::System.Collections.Generic.List<FenbeNex.CashCove_ReelProbabilityItem>();
    [global::ProtoBuf.ProtoMember(1, Name=@"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FenbeNex.CashCove_ReelProbabilityItem> mSzDataList
    {
      get { return _mSzDataList; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Returns the same list object as mSzDataList, not a copy. Edits made through either one are
    /// seen by the other and by the next serialization.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    public System.Collections.Generic.List<FenbeNex.CashCove_ReelProbabilityItem> GetDataList()
        { return _mSzDataList; }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion
}
