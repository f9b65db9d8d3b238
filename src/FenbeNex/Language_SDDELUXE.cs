/*
 * Maps a protobuf message with a repeated tag-1 field of Language_SDDELUXEItem onto
 * Language_SDDELUXE, and each item onto an int mID plus five optional strings numbered 2 to 6.
 * Field numbers and types line up with the FIVEDRAGON, Gaple and OGLOK records. Each type here
 * carries its own extension object for tags it does not declare.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace FenbeNex
{
    [Serializable]
    [ProtoContract(Name = "Language_SDDELUXEItem")]
    public class Language_SDDELUXEItem : IExtensible
    {
        public Language_SDDELUXEItem()
        {
        }

        private int _mID;
        /// <summary>
        /// Optional with default 0, so mID = 0 is never emitted; mID = 5 is written as tag 1
        /// followed by the varint 5.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = "mID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int mID
        {
            get { return _mID; }
            set { _mID = value; }
        }

        /// <summary>
        /// Strings default to string.Empty; setting a field to an empty string makes it vanish from
        /// the next serialized output.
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
        /// Stays null for an item built in code until GetExtensionObject is called with
        /// createIfMissing true.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable]
    [ProtoContract(Name = "Language_SDDELUXE")]
    public class Language_SDDELUXE : IExtensible
    {
        public Language_SDDELUXE()
        {
        }

        /// <summary>
        /// No setter exists, so protobuf-net must populate this instance rather than assign a new
        /// list; entries keep their wire order.
        /// </summary>
        private readonly List<Language_SDDELUXEItem> _mSzDataList = new List<Language_SDDELUXEItem>();

        [ProtoMember(1, Name = "mSzDataList", DataFormat = DataFormat.Default)]
        public List<Language_SDDELUXEItem> mSzDataList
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
