/*
 * Message type whose only declared field, tag 1, is a repeated list of Dragon_SymbolNewItem
 * entries; undeclared wire fields are kept in the extension slot and written back out.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

#pragma warning disable 169, 1591

namespace FenbeNex
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Dragon_SymbolNew")]
    public class Dragon_SymbolNew : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Readonly and created inline, so it is never null. Deserializing fills this existing
        /// list, appending to any items already present; GetSzDataList hands out this same
        /// instance.
        /// </summary>
        private readonly global::System.Collections.Generic.List<FenbeNex.Dragon_SymbolNewItem> _mSzDataList = new global::System.Collections.Generic.List<FenbeNex.Dragon_SymbolNewItem>();
        [global::ProtoBuf.ProtoMember(1, Name=@"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<FenbeNex.Dragon_SymbolNewItem> mSzDataList
        {
            get { return _mSzDataList; }
        }

        private global::ProtoBuf.IExtension GetExtension(bool createIfMissing)
        {
          return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return GetExtension(createIfMissing); }
        public System.Collections.Generic.List<Dragon_SymbolNewItem> GetSzDataList()
        {
        return _mSzDataList;
        }
    }
}

#pragma warning restore 169, 1591
