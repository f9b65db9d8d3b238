/*
 * Defines a protobuf-net table whose root, Language_7Poker, carries a repeated list of
 * Language_7PokerItem rows under tag 1. A row holds an int mID at tag 1 and five strings at tags 2
 * to 6. Property and Get/Set methods share one backing field per value. The layout is the same as
 * LanguageItem and Language_5PokerItem, so payloads of any of the three decode into the others
 * field for field. Duplicate ids are not detected; rows stay in wire order.
 */
namespace FenbeNex {
    using System;
    using System.Collections.Generic;
    using ProtoBuf;
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Language_7PokerItem")]
    public partial class Language_7PokerItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Uses twos-complement varint encoding: an id of 1 takes one byte, -1 takes ten, and 0 is
        /// skipped as the default.
        /// </summary>
        private int _mID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"mID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mID
        {
            get { return _mID; }
            set { _mID = value; }
        }

        /// <summary>
        /// Every string field starts as empty, matching its DefaultValue, so a missing tag reads
        /// back as empty and an empty value is never written.
        /// </summary>
        private string _cnValue = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"cnValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string cnValue
        {
            get { return _cnValue; }
            set { _cnValue = value; }
        }

        private string _enValue = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"enValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string enValue
        {
            get { return _enValue; }
            set { _enValue = value; }
        }

        private string _viValue = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"viValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string viValue
        {
            get { return _viValue; }
            set { _viValue = value; }
        }

        private string _thValue = string.Empty;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"thValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string thValue
        {
            get { return _thValue; }
            set { _thValue = value; }
        }
        /// <summary>
        /// The key for tag 6 as a length-delimited field is (6 &lt;&lt; 3) | 2 = 50, the byte 0x32.
        /// </summary>
        private string _inValue = string.Empty;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"inValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string inValue
        {
            get { return _inValue; }
            set { _inValue = value; }
        }
        /// <summary>
        /// Holds values under tags not declared in this class, created only when GetExtensionObject
        /// is called with createIfMissing true, so unknown data is written back unchanged.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        [global::System.Runtime.CompilerServices.SpecialName]
        public int GetMID() => _mID;
        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetMID(int value) => _mID = value;
        [global::System.Runtime.CompilerServices.SpecialName]
        public string GetCnValue() => _cnValue;
        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetCnValue(string value) => _cnValue = value;
        [global::System.Runtime.CompilerServices.SpecialName]
        public string GetEnValue() => _enValue;
        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetEnValue(string value) => _enValue = value;
        [global::System.Runtime.CompilerServices.SpecialName]
        public string GetViValue() => _viValue;
        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetViValue(string value) => _viValue = value;
        [global::System.Runtime.CompilerServices.SpecialName]
        public string GetThValue() => _thValue;
        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetThValue(string value) => _thValue = value;
        [global::System.Runtime.CompilerServices.SpecialName]
        public string GetInValue() => _inValue;
        /// <summary>
        /// Stores null as given, and inValue then returns null too.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetInValue(string value) => _inValue = value;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Language_7Poker")]
    public partial class Language_7Poker : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Has no setter, so decoding fills this existing list; deserializing a second buffer into
        /// the same object appends its rows after the earlier ones.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Language_7PokerItem> _mSzDataList = new global::System.Collections.Generic.List<Language_7PokerItem>();
        [global::ProtoBuf.ProtoMember(1, Name = @"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Language_7PokerItem> mSzDataList
        {
            get { return _mSzDataList; }
        }
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// Returns the serialized list itself, so rows added or removed through it are written on
        /// the next serialize call.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        public List<Language_7PokerItem> GetDataList() => _mSzDataList;
    }
}
