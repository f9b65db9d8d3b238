/*
 * Defines a repeated sound table for protobuf-net. The outer message holds rows as a repeated tag
 * 1, and each row carries an integer ID and three strings under tags 1 to 4. On reading, rows are
 * added to the wrapper's existing list. The properties and Get/Set methods then expose the same
 * backing fields without checks. Unknown tags land in each message's extension object and are
 * written back unchanged.
 */
#pragma warning disable 1591

namespace FenbeNex
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Sound_SevenPoker")]
	public class Sound_SevenPoker : global::ProtoBuf.IExtensible
	{
		public Sound_SevenPoker() {}
		
		/// <summary>
		/// Readonly and getter-only, so protobuf-net appends into this instance. Deserializing into
		/// an object that already has rows adds the new ones after them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<Sound_SevenPokerItem> _mSzDataList = new global::System.Collections.Generic.List<Sound_SevenPokerItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Sound_SevenPokerItem> mSzDataList
		{
			get { return _mSzDataList; }
		}

		/// <summary>
		/// Returns the property's own list, so edits through it show up in the next serialization.
		/// </summary>
		public global::System.Collections.Generic.List<Sound_SevenPokerItem> GetDataList() { return _mSzDataList; }

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Existing data depends on the contract name and these tags. Changing a tag number makes older
	/// data decode into the wrong member.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Sound_SevenPokerItem")]
	public class Sound_SevenPokerItem : global::ProtoBuf.IExtensible
	{
		public Sound_SevenPokerItem() {}
		
		private int _mSoundID;
		/// <summary>
		/// Stored as a varint: 7 takes one byte, while any negative ID expands to ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mSoundID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mSoundID
		{
			get { return _mSoundID; }
			set { _mSoundID = value; }
		}
		/// <summary>
		/// The "" default keeps a missing field from reading back as null. An empty value equals
		/// DefaultValue and is omitted on writing.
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
		/// Aliases over the properties' backing fields; they neither validate input nor copy it.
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
		/// Created on demand only when createIfMissing is true or undeclared tags are read.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}

#pragma warning restore 1591
