/*
 * Wraps one repeated protobuf-net field, tag 1, of Dragon_SymbolPoolNewItem records. The property
 * and GetDataList both return the single live list that serialization reads and fills.
 */
namespace FenbeNex
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Dragon_SymbolPoolNew")]
  public class Dragon_SymbolPoolNew : global::ProtoBuf.IExtensible
  {
    public Dragon_SymbolPoolNew() {}

    /// <summary>
    /// The list is readonly and has no setter, so protobuf-net adds decoded entries to this
    /// instance. Existing contents stay in front of them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Dragon_SymbolPoolNewItem> _mSzDataList = new global::System.Collections.Generic.List<Dragon_SymbolPoolNewItem>();
    [global::ProtoBuf.ProtoMember(1, Name=@"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Dragon_SymbolPoolNewItem> mSzDataList {get {return _mSzDataList;}}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      [global::System.Runtime.CompilerServices.SpecialName]
      public global::System.Collections.Generic.List<Dragon_SymbolPoolNewItem> GetDataList() { return _mSzDataList; }
  }

}
