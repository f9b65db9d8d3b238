/*
 * Defines a repeated sound table for protobuf-net. The wrapper message keeps a list of rows under
 * tag 1, and each row has an integer ID plus description, name and remarks strings under tags 1 to
 * 4. Deserializing appends rows to the wrapper's existing list. Callers may use either the
 * properties or the matching Get/Set methods, which share fields and accept any value. Undeclared
 * tags are retained in each message's extension object, so they round-trip unchanged.
 */
#pragma warning disable 1591

namespace FenbeNex
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Sound_FivePoker")]
	public class Sound_FivePoker : global::ProtoBuf.IExtensible
	{
		public Sound_FivePoker() {}
		
		/// <summary>
		/// Filled in place by protobuf-net because it is readonly and has no setter. Merging
		/// further data into a populated instance adds the new rows after the existing ones.
		/// </summary>
		private readonly global::System.Collections.Generic.List<Sound_FivePokerItem> _mSzDataList = new global::System.Collections.Generic.List<Sound_FivePokerItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Sound_FivePokerItem> mSzDataList
		{
			get { return _mSzDataList; }
		}

		/// <summary>
		/// Gives out the live list, so changes through it alter this object's serialized output.
		/// </summary>
		public global::System.Collections.Generic.List<Sound_FivePokerItem> GetDataList() { return _mSzDataList; }

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Existing data is tied to these tag numbers. Reassigning one sends stored values to another
	/// field or into the extension object.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Sound_FivePokerItem")]
	public class Sound_FivePokerItem : global::ProtoBuf.IExtensible
	{
		public Sound_FivePokerItem() {}

		private int _mSoundID;
		/// <summary>
		/// Varint encoded: non-negative IDs stay short, while -1 costs ten bytes. A value of 0
		/// equals the default and is not written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mSoundID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mSoundID
		{
			get { return _mSoundID; }
			set { _mSoundID = value; }
		}
		/// <summary>
		/// Initialized to "", so an absent field reads back as empty. Empty strings match
		/// DefaultValue and are skipped when writing.
		/// </summary>
		private string _mSoundDescription = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mSoundDescription", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mSoundDescription
		{
			get { return _mSoundDescription; }
			set { _mSoundDescription = value; }
		}
		private string _mSoundName = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"mSoundName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mSoundName
		{
			get { return _mSoundName; }
			set { _mSoundName = value; }
		}
		private string _mRemarks = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"mRemarks", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mRemarks
		{
			get { return _mRemarks; }
			set { _mRemarks = value; }
		}

		/// <summary>
		/// These duplicate the property accessors over the same fields and store a null string
		/// unchanged.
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
		/// Null until unknown tags arrive or a caller requests it with createIfMissing set to true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}

#pragma warning restore 1591
