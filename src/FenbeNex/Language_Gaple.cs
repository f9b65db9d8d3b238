/*
 * Describes two protobuf-net messages: Language_Gaple, which carries any number of
 * Language_GapleItem records as repeated tag 1, and the record itself, with an int mID and five
 * string values numbered 2 to 6. Decoding creates the container, then a fresh item for each tag-1
 * entry in stream order, so list order matches write order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace FenbeNex
{
    [Serializable]
    [ProtoContract(Name = "Language_GapleItem")]
    public class Language_GapleItem : IExtensible
    {
        public Language_GapleItem()
        {
        }

        private int _mID;
        /// <summary>
        /// With IsRequired false and a default of 0, an item whose mID is 0 writes no tag 1 at all;
        /// readers see 0 either way.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = "mID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int mID
        {
            get { return _mID; }
            set { _mID = value; }
        }

        /// <summary>
        /// Non-null from construction, so consumers reading cnValue or the later strings get an
        /// empty string when the input omitted that tag.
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

        /// <summary>
        /// Returns the lazily held store of tags this item does not declare; with createIfMissing
        /// false and nothing stored yet it returns null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable]
    [ProtoContract(Name = "Language_Gaple")]
    public class Language_Gaple : IExtensible
    {
        public Language_Gaple()
        {
        }

        /// <summary>
        /// The same List instance lives for the object's whole life, so anything holding a
        /// reference sees items added by deserialization.
        /// </summary>
        private readonly List<Language_GapleItem> _mSzDataList = new List<Language_GapleItem>();

        [ProtoMember(1, Name = "mSzDataList", DataFormat = DataFormat.Default)]
        public List<Language_GapleItem> mSzDataList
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
