/*
 * Defines two protobuf-net message types: Dragon_SymbolItem, a record of one integer symbol id
 * followed by ten string values, and Dragon_Symbol, which carries a list of those records under
 * field 1. Every member is optional on the wire and carries a default of 0 or an empty string, so
 * only values that differ from those defaults take up bytes. Each value can be reached through its
 * property or through a Get/Set method pair on the same backing field. Undeclared fields found
 * while reading are held in an extension slot on each object and are written out again when that
 * object is serialized.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

#pragma warning disable 169, 1591

namespace FenbeNex
{
    /// <summary>
    /// One symbol record. A new instance has mSymbolID 0 and string.Empty in all ten string fields,
    /// and in that state it serializes to zero bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Dragon_SymbolItem")]
    public class Dragon_SymbolItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Tag 1, a TwosComplement varint. For example, an item with only mSymbolID 7 and
        /// mShorthand "AB" set encodes as 0x08 0x07 for this field, then key 0x12, length 2 and the
        /// two characters for tag 2: six bytes in all.
        /// </summary>
        private int _mSymbolID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mSymbolID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mSymbolID
        {
            get { return _mSymbolID; }
            set { _mSymbolID = value; }
        }
        /// <summary>
        /// GetSymbolID and SetSymbolID are plain accessors on the same field as the property;
        /// nothing checks that ids are unique across items.
        /// </summary>
        public int GetSymbolID()
        {
        return _mSymbolID;
        }

        public void SetSymbolID(int symbolID)
        {
        _mSymbolID = symbolID;
        }
        /// <summary>
        /// String fields start as string.Empty, so reading one from a fresh item gives an empty
        /// string until a null is set; an empty or null value is not written.
        /// </summary>
        private string _mShorthand = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mShorthand", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mShorthand
        {
            get { return _mShorthand; }
            set { _mShorthand = value; }
        }
        public string GetShorthand()
        {
        return _mShorthand;
        }

        public void SetShorthand(string shorthand)
        {
        _mShorthand = shorthand;
        }
        /// <summary>
        /// Tag 3 stores its text exactly as given; nothing in this class splits or parses its
        /// content.
        /// </summary>
        private string _mSymbols = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"mSymbols", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mSymbols
        {
            get { return _mSymbols; }
            set { _mSymbols = value; }
        }
        public string GetSymbols()
        {
        return _mSymbols;
        }

        public void SetSymbols(string symbols)
        {
        _mSymbols = symbols;
        }
        /// <summary>
        /// The lowercase micon property is the one reached through GetIcon and SetIcon; its wire
        /// name is micon, so renaming the property leaves the binary tag 4 unchanged but changes
        /// the name in any schema taken from the contract.
        /// </summary>
        private string _micon = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"micon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string micon
        {
            get { return _micon; }
            set { _micon = value; }
        }
        public string GetIcon()
        {
        return _micon;
        }

        public void SetIcon(string icon)
        {
        _micon = icon;
        }
        /// <summary>
        /// Tags 5 and 6 follow the same rules as the other strings: stored as given, omitted when
        /// empty or null.
        /// </summary>
        private string _mIconSprite = string.Empty;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"mIconSprite", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mIconSprite
        {
            get { return _mIconSprite; }
            set { _mIconSprite = value; }
        }
        public string GetIconSprite()
        {
        return _mIconSprite;
        }

        public void SetIconSprite(string iconSprite)
        {
        _mIconSprite = iconSprite;
        }
        private string _mIconJackpot = string.Empty;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"mIconJackpot", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mIconJackpot
        {
            get { return _mIconJackpot; }
            set { _mIconJackpot = value; }
        }
        public string GetIconJackpot()
        {
        return _mIconJackpot;
        }

        public void SetIconJackpot(string iconJackpot)
        {
        _mIconJackpot = iconJackpot;
        }
        /// <summary>
        /// Tags 7 to 11 are five more strings with identical rules; each has its own Get/Set pair
        /// and no shared logic ties them together.
        /// </summary>
        private string _mDragonWhite = string.Empty;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"mDragonWhite", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mDragonWhite
        {
            get { return _mDragonWhite; }
            set { _mDragonWhite = value; }
        }
        public string GetDragonWhite()
        {
        return _mDragonWhite;
        }

        public void SetDragonWhite(string dragonWhite)
        {
        _mDragonWhite = dragonWhite;
        }
        private string _mDragonRed = string.Empty;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"mDragonRed", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mDragonRed
        {
            get { return _mDragonRed; }
            set { _mDragonRed = value; }
        }
        public string GetDragonRed()
        {
        return _mDragonRed;
        }

        public void SetDragonRed(string dragonRed)
        {
        _mDragonRed = dragonRed;
        }
        private string _mDragonBlack = string.Empty;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"mDragonBlack", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mDragonBlack
        {
            get { return _mDragonBlack; }
            set { _mDragonBlack = value; }
        }
        public string GetDragonBlack()
        {
        return _mDragonBlack;
        }

        public void SetDragonBlack(string dragonBlack)
        {
        _mDragonBlack = dragonBlack;
        }
        private string _mDragonBlue = string.Empty;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"mDragonBlue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mDragonBlue
        {
            get { return _mDragonBlue; }
            set { _mDragonBlue = value; }
        }
        public string GetDragonBlue()
        {
        return _mDragonBlue;
        }

        public void SetDragonBlue(string dragonBlue)
        {
        _mDragonBlue = dragonBlue;
        }
        private string _mDragonYellow = string.Empty;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"mDragonYellow", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mDragonYellow
        {
            get { return _mDragonYellow; }
            set { _mDragonYellow = value; }
        }
        public string GetDragonYellow()
        {
        return _mDragonYellow;
        }

        public void SetDragonYellow(string dragonYellow)
        {
        _mDragonYellow = dragonYellow;
        }
        /// <summary>
        /// Stays null until the library requests it with createIfMissing true; it then keeps fields
        /// read from the wire that this class does not declare.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Passes the field by ref so Extensible.GetExtensionObject can create the extension object
        /// and store it in place when asked; with false it may return null.
        /// </summary>
        private global::ProtoBuf.IExtension GetExtension(bool createIfMissing)
        {
          return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        /// <summary>
        /// Explicit IExtensible member used by the serializer; it forwards to GetExtension, so both
        /// reach the same stored extension.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return GetExtension(createIfMissing); }
    }
}

namespace FenbeNex
{
    /// <summary>
    /// Top-level message whose only declared field, tag 1, is the repeated list of
    /// Dragon_SymbolItem records, kept in the order they arrive.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Dragon_Symbol")]
    public class Dragon_Symbol : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Readonly and created inline, so it is never null and never replaced. With no setter,
        /// deserializing fills this same list, and reading into an instance that already holds
        /// items appends to them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<FenbeNex.Dragon_SymbolItem> _mSzDataList = new global::System.Collections.Generic.List<FenbeNex.Dragon_SymbolItem>();
        [global::ProtoBuf.ProtoMember(1, Name=@"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<FenbeNex.Dragon_SymbolItem> mSzDataList
        {
            get { return _mSzDataList; }
        }

        /// <summary>
        /// Returns the live list rather than a copy, so changes a caller makes to it are what the
        /// next serialization writes.
        /// </summary>
        public System.Collections.Generic.List<Dragon_SymbolItem> GetSzDataList()
        {
        return _mSzDataList;
        }

        private global::ProtoBuf.IExtension extensionObject;
        private global::ProtoBuf.IExtension GetExtension(bool createIfMissing)
        {
          return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return GetExtension(createIfMissing); }
    }
}

#pragma warning restore 169, 1591
