/*
 * Wraps one repeated protobuf-net field, tag 1, holding CashCove_SymbolPoolItem entries. The
 * mSzDataList property and GetDataList return the same list instance, so changes made through
 * either one show up when the object is serialized.
 */
namespace FenbeNex
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CashCove_SymbolPool")]
  public class CashCove_SymbolPool : global::ProtoBuf.IExtensible
  {
    public CashCove_SymbolPool() {}

    /// <summary>
    /// The list is readonly and has no setter, so protobuf-net fills this same instance.
    /// Deserializing into an object that already holds entries appends to them rather than
    /// replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CashCove_SymbolPoolItem> _mSzDataList = new global::System.Collections.Generic.List<CashCove_SymbolPoolItem>();
    [global::ProtoBuf.ProtoMember(1, Name=@"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CashCove_SymbolPoolItem> mSzDataList {get {return _mSzDataList;}}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      [global::System.Runtime.CompilerServices.SpecialName]
      public global::System.Collections.Generic.List<CashCove_SymbolPoolItem> GetDataList() { return _mSzDataList; }
  }

}
