/*
 * A protobuf-net record for one symbol entry, with an int id at tag 1 and four strings at tags 2
 * to 5. Each value can be reached through the m-prefixed property that protobuf-net binds to its
 * tag, or through a Get/Set method pair. Both routes read and write the same backing field, so
 * either can be used before serializing.
 */
namespace FenbeNex
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Cashcove_SymbolItem")]
  public class Cashcove_SymbolItem : global::ProtoBuf.IExtensible
  {
    public Cashcove_SymbolItem() {}

    /// <summary>
    /// TwosComplement writes this as a plain varint, so a negative id takes ten bytes on the wire.
    /// Zero equals the declared default and is left out of the output, and a reader then keeps its
    /// own initial 0.
    /// </summary>
    private int _mSymbolID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mSymbolID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int mSymbolID
    {
      get { return _mSymbolID; }
      set { _mSymbolID = value; }
    }
    /// <summary>
    /// The field starts as string.Empty to match DefaultValue(""). A message without tag 2
    /// therefore deserializes to an empty string, and an empty value is not written at all.
    /// </summary>
    private string _mShorthand = string.Empty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mShorthand", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string mShorthand
    {
      get { return _mShorthand; }
      set { _mShorthand = value; }
    }
    private string _mSymbols = string.Empty;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"mSymbols", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string mSymbols
    {
      get { return _mSymbols; }
      set { _mSymbols = value; }
    }
    private string _micon = string.Empty;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"micon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string micon
    {
      get { return _micon; }
      set { _micon = value; }
    }
    private string _mIconSprite = string.Empty;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"mIconSprite", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string mIconSprite
    {
      get { return _mIconSprite; }
      set { _mIconSprite = value; }
    }
    /// <summary>
    /// Keeps unrecognised tags so a read-then-write round trip does not drop them. protobuf-net
    /// allocates it through GetExtensionObject only when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      /// <summary>
      /// Assigns the backing field directly, which has the same effect as setting mSymbolID, since
      /// the property setter does nothing more.
      /// </summary>
      [global::System.Runtime.CompilerServices.SpecialName]
      public void SetSymbolId(int value) { _mSymbolID = value; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public string GetShorthand() { return _mShorthand; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public void SetShorthand(string value) { _mShorthand = value; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public int GetSymbolId() { return _mSymbolID; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public string GetSymbols() { return _mSymbols; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public void SetSymbols(string value) { _mSymbols = value; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public string GetIcon() { return _micon; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public void SetIcon(string value) { _micon = value; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public string GetIconSprite() { return _mIconSprite; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public void SetIconSprite(string value) { _mIconSprite = value; }
  }

}
