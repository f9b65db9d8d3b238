/*
 * Defines a protobuf-net message whose only field, tag 1, is a repeated list of ChatCommonItem
 * records. The list is created once and never replaced, so deserialization fills that same
 * instance and GetDataList hands it out live.
 */
namespace FenbeNex {
    using System;
    using System.Collections.Generic;
    using ProtoBuf;
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ChatCommon")]
    public partial class ChatCommon : global::ProtoBuf.IExtensible
    {
        private readonly global::System.Collections.Generic.List<ChatCommonItem> _mSzDataList = new global::System.Collections.Generic.List<ChatCommonItem>();
        [global::ProtoBuf.ProtoMember(1, Name = @"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ChatCommonItem> mSzDataList
        {
            get { return _mSzDataList; }
        }

        /// <summary>
        /// Keeps fields whose tags this class does not declare, so they survive a read-then-write
        /// round trip unchanged.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        [global::System.Runtime.CompilerServices.SpecialName]
        public List<ChatCommonItem> GetDataList() => _mSzDataList;
    }
}
