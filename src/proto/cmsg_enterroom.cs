/*
 * Declares five protobuf-net message contracts, each starting with a required error_code at tag 1
 * and optional uid and room_no at tags 2 and 3, with further fields added per message.
 * Serialization is driven by attributes. protobuf-net reads the ProtoMember tag numbers and, for
 * each optional scalar, calls the private ShouldSerialize method, so a null backing field is left
 * off the wire and a decoded value sets it. The Specified properties are computed from those same
 * backing fields, so no separate presence state has to be kept in sync. Each class also holds a
 * lazily created extension object, so fields with tags it does not declare survive a
 * read-then-write round trip.
 */
namespace proto
{
	#region proto

	#region GameDataClearDeadResponse

	/// <summary>
	/// The contract Name fixes the message name protobuf-net uses, for example when it produces a
	/// .proto schema. Tags 1 to 4 define the wire layout, and renumbering any of them breaks every
	/// peer that reads the old numbers.
	/// </summary>
	[global::System.Serializable,
	 global::ProtoBuf.ProtoContract(Name="GameDataClearDeadResponse")]
	public class GameDataClearDeadResponse : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// A public parameterless constructor lets protobuf-net create the instance before it fills
		/// members from the stream.
		/// </summary>
		public GameDataClearDeadResponse() {}

		private int _error_code;
		/// <summary>
		/// IsRequired makes error_code written on every serialize, even when it is 0.
		/// TwosComplement means a plain varint, so 5 encodes in one byte while -1 takes ten bytes
		/// on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int error_code
		{
			get { return _error_code; }
			set { _error_code = value; }
		}

		/// <summary>
		/// Null means absent: nothing is written for tag 2, and a message read without tag 2 leaves
		/// uid null.
		/// </summary>
		private long? _uid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long? uid
		{
			get { return _uid; }
			set { _uid = value; }
		}

		/// <summary>
		/// The presence flag is computed from _uid, so assigning uid directly is enough to make it
		/// serialize. XmlIgnore and Browsable(false) keep the flag out of XML output and designer
		/// property lists.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool uidSpecified
		{
			get { return _uid != null; }
			set
			{
				// The setter acts only when the requested state differs from the current one.
				// Setting false on a present value nulls it. Setting true while null assigns uid,
				// which is itself null, so the field stays absent until a real value is assigned.
				if(value == (_uid == null))
					_uid = value ? uid : (long?)null;
			}
		}
		/// <summary>
		/// protobuf-net finds these by naming convention: ShouldSerializeuid decides whether tag 2
		/// is emitted, and Resetuid returns the member to absent.
		/// </summary>
		private bool ShouldSerializeuid() { return uidSpecified; }
		private void Resetuid() { uidSpecified = false; }

		/// <summary>
		/// Same optional pattern as uid, here at tag 3 and as a 32-bit int.
		/// </summary>
		private int? _room_no;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="room_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int? room_no
		{
			get { return _room_no; }
			set { _room_no = value; }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool room_noSpecified
		{
			get { return _room_no != null; }
			set
			{
				if(value == (_room_no == null))
					_room_no = value ? room_no : (int?)null;
			}
		}
		private bool ShouldSerializeroom_no() { return room_noSpecified; }
		private void Resetroom_no() { room_noSpecified = false; }

		/// <summary>
		/// This repeated field has no setter. The readonly list is created once, so protobuf-net
		/// appends decoded items to it and callers change it in place. An empty list writes nothing
		/// for tag 4. Without IsPacked, each element is written as its own tagged varint, so three
		/// entries produce three separate tag-4 fields.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _clear_dead = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(4, Name="clear_dead", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> clear_dead
		{
			get { return _clear_dead; }
		}

		/// <summary>
		/// Holds fields whose tags this class does not declare, so unknown data read from the
		/// stream can be written out again.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Explicit IExtensible implementation, reached by protobuf-net through the interface.
		/// Passing the field by ref lets the helper store a newly created extension back into it
		/// when createIfMissing is true.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	#endregion


	#region EnterRoomPlayerListResponse

	/// <summary>
	/// Uses the same tags 1 to 3 as GameDataClearDeadResponse, then adds a repeated player_id list
	/// and two optional paging counters.
	/// </summary>
	[global::System.Serializable,
	 global::ProtoBuf.ProtoContract(Name="EnterRoomPlayerListResponse")]
	public class EnterRoomPlayerListResponse : global::ProtoBuf.IExtensible
	{
		public EnterRoomPlayerListResponse() {}

		private int _error_code;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int error_code
		{
			get { return _error_code; }
			set { _error_code = value; }
		}

		private long? _uid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long? uid
		{
			get { return _uid; }
			set { _uid = value; }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool uidSpecified
		{
			get { return _uid != null; }
			set
			{
				if(value == (_uid == null))
					_uid = value ? uid : (long?)null;
			}
		}
		private bool ShouldSerializeuid() { return uidSpecified; }
		private void Resetuid() { uidSpecified = false; }

		private int? _room_no;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="room_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int? room_no
		{
			get { return _room_no; }
			set { _room_no = value; }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool room_noSpecified
		{
			get { return _room_no != null; }
			set
			{
				if(value == (_room_no == null))
					_room_no = value ? room_no : (int?)null;
			}
		}
		private bool ShouldSerializeroom_no() { return room_noSpecified; }
		private void Resetroom_no() { room_noSpecified = false; }

		/// <summary>
		/// Repeated 64-bit ids at tag 4, held by a readonly reference like clear_dead. Merging a
		/// second message into an existing instance appends to these ids rather than replacing
		/// them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<long> _player_id = new global::System.Collections.Generic.List<long>();
		[global::ProtoBuf.ProtoMember(4, Name="player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<long> player_id
		{
			get { return _player_id; }
		}

		/// <summary>
		/// curr_page and total_pages are independent nullables. Nothing here checks that one is
		/// present with the other or that curr_page lies within total_pages.
		/// </summary>
		private int? _curr_page;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="curr_page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int? curr_page
		{
			get { return _curr_page; }
			set { _curr_page = value; }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool curr_pageSpecified
		{
			get { return _curr_page != null; }
			set
			{
				if(value == (_curr_page == null))
					_curr_page = value ? curr_page : (int?)null;
			}
		}
		private bool ShouldSerializecurr_page() { return curr_pageSpecified; }
		private void Resetcurr_page() { curr_pageSpecified = false; }

		/// <summary>
		/// Written at tag 6 only when non-null, the same as every optional scalar in these
		/// contracts.
		/// </summary>
		private int? _total_pages;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="total_pages", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int? total_pages
		{
			get { return _total_pages; }
			set { _total_pages = value; }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool total_pagesSpecified
		{
			get { return _total_pages != null; }
			set
			{
				if(value == (_total_pages == null))
					_total_pages = value ? total_pages : (int?)null;
			}
		}
		private bool ShouldSerializetotal_pages() { return total_pagesSpecified; }
		private void Resettotal_pages() { total_pagesSpecified = false; }

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	#endregion


	#region ExitRoomResponse

	/// <summary>
	/// The smallest contract here: only the shared error_code, uid and room_no fields at tags 1 to
	/// 3, plus extension storage.
	/// </summary>
	[global::System.Serializable,
	 global::ProtoBuf.ProtoContract(Name="ExitRoomResponse")]
	public class ExitRoomResponse : global::ProtoBuf.IExtensible
	{
		public ExitRoomResponse() {}

		private int _error_code;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int error_code
		{
			get { return _error_code; }
			set { _error_code = value; }
		}

		private long? _uid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long? uid
		{
			get { return _uid; }
			set { _uid = value; }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool uidSpecified
		{
			get { return _uid != null; }
			set
			{
				if(value == (_uid == null))
					_uid = value ? uid : (long?)null;
			}
		}
		private bool ShouldSerializeuid() { return uidSpecified; }
		private void Resetuid() { uidSpecified = false; }

		private int? _room_no;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="room_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int? room_no
		{
			get { return _room_no; }
			set { _room_no = value; }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool room_noSpecified
		{
			get { return _room_no != null; }
			set
			{
				if(value == (_room_no == null))
					_room_no = value ? room_no : (int?)null;
			}
		}
		private bool ShouldSerializeroom_no() { return room_noSpecified; }
		private void Resetroom_no() { room_noSpecified = false; }

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	#endregion


	#region CreateGameConfirmResponse

	/// <summary>
	/// The shared fields at tags 1 to 3, plus a nested GameRule message at tag 4.
	/// </summary>
	[global::System.Serializable,
	 global::ProtoBuf.ProtoContract(Name="CreateGameConfirmResponse")]
	public class CreateGameConfirmResponse : global::ProtoBuf.IExtensible
	{
		public CreateGameConfirmResponse() {}

		private int _error_code;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int error_code
		{
			get { return _error_code; }
			set { _error_code = value; }
		}

		private long? _uid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long? uid
		{
			get { return _uid; }
			set { _uid = value; }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool uidSpecified
		{
			get { return _uid != null; }
			set
			{
				if(value == (_uid == null))
					_uid = value ? uid : (long?)null;
			}
		}
		private bool ShouldSerializeuid() { return uidSpecified; }
		private void Resetuid() { uidSpecified = false; }

		private int? _room_no;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="room_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int? room_no
		{
			get { return _room_no; }
			set { _room_no = value; }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool room_noSpecified
		{
			get { return _room_no != null; }
			set
			{
				if(value == (_room_no == null))
					_room_no = value ? room_no : (int?)null;
			}
		}
		private bool ShouldSerializeroom_no() { return room_noSpecified; }
		private void Resetroom_no() { room_noSpecified = false; }

		/// <summary>
		/// This reference-typed member has no Specified pair: null means omitted, and
		/// DefaultValue(null) marks null as the default so it is skipped. When present,
		/// DataFormat.Default writes the GameRule as a length-prefixed nested message.
		/// </summary>
		private GameRule _game_rule;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="game_rule", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public GameRule game_rule
		{
			get { return _game_rule; }
			set { _game_rule = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	#endregion


	#region CreateGameResponse

	/// <summary>
	/// The largest contract here, using tags 1 to 11. It carries the shared fields, two optional
	/// 64-bit ids, a rule, two nested PlayerInfo records, a game number, a string code and a
	/// nullable bool.
	/// </summary>
	[global::System.Serializable,
	 global::ProtoBuf.ProtoContract(Name="CreateGameResponse")]
	public class CreateGameResponse : global::ProtoBuf.IExtensible
	{
		public CreateGameResponse() {}

		private int _error_code;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int error_code
		{
			get { return _error_code; }
			set { _error_code = value; }
		}

		private long? _uid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long? uid
		{
			get { return _uid; }
			set { _uid = value; }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool uidSpecified
		{
			get { return _uid != null; }
			set
			{
				if(value == (_uid == null))
					_uid = value ? uid : (long?)null;
			}
		}
		private bool ShouldSerializeuid() { return uidSpecified; }
		private void Resetuid() { uidSpecified = false; }

		private int? _room_no;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="room_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int? room_no
		{
			get { return _room_no; }
			set { _room_no = value; }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool room_noSpecified
		{
			get { return _room_no != null; }
			set
			{
				if(value == (_room_no == null))
					_room_no = value ? room_no : (int?)null;
			}
		}
		private bool ShouldSerializeroom_no() { return room_noSpecified; }
		private void Resetroom_no() { room_noSpecified = false; }

		/// <summary>
		/// black_id and white_id are separate optional longs at tags 4 and 5. Nothing in this class
		/// ties them to the PlayerInfo members, so each can be set or left absent on its own.
		/// </summary>
		private long? _black_id;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="black_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long? black_id
		{
			get { return _black_id; }
			set { _black_id = value; }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool black_idSpecified
		{
			get { return _black_id != null; }
			set
			{
				if(value == (_black_id == null))
					_black_id = value ? black_id : (long?)null;
			}
		}
		private bool ShouldSerializeblack_id() { return black_idSpecified; }
		private void Resetblack_id() { black_idSpecified = false; }

		private long? _white_id;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="white_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long? white_id
		{
			get { return _white_id; }
			set { _white_id = value; }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool white_idSpecified
		{
			get { return _white_id != null; }
			set
			{
				if(value == (_white_id == null))
					_white_id = value ? white_id : (long?)null;
			}
		}
		private bool ShouldSerializewhite_id() { return white_idSpecified; }
		private void Resetwhite_id() { white_idSpecified = false; }

		private GameRule _game_rule;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="game_rule", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public GameRule game_rule
		{
			get { return _game_rule; }
			set { _game_rule = value; }
		}

		/// <summary>
		/// white_player is tag 7 and black_player is tag 8, the reverse of the id order at 4 and 5.
		/// Match each member by its tag number, not by where it sits beside the ids.
		/// </summary>
		private PlayerInfo _white_player;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="white_player", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PlayerInfo white_player
		{
			get { return _white_player; }
			set { _white_player = value; }
		}

		/// <summary>
		/// Like white_player, this member is omitted when null, and when present it is encoded as a
		/// nested length-prefixed message.
		/// </summary>
		private PlayerInfo _black_player;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="black_player", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PlayerInfo black_player
		{
			get { return _black_player; }
			set { _black_player = value; }
		}

		/// <summary>
		/// 64-bit game number at tag 9, absent when null like the other optional scalars.
		/// </summary>
		private long? _game_no;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="game_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long? game_no
		{
			get { return _game_no; }
			set { _game_no = value; }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool game_noSpecified
		{
			get { return _game_no != null; }
			set
			{
				if(value == (_game_no == null))
					_game_no = value ? game_no : (long?)null;
			}
		}
		private bool ShouldSerializegame_no() { return game_noSpecified; }
		private void Resetgame_no() { game_noSpecified = false; }

		/// <summary>
		/// A string can already be null, so the Specified pattern works without a nullable wrapper.
		/// A present value is written as UTF-8 with a length prefix, so a three-character ASCII
		/// code takes three bytes plus the tag and one length byte.
		/// </summary>
		private string _game_code;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name="game_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string game_code
		{
			get { return _game_code; }
			set { _game_code = value; }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool game_codeSpecified
		{
			get { return _game_code != null; }
			set
			{
				// The (string)null cast gives the conditional a single type. As with the other
				// flags, setting true on an absent code leaves it null.
				if(value == (_game_code == null))
					_game_code = value ? game_code : (string)null;
			}
		}
		private bool ShouldSerializegame_code() { return game_codeSpecified; }
		private void Resetgame_code() { game_codeSpecified = false; }

		/// <summary>
		/// A nullable bool gives three states: null omits tag 11, while false and true are written
		/// as varint 0 and 1. An explicit false therefore reads back differently from an absent
		/// value.
		/// </summary>
		private bool? _is_betting_room;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name="is_betting_room", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool? is_betting_room
		{
			get { return _is_betting_room; }
			set { _is_betting_room = value; }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool is_betting_roomSpecified
		{
			get { return _is_betting_room != null; }
			set
			{
				if(value == (_is_betting_room == null))
					_is_betting_room = value ? is_betting_room : (bool?)null;
			}
		}
		private bool ShouldSerializeis_betting_room() { return is_betting_roomSpecified; }
		private void Resetis_betting_room() { is_betting_roomSpecified = false; }

		/// <summary>
		/// As in the other contracts, fields with undeclared tags are stored here, and the explicit
		/// interface implementation keeps GetExtensionObject off the public members of
		/// CreateGameResponse.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	#endregion

	#endregion
}
