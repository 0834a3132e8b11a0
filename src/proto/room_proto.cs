/*
 * Defines protobuf-net message contracts for room requests and their replies; each class is a
 * plain property bag that protobuf-net reads and writes by the numeric tag in each ProtoMember
 * attribute, not by property name or declaration order. Fields marked IsRequired = true are
 * written on every serialize, even when they hold zero or false. Optional scalars with a
 * DefaultValue are left off the wire when they equal that default. Nullable scalars and strings
 * paired with a …Specified property are written only when non-null. On read, a field missing from
 * the bytes keeps the value its initializer gave it, and fields with unknown tags are kept in each
 * class's extension object.
 */
namespace proto
{
	/// <summary>
	/// All scalar fields here are required, so zero ids, a false flag or a zero fee are still sent.
	/// GameRule and PlayerInfo values travel as nested, length-prefixed submessages. Tags 4 through
	/// 12 carry the same names and types as in ModifyLiveRoomRequest, but tag 3 does not match, so
	/// bytes of one type cannot be read as the other.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CreateMatchRoomRequest")]
	public class CreateMatchRoomRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// protobuf-net creates an empty instance through this parameterless constructor and then
		/// fills in properties from the stream, so it must stay.
		/// </summary>
		public CreateMatchRoomRequest() {}
		
		private long _uid;
		/// <summary>
		/// TwosComplement is the plain varint encoding, not zigzag: a uid of 300 takes two bytes,
		/// while any negative value is sign-extended and takes ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long uid
		{
			get { return _uid; }
			set { _uid = value; }
		}

		private string _name;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		private string _fix_info;
		/// <summary>
		/// Tag 3 is a string here, while ModifyLiveRoomRequest uses tag 3 for an int room_no, so
		/// the two layouts diverge at this field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"fix_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string fix_info
		{
			get { return _fix_info; }
			set { _fix_info = value; }
		}

		private GameRule _rule;
		/// <summary>
		/// A class-typed member with DataFormat.Default is encoded as a length-delimited submessage
		/// holding the GameRule's own tagged fields.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"rule", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public GameRule rule
		{
			get { return _rule; }
			set { _rule = value; }
		}

		private long _black_id;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"black_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long black_id
		{
			get { return _black_id; }
			set { _black_id = value; }
		}

		private PlayerInfo _black_info;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"black_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public PlayerInfo black_info
		{
			get { return _black_info; }
			set { _black_info = value; }
		}

		private long _white_id;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"white_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long white_id
		{
			get { return _white_id; }
			set { _white_id = value; }
		}

		private PlayerInfo _white_info;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"white_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public PlayerInfo white_info
		{
			get { return _white_info; }
			set { _white_info = value; }
		}

		private bool _broadcast;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"broadcast", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool broadcast
		{
			get { return _broadcast; }
			set { _broadcast = value; }
		}

		/// <summary>
		/// The list is readonly and has only a getter, so callers add to it rather than replace it.
		/// protobuf-net appends decoded items to the existing list, and reading into an instance
		/// that already holds items adds to them instead of replacing them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _exclude_servers = new global::System.Collections.Generic.List<int>();
		/// <summary>
		/// Without IsPacked, each element is written with its own key, and an empty list writes
		/// nothing. For example, the servers 1, 2, 3 cost one key byte ((10 &lt;&lt; 3) | 0 = 80)
		/// plus one value byte each, six bytes in all.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10, Name=@"exclude_servers", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> exclude_servers
		{
			get { return _exclude_servers; }
		}

		private bool _is_beting;
		[global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"is_beting", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool is_beting
		{
			get { return _is_beting; }
			set { _is_beting = value; }
		}

		private int _enter_fee;
		/// <summary>
		/// A negative enter_fee, like any negative int under TwosComplement, is sign-extended to 64
		/// bits and takes ten bytes on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"enter_fee", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int enter_fee
		{
			get { return _enter_fee; }
			set { _enter_fee = value; }
		}

		private long _start_time;
		/// <summary>
		/// The field is an opaque long; nothing here fixes its unit or epoch, and a zero is still
		/// written because it is required.
		/// </summary>
		[global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"start_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long start_time
		{
			get { return _start_time; }
			set { _start_time = value; }
		}

		private bool _auto_assign;
		[global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"auto_assign", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool auto_assign
		{
			get { return _auto_assign; }
			set { _auto_assign = value; }
		}
		/// <summary>
		/// Holds fields whose tags this class does not declare, so they survive a read and then a
		/// write of the same object. It stays null until something asks for it.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Passing the field by ref lets the protobuf-net helper create and store a new extension
		/// buffer on first use when createIfMissing is true. When it is false and nothing was
		/// stored, the helper returns the null field.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Both fields are required and share tags 1 and 2 with LiveRoomNewGameRequest and
	/// ExchangeBlackWhiteRequest. Since protobuf bytes carry no type name, the receiver must
	/// already know which of the three it is decoding.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CreateMatchGameRequest")]
	public class CreateMatchGameRequest : global::ProtoBuf.IExtensible
	{
		public CreateMatchGameRequest() {}
		
		private long _uid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long uid
		{
			get { return _uid; }
			set { _uid = value; }
		}

		private int _room_no;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"room_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int room_no
		{
			get { return _room_no; }
			set { _room_no = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Tags 1 through 3 are always written. Tags 4 and up are optional and omitted when they equal
	/// their DefaultValue, so the receiver sees the initializer value for any field left at its
	/// default.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CreateExplainRoomRequest")]
	public class CreateExplainRoomRequest : global::ProtoBuf.IExtensible
	{
		public CreateExplainRoomRequest() {}
		
		private long _uid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long uid
		{
			get { return _uid; }
			set { _uid = value; }
		}

		private string _name;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		private int _source_room_no;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"source_room_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int source_room_no
		{
			get { return _source_room_no; }
			set { _source_room_no = value; }
		}

		/// <summary>
		/// The initializer and the DefaultValue attribute must agree. If they differ, a value equal
		/// to the attribute's default is skipped on write but read back as the initializer's value.
		/// </summary>
		private bool _is_private = default(bool);
		[global::System.ComponentModel.DefaultValue(default(bool))]
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"is_private", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool is_private
		{
			get { return _is_private; }
			set { _is_private = value; }
		}

		/// <summary>
		/// An empty password equals the "" default, so it is not sent; a receiver cannot tell an
		/// empty password from an absent one.
		/// </summary>
		private string _password = string.Empty;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string password
		{
			get { return _password; }
			set { _password = value; }
		}

		private bool _broadcast = default(bool);
		[global::System.ComponentModel.DefaultValue(default(bool))]
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"broadcast", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool broadcast
		{
			get { return _broadcast; }
			set { _broadcast = value; }
		}

		/// <summary>
		/// The same repeated-int layout as in CreateMatchRoomRequest, but at tag 7 here instead of
		/// 10.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _exclude_servers = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(7, Name=@"exclude_servers", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> exclude_servers
		{
			get { return _exclude_servers; }
		}

		private bool _use_camera = default(bool);
		[global::System.ComponentModel.DefaultValue(default(bool))]
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"use_camera", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool use_camera
		{
			get { return _use_camera; }
			set { _use_camera = value; }
		}

		/// <summary>
		/// This is the only optional flag here that defaults to true. Setting it to true writes
		/// nothing and the reader's initializer restores true, while false is sent as a one-byte 0
		/// value after its key.
		/// </summary>
		private bool _low_quality = true;
		[global::System.ComponentModel.DefaultValue(true)]
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"low_quality", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool low_quality
		{
			get { return _low_quality; }
			set { _low_quality = value; }
		}

		private int _enter_fee = default(int);
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"enter_fee", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int enter_fee
		{
			get { return _enter_fee; }
			set { _enter_fee = value; }
		}

		/// <summary>
		/// Like the other optional ints here, 0 is the default and is never written, so a zero
		/// phase or error code cannot be told apart from an unset one.
		/// </summary>
		private int _async_phase = default(int);
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"async_phase", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int async_phase
		{
			get { return _async_phase; }
			set { _async_phase = value; }
		}

		private int _async_error_code = default(int);
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"async_error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int async_error_code
		{
			get { return _async_error_code; }
			set { _async_error_code = value; }
		}

		private bool _async_consume_item = default(bool);
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"async_consume_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool async_consume_item
		{
			get { return _async_consume_item; }
			set { _async_consume_item = value; }
		}

		/// <summary>
		/// A null key is the default and is omitted; a set key is written as a nested submessage at
		/// tag 14.
		/// </summary>
		private socket_key _client_socket_key = null;
		[global::System.ComponentModel.DefaultValue(null)]
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"client_socket_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public socket_key client_socket_key
		{
			get { return _client_socket_key; }
			set { _client_socket_key = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Carries the same two required fields at the same tags as CreateMatchGameRequest, so their
	/// encoded bytes are identical for equal values.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LiveRoomNewGameRequest")]
	public class LiveRoomNewGameRequest : global::ProtoBuf.IExtensible
	{
		public LiveRoomNewGameRequest() {}
		
		private long _uid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long uid
		{
			get { return _uid; }
			set { _uid = value; }
		}

		private int _room_no;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"room_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int room_no
		{
			get { return _room_no; }
			set { _room_no = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Every field is optional, and numbering starts at tag 2 with no tag 1 declared. A tag-1 field
	/// arriving in the bytes ends up in the extension object rather than in any property.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UploadChessbookRequest")]
	public class UploadChessbookRequest : global::ProtoBuf.IExtensible
	{
		public UploadChessbookRequest() {}
		
		/// <summary>
		/// A uid of 0 matches the default and is not written, so it reads back the same as a
		/// missing uid.
		/// </summary>
		private long _uid = default(long);
		[global::System.ComponentModel.DefaultValue(default(long))]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long uid
		{
			get { return _uid; }
			set { _uid = value; }
		}

		private int _room_no = default(int);
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"room_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int room_no
		{
			get { return _room_no; }
			set { _room_no = value; }
		}

		private long _black_id = default(long);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"black_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long black_id
		{
			get { return _black_id; }
			set { _black_id = value; }
		}

		private long _white_id = default(long);
		[global::System.ComponentModel.DefaultValue(default(long))]
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"white_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long white_id
		{
			get { return _white_id; }
			set { _white_id = value; }
		}

		/// <summary>
		/// White is at tag 6 and black at tag 7, the reverse of the id order at tags 4 and 5. Any
		/// change must keep each tag with its own property.
		/// </summary>
		private PlayerInfo _white_player = null;
		[global::System.ComponentModel.DefaultValue(null)]
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"white_player", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public PlayerInfo white_player
		{
			get { return _white_player; }
			set { _white_player = value; }
		}

		private PlayerInfo _black_player = null;
		[global::System.ComponentModel.DefaultValue(null)]
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"black_player", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public PlayerInfo black_player
		{
			get { return _black_player; }
			set { _black_player = value; }
		}

		private GameRule _game_rule = null;
		[global::System.ComponentModel.DefaultValue(null)]
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"game_rule", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public GameRule game_rule
		{
			get { return _game_rule; }
			set { _game_rule = value; }
		}

		/// <summary>
		/// Zero is the default and is not sent, so receivers get 0 both for an explicit 0 and for
		/// an omitted winner.
		/// </summary>
		private int _winner = default(int);
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"winner", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int winner
		{
			get { return _winner; }
			set { _winner = value; }
		}

		private int _points = default(int);
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"points", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int points
		{
			get { return _points; }
			set { _points = value; }
		}

		/// <summary>
		/// A null branch is skipped on write. A set one is encoded as a nested SetPieceBranch
		/// submessage.
		/// </summary>
		private SetPieceBranch _branch = null;
		[global::System.ComponentModel.DefaultValue(null)]
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"branch", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public SetPieceBranch branch
		{
			get { return _branch; }
			set { _branch = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Same required-field style as CreateMatchRoomRequest, with room_no at tag 3 identifying the
	/// room and no start_time or auto_assign fields.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ModifyLiveRoomRequest")]
	public class ModifyLiveRoomRequest : global::ProtoBuf.IExtensible
	{
		public ModifyLiveRoomRequest() {}
		
		private long _uid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long uid
		{
			get { return _uid; }
			set { _uid = value; }
		}

		private string _name;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		private int _room_no;
		/// <summary>
		/// Here tag 3 is an int, where CreateMatchRoomRequest has a string at tag 3, so the two
		/// messages are not wire-compatible.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"room_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int room_no
		{
			get { return _room_no; }
			set { _room_no = value; }
		}

		private GameRule _rule;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"rule", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public GameRule rule
		{
			get { return _rule; }
			set { _rule = value; }
		}

		private long _black_id;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"black_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long black_id
		{
			get { return _black_id; }
			set { _black_id = value; }
		}

		private PlayerInfo _black_info;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"black_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public PlayerInfo black_info
		{
			get { return _black_info; }
			set { _black_info = value; }
		}

		private long _white_id;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"white_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long white_id
		{
			get { return _white_id; }
			set { _white_id = value; }
		}

		private PlayerInfo _white_info;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"white_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public PlayerInfo white_info
		{
			get { return _white_info; }
			set { _white_info = value; }
		}

		private bool _broadcast;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"broadcast", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool broadcast
		{
			get { return _broadcast; }
			set { _broadcast = value; }
		}

		private readonly global::System.Collections.Generic.List<int> _exclude_servers = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(10, Name=@"exclude_servers", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> exclude_servers
		{
			get { return _exclude_servers; }
		}

		private bool _is_beting;
		[global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"is_beting", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool is_beting
		{
			get { return _is_beting; }
			set { _is_beting = value; }
		}

		private int _enter_fee;
		[global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"enter_fee", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int enter_fee
		{
			get { return _enter_fee; }
			set { _enter_fee = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Only the acting uid and room number are carried; both are required and always written.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ExchangeBlackWhiteRequest")]
	public class ExchangeBlackWhiteRequest : global::ProtoBuf.IExtensible
	{
		public ExchangeBlackWhiteRequest() {}
		
		private long _uid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long uid
		{
			get { return _uid; }
			set { _uid = value; }
		}

		private int _room_no;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"room_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int room_no
		{
			get { return _room_no; }
			set { _room_no = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// error_code is required and always written, so an error_code of 0 still costs two bytes (key
	/// 0x08 plus value 0x00). The uid and room are optional.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CreateRoomResponse")]
	public class CreateRoomResponse : global::ProtoBuf.IExtensible
	{
		public CreateRoomResponse() {}
		
		private int _error_code;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int error_code
		{
			get { return _error_code; }
			set { _error_code = value; }
		}

		/// <summary>
		/// A nullable long makes "absent" distinct from 0: null is not written, while 0 is written.
		/// </summary>
		private long? _uid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long? uid
		{
			get { return _uid; }
			set { _uid = value; }
		}
		/// <summary>
		/// XmlIgnore keeps XmlSerializer from treating this as data, and Browsable(false) hides it
		/// from property grids. It reports whether _uid holds a value.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool uidSpecified
		{
			get { return this._uid != null; }
			// Setting false clears a present value. For example, with _uid = 5, (_uid == null) is
			// false, equal to the new value, so _uid becomes null. When _uid is already null, the
			// condition fails and nothing changes.
			set { if (value == (this._uid == null)) this._uid = value ? this.uid : (long?)null; }
		}
	  /// <summary>
	  /// protobuf-net looks up ShouldSerializeuid and Resetuid by name. The first decides whether
	  /// tag 2 is written, and the second clears the value.
	  /// </summary>
	  private bool ShouldSerializeuid() { return uidSpecified; }
	  private void Resetuid() { uidSpecified = false; }

		/// <summary>
		/// A null room is omitted from the output; a set one is written as a nested RoomEntry
		/// submessage.
		/// </summary>
		private RoomEntry _room = null;
		[global::System.ComponentModel.DefaultValue(null)]
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"room", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public RoomEntry room
		{
			get { return _room; }
			set { _room = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Tags jump from 3 to 6, so 4 and 5 are unused here. Any tag 4 or 5 data received is kept in
	/// the extension object.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InvitePlayerConfirmResponse")]
	public class InvitePlayerConfirmResponse : global::ProtoBuf.IExtensible
	{
		public InvitePlayerConfirmResponse() {}
		
		private int _error_code;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int error_code
		{
			get { return _error_code; }
			set { _error_code = value; }
		}

		private long? _uid;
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
			set { if (value == (this._uid == null)) this._uid = value ? this.uid : (long?)null; }
		}
	  private bool ShouldSerializeuid() { return uidSpecified; }
	  private void Resetuid() { uidSpecified = false; }

		private long? _inviter_id;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"inviter_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long? inviter_id
		{
			get { return _inviter_id; }
			set { _inviter_id = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool inviter_idSpecified
		{
			get { return this._inviter_id != null; }
			set { if (value == (this._inviter_id == null)) this._inviter_id = value ? this.inviter_id : (long?)null; }
		}
	  private bool ShouldSerializeinviter_id() { return inviter_idSpecified; }
	  private void Resetinviter_id() { inviter_idSpecified = false; }

		private PerfromanceRecord _grade_perf = null;
		/// <summary>
		/// A null record is the default and is left out; otherwise it is written as a nested
		/// submessage at tag 6.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(null)]
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"grade_perf", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public PerfromanceRecord grade_perf
		{
			get { return _grade_perf; }
			set { _grade_perf = value; }
		}

		private string _last_perf;
		/// <summary>
		/// A string with the Specified pattern: null means absent and is skipped, while an empty
		/// string counts as present and is written as a zero-length field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"last_perf", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string last_perf
		{
			get { return _last_perf; }
			set { _last_perf = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool last_perfSpecified
		{
			get { return this._last_perf != null; }
			// The same clearing rule as for uid, with a (string)null cast. Setting false turns a
			// present string, even an empty one, into null.
			set { if (value == (this._last_perf == null)) this._last_perf = value ? this.last_perf : (string)null; }
		}
	  private bool ShouldSerializelast_perf() { return last_perfSpecified; }
	  private void Resetlast_perf() { last_perfSpecified = false; }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Same shape as CreateRoomResponse at tags 1 to 3, plus inviter and invitee ids at tags 4 and
	/// 5, each written only when non-null.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InvitePlayerResponse")]
	public class InvitePlayerResponse : global::ProtoBuf.IExtensible
	{
		public InvitePlayerResponse() {}
		
		private int _error_code;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int error_code
		{
			get { return _error_code; }
			set { _error_code = value; }
		}

		private long? _uid;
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
			set { if (value == (this._uid == null)) this._uid = value ? this.uid : (long?)null; }
		}
	  private bool ShouldSerializeuid() { return uidSpecified; }
	  private void Resetuid() { uidSpecified = false; }

		private RoomEntry _room = null;
		[global::System.ComponentModel.DefaultValue(null)]
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"room", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public RoomEntry room
		{
			get { return _room; }
			set { _room = value; }
		}

		private long? _inviter_id;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"inviter_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long? inviter_id
		{
			get { return _inviter_id; }
			set { _inviter_id = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool inviter_idSpecified
		{
			get { return this._inviter_id != null; }
			set { if (value == (this._inviter_id == null)) this._inviter_id = value ? this.inviter_id : (long?)null; }
		}
	  private bool ShouldSerializeinviter_id() { return inviter_idSpecified; }
	  private void Resetinviter_id() { inviter_idSpecified = false; }

		private long? _invitee_id;
		/// <summary>
		/// Like inviter_id, this is null when absent, so an id of 0 can still be sent and told
		/// apart from "not set".
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"invitee_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long? invitee_id
		{
			get { return _invitee_id; }
			set { _invitee_id = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool invitee_idSpecified
		{
			get { return this._invitee_id != null; }
			set { if (value == (this._invitee_id == null)) this._invitee_id = value ? this.invitee_id : (long?)null; }
		}
	  private bool ShouldSerializeinvitee_id() { return invitee_idSpecified; }
	  private void Resetinvitee_id() { invitee_idSpecified = false; }
		/// <summary>
		/// Stores unknown tags for this message; it is filled only through the explicit interface
		/// method below.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
