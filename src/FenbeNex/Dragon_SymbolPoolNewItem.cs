/*
 * A protobuf-net record pairing an int mReelID and a string mSymbol with ten int columns:
 * mMainReel1 to mMainReel5 at tags 3 to 7, and mFreeReel1 to mFreeReel5 at tags 8 to 12. Every int
 * is varint-encoded, the members default to 0 or string.Empty, and defaults are left off the wire.
 * The bound properties and the Get/Set methods share one backing field per member. Nothing
 * validates or relates the columns, so readers must apply their own rules for ranges.
 */
namespace FenbeNex
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Dragon_SymbolPoolNewItem")]
  public class Dragon_SymbolPoolNewItem : global::ProtoBuf.IExtensible
  {
    public Dragon_SymbolPoolNewItem() {}

    /// <summary>
    /// Tag 1, as in Dragon_ReelProbabilityNewItem. Nothing enforces a unique mReelID across entries
    /// in Dragon_SymbolPoolNew's list, so duplicates deserialize side by side.
    /// </summary>
    private int _mReelID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mReelID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int mReelID
    {
      get { return _mReelID; }
      set { _mReelID = value; }
    }
    /// <summary>
    /// Stored verbatim, with no format or membership check on set.
    /// </summary>
    private string _mSymbol = string.Empty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mSymbol", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string mSymbol
    {
      get { return _mSymbol; }
      set { _mSymbol = value; }
    }
    /// <summary>
    /// The numbers in the names run 1 to 5 while the tags run 3 to 7, so mMainReelN sits at tag
    /// N+2. For example, mMainReel4 is tag 6.
    /// </summary>
    private int _mMainReel1;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"mMainReel1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int mMainReel1
    {
      get { return _mMainReel1; }
      set { _mMainReel1 = value; }
    }
    private int _mMainReel2;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"mMainReel2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int mMainReel2
    {
      get { return _mMainReel2; }
      set { _mMainReel2 = value; }
    }
    private int _mMainReel3;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"mMainReel3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int mMainReel3
    {
      get { return _mMainReel3; }
      set { _mMainReel3 = value; }
    }
    private int _mMainReel4;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"mMainReel4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int mMainReel4
    {
      get { return _mMainReel4; }
      set { _mMainReel4 = value; }
    }
    /// <summary>
    /// This is the last main column. A negative value here or in its siblings is serialized as a
    /// ten-byte varint, since TwosComplement does not zigzag-encode.
    /// </summary>
    private int _mMainReel5;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"mMainReel5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int mMainReel5
    {
      get { return _mMainReel5; }
      set { _mMainReel5 = value; }
    }
    /// <summary>
    /// The free columns follow directly, with mFreeReelN at tag N+7. For example, mFreeReel1 is tag
    /// 8, and mFreeReel5 is tag 12, the highest tag in this record.
    /// </summary>
    private int _mFreeReel1;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"mFreeReel1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int mFreeReel1
    {
      get { return _mFreeReel1; }
      set { _mFreeReel1 = value; }
    }
    private int _mFreeReel2;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"mFreeReel2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int mFreeReel2
    {
      get { return _mFreeReel2; }
      set { _mFreeReel2 = value; }
    }
    private int _mFreeReel3;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"mFreeReel3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int mFreeReel3
    {
      get { return _mFreeReel3; }
      set { _mFreeReel3 = value; }
    }
    private int _mFreeReel4;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"mFreeReel4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int mFreeReel4
    {
      get { return _mFreeReel4; }
      set { _mFreeReel4 = value; }
    }
    /// <summary>
    /// Zero in any column equals the default and is skipped. A record with all ten columns at 0
    /// therefore serializes to just its tag 1 and tag 2 values, or to nothing if those are also
    /// default.
    /// </summary>
    private int _mFreeReel5;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"mFreeReel5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int mFreeReel5
    {
      get { return _mFreeReel5; }
      set { _mFreeReel5 = value; }
    }
    /// <summary>
    /// Keeps tags this class does not declare so they are written back out. It is created only when
    /// createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      /// <summary>
      /// The accessor pairs follow field order, and each touches only its own backing field, so
      /// setting a main column never changes the matching free column.
      /// </summary>
      [global::System.Runtime.CompilerServices.SpecialName]
      public int GetReelId() { return _mReelID; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public void SetReelId(int value) { _mReelID = value; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public string GetSymbol() { return _mSymbol; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public void SetSymbol(string value) { _mSymbol = value; }
      /// <summary>
      /// GetMainReel1 and mMainReel1 read the same value. For example, after SetMainReel1(3) both
      /// yield 3, and serialization writes tag 3 with the value 3.
      /// </summary>
      [global::System.Runtime.CompilerServices.SpecialName]
      public int GetMainReel1() { return _mMainReel1; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public void SetMainReel1(int value) { _mMainReel1 = value; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public int GetMainReel2() { return _mMainReel2; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public void SetMainReel2(int value) { _mMainReel2 = value; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public int GetMainReel3() { return _mMainReel3; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public void SetMainReel3(int value) { _mMainReel3 = value; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public int GetMainReel4() { return _mMainReel4; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public void SetMainReel4(int value) { _mMainReel4 = value; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public int GetMainReel5() { return _mMainReel5; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public void SetMainReel5(int value) { _mMainReel5 = value; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public int GetFreeReel1() { return _mFreeReel1; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public void SetFreeReel1(int value) { _mFreeReel1 = value; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public int GetFreeReel2() { return _mFreeReel2; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public void SetFreeReel2(int value) { _mFreeReel2 = value; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public int GetFreeReel3() { return _mFreeReel3; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public void SetFreeReel3(int value) { _mFreeReel3 = value; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public int GetFreeReel4() { return _mFreeReel4; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public void SetFreeReel4(int value) { _mFreeReel4 = value; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public int GetFreeReel5() { return _mFreeReel5; }
      /// <summary>
      /// This is the last setter. A new member added to this contract needs a tag above 12.
      /// </summary>
      [global::System.Runtime.CompilerServices.SpecialName]
      public void SetFreeReel5(int value) { _mFreeReel5 = value; }
  }

}
