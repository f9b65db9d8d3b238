/*
 * Wraps one repeated protobuf-net field, tag 1, of Dragon_ReelProbabilityNewItem records. The
 * property and GetDataList expose the single list instance that serialization reads and fills.
 */
namespace FenbeNex
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Dragon_ReelProbabilityNew")]
  public class Dragon_ReelProbabilityNew : global::ProtoBuf.IExtensible
  {
    public Dragon_ReelProbabilityNew() {}

    /// <summary>
    /// The list is readonly with a getter-only property, so it is never replaced. Deserializing
    /// into a populated instance appends new entries after the existing ones.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Dragon_ReelProbabilityNewItem> _mSzDataList = new global::System.Collections.Generic.List<Dragon_ReelProbabilityNewItem>();
    [global::ProtoBuf.ProtoMember(1, Name=@"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Dragon_ReelProbabilityNewItem> mSzDataList {get {return _mSzDataList;}}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      [global::System.Runtime.CompilerServices.SpecialName]
      public global::System.Collections.Generic.List<Dragon_ReelProbabilityNewItem> GetDataList() { return _mSzDataList; }
  }

}
