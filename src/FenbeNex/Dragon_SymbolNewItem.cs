/*
 * A protobuf-net record that repeats the Cashcove_SymbolItem layout: the same five members at tags
 * 1 to 5, with the same names and types, plus six more strings at tags 6 to 11. Because the shared
 * tags match, bytes written from either type can be read as the other, and the extra tags are kept
 * in the extension object. Each member is exposed both as a bound property and as Get/Set methods
 * over one backing field.
 */
namespace FenbeNex
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Dragon_SymbolNewItem")]
  public class Dragon_SymbolNewItem : global::ProtoBuf.IExtensible
  {
    public Dragon_SymbolNewItem() {}

    /// <summary>
    /// The varint-encoded id at tag 1 uses the same tag and format as
    /// Cashcove_SymbolItem.mSymbolID. Zero is the default and is not emitted.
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
    /// Tags 2 to 5 repeat Cashcove_SymbolItem's string members one for one. Changing any of these
    /// tags or types breaks cross-reading between the two types.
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
    /// <summary>
    /// Tag 4 mirrors micon in Cashcove_SymbolItem and keeps the same lowercase name string in the
    /// contract.
    /// </summary>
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
    /// This is the first member beyond the shared layout. A Cashcove_SymbolItem reader keeps tags 6
    /// to 11 as unknown data rather than failing.
    /// </summary>
    private string _mIconJackpot = string.Empty;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"mIconJackpot", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string mIconJackpot
    {
      get { return _mIconJackpot; }
      set { _mIconJackpot = value; }
    }
    /// <summary>
    /// Five strings at tags 7 to 11, one per colour-named member. Like the others, each defaults to
    /// string.Empty, and an empty one is left off the wire.
    /// </summary>
    private string _mDragonWhite = string.Empty;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"mDragonWhite", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string mDragonWhite
    {
      get { return _mDragonWhite; }
      set { _mDragonWhite = value; }
    }
    private string _mDragonRed = string.Empty;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"mDragonRed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string mDragonRed
    {
      get { return _mDragonRed; }
      set { _mDragonRed = value; }
    }
    private string _mDragonBlack = string.Empty;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"mDragonBlack", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string mDragonBlack
    {
      get { return _mDragonBlack; }
      set { _mDragonBlack = value; }
    }
    private string _mDragonBlue = string.Empty;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"mDragonBlue", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string mDragonBlue
    {
      get { return _mDragonBlue; }
      set { _mDragonBlue = value; }
    }
    private string _mDragonYellow = string.Empty;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"mDragonYellow", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string mDragonYellow
    {
      get { return _mDragonYellow; }
      set { _mDragonYellow = value; }
    }
    /// <summary>
    /// Holds tags not declared in this class so they survive a round trip. GetExtensionObject
    /// allocates it only when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      /// <summary>
      /// The setters come first and the getters after, but each pair still targets the same field.
      /// For example, SetDragonRed followed by GetDragonRed returns the value just set.
      /// </summary>
      [global::System.Runtime.CompilerServices.SpecialName]
      public void SetSymbolId(int value) { _mSymbolID = value; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public void SetShorthand(string value) { _mShorthand = value; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public string GetSymbols() { return _mSymbols; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public void SetSymbols(string value) { _mSymbols = value; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public void SetIcon(string value) { _micon = value; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public void SetIconSprite(string value) { _mIconSprite = value; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public void SetIconJackpot(string value) { _mIconJackpot = value; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public void SetDragonWhite(string value) { _mDragonWhite = value; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public void SetDragonRed(string value) { _mDragonRed = value; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public void SetDragonBlack(string value) { _mDragonBlack = value; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public void SetDragonBlue(string value) { _mDragonBlue = value; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public void SetDragonYellow(string value) { _mDragonYellow = value; }
      /// <summary>
      /// These read-side accessors have no fallback logic. Each returns whatever the matching
      /// setter or property last stored, or the initial 0 or string.Empty if nothing was stored.
      /// </summary>
      [global::System.Runtime.CompilerServices.SpecialName]
      public int GetSymbolId() { return _mSymbolID; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public string GetShorthand() { return _mShorthand; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public string GetIconSprite() { return _mIconSprite; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public string GetIconJackpot() { return _mIconJackpot; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public string GetIcon() { return _micon; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public string GetDragonBlue() { return _mDragonBlue; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public string GetDragonBlack() { return _mDragonBlack; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public string GetDragonRed() { return _mDragonRed; }
      [global::System.Runtime.CompilerServices.SpecialName]
      public string GetDragonYellow() { return _mDragonYellow; }
      /// <summary>
      /// This is the last accessor in the class. A new member needs a tag above 11 so that existing
      /// encoded data keeps its meaning.
      /// </summary>
      [global::System.Runtime.CompilerServices.SpecialName]
      public string GetDragonWhite() { return _mDragonWhite; }
  }

}
