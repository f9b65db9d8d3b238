/*
 * Defines a protobuf-net record with three int fields and one string under wire tags 1 to 4. Each
 * value is reachable through a property and through a matching Get/Set pair that read and write
 * the same backing field, so the two access paths never diverge.
 */
namespace FenbeNex {
    using System;
    using ProtoBuf;
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ChatEmojItem")]
    public partial class ChatEmojItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Tag 1 is a plain varint: 300 becomes the two bytes AC 02, while any negative value takes
        /// ten bytes.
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
        /// The initializer and DefaultValue are both empty, so an empty name is not written and an
        /// absent one reads back as empty; the two cases cannot be told apart.
        /// </summary>
        private string _mEmojName = string.Empty;
        /// <summary>
        /// Tag 3 is declared before tag 2 here, but protobuf-net orders fields by tag, so only the
        /// numbers matter and renumbering breaks existing data.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"mEmojName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mEmojName
        {
            get { return _mEmojName; }
            set { _mEmojName = value; }
        }

        private int _mGameID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"mGameID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mGameID
        {
            get { return _mGameID; }
            set { _mGameID = value; }
        }
        private int _mSoundID;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"mSoundID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mSoundID
        {
            get { return _mSoundID; }
            set { _mSoundID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        [global::System.Runtime.CompilerServices.SpecialName]
        public string GetEmojName() => _mEmojName;
        /// <summary>
        /// Stores null as given; GetEmojName and mEmojName then return that null.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetEmojName(string value) => _mEmojName = value;
        [global::System.Runtime.CompilerServices.SpecialName]
        public int GetGameID() => _mGameID;
        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetGameID(int value) => _mGameID = value;
        [global::System.Runtime.CompilerServices.SpecialName]
        public int GetSoundID() => _mSoundID;
        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetSoundID(int value) => _mSoundID = value;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
