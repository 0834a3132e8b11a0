/*
 * Declares protobuf-net contracts for bet-related messages and one wrapper packet. Each property's
 * ProtoMember attribute fixes its field number, whether it is required and its wire format;
 * required members are plain types, while optional ones are nullable and paired with a Specified
 * property and private ShouldSerialize and Reset methods, so an unset value is null and is left
 * out of the encoding. Every class implements IExtensible and holds an extension object for fields
 * its contract does not declare. MobileBetModifyMoneyPacket nests a MobileBetRequest, so that
 * request travels encoded inside it.
 */
using UnityEngine;

namespace proto
{
/// <summary>
/// Four required fields (1-4), always written even when 0, and four optional ones (5-8), written
/// only when non-null. Field numbers, not names, identify values on the wire, so renumbering breaks
/// agreement with the other side.
/// </summary>
[System.Serializable]
[ProtoBuf.ProtoContract(Name = @"BetRequest")]
public class BetRequest : ProtoBuf.IExtensible
{
	/// <summary>
	/// Required numeric backing fields start at 0, so a request built without setting them still
	/// sends zeros.
	/// </summary>
	private long _uid;
    private int _room_no;
	private long _bet_uid;
	private int _amount;
    /// <summary>
    /// Nullable backing fields: null means the optional member is absent and stays off the wire.
    /// </summary>
    private int? _stage = null;
	private int? _item_id = null;
	private int? _item_count = null;
	private long? _game_no = null;
	private ProtoBuf.IExtension extensionObject;
	/// <summary>
	/// TwosComplement writes a plain varint: small positive numbers take one or two bytes, while
	/// any negative value takes ten.
	/// </summary>
	[ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"uid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public long uid
	{
		get { return _uid; }
		set { _uid = value; }
	}
	[ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"room_no", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public int room_no
	{
		get { return _room_no; }
		set { _room_no = value; }
	}
	[ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"bet_uid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public long bet_uid
	{
		get { return _bet_uid; }
		set { _bet_uid = value; }
	}
	[ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"amount", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public int amount
	{
		get { return _amount; }
		set { _amount = value; }
	}
	[ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"stage", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public int? stage
	{
		get { return _stage; }
		set { _stage = value; }
	}
	/// <summary>
	/// The Specified helpers are kept out of XML serialization and property grids; they only mirror
	/// whether the optional value is set.
	/// </summary>
	[global::System.Xml.Serialization.XmlIgnore]
	[global::System.ComponentModel.Browsable(false)]
	public bool stageSpecified
	{
		// True exactly when stage holds a value.
		get { return _stage != null; }
		// Acts only when the requested state differs from the current one: setting false on a
		// present value clears it to null, and other calls leave the field unchanged, so a value
		// is set through stage itself.
		set { if (value == (_stage == null)) _stage = value ? stage : (int?)null; }
	}
	/// <summary>
	/// protobuf-net looks this method up by its ShouldSerialize name pattern even though it is
	/// private; returning false for a null stage keeps field 5 out of the output.
	/// </summary>
	private bool ShouldSerializestage() { return stageSpecified; }
	/// <summary>
	/// Clears stage to null through the Specified setter.
	/// </summary>
	private void Resetstage() { stageSpecified = false; }

	/// <summary>
	/// item_id and item_count are independent optional fields; either can be sent without the
	/// other, since nothing here ties them together.
	/// </summary>
	[ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"item_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public int? item_id
	{
		get { return _item_id; }
		set { _item_id = value; }
	}
	[global::System.Xml.Serialization.XmlIgnore]
	[global::System.ComponentModel.Browsable(false)]
	public bool item_idSpecified
	{
		get { return _item_id != null; }
		set { if (value == (_item_id == null)) _item_id = value ? item_id : (int?)null; }
	}
	private bool ShouldSerializeitem_id() { return item_idSpecified; }
	private void Resetitem_id() { item_idSpecified = false; }

	[ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"item_count", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public int? item_count
	{
		get { return _item_count; }
		set { _item_count = value; }
	}
	[global::System.Xml.Serialization.XmlIgnore]
	[global::System.ComponentModel.Browsable(false)]
	public bool item_countSpecified
	{
		get { return _item_count != null; }
		set { if (value == (_item_count == null)) _item_count = value ? item_count : (int?)null; }
	}
	private bool ShouldSerializeitem_count() { return item_countSpecified; }
	private void Resetitem_count() { item_countSpecified = false; }

	/// <summary>
	/// The only optional 64-bit member of this message; a null game_no sends nothing for field 8.
	/// </summary>
	[ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"game_no", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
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
		set { if (value == (_game_no == null)) _game_no = value ? game_no : (long?)null; }
	}
	private bool ShouldSerializegame_no() { return game_noSpecified; }
	private void Resetgame_no() { game_noSpecified = false; }

	/// <summary>
	/// Hands the extension field by reference to protobuf-net, which creates the store only when
	/// createIfMissing is true and keeps undeclared fields there, so they survive a decode and
	/// re-encode.
	/// </summary>
	ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Fields 1-5 match BetRequest's numbers and types, but game_no is field 6 here rather than 8, and
/// the item fields give way to bettor_name, client_type and ciphertext, so bytes of one type do not
/// mean the same when read as the other.
/// </summary>
[System.Serializable]
[ProtoBuf.ProtoContract(Name = @"MobileBetRequest")]
public class MobileBetRequest : ProtoBuf.IExtensible
{
	/// <summary>
	/// Required numeric fields start at 0, while bettor_name and ciphertext start as null.
	/// </summary>
	private long _uid;
	private int _room_no;
	private long _bet_uid;
	private int _amount;
	private int? _stage = null;
	private long? _game_no = null;
	private string _bettor_name;
	private int _client_type;
	private byte[] _ciphertext;
    private int? _now_stage = null;
    private int? _now_handi = null;
	private ProtoBuf.IExtension extensionObject;
	[ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"uid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public long uid
	{
		get { return _uid; }
		set { _uid = value; }
	}
	[ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"room_no", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public int room_no
	{
		get { return _room_no; }
		set { _room_no = value; }
	}
	[ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"bet_uid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public long bet_uid
	{
		get { return _bet_uid; }
		set { _bet_uid = value; }
	}
	[ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"amount", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public int amount
	{
		get { return _amount; }
		set { _amount = value; }
	}
	[ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"stage", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public int? stage
	{
		get { return _stage; }
		set { _stage = value; }
	}
	[global::System.Xml.Serialization.XmlIgnore]
	[global::System.ComponentModel.Browsable(false)]
	public bool stageSpecified
	{
		get { return _stage != null; }
		set { if (value == (_stage == null)) _stage = value ? stage : (int?)null; }
	}
	private bool ShouldSerializestage() { return stageSpecified; }
	private void Resetstage() { stageSpecified = false; }

	[ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"game_no", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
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
		set { if (value == (_game_no == null)) _game_no = value ? game_no : (long?)null; }
	}
	private bool ShouldSerializegame_no() { return game_noSpecified; }
	private void Resetgame_no() { game_noSpecified = false; }

    /// <summary>
    /// A string in Default format is written as length-prefixed UTF-8, so the name costs its byte
    /// length plus the prefix.
    /// </summary>
    [ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"bettor_name", DataFormat = ProtoBuf.DataFormat.Default)]
    public string bettor_name
    {
        get { return _bettor_name; }
        set { _bettor_name = value; }
    }
    /// <summary>
    /// client_type is a required int; this contract puts no range on it.
    /// </summary>
    [ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"client_type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int client_type
    {
        get { return _client_type; }
        set { _client_type = value; }
    }

    /// <summary>
    /// The byte array is written as-is behind a length prefix; this class neither builds nor checks
    /// its contents.
    /// </summary>
    [ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"ciphertext", DataFormat = ProtoBuf.DataFormat.Default)]
    public byte[] ciphertext
    {
        get { return _ciphertext; }
        set { _ciphertext = value; }
    }


    /// <summary>
    /// now_stage and now_handi are optional, use the same Specified and ShouldSerialize pattern as
    /// stage, and are sent only when set.
    /// </summary>
    [ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"now_stage", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public int? now_stage
	{
		get { return _now_stage; }
		set { _now_stage = value; }
	}
	[global::System.Xml.Serialization.XmlIgnore]
	[global::System.ComponentModel.Browsable(false)]
	public bool now_stageSpecified
	{
		get { return _now_stage != null; }
		set { if (value == (_now_stage == null)) _now_stage = value ? now_stage : (int?)null; }
	}
	private bool ShouldSerializenow_stage() { return now_stageSpecified; }
	private void Resetnow_stage() { now_stageSpecified = false; }

    [ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"now_handi", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int? now_handi
    {
        get { return _now_handi; }
        set { _now_handi = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool now_handiSpecified
    {
        get { return _now_handi != null; }
        set { if (value == (_now_handi == null)) _now_handi = value ? now_handi : (int?)null; }
    }
    private bool ShouldSerializenow_handi() { return now_handiSpecified; }
    private void Resetnow_handi() { now_handiSpecified = false; }

	ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}





/// <summary>
/// Five required fields; start_pos and request_count are carried as given with no range check here,
/// so zero or negative values are encoded too. stage is required in this message, not optional as
/// in the bet requests.
/// </summary>
[System.Serializable]
[ProtoBuf.ProtoContract(Name = @"GetBetStageDetailInfoRequest")]
public class GetBetStageDetailInfoRequest : ProtoBuf.IExtensible
{
	private long _uid;
	private int _room_no;
	private int _stage;
	private int _start_pos;
	private int _request_count;
	private ProtoBuf.IExtension extensionObject;
	[ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"uid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public long uid
	{
		get { return _uid; }
		set { _uid = value; }
	}
	[ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"room_no", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public int room_no
	{
		get { return _room_no; }
		set { _room_no = value; }
	}
	[ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"stage", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public int stage
	{
		get { return _stage; }
		set { _stage = value; }
	}
	[ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"start_pos", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public int start_pos
	{
		get { return _start_pos; }
		set { _start_pos = value; }
	}
	[ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"request_count", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public int request_count
	{
		get { return _request_count; }
		set { _request_count = value; }
	}

	ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Same first two fields as the requests above, with stage as optional field 3; leaving it null
/// sends only uid and room_no.
/// </summary>
[System.Serializable]
[ProtoBuf.ProtoContract(Name = @"GetBetInfoRequest")]
public class GetBetInfoRequest : ProtoBuf.IExtensible
{
	private long _uid;
	private int _room_no;
	private int? _stage = null;
	private ProtoBuf.IExtension extensionObject;
	[ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"uid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public long uid
	{
		get { return _uid; }
		set { _uid = value; }
	}
	[ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"room_no", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public int room_no
	{
		get { return _room_no; }
		set { _room_no = value; }
	}
	[ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"stage", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public int? stage
	{
		get { return _stage; }
		set { _stage = value; }
	}
	[global::System.Xml.Serialization.XmlIgnore]
	[global::System.ComponentModel.Browsable(false)]
	public bool stageSpecified
	{
		get { return _stage != null; }
		set { if (value == (_stage == null)) _stage = value ? stage : (int?)null; }
	}
	private bool ShouldSerializestage() { return stageSpecified; }
	private void Resetstage() { stageSpecified = false; }

	ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Carries only a required uid as field 1. MyRoomBetInfoRequest and GetBetFeeConfigRequest have the
/// same layout, so with no extension data their bytes are identical for the same uid and only the
/// message the caller picks tells them apart.
/// </summary>
[System.Serializable]
[ProtoBuf.ProtoContract(Name = @"BetHistoryRequest")]
public class BetHistoryRequest : ProtoBuf.IExtensible
{
	private long _uid;
	private ProtoBuf.IExtension extensionObject;
	[ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"uid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public long uid
	{
		get { return _uid; }
		set { _uid = value; }
	}

	ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

[System.Serializable]
[ProtoBuf.ProtoContract(Name = @"MyRoomBetInfoRequest")]
public class MyRoomBetInfoRequest : ProtoBuf.IExtensible
{
	private long _uid;
	private ProtoBuf.IExtension extensionObject;
	[ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"uid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public long uid
	{
		get { return _uid; }
		set { _uid = value; }
	}

	ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Eleven fields, all required, so every one is written even at 0. uid is field 3 here, not 1, and
/// item_id and item_count are required, unlike their optional counterparts in BetRequest.
/// </summary>
[System.Serializable]
[ProtoBuf.ProtoContract(Name = @"InsertCurrentBetInfo")]
public class InsertCurrentBetInfo : ProtoBuf.IExtensible
{
	private int _lobby_id;
	private int _room_no;
	private long _uid;
	private int _stage;
	/// <summary>
	/// bet_black is an int, not a bool, so any value in int range is carried.
	/// </summary>
	private int _bet_black;
	/// <summary>
	/// amont is a long, wider than the int amount of the request messages.
	/// </summary>
	private long _amont;
	/// <summary>
	/// Three required strings, each written length-prefixed.
	/// </summary>
	private string _username;
	private string _black_name;
	private string _white_name;
	private int _item_id;
	private int _item_count;
	private ProtoBuf.IExtension extensionObject;
	[ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"lobby_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public int lobby_id
	{
		get { return _lobby_id; }
		set { _lobby_id = value; }
	}
	[ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"room_no", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public int room_no
	{
		get { return _room_no; }
		set { _room_no = value; }
	}
	[ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"uid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public long uid
	{
		get { return _uid; }
		set { _uid = value; }
	}
	[ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"stage", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public int stage
	{
		get { return _stage; }
		set { _stage = value; }
	}
	[ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"bet_black", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public int bet_black
	{
		get { return _bet_black; }
		set { _bet_black = value; }
	}
	[ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"amont", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public long amont
	{
		get { return _amont; }
		set { _amont = value; }
	}
	[ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"username", DataFormat = ProtoBuf.DataFormat.Default)]
	public string username
	{
		get { return _username; }
		set { _username = value; }
	}
	[ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"black_name", DataFormat = ProtoBuf.DataFormat.Default)]
	public string black_name
	{
		get { return _black_name; }
		set { _black_name = value; }
	}
	[ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"white_name", DataFormat = ProtoBuf.DataFormat.Default)]
	public string white_name
	{
		get { return _white_name; }
		set { _white_name = value; }
	}
	[ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"item_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public int item_id
	{
		get { return _item_id; }
		set { _item_id = value; }
	}
	[ProtoBuf.ProtoMember(11, IsRequired = true, Name = @"item_count", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public int item_count
	{
		get { return _item_count; }
		set { _item_count = value; }
	}

	ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Wraps a MobileBetRequest as field 1; Default format encodes the nested message as a
/// length-prefixed block, followed by two required longs.
/// </summary>
[System.Serializable]
[ProtoBuf.ProtoContract(Name = @"MobileBetModifyMoneyPacket")]
public class MobileBetModifyMoneyPacket : ProtoBuf.IExtensible
{
	/// <summary>
	/// The nested request starts as null and is not created by this class.
	/// </summary>
	private MobileBetRequest _bet_request;
	/// <summary>
	/// socketid and stime are plain required longs; this class gives them no unit or range.
	/// </summary>
	private long _socketid;
	private long _stime;
	private ProtoBuf.IExtension extensionObject;
	[ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"bet_request", DataFormat = ProtoBuf.DataFormat.Default)]
	public MobileBetRequest bet_request
	{
		get { return _bet_request; }
		set { _bet_request = value; }
	}
	[ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"socketid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public long socketid
	{
		get { return _socketid; }
		set { _socketid = value; }
	}
	[ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"stime", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public long stime
	{
		get { return _stime; }
		set { _stime = value; }
	}

	ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Two required fields: muid as a varint and ciphertext as length-prefixed bytes passed through
/// unchanged.
/// </summary>
[System.Serializable]
[ProtoBuf.ProtoContract(Name = @"MobileLoginBeforeBetRequest")]
public class MobileLoginBeforeBetRequest : ProtoBuf.IExtensible
{
	private long _muid;
	private byte[] _ciphertext;
	private ProtoBuf.IExtension extensionObject;
	[ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"muid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public long muid
	{
		get { return _muid; }
		set { _muid = value; }
	}
	[ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"ciphertext", DataFormat = ProtoBuf.DataFormat.Default)]
	public byte[] ciphertext
	{
		get { return _ciphertext; }
		set { _ciphertext = value; }
	}

	ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Same single-uid layout as BetHistoryRequest.
/// </summary>
[System.Serializable]
[ProtoBuf.ProtoContract(Name = @"GetBetFeeConfigRequest")]
public class GetBetFeeConfigRequest : ProtoBuf.IExtensible
{
	private long _uid;
	private ProtoBuf.IExtension extensionObject;
	[ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"uid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public long uid
	{
		get { return _uid; }
		set { _uid = value; }
	}

	ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
