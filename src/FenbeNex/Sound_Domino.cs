/*
 * Protobuf-net contracts for the domino sound table: one root message whose only field repeats
 * Sound_DominoItem rows, each row an id, description, name and remark. The 1591 warning for
 * missing XML comments is switched off around these classes.
 */
#pragma warning disable 1591

namespace FenbeNex
{
	/// <summary>
	/// Root of the domino sound table; one repeated field of Sound_DominoItem rows.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Sound_Domino")]
	public class Sound_Domino : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The list exists from construction and cannot be replaced, so readers never see null;
		/// protobuf-net fills it by adding each decoded row.
		/// </summary>
		private readonly global::System.Collections.Generic.List<Sound_DominoItem> _mSzDataList = new global::System.Collections.Generic.List<Sound_DominoItem>();
		/// <summary>
		/// Field 1 repeats, so zero rows write nothing and decode to an empty list.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Sound_DominoItem> mSzDataList
		{
			get { return _mSzDataList; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// One domino sound, keyed by the DominoEvent value.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Sound_DominoItem")]
	public class Sound_DominoItem : global::ProtoBuf.IExtensible
	{
		private int _mSoundID;
		/// <summary>
		/// TwosComplement writes the id as a plain varint, and the id is left out when it is zero.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mSoundID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mSoundID
		{
			get { return _mSoundID; }
			set { _mSoundID = value; }
		}
		private string _mSoundDescription = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mSoundDescription", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mSoundDescription
		{
			get { return _mSoundDescription; }
			set { _mSoundDescription = value; }
		}
		/// <summary>
		/// Like the other strings it starts as "", matching its DefaultValue, so an absent name
		/// reads back empty.
		/// </summary>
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
		/// Holds unknown fields met while reading, created only when protobuf-net asks with
		/// createIfMissing true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

#pragma warning restore 1591
