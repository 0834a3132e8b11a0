/*
 * Defines a protobuf-net message that carries an error code plus an optional uid, room number,
 * chessbook string and identifier. error_code is field 1 and is required, so it is always written.
 * The other four fields are nullable, and each has a Specified flag plus ShouldSerialize and Reset
 * methods, so a null value is left out of the wire data. Fields that the contract does not declare
 * are kept in an extension object.
 */
namespace proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GetChessbookResponse")]
	public class GetChessbookResponse : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The field is not nullable, so a fresh instance holds 0, and that value is still written
		/// because field 1 is required.
		/// </summary>
		private int _error_code;
		private long? _uid;
		private int? _room_no;
		private string _chessbook;
		private long? _uniquely_identifier;
		/// <summary>
		/// GetExtensionObject creates this only when createIfMissing is true; it holds undeclared
		/// fields read from the wire.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		public GetChessbookResponse() {}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }

		/// <summary>
		/// TwosComplement means a plain varint, so a negative code such as -1 takes ten bytes on
		/// the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int error_code
		{
			get { return _error_code; }
			set { _error_code = value; }
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long? uid
		{
			get { return _uid; }
			set { _uid = value; }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool uidSpecified
		{
			get { return this._uid != null; }
			// The setter acts only when the flag disagrees with the field: passing false while uid
			// holds a value sets uid to null, which drops it from the output.
			set { if (value == (this._uid == null)) this._uid = value ? this.uid : (long?)null; }
		}

		/// <summary>
		/// protobuf-net finds these two methods by name, so uid is written only while it is
		/// non-null, and Reset clears it.
		/// </summary>
		private bool ShouldSerializeuid() { return uidSpecified; }
		private void Resetuid() { uidSpecified = false; }

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"room_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int? room_no
		{
			get { return _room_no; }
			set { _room_no = value; }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool room_noSpecified
		{
			get { return this._room_no != null; }
			set { if (value == (this._room_no == null)) this._room_no = value ? this.room_no : (int?)null; }
		}

		private bool ShouldSerializeroom_no() { return room_noSpecified; }
		private void Resetroom_no() { room_noSpecified = false; }

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"chessbook", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string chessbook
		{
			get { return _chessbook; }
			set { _chessbook = value; }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool chessbookSpecified
		{
			get { return this._chessbook != null; }
			set { if (value == (this._chessbook == null)) this._chessbook = value ? this.chessbook : (string)null; }
		}

		private bool ShouldSerializechessbook() { return chessbookSpecified; }
		private void Resetchessbook() { chessbookSpecified = false; }

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"uniquely_identifier", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long? uniquely_identifier
		{
			get { return _uniquely_identifier; }
			set { _uniquely_identifier = value; }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool uniquely_identifierSpecified
		{
			get { return this._uniquely_identifier != null; }
			set { if (value == (this._uniquely_identifier == null)) this._uniquely_identifier = value ? this.uniquely_identifier : (long?)null; }
		}

		private bool ShouldSerializeuniquely_identifier() { return uniquely_identifierSpecified; }
		/// <summary>
		/// Uses the same convention as the fields above, so the identifier is written only when it
		/// is non-null.
		/// </summary>
		private void Resetuniquely_identifier() { uniquely_identifierSpecified = false; }
	}
}
