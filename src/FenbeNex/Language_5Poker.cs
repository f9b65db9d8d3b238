/*
 * Defines a protobuf-net string table in which Language_5Poker holds a repeated list of
 * Language_5PokerItem rows under tag 1. Each row carries an int mID (tag 1) and five strings (tags
 * 2 to 6), reachable through both properties and Get/Set pairs over the same fields. These tags
 * and types match LanguageItem exactly, so bytes written from one table decode field for field
 * into the other. Rows are kept in wire order, with no lookup or de-duplication by mID.
 */
namespace FenbeNex {
    using System;
    using System.Collections.Generic;
    using ProtoBuf;
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Language_5PokerItem")]
    public partial class Language_5PokerItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Encoded as a plain varint: small positive ids such as 5 take one byte, any negative id
        /// takes ten, and 0 is omitted because it equals the default.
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
        /// Strings begin as empty so that an absent tag reads back as empty, never null; an empty
        /// value is also not written, since it matches DefaultValue.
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
        /// Tag 6 with length-delimited wire type gives the key byte 0x32, that is (6 &lt;&lt; 3) |
        /// 2 = 50.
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
        /// Created lazily by GetExtensionObject when asked to, and holds any fields with tags
        /// beyond 6 so a round trip keeps them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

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
        /// Accepts null; the value is then returned as null by both inValue and GetInValue.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetInValue(string value) => _inValue = value;
    }
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Language_5Poker")]
    public partial class Language_5Poker : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Readonly without a setter, so each deserialize call adds rows to this one list. Each row
        /// goes on the wire as its own tag 1 record with key byte 0x0A, that is (1 &lt;&lt; 3) | 2.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Language_5PokerItem> _mSzDataList = new global::System.Collections.Generic.List<Language_5PokerItem>();
        [global::ProtoBuf.ProtoMember(1, Name = @"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Language_5PokerItem> mSzDataList
        {
            get { return _mSzDataList; }
        }
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// Hands out the same list instance the serializer writes from, so edits made through it
        /// are saved with the object.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        public List<Language_5PokerItem> GetDataList() => _mSzDataList;
    }
}
