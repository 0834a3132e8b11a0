#pragma warning disable 1591

using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace proto
{
	/// <summary>
	/// The contract name is used only in schema output; the binary form carries only tag numbers 1
	/// to 10, so renaming a property is harmless on the wire, but changing a tag number or type is
	/// not.
	/// </summary>
	[Serializable, ProtoContract(Name=@"PlayerInfo")]
	public class PlayerInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// protobuf-net builds an instance through this parameterless constructor before it assigns
		/// decoded fields, so the field initializers run first and supply the values of optional
		/// tags that the message does not contain.
		/// </summary>
		public PlayerInfo() {}
		
		/// <summary>
		/// There is no initializer, so a new instance holds null here until it is assigned, unlike
		/// the optional string fields below, which start as an empty string.
		/// </summary>
		private string _username;
		/// <summary>
		/// IsRequired makes protobuf-net write this member even when it equals the type default, so
		/// readers always find tag 1.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string username
		{
			get { return _username; }
			set { _username = value; }
		}
		private string _nickname;
		[ProtoMember(2, IsRequired = true, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string nickname
		{
			get { return _nickname; }
			set { _nickname = value; }
		}
		/// <summary>
		/// A required int written under TwosComplement is still sent when it is 0, because
		/// IsRequired prevents the default-value skip.
		/// </summary>
		private int _grade;
		/// <summary>
		/// TwosComplement is the plain varint encoding: 5 takes one byte, but any negative value
		/// such as -1 takes ten bytes because it is sign-extended to 64 bits.
		/// </summary>
		[ProtoMember(3, IsRequired = true, Name=@"grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int grade
		{
			get { return _grade; }
			set { _grade = value; }
		}
		private int _country;
		[ProtoMember(4, IsRequired = true, Name=@"country", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int country
		{
			get { return _country; }
			set { _country = value; }
		}
		/// <summary>
		/// The initializer matches DefaultValue, so a club_id of 0 is never written and an absent
		/// tag reads back as 0; "zero" and "not sent" cannot be told apart.
		/// </summary>
		private int _club_id = default(int);
		[ProtoMember(5, IsRequired = false, Name=@"club_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int club_id
		{
			get { return _club_id; }
			set { _club_id = value; }
		}
		private int _avatar = default(int);
		/// <summary>
		/// The order of the two attributes has no effect; only the tag number and DataFormat decide
		/// the encoding.
		/// </summary>
		[DefaultValue(default(int))]
		[ProtoMember(6, IsRequired = false, Name=@"avatar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int avatar
		{
			get { return _avatar; }
			set { _avatar = value; }
		}
		private int _occupation = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(7, IsRequired = false, Name=@"occupation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int occupation
		{
			get { return _occupation; }
			set { _occupation = value; }
		}
		private int _member_type = default(int);
		[ProtoMember(8, IsRequired = false, Name=@"member_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int member_type
		{
			get { return _member_type; }
			set { _member_type = value; }
		}
		/// <summary>
		/// A 64-bit varint; because the default is 0, a value of 0 is omitted from the output just
		/// like the optional int fields.
		/// </summary>
		private long _member_end_date = default(long);
		[ProtoMember(9, IsRequired = false, Name=@"member_end_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long member_end_date
		{
			get { return _member_end_date; }
			set { _member_end_date = value; }
		}
		/// <summary>
		/// The initializer and DefaultValue are both the empty string, so an empty avatar_md5 is
		/// left out on write and reads back as empty, not null.
		/// </summary>
		private string _avatar_md5 = string.Empty;
		[ProtoMember(10, IsRequired = false, Name=@"avatar_md5", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string avatar_md5
		{
			get { return _avatar_md5; }
			set { _avatar_md5 = value; }
		}
		/// <summary>
		/// Holds the raw bytes of any tag this class does not declare, so a message read and then
		/// written again keeps fields it does not know about; it stays null until protobuf-net
		/// needs it.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Explicit interface implementation: callers reach it only through IExtensible, and the
		/// library helper creates the store in the referenced field only when createIfMissing is
		/// true.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Tag numbers run 1 to 29, 32 to 34 and 40 to 41; data arriving under 30, 31 or 35 to 39 goes
	/// to the extension store, and a new property must not take a number that is already used
	/// elsewhere with a different type.
	/// </summary>
	[Serializable, ProtoContract(Name=@"PlayerEntry")]
	public class PlayerEntry : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Runs before decoding, so every optional member starts at the same value as its
		/// DefaultValue attribute.
		/// </summary>
		public PlayerEntry() {}
		
		/// <summary>
		/// The only required member here, so a PlayerEntry always writes its id, even when it is 0.
		/// </summary>
		private long _id;
		[ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long id
		{
			get { return _id; }
			set { _id = value; }
		}
		/// <summary>
		/// Unlike in PlayerInfo, username and nickname are optional in this message, and an empty
		/// string is not written.
		/// </summary>
		private string _username = string.Empty;
		[ProtoMember(2, IsRequired = false, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string username
		{
			get { return _username; }
			set { _username = value; }
		}
		private string _nickname = string.Empty;
		[ProtoMember(3, IsRequired = false, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string nickname
		{
			get { return _nickname; }
			set { _nickname = value; }
		}
		private int _grade = default(int);
		[ProtoMember(4, IsRequired = false, Name=@"grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int grade
		{
			get { return _grade; }
			set { _grade = value; }
		}
		private int _country = default(int);
		[ProtoMember(5, IsRequired = false, Name=@"country", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int country
		{
			get { return _country; }
			set { _country = value; }
		}
		private int _club_id = default(int);
		[ProtoMember(6, IsRequired = false, Name=@"club_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int club_id
		{
			get { return _club_id; }
			set { _club_id = value; }
		}
		/// <summary>
		/// A bool is sent as a one-byte varint; false equals the default and is omitted, so only
		/// true appears in the output.
		/// </summary>
		private bool _can_invite = default(bool);
		[DefaultValue(default(bool))]
		[ProtoMember(7, IsRequired = false, Name=@"can_invite", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool can_invite
		{
			get { return _can_invite; }
			set { _can_invite = value; }
		}
		private int _ranking_point = default(int);
		[ProtoMember(8, IsRequired = false, Name=@"ranking_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int ranking_point
		{
			get { return _ranking_point; }
			set { _ranking_point = value; }
		}
		private int _status = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(9, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}
		private int _total_won = default(int);
		[ProtoMember(10, IsRequired = false, Name=@"total_won", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int total_won
		{
			get { return _total_won; }
			set { _total_won = value; }
		}
		private int _total_lost = default(int);
		[ProtoMember(11, IsRequired = false, Name=@"total_lost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int total_lost
		{
			get { return _total_lost; }
			set { _total_lost = value; }
		}
		private int _avatar = default(int);
		[ProtoMember(12, IsRequired = false, Name=@"avatar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int avatar
		{
			get { return _avatar; }
			set { _avatar = value; }
		}
		private int _ranking = default(int);
		[ProtoMember(13, IsRequired = false, Name=@"ranking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int ranking
		{
			get { return _ranking; }
			set { _ranking = value; }
		}
		private int _gender = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(14, IsRequired = false, Name=@"gender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int gender
		{
			get { return _gender; }
			set { _gender = value; }
		}
		private int _shengxiao = default(int);
		[ProtoMember(15, IsRequired = false, Name=@"shengxiao", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int shengxiao
		{
			get { return _shengxiao; }
			set { _shengxiao = value; }
		}
		private int _solsavio_point = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(16, IsRequired = false, Name=@"solsavio_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int solsavio_point
		{
			get { return _solsavio_point; }
			set { _solsavio_point = value; }
		}
		/// <summary>
		/// money2 and money2_64 (tag 21) are separate fields with no link in this class; setting
		/// one leaves the other unchanged, and a balance above 2,147,483,647 fits only in the
		/// 64-bit one.
		/// </summary>
		private int _money2 = default(int);
		[ProtoMember(17, IsRequired = false, Name=@"money2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int money2
		{
			get { return _money2; }
			set { _money2 = value; }
		}
		private int _total_drawn = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(18, IsRequired = false, Name=@"total_drawn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int total_drawn
		{
			get { return _total_drawn; }
			set { _total_drawn = value; }
		}
		/// <summary>
		/// gm and gm_level (tag 22) are stored and sent independently; nothing here keeps them
		/// consistent.
		/// </summary>
		private bool _gm = default(bool);
		[DefaultValue(default(bool))]
		[ProtoMember(19, IsRequired = false, Name=@"gm", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool gm
		{
			get { return _gm; }
			set { _gm = value; }
		}
		private int _vip_level = default(int);
		[ProtoMember(20, IsRequired = false, Name=@"vip_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int vip_level
		{
			get { return _vip_level; }
			set { _vip_level = value; }
		}
		/// <summary>
		/// The 64-bit counterpart of money2; being optional with default 0, it adds nothing to the
		/// message when unset.
		/// </summary>
		private long _money2_64 = default(long);
		[ProtoMember(21, IsRequired = false, Name=@"money2_64", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long money2_64
		{
			get { return _money2_64; }
			set { _money2_64 = value; }
		}
		private int _gm_level = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(22, IsRequired = false, Name=@"gm_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int gm_level
		{
			get { return _gm_level; }
			set { _gm_level = value; }
		}
		private bool _is_guest = default(bool);
		[DefaultValue(default(bool))]
		[ProtoMember(23, IsRequired = false, Name=@"is_guest", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool is_guest
		{
			get { return _is_guest; }
			set { _is_guest = value; }
		}
		private int _online_notice = default(int);
		[ProtoMember(24, IsRequired = false, Name=@"online_notice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int online_notice
		{
			get { return _online_notice; }
			set { _online_notice = value; }
		}
		private int _play_notice = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(25, IsRequired = false, Name=@"play_notice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int play_notice
		{
			get { return _play_notice; }
			set { _play_notice = value; }
		}
		/// <summary>
		/// occupation, member_type, member_end_date and avatar_md5 repeat PlayerInfo members but
		/// use tags 26 to 29 here, so the two messages do not share a tag layout.
		/// </summary>
		private int _occupation = default(int);
		[ProtoMember(26, IsRequired = false, Name=@"occupation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int occupation
		{
			get { return _occupation; }
			set { _occupation = value; }
		}
		private int _member_type = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(27, IsRequired = false, Name=@"member_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int member_type
		{
			get { return _member_type; }
			set { _member_type = value; }
		}
		private long _member_end_date = default(long);
		[ProtoMember(28, IsRequired = false, Name=@"member_end_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long member_end_date
		{
			get { return _member_end_date; }
			set { _member_end_date = value; }
		}
		private string _avatar_md5 = string.Empty;
		[DefaultValue("")]
		[ProtoMember(29, IsRequired = false, Name=@"avatar_md5", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string avatar_md5
		{
			get { return _avatar_md5; }
			set { _avatar_md5 = value; }
		}
		/// <summary>
		/// The tag jumps from 29 to 32 here; decoding depends only on the number, so the gap does
		/// not matter.
		/// </summary>
		private int _enterroom_notice = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(32, IsRequired = false, Name=@"enterroom_notice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int enterroom_notice
		{
			get { return _enterroom_notice; }
			set { _enterroom_notice = value; }
		}
		private int _am_grade = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(33, IsRequired = false, Name=@"am_grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int am_grade
		{
			get { return _am_grade; }
			set { _am_grade = value; }
		}
		private int _am_curstate = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(34, IsRequired = false, Name=@"am_curstate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int am_curstate
		{
			get { return _am_curstate; }
			set { _am_curstate = value; }
		}
		/// <summary>
		/// A plain 64-bit varint with default 0; the class gives no meaning to its bits, so any
		/// packing of values into it is done by callers.
		/// </summary>
		private long _compress = default(long);
		[DefaultValue(default(long))]
		[ProtoMember(40, IsRequired = false, Name=@"compress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long compress
		{
			get { return _compress; }
			set { _compress = value; }
		}
		private long _compress2 = default(long);
		[DefaultValue(default(long))]
		[ProtoMember(41, IsRequired = false, Name=@"compress2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long compress2
		{
			get { return _compress2; }
			set { _compress2 = value; }
		}
		/// <summary>
		/// Per-instance store for unknown tags, for example any of the unused numbers between 29
		/// and 40, created on demand by the method below.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Tags 1 to 20 are all in use; the nested PerfromanceRecord members and the two lists make
	/// this the only one of the three contracts that holds other messages.
	/// </summary>
	[Serializable, ProtoContract(Name=@"PlayerDetail")]
	public class PlayerDetail : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Runs before decoding, so the two lists start empty and the PerfromanceRecord members
		/// start null.
		/// </summary>
		public PlayerDetail() {}
		
		/// <summary>
		/// Required, so it is written even when 0; every other member of PlayerDetail is optional
		/// or repeated.
		/// </summary>
		private long _id;
		[ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long id
		{
			get { return _id; }
			set { _id = value; }
		}
		/// <summary>
		/// money1 and money1_64 (tag 14) are independent fields, just as money2_record and
		/// money2_record_64 (tag 15) are; callers choose which one to read.
		/// </summary>
		private int _money1 = default(int);
		[ProtoMember(2, IsRequired = false, Name=@"money1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int money1
		{
			get { return _money1; }
			set { _money1 = value; }
		}
		private int _money2_record = default(int);
		[ProtoMember(3, IsRequired = false, Name=@"money2_record", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int money2_record
		{
			get { return _money2_record; }
			set { _money2_record = value; }
		}
		/// <summary>
		/// Optional string with empty-string default, so an empty value is omitted on write and
		/// reads back as empty.
		/// </summary>
		private string _last_perf = string.Empty;
		[ProtoMember(4, IsRequired = false, Name=@"last_perf", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string last_perf
		{
			get { return _last_perf; }
			set { _last_perf = value; }
		}
		/// <summary>
		/// The four upgrade and downgrade conditions are plain optional ints; a value of 0 is not
		/// sent and cannot be told apart from absence.
		/// </summary>
		private int _upgrade1_condition = default(int);
		[ProtoMember(5, IsRequired = false, Name=@"upgrade1_condition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int upgrade1_condition
		{
			get { return _upgrade1_condition; }
			set { _upgrade1_condition = value; }
		}
		private int _upgrade2_condition = default(int);
		[ProtoMember(6, IsRequired = false, Name=@"upgrade2_condition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int upgrade2_condition
		{
			get { return _upgrade2_condition; }
			set { _upgrade2_condition = value; }
		}
		private int _downgrade1_condition = default(int);
		[ProtoMember(7, IsRequired = false, Name=@"downgrade1_condition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int downgrade1_condition
		{
			get { return _downgrade1_condition; }
			set { _downgrade1_condition = value; }
		}
		private int _downgrade2_condition = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(8, IsRequired = false, Name=@"downgrade2_condition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int downgrade2_condition
		{
			get { return _downgrade2_condition; }
			set { _downgrade2_condition = value; }
		}
		/// <summary>
		/// A nested message whose default is null: when tag 9 is absent the property stays null, so
		/// code reading grade_perf or any sibling PerfromanceRecord member must check for null, and
		/// a null value writes nothing.
		/// </summary>
		private PerfromanceRecord _grade_perf = null;
		[ProtoMember(9, IsRequired = false, Name=@"grade_perf", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public PerfromanceRecord grade_perf
		{
			get { return _grade_perf; }
			set { _grade_perf = value; }
		}
		private PerfromanceRecord _promotion_perf = null;
		[ProtoMember(10, IsRequired = false, Name=@"promotion_perf", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public PerfromanceRecord promotion_perf
		{
			get { return _promotion_perf; }
			set { _promotion_perf = value; }
		}
		private PerfromanceRecord _friendly_perf = null;
		[ProtoMember(11, IsRequired = false, Name=@"friendly_perf", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public PerfromanceRecord friendly_perf
		{
			get { return _friendly_perf; }
			set { _friendly_perf = value; }
		}
		private PerfromanceRecord _bet_perf = null;
		[ProtoMember(12, IsRequired = false, Name=@"bet_perf", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public PerfromanceRecord bet_perf
		{
			get { return _bet_perf; }
			set { _bet_perf = value; }
		}
		/// <summary>
		/// Repeated int with no setter: protobuf-net adds decoded elements to this existing list,
		/// so decoding into an instance that already holds items appends to them rather than
		/// replacing them.
		/// </summary>
		private readonly List<int> _item = new List<int>();
		/// <summary>
		/// Without IsPacked, each element is written as its own tag 13 entry with a varint value,
		/// and an empty list writes nothing at all.
		/// </summary>
		[ProtoMember(13, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> item
		{
			get { return _item; }
		}
		
		private long _money1_64 = default(long);
		[ProtoMember(14, IsRequired = false, Name=@"money1_64", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long money1_64
		{
			get { return _money1_64; }
			set { _money1_64 = value; }
		}
		private long _money2_record_64 = default(long);
		[DefaultValue(default(long))]
		[ProtoMember(15, IsRequired = false, Name=@"money2_record_64", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long money2_record_64
		{
			get { return _money2_record_64; }
			set { _money2_record_64 = value; }
		}
		private PerfromanceRecord _match_perf = null;
		[ProtoMember(16, IsRequired = false, Name=@"match_perf", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public PerfromanceRecord match_perf
		{
			get { return _match_perf; }
			set { _match_perf = value; }
		}
		private PerfromanceRecord _grade_total_perf = null;
		[ProtoMember(17, IsRequired = false, Name=@"grade_total_perf", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public PerfromanceRecord grade_total_perf
		{
			get { return _grade_total_perf; }
			set { _grade_total_perf = value; }
		}
		/// <summary>
		/// Optional int with default 0, so an unset server_id is not sent.
		/// </summary>
		private int _server_id = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(18, IsRequired = false, Name=@"server_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int server_id
		{
			get { return _server_id; }
			set { _server_id = value; }
		}
		/// <summary>
		/// Repeated nested messages kept in a read-only list, like item: decoded entries are
		/// appended in the order they arrive, and the list is never null.
		/// </summary>
		private readonly List<global::proto.RoomLocInfo> _room_loc_info = new List<global::proto.RoomLocInfo>();
		[ProtoMember(19, Name=@"room_loc_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<global::proto.RoomLocInfo> room_loc_info
		{
			get { return _room_loc_info; }
		}
		
		/// <summary>
		/// Same null-default rule as the other PerfromanceRecord members: absent on read means
		/// null, not an empty record.
		/// </summary>
		private PerfromanceRecord _total_perf = null;
		[ProtoMember(20, IsRequired = false, Name=@"total_perf", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public PerfromanceRecord total_perf
		{
			get { return _total_perf; }
			set { _total_perf = value; }
		}
		/// <summary>
		/// Unknown tags, such as any number above 20, are kept here so they can be written out
		/// again with the rest of the message.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}

#pragma warning restore 1591
