/*
 * Defines a protobuf-net table: Language_BanderADuQ holds a repeated list of
 * Language_BanderADuQItem rows under tag 1, and each row holds an int mID plus three strings at
 * tags 2 to 4. Tag 2 here is enValue, while in LanguageItem tag 2 is cnValue, so a LanguageItem
 * payload read as this type would put its cnValue text into enValue and its enValue text into
 * thValue. Each value is exposed by a property and by Get/Set methods over one backing field.
 */
namespace FenbeNex {
    using System;
    using System.Collections.Generic;
    using ProtoBuf;
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Language_BanderADuQItem")]
    public partial class Language_BanderADuQItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Zero is the declared default and is not written; any negative id costs ten bytes as a
        /// varint.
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
        /// Starts empty, matching its DefaultValue, so an absent tag reads back as empty rather
        /// than null.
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
        /// Tag 4 as a length-delimited field has key byte (4 &lt;&lt; 3) | 2 = 34, or 0x22.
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
        /// Keeps fields whose tags exceed 4, such as the tag 5 and tag 6 strings of a LanguageItem
        /// payload, so they are not lost when this row is serialized again.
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

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Language_BanderADuQ")]
    public partial class Language_BanderADuQ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Readonly with no setter, so protobuf-net adds decoded rows into this list; merging a
        /// second payload appends after the existing rows.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Language_BanderADuQItem> _mSzDataList = new global::System.Collections.Generic.List<Language_BanderADuQItem>();
        [global::ProtoBuf.ProtoMember(1, Name = @"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Language_BanderADuQItem> mSzDataList
        {
            get { return _mSzDataList; }
        }
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// Returns the live list, so changes made through it change the next serialized output.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        public List<Language_BanderADuQItem> GetDataList() => _mSzDataList;
    }
}
