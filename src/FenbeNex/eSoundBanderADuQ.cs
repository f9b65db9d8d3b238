/*
 * Defines a repeated sound table for protobuf-net. The outer message holds a list of rows under
 * tag 1, and each row has an integer ID and three strings under tags 1 to 4. Reading fills the
 * wrapper's existing list row by row. The row properties and the Get/Set pairs share backing
 * fields and accept any value. Undeclared tags in both messages are kept in their extension
 * objects, so they pass through a read and write unchanged.
 */
#pragma warning disable 1591

namespace FenbeNex
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Sound_BanderADuQ")]
	public class Sound_BanderADuQ : global::ProtoBuf.IExtensible
	{
		public Sound_BanderADuQ() {}
		
		/// <summary>
		/// Readonly and getter-only, so protobuf-net reuses this instance and appends the rows it
		/// reads. Reading twice into the same object doubles the rows.
		/// </summary>
		private readonly global::System.Collections.Generic.List<Sound_BanderADuQItem> _mSzDataList = new global::System.Collections.Generic.List<Sound_BanderADuQItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Sound_BanderADuQItem> mSzDataList
		{
			get { return _mSzDataList; }
		}

		/// <summary>
		/// Same list object as the property, so callers that change it change the serialized
		/// contents.
		/// </summary>
		public global::System.Collections.Generic.List<Sound_BanderADuQItem> GetDataList() { return _mSzDataList; }

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Tag numbers in this row are what existing data depends on. Changing one makes stored values
	/// decode into the wrong field, or into the extension object.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Sound_BanderADuQItem")]
	public class Sound_BanderADuQItem : global::ProtoBuf.IExtensible
	{
		public Sound_BanderADuQItem() {}
		
		private int _mSoundID;
		/// <summary>
		/// Encoded as a varint: small non-negative IDs take one or two bytes, negative ones take
		/// ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mSoundID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mSoundID
		{
			get { return _mSoundID; }
			set { _mSoundID = value; }
		}
		/// <summary>
		/// The "" initializer makes an absent field read back as empty, not null. Empty values
		/// equal the default and are not written.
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
		/// Plain aliases for the properties; there is no validation, and a null string is stored as
		/// is.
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
		/// Null until unknown data is read or createIfMissing is passed as true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}

#pragma warning restore 1591
