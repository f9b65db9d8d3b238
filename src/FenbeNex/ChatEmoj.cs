/*
 * Defines a protobuf-net message that holds one repeated field, tag 1, of ChatEmojItem records.
 * Deserialization adds records into the readonly list, and GetDataList returns that list itself
 * rather than a copy.
 */
namespace FenbeNex {
    using System;
    using System.Collections.Generic;
    using ProtoBuf;
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ChatEmoj")]
    public partial class ChatEmoj : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Merging a second payload into the same object appends its records after the ones already
        /// here.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ChatEmojItem> _mSzDataList = new global::System.Collections.Generic.List<ChatEmojItem>();
        [global::ProtoBuf.ProtoMember(1, Name = @"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ChatEmojItem> mSzDataList
        {
            get { return _mSzDataList; }
        }
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        [global::System.Runtime.CompilerServices.SpecialName]
        public List<ChatEmojItem> GetDataList() => _mSzDataList;
    }
}
