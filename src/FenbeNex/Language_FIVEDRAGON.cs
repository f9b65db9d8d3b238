/*
 * Declares two protobuf-net message types: a record holding an integer mID plus five strings at
 * tags 2 through 6, and a wrapper whose only field, tag 1, is a repeated list of those records. A
 * reader builds the wrapper, then decodes each tag-1 entry into a new record and adds it to the
 * list. Unknown tags on either type go to that type's extension object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace FenbeNex
{
    [Serializable]
    [ProtoContract(Name = "Language_FIVEDRAGONItem")]
    public class Language_FIVEDRAGONItem : IExtensible
    {
        public Language_FIVEDRAGONItem()
        {
        }

        private int _mID;
        /// <summary>
        /// TwosComplement encodes mID as an ordinary varint, so a negative ID takes ten bytes. An
        /// ID equal to DefaultValue(0) is skipped on write, so 0 and a missing ID read back the
        /// same.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = "mID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int mID
        {
            get { return _mID; }
            set { _mID = value; }
        }

        /// <summary>
        /// Starts as string.Empty, not null, so a record whose input lacks tag 2 still yields an
        /// empty string; the four string fields below work the same way.
        /// </summary>
        private string _cnValue = string.Empty;
        [ProtoMember(2, IsRequired = false, Name = "cnValue", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string cnValue
        {
            get { return _cnValue; }
            set { _cnValue = value; }
        }

        private string _enValue = string.Empty;
        [ProtoMember(3, IsRequired = false, Name = "enValue", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string enValue
        {
            get { return _enValue; }
            set { _enValue = value; }
        }

        private string _viValue = string.Empty;
        [ProtoMember(4, IsRequired = false, Name = "viValue", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string viValue
        {
            get { return _viValue; }
            set { _viValue = value; }
        }

        private string _thValue = string.Empty;
        [ProtoMember(5, IsRequired = false, Name = "thValue", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string thValue
        {
            get { return _thValue; }
            set { _thValue = value; }
        }

        private string _inValue = string.Empty;
        [ProtoMember(6, IsRequired = false, Name = "inValue", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string inValue
        {
            get { return _inValue; }
            set { _inValue = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable]
    [ProtoContract(Name = "Language_FIVEDRAGON")]
    public class Language_FIVEDRAGON : IExtensible
    {
        public Language_FIVEDRAGON()
        {
        }

        /// <summary>
        /// Readonly with only a getter, so protobuf-net adds decoded records into this same list.
        /// Merging into a wrapper that already has records appends to them instead of replacing
        /// them.
        /// </summary>
        private readonly List<Language_FIVEDRAGONItem> _mSzDataList = new List<Language_FIVEDRAGONItem>();

        [ProtoMember(1, Name = "mSzDataList", DataFormat = DataFormat.Default)]
        public List<Language_FIVEDRAGONItem> mSzDataList
        {
            get { return _mSzDataList; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
