/*
 * Defines protobuf-net contracts for a keyed string table: Language wraps a repeated list of
 * LanguageItem rows, and each row pairs an int mID under tag 1 with five strings under tags 2 to
 * 6. Data flows from the Language root through its list into the rows. Each row value has a
 * property and a Get/Set pair over one backing field. Nothing here indexes rows by mID, so
 * duplicate or missing ids are kept as they arrive.
 */
namespace FenbeNex {
    using System;
    using System.Collections.Generic;
    using ProtoBuf;
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LanguageItem")]
    public partial class LanguageItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// An mID of 0 equals the declared default and is left off the wire, yet it still reads
        /// back as 0 because the field starts at 0.
        /// </summary>
        private int _mID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"mID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mID
        {
            get { return _mID; }
            set { _mID = value; }
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        public int GetMID() => _mID;
        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetMID(int value) => _mID = value;

        /// <summary>
        /// Each string starts as empty rather than null, matching its DefaultValue, so a row whose
        /// field was absent still yields an empty string. Strings travel as UTF-8 bytes behind a
        /// length prefix.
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
        private string _inValue = string.Empty;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"inValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string inValue
        {
            get { return _inValue; }
            set { _inValue = value; }
        }
        /// <summary>
        /// Buffers values under tags this class does not declare, for example a tag 7 string, so
        /// they are written back out unchanged when the row is serialized again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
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
        /// Stores null as given; neither inValue nor GetInValue turns it back into an empty string.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetInValue(string value) => _inValue = value;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Language")]
    public partial class Language : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The list is readonly and has no setter, so protobuf-net adds decoded rows into this
        /// instance. Merging a second payload into the same object appends its rows after the
        /// existing ones.
        /// </summary>
        private readonly global::System.Collections.Generic.List<LanguageItem> _mSzDataList = new global::System.Collections.Generic.List<LanguageItem>();
        [global::ProtoBuf.ProtoMember(1, Name = @"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<LanguageItem> mSzDataList
        {
            get { return _mSzDataList; }
        }
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// Returns the live list, not a copy: adding or removing rows through it changes what this
        /// object serializes next.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        public List<LanguageItem> GetDataList() => _mSzDataList;
    }
}
