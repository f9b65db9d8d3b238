/*
 * Defines two protobuf-net message types: Dragon_ReelProbabilityItem, a flat record holding one
 * reel id, one text value, three integer symbol values and five float values, and
 * Dragon_ReelProbability, which holds an ordered list of those records under field 1. The wire
 * layout comes from the ProtoMember tag numbers and data formats, not from the order of members in
 * the class, so renumbering a tag breaks reading of data already encoded. Each value can be
 * reached through its property or through a Get/Set method pair, and both use the same backing
 * field. Fields met on the wire that these classes do not declare are kept in a per-object
 * extension slot, so they are written back out again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

#pragma warning disable 169, 1591

namespace FenbeNex
{
    /// <summary>
    /// One row of the list. It has no constructor logic, so a new instance starts with 0 for every
    /// number and string.Empty for mDES, which are also the values the serializer leaves out of its
    /// output.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Dragon_ReelProbabilityItem")]
    public class Dragon_ReelProbabilityItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Tag 1, written as a varint under TwosComplement: 5 takes one byte after the tag key,
        /// while a negative id such as -1 is sign-extended and takes ten bytes; 0 matches
        /// DefaultValue and is not written at all.
        /// </summary>
        private int _mReelID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mReelID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mReelID
        {
            get { return _mReelID; }
            set { _mReelID = value; }
        }
        /// <summary>
        /// GetReelID and SetReelID read and write the same field as the mReelID property without
        /// any checks, so negative values or ids repeated across items pass straight through.
        /// </summary>
        public int GetReelID()
        {
        return _mReelID;
        }

        public void SetReelID(int reelID)
        {
        _mReelID = reelID;
        }
        /// <summary>
        /// Starts as string.Empty rather than null, so a fresh item hands out an empty string until
        /// a null is set; an empty or null value is omitted when serialized.
        /// </summary>
        private string _mDES = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mDES", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mDES
        {
            get { return _mDES; }
            set { _mDES = value; }
        }
        public string GetDes()
        {
        return _mDES;
        }

        public void SetDes(string des)
        {
        _mDES = des;
        }
        /// <summary>
        /// Tags 3 to 5 are three ints with the same encoding and default rules as mReelID; values
        /// are stored as given, with no range check.
        /// </summary>
        private int _mFakeSymbol0;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"mFakeSymbol0", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mFakeSymbol0
        {
            get { return _mFakeSymbol0; }
            set { _mFakeSymbol0 = value; }
        }
        public int GetFakeSymbol0()
        {
        return _mFakeSymbol0;
        }

        public void SetFakeSymbol0(int fakeSymbol0)
        {
        _mFakeSymbol0 = fakeSymbol0;
        }
        private int _mFakeSymbol1;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"mFakeSymbol1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mFakeSymbol1
        {
            get { return _mFakeSymbol1; }
            set { _mFakeSymbol1 = value; }
        }
        public int GetFakeSymbol1()
        {
        return _mFakeSymbol1;
        }

        public void SetFakeSymbol1(int fakeSymbol1)
        {
        _mFakeSymbol1 = fakeSymbol1;
        }
        private int _mFakeSymbol2;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"mFakeSymbol2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mFakeSymbol2
        {
            get { return _mFakeSymbol2; }
            set { _mFakeSymbol2 = value; }
        }
        public int GetFakeSymbol2()
        {
        return _mFakeSymbol2;
        }

        public void SetFakeSymbol2(int fakeSymbol2)
        {
        _mFakeSymbol2 = fakeSymbol2;
        }
        /// <summary>
        /// Tags 6 to 10 are floats written with FixedSize, so any nonzero value costs the key plus
        /// four bytes. For example, mProbability0 = 0.5 becomes key 0x35 (field 6, wire type 5)
        /// followed by four bytes, five in all, while 0 matches DefaultValue and is skipped.
        /// </summary>
        private float _mProbability0;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"mProbability0", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float mProbability0
        {
            get { return _mProbability0; }
            set { _mProbability0 = value; }
        }
        public float GetProbability0()
        {
        return _mProbability0;
        }

        public void SetProbability0(float probability0)
        {
        _mProbability0 = probability0;
        }
        private float _mProbability1;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"mProbability1", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float mProbability1
        {
            get { return _mProbability1; }
            set { _mProbability1 = value; }
        }
        public float GetProbability1()
        {
        return _mProbability1;
        }

        public void SetProbability1(float probability1)
        {
        _mProbability1 = probability1;
        }
        private float _mProbability2;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"mProbability2", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float mProbability2
        {
            get { return _mProbability2; }
            set { _mProbability2 = value; }
        }
        public float GetProbability2()
        {
        return _mProbability2;
        }

        public void SetProbability2(float probability2)
        {
        _mProbability2 = probability2;
        }
        /// <summary>
        /// Same float rules as the probability fields; nothing here ties this value to the others
        /// or limits its range.
        /// </summary>
        private float _mTwoSameSymbol;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"mTwoSameSymbol", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float mTwoSameSymbol
        {
            get { return _mTwoSameSymbol; }
            set { _mTwoSameSymbol = value; }
        }
        public float GetTwoSameSymbol()
        {
        return _mTwoSameSymbol;
        }

        public void SetTwoSameSymbol(float twoSameSymbol)
        {
        _mTwoSameSymbol = twoSameSymbol;
        }
        private float _mThreeSameSymbol;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"mThreeSameSymbol", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float mThreeSameSymbol
        {
            get { return _mThreeSameSymbol; }
            set { _mThreeSameSymbol = value; }
        }
        public float GetThreeSameSymbol()
        {
        return _mThreeSameSymbol;
        }

        public void SetThreeSameSymbol(float threeSameSymbol)
        {
        _mThreeSameSymbol = threeSameSymbol;
        }
        /// <summary>
        /// Holds fields read from the wire whose tag numbers this class does not declare; it stays
        /// null until the library asks for it with createIfMissing set to true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Passes the field by ref to Extensible.GetExtensionObject, which can create an extension
        /// object and store it back into the field when createIfMissing is true; with false it
        /// returns the current value, which may be null.
        /// </summary>
        private global::ProtoBuf.IExtension GetExtension(bool createIfMissing)
        {
          return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        /// <summary>
        /// Explicit IExtensible member that the serializer calls; it only forwards to GetExtension,
        /// so one extensionObject field backs both paths.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return GetExtension(createIfMissing); }
    }
}

namespace FenbeNex
{
    /// <summary>
    /// Top-level message whose only declared field, tag 1, is a repeated list of
    /// Dragon_ReelProbabilityItem kept in the order the items were read or added.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Dragon_ReelProbability")]
    public class Dragon_ReelProbability : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Readonly and created inline, so the list reference never changes and is never null. The
        /// property has no setter, so deserializing adds decoded items to this existing list;
        /// reading into an instance that already has items appends to them rather than replacing
        /// them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<FenbeNex.Dragon_ReelProbabilityItem> _mSzDataList = new global::System.Collections.Generic.List<FenbeNex.Dragon_ReelProbabilityItem>();
        [global::ProtoBuf.ProtoMember(1, Name=@"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<FenbeNex.Dragon_ReelProbabilityItem> mSzDataList
        {
            get { return _mSzDataList; }
        }

        /// <summary>
        /// Returns the same list object as mSzDataList, not a copy, so a caller that adds or
        /// removes items changes what will be serialized next.
        /// </summary>
        public System.Collections.Generic.List<Dragon_ReelProbabilityItem> GetSzDataList()
        {
        return _mSzDataList;
        }

        private global::ProtoBuf.IExtension extensionObject;
        private global::ProtoBuf.IExtension GetExtension(bool createIfMissing)
        {
          return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return GetExtension(createIfMissing); }
    }
}

#pragma warning restore 169, 1591
