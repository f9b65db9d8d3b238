/*
 * Defines per-reel probability data for protobuf-net. Each item row carries a reel ID, a DES
 * string, three integer symbol fields and three float fields. The outer message holds any number
 * of such rows as a repeated field under tag 1. The item properties and their Get/Set pairs share
 * the same backing fields with no checks, so any value, including a negative probability or a null
 * DES, is stored as given. Both classes keep undeclared tags in an extension object, so extra data
 * is carried through a read and write unchanged.
 */
#pragma warning disable 1591

namespace FenbeNex
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NostrumGems_ReelProbabilityItem")]
	public class NostrumGems_ReelProbabilityItem : global::ProtoBuf.IExtensible
	{
		public NostrumGems_ReelProbabilityItem() {}
		
		private int _mReelID;
		/// <summary>
		/// TwosComplement writes the int as a plain varint. A value of 5 takes one byte, while -1
		/// is sign-extended to 64 bits and takes ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mReelID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mReelID
		{
			get { return _mReelID; }
			set { _mReelID = value; }
		}
		private string _mDES = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mDES", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mDES
		{
			get { return _mDES; }
			set { _mDES = value; }
		}
		/// <summary>
		/// The three FakeSymbol fields and the three Probability fields are separate members with
		/// tags 3 to 8. Nothing here links symbol N to probability N, requires the probabilities to
		/// add up to 1, or limits their range.
		/// </summary>
		private int _mFakeSymbol0;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"mFakeSymbol0", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mFakeSymbol0
		{
			get { return _mFakeSymbol0; }
			set { _mFakeSymbol0 = value; }
		}
		private int _mFakeSymbol1;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"mFakeSymbol1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mFakeSymbol1
		{
			get { return _mFakeSymbol1; }
			set { _mFakeSymbol1 = value; }
		}
		private int _mFakeSymbol2;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"mFakeSymbol2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mFakeSymbol2
		{
			get { return _mFakeSymbol2; }
			set { _mFakeSymbol2 = value; }
		}
		private float _mProbability0;
		/// <summary>
		/// FixedSize writes each float as 4 little-endian bytes whatever its value. A value of 0f
		/// matches DefaultValue, so it is not written and reads back as 0f.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"mProbability0", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float mProbability0
		{
			get { return _mProbability0; }
			set { _mProbability0 = value; }
		}
		private float _mProbability1;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"mProbability1", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float mProbability1
		{
			get { return _mProbability1; }
			set { _mProbability1 = value; }
		}
		private float _mProbability2;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"mProbability2", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float mProbability2
		{
			get { return _mProbability2; }
			set { _mProbability2 = value; }
		}

		/// <summary>
		/// These are aliases of the properties above and touch the same backing fields. Setting
		/// through either form is equivalent.
		/// </summary>
		public int GetReelID() { return _mReelID; }
		public void SetReelID(int value) { _mReelID = value; }
		public string GetDES() { return _mDES; }
		public void SetDES(string value) { _mDES = value; }
		public int GetFakeSymbol0() { return _mFakeSymbol0; }
		public void SetFakeSymbol0(int value) { _mFakeSymbol0 = value; }
		public int GetFakeSymbol1() { return _mFakeSymbol1; }
		public void SetFakeSymbol1(int value) { _mFakeSymbol1 = value; }
		public int GetFakeSymbol2() { return _mFakeSymbol2; }
		public void SetFakeSymbol2(int value) { _mFakeSymbol2 = value; }
		public float GetProbability0() { return _mProbability0; }
		public void SetProbability0(float value) { _mProbability0 = value; }
		public float GetProbability1() { return _mProbability1; }
		public void SetProbability1(float value) { _mProbability1 = value; }
		public float GetProbability2() { return _mProbability2; }
		public void SetProbability2(float value) { _mProbability2 = value; }

		/// <summary>
		/// Created lazily by Extensible.GetExtensionObject, and only when createIfMissing is true
		/// or unknown tags arrive.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Wrapper message whose single declared field, tag 1, is the repeated list of item rows.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NostrumGems_ReelProbability")]
	public class NostrumGems_ReelProbability : global::ProtoBuf.IExtensible
	{
		public NostrumGems_ReelProbability() {}
		
		/// <summary>
		/// The list is readonly and has no setter, so protobuf-net adds rows into this existing
		/// instance while reading. Reading into an object that already holds rows appends to them
		/// rather than replacing them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<NostrumGems_ReelProbabilityItem> _mSzDataList = new global::System.Collections.Generic.List<NostrumGems_ReelProbabilityItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<NostrumGems_ReelProbabilityItem> mSzDataList
		{
			get { return _mSzDataList; }
		}

		/// <summary>
		/// Returns the live list, not a copy. Adding or removing rows through it changes what this
		/// object will serialize.
		/// </summary>
		public global::System.Collections.Generic.List<NostrumGems_ReelProbabilityItem> GetDataList() { return _mSzDataList; }

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}

#pragma warning restore 1591
