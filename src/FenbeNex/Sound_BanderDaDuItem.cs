/*
 * Defines one row of a sound table for protobuf-net: an integer ID plus description, name and
 * remarks strings, bound to wire tags 1 to 4. The properties and the Get/Set method pairs read and
 * write the same private fields, so either path changes the same state, and neither checks its
 * input. Tags that the contract does not declare are kept in the extension object while reading,
 * so they survive being written out again.
 */
#pragma warning disable 1591

namespace FenbeNex
{
	/// <summary>
	/// Stored or sent data is matched against the contract name and the tag numbers. Renaming a C#
	/// member does not affect the data, but changing or reusing a tag number sends existing values
	/// to the wrong field.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Sound_BanderDaDuItem")]
	public class Sound_BanderDaDuItem : global::ProtoBuf.IExtensible
	{
		public Sound_BanderDaDuItem() {}
		
		private int _mSoundID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mSoundID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mSoundID
		{
			get { return _mSoundID; }
			set { _mSoundID = value; }
		}
		/// <summary>
		/// Because the field starts as "", a missing field reads back as an empty string rather
		/// than null. Together with DefaultValue(""), an empty string is left out of the output.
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

		public int GetSoundID() { return _mSoundID; }
		public void SetSoundID(int value) { _mSoundID = value; }
		public string GetSoundDescription() { return _mSoundDescription; }
		public void SetSoundDescription(string value) { _mSoundDescription = value; }
		public string GetSoundName() { return _mSoundName; }
		public void SetSoundName(string value) { _mSoundName = value; }
		public string GetRemarks() { return _mRemarks; }
		public void SetRemarks(string value) { _mRemarks = value; }

		/// <summary>
		/// Stays null until unknown data is read or a caller asks for it with createIfMissing set
		/// to true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}

#pragma warning restore 1591
