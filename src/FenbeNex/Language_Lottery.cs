/*
 * Defines a protobuf-net wrapper whose tag 1 repeats Language_LotteryItem records, each carrying
 * an integer mID and three strings. Unlike Language_GapleItem, which puts enValue at tag 3, this
 * record numbers enValue 2, thValue 3 and inValue 4, so bytes from one type would land in the
 * wrong fields of the other.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace FenbeNex
{
    [Serializable]
    [ProtoContract(Name = "Language_LotteryItem")]
    public class Language_LotteryItem : IExtensible
    {
        public Language_LotteryItem()
        {
        }

        private int _mID;
        /// <summary>
        /// Omitted on write when 0; negative values take ten bytes under TwosComplement.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = "mID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int mID
        {
            get { return _mID; }
            set { _mID = value; }
        }

        private string _enValue = string.Empty;
        [ProtoMember(2, IsRequired = false, Name = "enValue", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string enValue
        {
            get { return _enValue; }
            set { _enValue = value; }
        }

        private string _thValue = string.Empty;
        [ProtoMember(3, IsRequired = false, Name = "thValue", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string thValue
        {
            get { return _thValue; }
            set { _thValue = value; }
        }

        private string _inValue = string.Empty;
        [ProtoMember(4, IsRequired = false, Name = "inValue", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string inValue
        {
            get { return _inValue; }
            set { _inValue = value; }
        }

        /// <summary>
        /// Keeps tags this record does not know, for example a tag 5 in the input, so
        /// re-serializing writes them back.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable]
    [ProtoContract(Name = "Language_Lottery")]
    public class Language_Lottery : IExtensible
    {
        public Language_Lottery()
        {
        }

        /// <summary>
        /// Get-only list that protobuf-net fills in place; repeated deserialization into one
        /// instance appends.
        /// </summary>
        private readonly List<Language_LotteryItem> _mSzDataList = new List<Language_LotteryItem>();

        [ProtoMember(1, Name = "mSzDataList", DataFormat = DataFormat.Default)]
        public List<Language_LotteryItem> mSzDataList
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
