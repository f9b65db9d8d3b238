/*
 * Defines a protobuf-net table: Language_BanderDaDu wraps a repeated list of
 * Language_BanderDaDuItem rows at tag 1, and each row has an int mID at tag 1 and three strings at
 * tags 2 to 4. Its tags and types match Language_BanderADuQItem, so bytes from either decode into
 * the other, but not into LanguageItem, where tag 2 is cnValue. Properties and Get/Set methods
 * share each backing field.
 */
namespace FenbeNex {
    using System;
    using System.Collections.Generic;
    using ProtoBuf;
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Language_BanderDaDuItem")]
    public partial class Language_BanderDaDuItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Written as a plain varint: 300 encodes as AC 02, negatives take ten bytes, and 0 is
        /// omitted as the default.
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
        /// Empty by default, matching DefaultValue, so a row without this tag returns an empty
        /// string and an empty string is not sent.
        /// </summary>
        private string _enValue = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"enValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string enValue
        {
            get { return _enValue; }
            set { _enValue = value; }
        }

        private string _thValue = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"thValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string thValue
        {
            get { return _thValue; }
            set { _thValue = value; }
        }
        /// <summary>
        /// The key for tag 4 as a length-delimited field is (4 &lt;&lt; 3) | 2 = 34, the byte 0x22.
        /// </summary>
        private string _inValue = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"inValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string inValue
        {
            get { return _inValue; }
            set { _inValue = value; }
        }
        /// <summary>
        /// Collects fields with tags this row does not declare, so that a tag 5 value, for example,
        /// is carried through a read-then-write round trip.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        [global::System.Runtime.CompilerServices.SpecialName]
        public int GetMID() => _mID;
        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetMID(int value) => _mID = value;
        [global::System.Runtime.CompilerServices.SpecialName]
        public string GetEnValue() => _enValue;
        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetEnValue(string value) => _enValue = value;
        [global::System.Runtime.CompilerServices.SpecialName]
        public string GetThValue() => _thValue;
        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetThValue(string value) => _thValue = value;
        [global::System.Runtime.CompilerServices.SpecialName]
        public string GetInValue() => _inValue;
        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetInValue(string value) => _inValue = value;
    }
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Language_BanderDaDu")]
    public partial class Language_BanderDaDu : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Has no setter, so deserialization adds rows to this instance; decoding a second buffer
        /// into the same object appends rather than replaces.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Language_BanderDaDuItem> _mSzDataList = new global::System.Collections.Generic.List<Language_BanderDaDuItem>();
        [global::ProtoBuf.ProtoMember(1, Name = @"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Language_BanderDaDuItem> mSzDataList
        {
            get { return _mSzDataList; }
        }
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// Hands back the list itself, not a copy; rows added through it are included the next time
        /// this object is serialized.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        public List<Language_BanderDaDuItem> GetDataList() => _mSzDataList;
    }
}
