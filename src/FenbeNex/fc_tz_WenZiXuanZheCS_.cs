/*
 * Declares protobuf-net message contracts for sound tables. Each container class holds one
 * repeated field 1 list of item messages. Each item record shown carries an integer ID in field 1
 * and description, name and remarks strings in fields 2 to 4. Deserialization fills a container's
 * readonly list in place because the list property has no setter, and an absent item field keeps
 * its initial 0 or empty string. Every class keeps an extension object, so fields this contract
 * does not declare survive a read-then-write round trip.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace FenbeNex
{
    /// <summary>
    /// Container whose only declared wire content is field 1, a repeated list of
    /// Sound_BanderDaDuItem messages.
    /// </summary>
    [Serializable, ProtoContract(Name=@"Sound_BanderDaDu")]
    public class Sound_BanderDaDu : IExtensible
    {
        /// <summary>
        /// There is no setter, so protobuf-net reads into the existing list by adding to it;
        /// deserializing into an instance that already holds items appends rather than replaces.
        /// </summary>
        [ProtoMember(1, Name = @"mSzDataList", DataFormat = DataFormat.Default)]
        public List<Sound_BanderDaDuItem> mSzDataList
        {
            get { return _mSzDataList; }
        }

        /// <summary>
        /// Created once per instance and never reassigned, so a reference obtained from mSzDataList
        /// or GetDataList stays the live list for the object's lifetime.
        /// </summary>
        private readonly List<Sound_BanderDaDuItem> _mSzDataList = new List<Sound_BanderDaDuItem>();

        /// <summary>
        /// Returns the live list, not a copy; adding or removing items here changes what the next
        /// serialization writes.
        /// </summary>
        public List<Sound_BanderDaDuItem> GetDataList()
        {
            return _mSzDataList;
        }

        /// <summary>
        /// Holds raw data for field numbers this contract does not declare; it stays null until the
        /// library asks for it with createIfMissing true.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// Explicit interface implementation that delegates to the library helper, which creates
        /// the extension lazily and stores it back through the ref into extensionObject.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// One sound record; the field numbers, not declaration order, fix the wire layout, so
    /// declaring the description first has no effect on encoding.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Sound_BanderQItem")]
    public class Sound_BanderQItem : IExtensible
    {
        /// <summary>
        /// With IsRequired false and a default of empty string, an empty description is left out on
        /// write and comes back as empty on read because the field starts as string.Empty.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"mSoundDescription", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string mSoundDescription
        {
            get { return _mSoundDescription; }
            set { _mSoundDescription = value; }
        }

        private string _mSoundDescription = string.Empty;

        /// <summary>
        /// TwosComplement writes the ID as a plain varint: 0 equals the default and is omitted, 5
        /// takes one byte, and -1 takes ten bytes because negatives are sign-extended to 64 bits.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"mSoundID", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        public int mSoundID
        {
            get { return _mSoundID; }
            set { _mSoundID = value; }
        }

        private int _mSoundID;

        [ProtoMember(3, IsRequired = false, Name = @"mSoundName", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string mSoundName
        {
            get { return _mSoundName; }
            set { _mSoundName = value; }
        }

        private string _mSoundName = string.Empty;

        [ProtoMember(4, IsRequired = false, Name = @"mRemarks", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string mRemarks
        {
            get { return _mRemarks; }
            set { _mRemarks = value; }
        }

        private string _mRemarks = string.Empty;

        /// <summary>
        /// This Get/Set pair and the ones below read and write the same backing fields as the
        /// properties, so a value set through either route is the one that gets serialized.
        /// </summary>
        public int GetSoundId()
        {
            return _mSoundID;
        }

        public void SetSoundId(int soundId)
        {
            _mSoundID = soundId;
        }

        public string GetSoundDescription()
        {
            return _mSoundDescription;
        }

        public void SetSoundDescription(string soundDescription)
        {
            _mSoundDescription = soundDescription;
        }

        public string GetSoundName()
        {
            return _mSoundName;
        }

        public void SetSoundName(string soundName)
        {
            _mSoundName = soundName;
        }

        public string GetRemarks()
        {
            return _mRemarks;
        }

        /// <summary>
        /// Stores whatever is passed, including null, which replaces the string.Empty the field
        /// starts with.
        /// </summary>
        public void SetRemarks(string remarks)
        {
            _mRemarks = remarks;
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Same shape as Sound_BanderDaDu, with field 1 carrying Sound_BanderQItem records.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Sound_BanderQ")]
    public class Sound_BanderQ : IExtensible
    {
        [ProtoMember(1, Name = @"mSzDataList", DataFormat = DataFormat.Default)]
        public List<Sound_BanderQItem> mSzDataList
        {
            get { return _mSzDataList; }
        }

        /// <summary>
        /// Readonly and initialized here, so mSzDataList and GetDataList hand out one shared
        /// instance.
        /// </summary>
        private readonly List<Sound_BanderQItem> _mSzDataList = new List<Sound_BanderQItem>();

        public List<Sound_BanderQItem> GetDataList()
        {
            return _mSzDataList;
        }

        private IExtension extensionObject;

        /// <summary>
        /// Same lazy extension handling as the other classes, with a separate extensionObject for
        /// each message instance.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Has the same field numbers and wire types as Sound_BanderQItem, so bytes written from one of
    /// these item types parse into the other with identical values.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Sound_BanderSKItem")]
    public class Sound_BanderSKItem : IExtensible
    {
        
        [ProtoMember(2, IsRequired = false, Name = @"mSoundDescription", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string mSoundDescription
        {
            get { return _mSoundDescription; }
            set { _mSoundDescription = value; }
        }

        private string _mSoundDescription = string.Empty;

        /// <summary>
        /// Field 1 on the wire even though it is declared after the description; a zero ID is not
        /// written.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"mSoundID", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        public int mSoundID
        {
            get { return _mSoundID; }
            set { _mSoundID = value; }
        }

        private int _mSoundID;

        [ProtoMember(3, IsRequired = false, Name = @"mSoundName", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string mSoundName
        {
            get { return _mSoundName; }
            set { _mSoundName = value; }
        }

        private string _mSoundName = string.Empty;

        [ProtoMember(4, IsRequired = false, Name = @"mRemarks", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string mRemarks
        {
            get { return _mRemarks; }
            set { _mRemarks = value; }
        }

        private string _mRemarks = string.Empty;

        public int GetSoundId()
        {
            return _mSoundID;
        }

        /// <summary>
        /// Sets the same field the mSoundID property exposes, so the two never disagree.
        /// </summary>
        public void SetSoundId(int soundId)
        {
            _mSoundID = soundId;
        }

        public string GetSoundDescription()
        {
            return _mSoundDescription;
        }

        public void SetSoundDescription(string soundDescription)
        {
            _mSoundDescription = soundDescription;
        }

        public string GetSoundName()
        {
            return _mSoundName;
        }

        public void SetSoundName(string soundName)
        {
            _mSoundName = soundName;
        }

        public string GetRemarks()
        {
            return _mRemarks;
        }

        public void SetRemarks(string remarks)
        {
            _mRemarks = remarks;
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// Container for Sound_BanderSKItem records in field 1, serialized the same way as the other
    /// list containers.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Sound_BanderSK")]
    public class Sound_BanderSK : IExtensible
    {
        [ProtoMember(1, Name = @"mSzDataList", DataFormat = DataFormat.Default)]
        public List<Sound_BanderSKItem> mSzDataList
        {
            get { return _mSzDataList; }
        }

        /// <summary>
        /// Never reassigned, so clearing this list before reuse is the way to avoid appending on a
        /// second deserialization into the same object.
        /// </summary>
        private readonly List<Sound_BanderSKItem> _mSzDataList = new List<Sound_BanderSKItem>();

        public List<Sound_BanderSKItem> GetDataList()
        {
            return _mSzDataList;
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Declaration order here follows the field numbers, but the encoding is the same as the other
    /// item types with fields 1 to 4.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Sound_BigTwoItem")]
    public class Sound_BigTwoItem : IExtensible
    {
        [ProtoMember(1, IsRequired = false, Name = @"mSoundID", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        public int mSoundID
        {
            get { return _mSoundID; }
            set { _mSoundID = value; }
        }

        private int _mSoundID;

        [ProtoMember(2, IsRequired = false, Name = @"mSoundDescription", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string mSoundDescription
        {
            get { return _mSoundDescription; }
            set { _mSoundDescription = value; }
        }

        private string _mSoundDescription = string.Empty;

        [ProtoMember(3, IsRequired = false, Name = @"mSoundName", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string mSoundName
        {
            get { return _mSoundName; }
            set { _mSoundName = value; }
        }

        private string _mSoundName = string.Empty;

        /// <summary>
        /// Remarks are optional field 4; an empty value is skipped on write and a missing one reads
        /// back as empty.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"mRemarks", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string mRemarks
        {
            get { return _mRemarks; }
            set { _mRemarks = value; }
        }

        private string _mRemarks = string.Empty;

        public int GetSoundId()
        {
            return _mSoundID;
        }

        public void SetSoundId(int soundId)
        {
            _mSoundID = soundId;
        }

        public string GetSoundDescription()
        {
            return _mSoundDescription;
        }

        public void SetSoundDescription(string soundDescription)
        {
            _mSoundDescription = soundDescription;
        }

        public string GetSoundName()
        {
            return _mSoundName;
        }

        public void SetSoundName(string soundName)
        {
            _mSoundName = soundName;
        }

        public string GetRemarks()
        {
            return _mRemarks;
        }

        /// <summary>
        /// Stores the argument as given with no trimming or null check.
        /// </summary>
        public void SetRemarks(string remarks)
        {
            _mRemarks = remarks;
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Container for Sound_BigTwoItem records in field 1; an empty list writes no bytes for it.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Sound_BigTwo")]
    public class Sound_BigTwo : IExtensible
    {
        [ProtoMember(1, Name = @"mSzDataList", DataFormat = DataFormat.Default)]
        public List<Sound_BigTwoItem> mSzDataList
        {
            get { return _mSzDataList; }
        }

        private readonly List<Sound_BigTwoItem> _mSzDataList = new List<Sound_BigTwoItem>();

        public List<Sound_BigTwoItem> GetDataList()
        {
            return _mSzDataList;
        }

        private IExtension extensionObject;

        /// <summary>
        /// Lets unknown fields read into a Sound_BigTwo be written out again unchanged on the next
        /// serialization.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
