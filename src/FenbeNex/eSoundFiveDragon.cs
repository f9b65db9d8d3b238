/*
 * Defines a repeated sound table for protobuf-net. The wrapper holds a list of rows as tag 1, and
 * each row stores an integer ID with description, name and remarks strings under tags 1 to 4.
 * Deserializing fills the wrapper's existing list, and callers then read or edit rows through the
 * properties or the equivalent Get/Set methods, which share the same fields and do no checking.
 * Each message keeps undeclared tags in its own extension object, so data with extra fields
 * survives a read and write.
 */
#pragma warning disable 1591

namespace FenbeNex
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Sound_FiveDragon")]
    public class Sound_FiveDragon : global::ProtoBuf.IExtensible
    {
        public Sound_FiveDragon() { }

        /// <summary>
        /// Being readonly without a setter, this list is filled in place by protobuf-net.
        /// Deserializing into a populated instance adds the new rows after the old ones.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Sound_FiveDragonItem> _mSzDataList = new global::System.Collections.Generic.List<Sound_FiveDragonItem>();
        [global::ProtoBuf.ProtoMember(1, Name = @"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Sound_FiveDragonItem> mSzDataList
        {
            get { return _mSzDataList; }
        }

        /// <summary>
        /// Hands out the live list rather than a copy, so edits made through it are what gets
        /// serialized next.
        /// </summary>
        public global::System.Collections.Generic.List<Sound_FiveDragonItem> GetDataList() { return _mSzDataList; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Sound_FiveDragonItem")]
    public class Sound_FiveDragonItem : global::ProtoBuf.IExtensible
    {
        public Sound_FiveDragonItem() { }

        private int _mSoundID;
        /// <summary>
        /// With DefaultValue 0, an ID of 0 is omitted from the output and restored as 0 on reading.
        /// A negative ID is written as a ten-byte varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"mSoundID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mSoundID
        {
            get { return _mSoundID; }
            set { _mSoundID = value; }
        }
        /// <summary>
        /// Starting each string at "" means a row missing the field reads back empty instead of
        /// null. An empty string matches DefaultValue and is skipped on writing.
        /// </summary>
        private string _mSoundDescription = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"mSoundDescription", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mSoundDescription
        {
            get { return _mSoundDescription; }
            set { _mSoundDescription = value; }
        }
        private string _mSoundName = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"mSoundName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mSoundName
        {
            get { return _mSoundName; }
            set { _mSoundName = value; }
        }
        private string _mRemarks = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"mRemarks", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mRemarks
        {
            get { return _mRemarks; }
            set { _mRemarks = value; }
        }

        /// <summary>
        /// These mirror the properties and write the same backing fields. A null passed to a string
        /// setter is stored without complaint.
        /// </summary>
        public int GetSoundID() { return _mSoundID; }
        public void SetSoundID(int value) { _mSoundID = value; }
        public string GetSoundDescription() { return _mSoundDescription; }
        public void SetSoundDescription(string value) { _mSoundDescription = value; }
        public string GetSoundName() { return _mSoundName; }
        public void SetSoundName(string value) { _mSoundName = value; }
        public string GetRemarks() { return _mRemarks; }
        public void SetRemarks(string value) { _mRemarks = value; }

        /// <summary>
        /// Holds fields whose tags are not declared here. It is created by
        /// Extensible.GetExtensionObject on demand when createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}

#pragma warning restore 1591
