/*
 * Supplies a protobuf-net wrapper, Language_OGLOK, holding a repeated tag-1 list of
 * Language_OGLOKItem, where each item pairs an int mID at tag 1 with string values at tags 2
 * through 6. Both types start with every field at its declared default. An empty input therefore
 * decodes to a wrapper with an empty list, and any record missing a tag keeps 0 or an empty string
 * there.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace FenbeNex
{
    [Serializable]
    [ProtoContract(Name = "Language_OGLOKItem")]
    public class Language_OGLOKItem : IExtensible
    {
        public Language_OGLOKItem()
        {
        }

        private int _mID;
        /// <summary>
        /// Plain varint encoding via TwosComplement; the DefaultValue(0) attribute makes the
        /// serializer skip the field when mID is 0.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = "mID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int mID
        {
            get { return _mID; }
            set { _mID = value; }
        }

        /// <summary>
        /// Because the backing field starts as string.Empty and matches DefaultValue(""), an empty
        /// cnValue produces no bytes on the wire.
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

        /// <summary>
        /// Unknown tags from the input land here, so a tag 7 in the input survives a decode and
        /// re-encode of this item.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable]
    [ProtoContract(Name = "Language_OGLOK")]
    public class Language_OGLOK : IExtensible
    {
        public Language_OGLOK()
        {
        }

        /// <summary>
        /// Created once and never replaced; decoded items are added to it, so an existing instance
        /// merged with new data grows instead of being reset.
        /// </summary>
        private readonly List<Language_OGLOKItem> _mSzDataList = new List<Language_OGLOKItem>();

        [ProtoMember(1, Name = "mSzDataList", DataFormat = DataFormat.Default)]
        public List<Language_OGLOKItem> mSzDataList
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
