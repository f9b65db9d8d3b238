/*
 * Defines two protobuf-net message types: Dragon_SymbolPoolItem, a record of one reel id, one
 * symbol string and ten integer values split into mMainReel1–5 and mFreeReel1–5, and
 * Dragon_SymbolPool, which carries a list of those records under field 1. Every member is optional
 * on the wire with a default of 0 or an empty string, so only values that differ from those
 * defaults are encoded. Each value has a property and a Get/Set method pair over one backing
 * field. Undeclared fields seen while reading are kept in a per-object extension slot and written
 * out again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

#pragma warning disable 169, 1591

namespace FenbeNex
{
    /// <summary>
    /// One pool record; a new instance has 0 in every int and string.Empty in mSymbol, and in that
    /// state it encodes to zero bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Dragon_SymbolPoolItem")]
    public class Dragon_SymbolPoolItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Tag 1, a TwosComplement varint. For example, an item with mReelID 3 and everything else
        /// at its default serializes to just 0x08 0x03, two bytes; a negative value would be
        /// sign-extended to ten bytes.
        /// </summary>
        private int _mReelID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mReelID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mReelID
        {
            get { return _mReelID; }
            set { _mReelID = value; }
        }

        /// <summary>
        /// GetReelID and SetReelID are plain accessors on the same field as mReelID; nothing checks
        /// the value's range or that it is unique across items.
        /// </summary>
        public int GetReelID()
        {
        return _mReelID;
        }

        public void SetReelID(int reelID)
        {
        _mReelID = reelID;
        }
        /// <summary>
        /// Tag 2, stored exactly as given. It starts as string.Empty, and an empty or null value is
        /// omitted when serialized.
        /// </summary>
        private string _mSymbol = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mSymbol", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mSymbol
        {
            get { return _mSymbol; }
            set { _mSymbol = value; }
        }

        public string GetSymbol()
        {
        return _mSymbol;
        }

        public void SetSymbol(string symbol)
        {
        _mSymbol = symbol;
        }
        /// <summary>
        /// Tags 3 to 7 hold mMainReel1 to mMainReel5 in order; each is an independent int with the
        /// same encoding and default rules as mReelID, and no code here relates them to each other.
        /// </summary>
        private int _mMainReel1;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"mMainReel1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mMainReel1
        {
            get { return _mMainReel1; }
            set { _mMainReel1 = value; }
        }
        /// <summary>
        /// Each Get/Set pair for a reel field reads or writes the same backing field as its
        /// property, so either path changes the one stored value.
        /// </summary>
        public int GetMainReel1()
        {
        return _mMainReel1;
        }

        public void SetMainReel1(int mainReel1)
        {
        _mMainReel1 = mainReel1;
        }
        private int _mMainReel2;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"mMainReel2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mMainReel2
        {
            get { return _mMainReel2; }
            set { _mMainReel2 = value; }
        }
        public int GetMainReel2()
        {
        return _mMainReel2;
        }

        public void SetMainReel2(int mainReel2)
        {
        _mMainReel2 = mainReel2;
        }
        private int _mMainReel3;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"mMainReel3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mMainReel3
        {
            get { return _mMainReel3; }
            set { _mMainReel3 = value; }
        }
        public int GetMainReel3()
        {
        return _mMainReel3;
        }

        public void SetMainReel3(int mainReel3)
        {
        _mMainReel3 = mainReel3;
        }
        private int _mMainReel4;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"mMainReel4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mMainReel4
        {
            get { return _mMainReel4; }
            set { _mMainReel4 = value; }
        }
        public int GetMainReel4()
        {
        return _mMainReel4;
        }

        public void SetMainReel4(int mainReel4)
        {
        _mMainReel4 = mainReel4;
        }
        private int _mMainReel5;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"mMainReel5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mMainReel5
        {
            get { return _mMainReel5; }
            set { _mMainReel5 = value; }
        }
        public int GetMainReel5()
        {
        return _mMainReel5;
        }

        public void SetMainReel5(int mainReel5)
        {
        _mMainReel5 = mainReel5;
        }
        /// <summary>
        /// Tags 8 to 12 hold mFreeReel1 to mFreeReel5, continuing the numbering after the main
        /// reels; values are stored as given, with no range check.
        /// </summary>
        private int _mFreeReel1;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"mFreeReel1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mFreeReel1
        {
            get { return _mFreeReel1; }
            set { _mFreeReel1 = value; }
        }
        public int GetFreeReel1()
        {
        return _mFreeReel1;
        }

        public void SetFreeReel1(int freeReel1)
        {
        _mFreeReel1 = freeReel1;
        }
        private int _mFreeReel2;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"mFreeReel2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mFreeReel2
        {
            get { return _mFreeReel2; }
            set { _mFreeReel2 = value; }
        }
        public int GetFreeReel2()
        {
        return _mFreeReel2;
        }

        public void SetFreeReel2(int freeReel2)
        {
        _mFreeReel2 = freeReel2;
        }
        private int _mFreeReel3;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"mFreeReel3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mFreeReel3
        {
            get { return _mFreeReel3; }
            set { _mFreeReel3 = value; }
        }
        public int GetFreeReel3()
        {
        return _mFreeReel3;
        }

        public void SetFreeReel3(int freeReel3)
        {
        _mFreeReel3 = freeReel3;
        }
        private int _mFreeReel4;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"mFreeReel4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mFreeReel4
        {
            get { return _mFreeReel4; }
            set { _mFreeReel4 = value; }
        }
        public int GetFreeReel4()
        {
        return _mFreeReel4;
        }

        public void SetFreeReel4(int freeReel4)
        {
        _mFreeReel4 = freeReel4;
        }
        private int _mFreeReel5;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"mFreeReel5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mFreeReel5
        {
            get { return _mFreeReel5; }
            set { _mFreeReel5 = value; }
        }
        public int GetFreeReel5()
        {
        return _mFreeReel5;
        }

        public void SetFreeReel5(int freeReel5)
        {
        _mFreeReel5 = freeReel5;
        }
        /// <summary>
        /// Stays null until the library asks for it with createIfMissing true; it then holds fields
        /// from the wire that this class does not declare.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Hands the field by ref to Extensible.GetExtensionObject so a newly created extension can
        /// be stored in place; with createIfMissing false it may return null.
        /// </summary>
        private global::ProtoBuf.IExtension GetExtension(bool createIfMissing)
        {
          return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        /// <summary>
        /// Explicit IExtensible member that the serializer calls; it forwards to GetExtension, so
        /// both paths share one extension object.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return GetExtension(createIfMissing); }
    }
}

namespace FenbeNex
{
    /// <summary>
    /// Top-level message whose only declared field, tag 1, is the repeated list of
    /// Dragon_SymbolPoolItem records, in the order they were read or added.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Dragon_SymbolPool")]
    public class Dragon_SymbolPool : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Readonly and created inline, so it is never null and never replaced. Without a setter,
        /// deserializing adds decoded items to this list, and reading into an instance that already
        /// has items appends instead of replacing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<FenbeNex.Dragon_SymbolPoolItem> _mSzDataList = new global::System.Collections.Generic.List<FenbeNex.Dragon_SymbolPoolItem>();
        [global::ProtoBuf.ProtoMember(1, Name=@"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<FenbeNex.Dragon_SymbolPoolItem> mSzDataList
        {
            get { return _mSzDataList; }
        }
        /// <summary>
        /// Returns the live list, not a copy, so callers that edit it change both this object's
        /// state and its next serialized output.
        /// </summary>
        public System.Collections.Generic.List<Dragon_SymbolPoolItem> GetSzDataList()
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
