/*
 * Wraps one repeated protobuf-net field, tag 1, of Cashcove_SymbolItem records. The property and
 * GetDataList both hand out the one live list that protobuf-net reads from and appends into.
 */
namespace FenbeNex
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Cashcove_Symbol")]
  public class Cashcove_Symbol : global::ProtoBuf.IExtensible
  {
    public Cashcove_Symbol() {}

    private readonly global::System.Collections.Generic.List<Cashcove_SymbolItem> _mSzDataList = new global::System.Collections.Generic.List<Cashcove_SymbolItem>();
    [global::ProtoBuf.ProtoMember(1, Name=@"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Cashcove_SymbolItem> mSzDataList {get {return _mSzDataList;}}

    /// <summary>
    /// Holds fields with tags this class does not declare, so they are written back out on
    /// reserialization. Extensible.GetExtensionObject creates it only when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      [global::System.Runtime.CompilerServices.SpecialName]
      public global::System.Collections.Generic.List<Cashcove_SymbolItem> GetDataList() { return _mSzDataList; }
  }

}
