/*
 * Defines the protobuf-net contract for a list of records carried under tag 1 of a wrapper
 * message, where each record has an integer mID at tag 1 and string fields at tags 2 to 6. Its
 * layout matches the Language_FIVEDRAGON pair field for field, so bytes written by one decode as
 * the other. Both classes here keep unrecognized tags in an extension object so they survive a
 * round trip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace FenbeNex
{
    [Serializable]
    [ProtoContract(Name = "Language_FIVEDRAGONNEWItem")]
    public class Language_FIVEDRAGONNEWItem : IExtensible
    {
        public Language_FIVEDRAGONNEWItem()
        {
        }

        private int _mID;
        /// <summary>
        /// Written only when nonzero, since zero equals DefaultValue(0); under TwosComplement a
        /// negative mID such as -1 is written as ten varint bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = "mID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int mID
        {
            get { return _mID; }
            set { _mID = value; }
        }

        /// <summary>
        /// Initialised to string.Empty so a missing tag never leaves a null; an empty value is
        /// likewise omitted when serializing.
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
        /// Null until first needed; Extensible.GetExtensionObject creates it only when
        /// createIfMissing is true, which protobuf-net requests when it meets an unknown field.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable]
    [ProtoContract(Name = "Language_FIVEDRAGONNEW")]
    public class Language_FIVEDRAGONNEW : IExtensible
    {
        public Language_FIVEDRAGONNEW()
        {
        }

        /// <summary>
        /// Never reassigned, and the property has no setter, so deserialization appends items to
        /// this instance.
        /// </summary>
        private readonly List<Language_FIVEDRAGONNEWItem> _mSzDataList = new List<Language_FIVEDRAGONNEWItem>();

        [ProtoMember(1, Name = "mSzDataList", DataFormat = DataFormat.Default)]
        public List<Language_FIVEDRAGONNEWItem> mSzDataList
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
