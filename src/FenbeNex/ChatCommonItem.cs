/*
 * Defines the protobuf-net contract for one chat phrase row, four optional fields numbered 1 to 4,
 * each a property over a private backing field. A field equal to its DefaultValue, zero or the
 * empty string, is left out when written, and fields the contract does not know are kept through
 * IExtensible.
 */
namespace FenbeNex {
    using System;
    using ProtoBuf;
    /// <summary>
    /// One common chat phrase of a game: its id, the game, the phrase and the sound played with it.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ChatCommonItem")]
    public partial class ChatCommonItem : global::ProtoBuf.IExtensible
    {
        private int _mID;
        /// <summary>
        /// TwosComplement encodes the int as a plain varint, so a negative value takes ten bytes
        /// where ZigZag would take fewer.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"mID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mID
        {
            get { return _mID; }
            set { _mID = value; }
        }
        private int _mGameID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"mGameID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mGameID
        {
            get { return _mGameID; }
            set { _mGameID = value; }
        }
        /// <summary>
        /// Starts as the empty string to match DefaultValue(""), so an absent field reads back
        /// empty, not null.
        /// </summary>
        private string _mChatContent = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"mChatContent", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mChatContent
        {
            get { return _mChatContent; }
            set { _mChatContent = value; }
        }
        private int _mSoundID;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"mSoundID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mSoundID
        {
            get { return _mSoundID; }
            set { _mSoundID = value; }
        }
        /// <summary>
        /// Created by protobuf-net only when unknown fields need storing.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
