/*
 * A protobuf-net record holding an int mReelID, a string mDES, three int fields mFakeSymbol0 to
 * mFakeSymbol2, and five floats at tags 6 to 10. The ints travel as varints and the floats as
 * fixed 4-byte values. Every member has a property bound to its tag and a Get/Set pair over the
 * same backing field. No method checks or relates the values, so their ranges and meaning rest
 * with the code that fills and reads the record.
 */
namespace FenbeNex
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Dragon_ReelProbabilityNewItem")]
  public class Dragon_ReelProbabilityNewItem : global::ProtoBuf.IExtensible
  {
    public Dragon_ReelProbabilityNewItem() {}

    /// <summary>
    /// Tags are what identify members on the wire, so renumbering any ProtoMember here breaks
    /// reading data that was already written. The Name strings do not appear in the binary
    /// encoding.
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
    /// Empty by default, like every string in this record. A message that omits tag 2 reads back as
    /// string.Empty.
    /// </summary>
    private string _mDES = string.Empty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mDES", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string mDES
    {
      get { return _mDES; }
      set { _mDES = value; }
    }
    /// <summary>
    /// These are three separate int fields at tags 3, 4 and 5 rather than one repeated field, so
    /// code reaches them by name. For example, the 1 in GetFakeSymbol1 maps to tag 4.
    /// </summary>
    private int _mFakeSymbol0;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"mFakeSymbol0", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int mFakeSymbol0
    {
      get { return _mFakeSymbol0; }
      set { _mFakeSymbol0 = value; }
    }
    private int _mFakeSymbol1;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"mFakeSymbol1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int mFakeSymbol1
    {
      get { return _mFakeSymbol1; }
      set { _mFakeSymbol1 = value; }
    }
    private int _mFakeSymbol2;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"mFakeSymbol2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int mFakeSymbol2
    {
      get { return _mFakeSymbol2; }
      set { _mFakeSymbol2 = value; }
    }
    /// <summary>
    /// FixedSize makes each float take 4 bytes after its key, whatever its value. 0f equals the
    /// default and is skipped, so an unset probability and an explicit 0 read back the same.
    /// </summary>
    private float _mProbability0;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"mProbability0", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValueAttribute(default(float))]
    public float mProbability0
    {
      get { return _mProbability0; }
      set { _mProbability0 = value; }
    }
    private float _mProbability1;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"mProbability1", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValueAttribute(default(float))]
    public float mProbability1
    {
      get { return _mProbability1; }
      set { _mProbability1 = value; }
    }
    private float _mProbability2;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"mProbability2", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValueAttribute(default(float))]
    public float mProbability2
    {
      get { return _mProbability2; }
      set { _mProbability2 = value; }
    }
    /// <summary>
    /// Tags 9 and 10 are floats like the probabilities. Nothing here ties them to mProbability0 to
    /// mProbability2 or bounds them, so any float is stored and serialized as given.
    /// </summary>
    private float _mTwoSameSymbol;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"mTwoSameSymbol", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValueAttribute(default(float))]
    public float mTwoSameSymbol
    {
      get { return _mTwoSameSymbol; }
      set { _mTwoSameSymbol = value; }
    }
    private float _mThreeSameSymbol;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"mThreeSameSymbol", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValueAttribute(default(float))]
    public float mThreeSameSymbol
    {
      get { return _mThreeSameSymbol; }
      set { _mThreeSameSymbol = value; }
    }
    /// <summary>
    /// Unknown tags read into this instance are kept here and re-emitted on serialization. The
    /// store is created only when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      /// <summary>
      /// These accessors do no validation. GetReelId and the mReelID property share _mReelID, so a
      /// value set through one is seen by the other.
      /// </summary>
      [global::System.Runtime.CompilerServices.SpecialName]
      public int GetReelId() { return _mReelID; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public void SetReelId(int value) { _mReelID = value; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public string GetDes() { return _mDES; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public void SetDes(string value) { _mDES = value; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public int GetFakeSymbol0() { return _mFakeSymbol0; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public void SetFakeSymbol0(int value) { _mFakeSymbol0 = value; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public int GetFakeSymbol1() { return _mFakeSymbol1; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public void SetFakeSymbol1(int value) { _mFakeSymbol1 = value; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public int GetFakeSymbol2() { return _mFakeSymbol2; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public void SetFakeSymbol2(int value) { _mFakeSymbol2 = value; }
      /// <summary>
      /// Returns the raw stored float. No normalisation against mProbability1 or mProbability2
      /// happens here.
      /// </summary>
      [global::System.Runtime.CompilerServices.SpecialName]
      public float GetProbability0() { return _mProbability0; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public void SetProbability0(float value) { _mProbability0 = value; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public float GetProbability1() { return _mProbability1; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public void SetProbability1(float value) { _mProbability1 = value; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public float GetProbability2() { return _mProbability2; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public void SetProbability2(float value) { _mProbability2 = value; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public float GetTwoSameSymbol() { return _mTwoSameSymbol; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public void SetTwoSameSymbol(float value) { _mTwoSameSymbol = value; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public float GetThreeSameSymbol() { return _mThreeSameSymbol; }
      /// <summary>
      /// This is the last accessor. A new member needs a fresh tag above 10 so that data already
      /// encoded keeps its meaning.
      /// </summary>
      [global::System.Runtime.CompilerServices.SpecialName]
      public void SetThreeSameSymbol(float value) { _mThreeSameSymbol = value; }
  }

}
