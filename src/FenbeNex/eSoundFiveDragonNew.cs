/*
 * Defines a repeated sound table for protobuf-net. An outer message keeps a list of rows under tag
 * 1, and each row holds an integer ID and three strings under tags 1 to 4. Properties and Get/Set
 * pairs act on the same fields with no validation. While reading, rows are appended to the
 * wrapper's existing list, and undeclared tags in either message are held in its extension object,
 * so they are written back out unchanged.
 */
#pragma warning disable 1591

namespace FenbeNex
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Sound_FiveDragonNew")]
	public class Sound_FiveDragonNew : global::ProtoBuf.IExtensible
	{
		public Sound_FiveDragonNew() {}
		
		/// <summary>
		/// No setter and readonly, so protobuf-net appends into this very list. Reading again into
		/// a filled object appends the new rows after the existing ones.
		/// </summary>
		private readonly global::System.Collections.Generic.List<Sound_FiveDragonNewItem> _mSzDataList = new global::System.Collections.Generic.List<Sound_FiveDragonNewItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Sound_FiveDragonNewItem> mSzDataList
		{
			get { return _mSzDataList; }
		}

		/// <summary>
		/// Returns the same list instance as the property, not a copy.
		/// </summary>
		public global::System.Collections.Generic.List<Sound_FiveDragonNewItem> GetDataList() { return _mSzDataList; }

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// The contract name and tags 1 to 4 define the wire shape. Changing a tag number breaks
	/// reading of data written before the change.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Sound_FiveDragonNewItem")]
	public class Sound_FiveDragonNewItem : global::ProtoBuf.IExtensible
	{
		public Sound_FiveDragonNewItem() {}
		
		private int _mSoundID;
		/// <summary>
		/// Written as a varint: 100 takes one byte, any negative value takes ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mSoundID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mSoundID
		{
			get { return _mSoundID; }
			set { _mSoundID = value; }
		}
		/// <summary>
		/// The empty-string start makes an absent field read back as "" rather than null, and
		/// DefaultValue("") keeps empty strings off the wire.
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
		/// Accessor pairs over the same fields as the properties, with no checks on what is stored.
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
		/// Lazily created, and only when createIfMissing is true or unknown tags are read.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}

#pragma warning restore 1591
