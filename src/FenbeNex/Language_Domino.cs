/*
 * Protobuf contract for a container whose only field, tag 1, is a repeated list of
 * Language_DominoItem. Fields it does not declare are kept in a lazily created extension object,
 * so re-serializing writes them back.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace FenbeNex
{
    [Serializable]
    [ProtoContract(Name = "Language_Domino")]
    public class Language_Domino : IExtensible
    {
        public Language_Domino()
        {
        }

        private readonly List<Language_DominoItem> _mSzDataList = new List<Language_DominoItem>();

        [ProtoMember(1, Name = "mSzDataList", DataFormat = DataFormat.Default)]
        public List<Language_DominoItem> mSzDataList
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
