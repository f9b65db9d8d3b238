/*
 * Defines protobuf-net message contracts for tables of per-language strings. Each item class pairs
 * an integer mID with several string columns, and each container class holds one repeated list of
 * its item class under field 1. Deserializing a container fills its list with one item object per
 * encoded entry. Each item's strings start as string.Empty, so columns absent from the data read
 * back empty instead of null. Every item property has a matching GetX/SetX method that reads or
 * writes the same backing field, so both paths see identical state.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Collections.Generic;
namespace FenbeNex
{
    /// <summary>
    /// Message with four fields: mID at tag 1 and the strings enValue, thValue and inValue at tags
    /// 2, 3 and 4. Take an entry with mID 5 and enValue "a". It encodes as the bytes 08 05 12 01
    /// 61. Key 0x08 is tag 1 with varint wire type, and key 0x12 is tag 2 as length-delimited.
    /// These are followed by the length 1 and the UTF-8 byte of the text.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Language_BanderQItem")]
    public class Language_BanderQItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Backing field for mID. It starts at 0, which is also the declared default, so an item
        /// whose mID is 0 writes no tag 1 at all. A reader cannot tell that item apart from one
        /// whose mID was never set.
        /// </summary>
        private int _mID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int mID
        {
        get { return _mID;}
        set { _mID = value;}
        }
        /// <summary>
        /// Its ProtoMember attribute sits on the enValue property further down. protobuf-net
        /// matches members by tag, so where this field and its property appear in the source has no
        /// effect on the encoded form.
        /// </summary>
        private string _enValue = string.Empty;

        /// <summary>
        /// Starts as string.Empty rather than null, so a thValue missing from the data reads back
        /// as an empty string. The tag-3 property that exposes it is declared below.
        /// </summary>
        private string _thValue = string.Empty;

        private string _inValue = string.Empty;
        /// <summary>
        /// Tag 4 is declared here ahead of tags 3 and 2. Only the tag number identifies the column
        /// on the wire. Renumbering it would route existing data into a different property, while
        /// moving the declaration would not.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"inValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string inValue
        {
        get { return _inValue;}
        set { _inValue = value;}
        }
        /// <summary>
        /// DefaultValue is set to the empty string, so protobuf-net skips thValue on write whenever
        /// it equals "". An empty column therefore costs no bytes in the output.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"thValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string thValue
        {
        get { return _thValue;}
        set { _thValue = value;}
        }
        /// <summary>
        /// Tag 2 with length-delimited wire type. The string is written as UTF-8 after a varint
        /// byte count, so a three-byte character adds three to that count, not one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"enValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string enValue
        {
        get { return _enValue;}
        set { _enValue = value;}
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit IExtensible implementation. protobuf-net calls it to keep fields whose tags
        /// this class does not declare. The store is created lazily, only when createIfMissing is
        /// true, so an item that never met an unknown tag keeps extensionObject null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) 
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Reads the same field as the mID property, so values set through SetMID and through the
        /// property are interchangeable.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        public int GetMID() {
            return _mID;
        }

        /// <summary>
        /// Accepts any int, negatives included. Nothing here compares the value with the mID of
        /// other items in a list, so duplicates are possible.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetMID(int value) {
            _mID = value;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public string GetEnValue() {
            return _enValue;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetEnValue(string value) {
            _enValue = value;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public string GetThValue() {
            return _thValue;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetThValue(string value) {
            _thValue = value;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public string GetInValue() {
            return _inValue;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetInValue(string value) {
            _inValue = value;
        }

    }
  
    /// <summary>
    /// Container whose only data is the repeated tag-1 list of Language_BanderQItem. Each element
    /// is written, in list order, as its own length-delimited submessage behind key 0x0A.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Language_BanderQ")]
    public class Language_BanderQ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Readonly and created with the object, so the list is never null. protobuf-net has no
        /// setter to call and adds decoded items to this existing instance instead. A second
        /// deserialize into the same container therefore appends rather than replaces.
        /// </summary>
        private readonly global::System.Collections.Generic.List<FenbeNex.Language_BanderQItem> _mSzDataList = new global::System.Collections.Generic.List<FenbeNex.Language_BanderQItem>();
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.Default, Name=@"mSzDataList")]
        public global::System.Collections.Generic.List<FenbeNex.Language_BanderQItem> mSzDataList
        {
            get { return _mSzDataList; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) 
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Hands out the live list rather than a copy. Callers that add, remove or sort through it
        /// change what the container serializes next.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        public global::System.Collections.Generic.List<FenbeNex.Language_BanderQItem> GetDataList() {
            return _mSzDataList;
        }

    }
  
    /// <summary>
    /// Same shape as Language_BanderQItem: mID at tag 1 and enValue, thValue and inValue at tags 2
    /// to 4, with matching formats. Bytes written from one of these item types decode field for
    /// field into the other.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Language_BanderSKItem")]
    public class Language_BanderSKItem : global::ProtoBuf.IExtensible
    {
        private int _mID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int mID
        {
        get { return _mID;}
        set { _mID = value;}
        }
        private string _enValue = string.Empty;
        /// <summary>
        /// An empty enValue equals the declared default, so it is skipped on write. Reading that
        /// item back leaves the initializer's string.Empty in place. A null assigned here is also
        /// not written, so it too reads back as string.Empty on a fresh object.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"enValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string enValue
        {
        get { return _enValue;}
        set { _enValue = value;}
        }
        private string _thValue = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"thValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string thValue
        {
        get { return _thValue;}
        set { _thValue = value;}
        }
        private string _inValue = string.Empty;
        /// <summary>
        /// Holds the tag-4 column. Its key byte on the wire is 0x22, which is tag 4 shifted left by
        /// three with length-delimited wire type 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"inValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string inValue
        {
        get { return _inValue;}
        set { _inValue = value;}
        }
        /// <summary>
        /// Unknown tags, such as a tag 5 string present in the input, are held here and written out
        /// again when this item is serialized.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) 
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [global::System.Runtime.CompilerServices.SpecialName]
        public int GetMID() {
            return _mID;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetMID(int value) {
            // Assigning 0 makes mID equal its default, so the next serialization writes no tag 1
            // for this item.
            _mID = value;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public string GetEnValue() {
            return _enValue;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetEnValue(string value) {
            _enValue = value;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public string GetThValue() {
            return _thValue;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetThValue(string value) {
            _thValue = value;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public string GetInValue() {
            return _inValue;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetInValue(string value) {
            _inValue = value;
        }

    }
  
    /// <summary>
    /// Container for Language_BanderSKItem entries. Apart from the element type it matches
    /// Language_BanderQ, including the use of tag 1 for the list.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Language_BanderSK")]
    public class Language_BanderSK : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// An empty list writes zero bytes. Since the list is the only field, an empty container
        /// serializes to an empty message.
        /// </summary>
        private readonly global::System.Collections.Generic.List<FenbeNex.Language_BanderSKItem> _mSzDataList = new global::System.Collections.Generic.List<FenbeNex.Language_BanderSKItem>();
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.Default, Name=@"mSzDataList")]
        public global::System.Collections.Generic.List<FenbeNex.Language_BanderSKItem> mSzDataList
        {
            get { return _mSzDataList; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) 
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Returns the same reference as mSzDataList. A caller holding it across a deserialize into
        /// this container will see the appended items.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        public global::System.Collections.Generic.List<FenbeNex.Language_BanderSKItem> GetDataList() {
            return _mSzDataList;
        }

    }
  
    /// <summary>
    /// Another four-field item with the same tags as the Bander item classes. Only the contract
    /// Name differs, and protobuf-net does not put that name on the wire, so the encodings are
    /// interchangeable.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Language_Big2Item")]
    public class Language_Big2Item : global::ProtoBuf.IExtensible
    {
        private int _mID;
        /// <summary>
        /// TwosComplement writes mID as a plain varint, so 300 becomes AC 02. A negative ID such as
        /// -1 is sign-extended to 64 bits and takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int mID
        {
        get { return _mID;}
        set { _mID = value;}
        }
        private string _enValue = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"enValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string enValue
        {
        get { return _enValue;}
        set { _enValue = value;}
        }
        private string _thValue = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"thValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string thValue
        {
        get { return _thValue;}
        set { _thValue = value;}
        }
        /// <summary>
        /// Last of the three string columns in this item. It shares tag 4 with the inValue of the
        /// other four-field items.
        /// </summary>
        private string _inValue = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"inValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string inValue
        {
        get { return _inValue;}
        set { _inValue = value;}
        }
        /// <summary>
        /// Stays null until protobuf-net asks with createIfMissing set to true, which happens only
        /// when it meets a tag this class does not declare.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) 
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [global::System.Runtime.CompilerServices.SpecialName]
        public int GetMID() {
            return _mID;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetMID(int value) {
            _mID = value;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public string GetEnValue() {
            return _enValue;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetEnValue(string value) {
            _enValue = value;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public string GetThValue() {
            return _thValue;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetThValue(string value) {
            _thValue = value;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public string GetInValue() {
            return _inValue;
        }

        /// <summary>
        /// Replaces the tag-4 text. The item keeps no other copy, so the previous value is gone
        /// after this call.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetInValue(string value) {
            _inValue = value;
        }

    }
  
    /// <summary>
    /// Container for Language_Big2Item. It is encoded exactly like the other containers: zero or
    /// more tag-1 submessages and nothing else.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Language_Big2")]
    public class Language_Big2 : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The list is typed to Language_Big2Item. Items of the Bander classes cannot be added here
        /// even though their encoded form is the same.
        /// </summary>
        private readonly global::System.Collections.Generic.List<FenbeNex.Language_Big2Item> _mSzDataList = new global::System.Collections.Generic.List<FenbeNex.Language_Big2Item>();
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.Default, Name=@"mSzDataList")]
        public global::System.Collections.Generic.List<FenbeNex.Language_Big2Item> mSzDataList
        {
            get { return _mSzDataList; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) 
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Same list instance as the mSzDataList property. Clearing it empties what this container
        /// will serialize.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        public global::System.Collections.Generic.List<FenbeNex.Language_Big2Item> GetDataList() {
            return _mSzDataList;
        }

    }
  
    /// <summary>
    /// Six-field item: mID at tag 1, then cnValue, enValue, viValue, thValue and inValue at tags 2
    /// to 6. cnValue takes tag 2, so enValue moves to tag 3. If data written from a four-field item
    /// were read as this type, its enValue would land in cnValue, its thValue in enValue and its
    /// inValue in viValue.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Language_BirdsPartyItem")]
    public class Language_BirdsPartyItem : global::ProtoBuf.IExtensible
    {
        private int _mID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int mID
        {
        get { return _mID;}
        set { _mID = value;}
        }
        /// <summary>
        /// Starts empty like the other columns. An item with only an mID from 1 to 127 encodes to
        /// just the two bytes of tag 1, and an item with mID 0 encodes to nothing.
        /// </summary>
        private string _cnValue = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cnValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string cnValue
        {
        get { return _cnValue;}
        set { _cnValue = value;}
        }
        private string _enValue = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"enValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string enValue
        {
        get { return _enValue;}
        set { _enValue = value;}
        }
        /// <summary>
        /// Tag 4 here, whereas tag 4 is inValue in the four-field items. The two item families
        /// agree only on mID.
        /// </summary>
        private string _viValue = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"viValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string viValue
        {
        get { return _viValue;}
        set { _viValue = value;}
        }
        private string _thValue = string.Empty;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"thValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string thValue
        {
        get { return _thValue;}
        set { _thValue = value;}
        }
        /// <summary>
        /// Tag 6 with length-delimited wire type gives the single key byte 0x32.
        /// </summary>
        private string _inValue = string.Empty;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"inValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string inValue
        {
        get { return _inValue;}
        set { _inValue = value;}
        }
        /// <summary>
        /// Keeps unknown fields for this item. Tags 7 and up in the input, for example, are kept
        /// here and are not dropped.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) 
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [global::System.Runtime.CompilerServices.SpecialName]
        public int GetMID() {
            return _mID;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetMID(int value) {
            _mID = value;
        }

        /// <summary>
        /// Returns the tag-2 column directly. After a deserialize that lacked tag 2, this is
        /// string.Empty, not null.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        public string GetCnValue() {
            return _cnValue;
        }

        /// <summary>
        /// Also accepts null. A null value is then omitted on write, just as an empty string is.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetCnValue(string value) {
            _cnValue = value;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public string GetEnValue() {
            return _enValue;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetEnValue(string value) {
            _enValue = value;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public string GetViValue() {
            return _viValue;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetViValue(string value) {
            _viValue = value;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public string GetThValue() {
            return _thValue;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetThValue(string value) {
            _thValue = value;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public string GetInValue() {
            return _inValue;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetInValue(string value) {
            _inValue = value;
        }

    }
  
    /// <summary>
    /// Container for Language_BirdsPartyItem entries. It uses the same tag-1 repeated layout as the
    /// four-field containers, so only the element contents differ.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Language_BirdsParty")]
    public class Language_BirdsParty : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Created with the container and never reassigned. Every reader of mSzDataList and
        /// GetDataList works on this one list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<FenbeNex.Language_BirdsPartyItem> _mSzDataList = new global::System.Collections.Generic.List<FenbeNex.Language_BirdsPartyItem>();
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.Default, Name=@"mSzDataList")]
        public global::System.Collections.Generic.List<FenbeNex.Language_BirdsPartyItem> mSzDataList
        {
            get { return _mSzDataList; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) 
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Gives the same list as the property. Changes through either reference are visible
        /// through the other.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        public global::System.Collections.Generic.List<FenbeNex.Language_BirdsPartyItem> GetDataList() {
            return _mSzDataList;
        }

    }
  
    /// <summary>
    /// Same six tags and formats as Language_BirdsPartyItem, so the two item types decode each
    /// other's bytes column for column.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Language_CASHCOVEItem")]
    public class Language_CASHCOVEItem : global::ProtoBuf.IExtensible
    {
        private int _mID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int mID
        {
        get { return _mID;}
        set { _mID = value;}
        }
        /// <summary>
        /// Empty by default. When empty it is left out of the output, which keeps items that fill
        /// only a few columns short.
        /// </summary>
        private string _cnValue = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cnValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string cnValue
        {
        get { return _cnValue;}
        set { _cnValue = value;}
        }
        private string _enValue = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"enValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string enValue
        {
        get { return _enValue;}
        set { _enValue = value;}
        }
        private string _viValue = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"viValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string viValue
        {
        get { return _viValue;}
        set { _viValue = value;}
        }
        private string _thValue = string.Empty;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"thValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string thValue
        {
        get { return _thValue;}
        set { _thValue = value;}
        }
        /// <summary>
        /// inValue is the highest tag in this item. Keys stay one byte for tags up to 15, so all
        /// six fields use single-byte keys.
        /// </summary>
        private string _inValue = string.Empty;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"inValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string inValue
        {
        get { return _inValue;}
        set { _inValue = value;}
        }
        /// <summary>
        /// Lazily created store for undeclared tags. It is written back out with the declared
        /// fields when this item is serialized again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) 
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [global::System.Runtime.CompilerServices.SpecialName]
        public int GetMID() {
            return _mID;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetMID(int value) {
            _mID = value;
        }

        /// <summary>
        /// Reads the field that backs cnValue. A value set through SetCnValue is returned here and
        /// through the property alike.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        public string GetCnValue() {
            return _cnValue;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetCnValue(string value) {
            _cnValue = value;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public string GetEnValue() {
            return _enValue;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetEnValue(string value) {
            _enValue = value;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public string GetViValue() {
            return _viValue;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetViValue(string value) {
            _viValue = value;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public string GetThValue() {
            return _thValue;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetThValue(string value) {
            _thValue = value;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public string GetInValue() {
            return _inValue;
        }

        /// <summary>
        /// Writes the same field as the inValue setter. Whichever of the two runs last determines
        /// the serialized tag-6 value.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetInValue(string value) {
            _inValue = value;
        }

    }
  
    /// <summary>
    /// Container for Language_CASHCOVEItem entries. A container with three items writes three tag-1
    /// submessages, each prefixed with its own byte length.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Language_CASHCOVE")]
    public class Language_CASHCOVE : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Never null and never replaced. Deserializing adds to whatever items it already holds.
        /// </summary>
        private readonly global::System.Collections.Generic.List<FenbeNex.Language_CASHCOVEItem> _mSzDataList = new global::System.Collections.Generic.List<FenbeNex.Language_CASHCOVEItem>();
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.Default, Name=@"mSzDataList")]
        public global::System.Collections.Generic.List<FenbeNex.Language_CASHCOVEItem> mSzDataList
        {
            get { return _mSzDataList; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) 
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Exposes the live list. Code that iterates it while another caller adds items can hit the
        /// usual List enumeration error.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        public global::System.Collections.Generic.List<FenbeNex.Language_CASHCOVEItem> GetDataList() {
            return _mSzDataList;
        }

    }
  
    /// <summary>
    /// Six-field item with the same layout as Language_BirdsPartyItem and Language_CASHCOVEItem:
    /// mID at tag 1 and five string columns at tags 2 to 6.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Language_CasinoRouletteItem")]
    public class Language_CasinoRouletteItem : global::ProtoBuf.IExtensible
    {
        private int _mID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int mID
        {
        get { return _mID;}
        set { _mID = value;}
        }
        /// <summary>
        /// Starts as string.Empty. It is written only when the value is non-empty and non-null.
        /// </summary>
        private string _cnValue = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cnValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string cnValue
        {
        get { return _cnValue;}
        set { _cnValue = value;}
        }
        private string _enValue = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"enValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string enValue
        {
        get { return _enValue;}
        set { _enValue = value;}
        }
        /// <summary>
        /// Tag 4 column. With DefaultValue "" it is skipped when empty, so an item with only
        /// cnValue and enValue filled carries tags 1, 2 and 3 at most.
        /// </summary>
        private string _viValue = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"viValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string viValue
        {
        get { return _viValue;}
        set { _viValue = value;}
        }
        private string _thValue = string.Empty;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"thValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string thValue
        {
        get { return _thValue;}
        set { _thValue = value;}
        }
        private string _inValue = string.Empty;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"inValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string inValue
        {
        get { return _inValue;}
        set { _inValue = value;}
        }
        /// <summary>
        /// Undeclared fields read into this item are kept here and emitted again on the next
        /// serialize.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) 
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Returns the tag-1 value. Before any assignment or deserialize this is 0.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        public int GetMID() {
            return _mID;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetMID(int value) {
            _mID = value;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public string GetCnValue() {
            return _cnValue;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetCnValue(string value) {
            _cnValue = value;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public string GetEnValue() {
            return _enValue;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetEnValue(string value) {
            _enValue = value;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public string GetViValue() {
            return _viValue;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetViValue(string value) {
            _viValue = value;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public string GetThValue() {
            return _thValue;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetThValue(string value) {
            _thValue = value;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public string GetInValue() {
            return _inValue;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetInValue(string value) {
            _inValue = value;
        }

    }
  
    /// <summary>
    /// Container for Language_CasinoRouletteItem entries. Like the others, its list is the only
    /// serialized member.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Language_CasinoRoulette")]
    public class Language_CasinoRoulette : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Readonly, so the container always owns exactly this list. Items are added to it during
        /// deserialization.
        /// </summary>
        private readonly global::System.Collections.Generic.List<FenbeNex.Language_CasinoRouletteItem> _mSzDataList = new global::System.Collections.Generic.List<FenbeNex.Language_CasinoRouletteItem>();
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.Default, Name=@"mSzDataList")]
        public global::System.Collections.Generic.List<FenbeNex.Language_CasinoRouletteItem> mSzDataList
        {
            get { return _mSzDataList; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) 
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Same instance as mSzDataList. Sorting it changes the order in which entries are written
        /// next.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        public global::System.Collections.Generic.List<FenbeNex.Language_CasinoRouletteItem> GetDataList() {
            return _mSzDataList;
        }

    }
  
    /// <summary>
    /// Six-field item matching the other six-column items: mID at tag 1 and cnValue, enValue,
    /// viValue, thValue and inValue at tags 2 to 6.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Language_DominoItem")]
    public class Language_DominoItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Encoded with TwosComplement. An mID of 128 takes two varint bytes (80 01) after the key
        /// 0x08.
        /// </summary>
        private int _mID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int mID
        {
        get { return _mID;}
        set { _mID = value;}
        }
        private string _cnValue = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cnValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string cnValue
        {
        get { return _cnValue;}
        set { _cnValue = value;}
        }
        private string _enValue = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"enValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string enValue
        {
        get { return _enValue;}
        set { _enValue = value;}
        }
        private string _viValue = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"viValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string viValue
        {
        get { return _viValue;}
        set { _viValue = value;}
        }
        /// <summary>
        /// Tag 5 column, keyed by the byte 0x2A. When it is empty it is left out of the output.
        /// </summary>
        private string _thValue = string.Empty;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"thValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string thValue
        {
        get { return _thValue;}
        set { _thValue = value;}
        }
        private string _inValue = string.Empty;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"inValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string inValue
        {
        get { return _inValue;}
        set { _inValue = value;}
        }
        /// <summary>
        /// Created on first need by protobuf-net. It holds any tags this item does not declare so
        /// they survive a round trip.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) 
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [global::System.Runtime.CompilerServices.SpecialName]
        public int GetMID() {
            return _mID;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetMID(int value) {
            _mID = value;
        }

        /// <summary>
        /// Returns the cnValue backing field as is, without fallback to another column when empty.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        public string GetCnValue() {
            return _cnValue;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetCnValue(string value) {
            _cnValue = value;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public string GetEnValue() {
            return _enValue;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetEnValue(string value) {
            _enValue = value;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public string GetViValue() {
            return _viValue;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetViValue(string value) {
            _viValue = value;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public string GetThValue() {
            return _thValue;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetThValue(string value) {
            _thValue = value;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public string GetInValue() {
            return _inValue;
        }

        /// <summary>
        /// Stores the value in the same field the inValue property uses. Nothing is normalized, so
        /// surrounding whitespace is kept and serialized.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetInValue(string value) {
            _inValue = value;
        }

    }
  
}
