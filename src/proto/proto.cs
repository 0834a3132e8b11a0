/*
 * Message types that protobuf-net serializes to and from the protocol buffer wire format, driven
 * entirely by the ProtoContract and ProtoMember attributes; the classes hold data and contain no
 * logic of their own. Each ProtoMember number is the field's wire tag, so that number, not the
 * property name, decides which field a decoded value lands in. Required members are plain fields
 * and are always written. Optional members are nullable, and each is paired with an XxxSpecified
 * property plus ShouldSerializeXxx and ResetXxx methods, through which the serializer decides
 * whether to emit the field. Repeated members are get-only lists that decoding fills in place.
 * Each class also keeps an extension object, where protobuf-net can hold fields it does not
 * recognise.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
namespace proto
{
/// <summary>
/// Request carrying a set piece branch and its reference points. Tags 1 to 9 are required and 10 to
/// 14 are optional or repeated. Its tag numbering matches ServerBroadcastRefBranch only up to tag
/// 12.
/// </summary>
[Serializable, ProtoBuf.ProtoContract(Name=@"SendRefBranchToMessageRequest")]
public class SendRefBranchToMessageRequest : ProtoBuf.IExtensible 
{
    /// <summary>
    /// The parameterless constructor lets protobuf-net create an empty instance before decoding
    /// fills in its fields.
    /// </summary>
    public SendRefBranchToMessageRequest() {}
    
    private long _req_uid;

    /// <summary>
    /// TwosComplement encodes a value as a plain varint. A negative value such as -1 is
    /// sign-extended to 64 bits and therefore always takes ten bytes on the wire, whereas ZigZag
    /// would take one.
    /// </summary>
    [ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"req_uid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public long req_uid
    {
        get { return _req_uid; }
        set { _req_uid = value; }
    }
    private int _serverid;

    [ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"serverid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int serverid
    {
        get { return _serverid; }
        set { _serverid = value; }
    }
    private int _roomid;

    [ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"roomid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int roomid
    {
        get { return _roomid; }
        set { _roomid = value; }
    }
    private int _client_type;

    [ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"client_type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int client_type
    {
        get { return _client_type; }
        set { _client_type = value; }
    }
    private int _country;

    [ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"country", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int country
    {
        get { return _country; }
        set { _country = value; }
    }
    private string _local_name;

    /// <summary>
    /// Strings are written as length-prefixed UTF-8. Being required, this field is written even
    /// when it holds an empty string.
    /// </summary>
    [ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"local_name", DataFormat = ProtoBuf.DataFormat.Default)]
    public string local_name
    {
        get { return _local_name; }
        set { _local_name = value; }
    }
    private string _foreign_name;

    [ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"foreign_name", DataFormat = ProtoBuf.DataFormat.Default)]
    public string foreign_name
    {
        get { return _foreign_name; }
        set { _foreign_name = value; }
    }
    private int _user_grade;

    [ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"user_grade", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int user_grade
    {
        get { return _user_grade; }
        set { _user_grade = value; }
    }
    private SetPieceBranch _set_piece_branch;

    /// <summary>
    /// Nested message, written as a length-prefixed embedded message under tag 9. Its own layout is
    /// set by SetPieceBranch's attributes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"set_piece_branch", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public SetPieceBranch set_piece_branch
    {
        get { return _set_piece_branch; }
        set { _set_piece_branch = value; }
    }
    /// <summary>
    /// Optional field: null means absent. A value of 0 is still non-null and is therefore written.
    /// </summary>
    private int? _branch_type;

    [ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"branch_type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int? branch_type
    {
        get { return _branch_type; }
        set { _branch_type = value; }
    }

    /// <summary>
    /// XmlIgnore keeps this helper out of XML serialization, and Browsable(false) hides it from
    /// property grids, so only the nullable value itself is exposed.
    /// </summary>
    [XmlIgnore]
    [Browsable(false)]
    public bool branch_typeSpecified
    {
        get { return (this.branch_type != null); }
        // The setter can only clear. Setting false while branch_type holds 5 makes the test false
        // == false true, so the field becomes null. Setting true while it is null assigns the
        // existing null back, so nothing changes. To mark the field present, assign a value to
        // branch_type directly.
        set { if ((value == (this.branch_type == null))) this.branch_type = value ? this.branch_type : (int?)null; }
    }
    /// <summary>
    /// Called by protobuf-net before writing tag 10. Returning false, meaning the value is null,
    /// omits the field entirely.
    /// </summary>
    private bool ShouldSerializebranch_type() { return branch_typeSpecified; }
    /// <summary>
    /// Clears the value by routing through the Specified setter, which nulls branch_type when it is
    /// present.
    /// </summary>
    private void Resetbranch_type() { branch_typeSpecified = false;}

    private int? _branch_num;

    [ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"branch_num", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int? branch_num
    {
        get { return _branch_num; }
        set { _branch_num = value; }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool branch_numSpecified
    {
        get { return (this.branch_num != null); }
        set { if ((value == (this.branch_num == null))) this.branch_num = value ? this.branch_num : (int?)null; }
    }
    private bool ShouldSerializebranch_num() { return branch_numSpecified; }
    private void Resetbranch_num() { branch_numSpecified = false;}

    private byte[] _t_buffer;

    /// <summary>
    /// Bytes field. Presence depends on null, not on length: an empty array is non-null, so it is
    /// written as a zero-length field, and only null omits it.
    /// </summary>
    [ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"t_buffer", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] t_buffer
    {
        get { return _t_buffer; }
        set { _t_buffer = value; }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool t_bufferSpecified
    {
        get { return (this.t_buffer != null); }
        // The same clear-only rule as the other Specified setters, here nulling the array
        // reference.
        set { if ((value == (this.t_buffer == null))) this.t_buffer = value ? this.t_buffer : (byte[])null; }
    }
    private bool ShouldSerializet_buffer() { return t_bufferSpecified; }
    private void Resett_buffer() { t_bufferSpecified = false;}

    /// <summary>
    /// Tag 13 in this request; ServerBroadcastRefBranch has no game_no and uses tag 13 for
    /// ref_points instead.
    /// </summary>
    private long? _game_no;

    [ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"game_no", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public long? game_no
    {
        get { return _game_no; }
        set { _game_no = value; }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool game_noSpecified
    {
        get { return (this.game_no != null); }
        set { if ((value == (this.game_no == null))) this.game_no = value ? this.game_no : (long?)null; }
    }
    private bool ShouldSerializegame_no() { return game_noSpecified; }
    private void Resetgame_no() { game_noSpecified = false;}

    /// <summary>
    /// Readonly and exposed without a setter. Decoding appends items to this same list, and callers
    /// must add to it rather than replace it. The order of items and any duplicates are kept
    /// exactly as added.
    /// </summary>
    private readonly List<ReferencePoint> _ref_points = new List<ReferencePoint>();

    /// <summary>
    /// Repeated field: each element is written as its own tag-14 entry, and an empty list writes
    /// nothing.
    /// </summary>
    [ProtoBuf.ProtoMember(14, Name=@"ref_points", DataFormat = ProtoBuf.DataFormat.Default)]
    public List<ReferencePoint> ref_points
    {
        get { return _ref_points; }
    }

    /// <summary>
    /// Starts as null. The store is created only when protobuf-net asks for it with createIfMissing
    /// set.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit IExtensible implementation. It hands the field by reference to
    /// Extensible.GetExtensionObject, which can allocate the store in place on first use.
    /// </summary>
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Broadcast form of the branch message. It has the same fields as SendRefBranchToMessageRequest
/// through tag 12 but no game_no, so ref_points moves to tag 13. Copying between the two classes
/// must go by property, not by tag.
/// </summary>
[Serializable, ProtoBuf.ProtoContract(Name=@"ServerBroadcastRefBranch")]
public class ServerBroadcastRefBranch : ProtoBuf.IExtensible 
{
    public ServerBroadcastRefBranch() {}
    
    private long _req_uid;

    [ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"req_uid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public long req_uid
    {
        get { return _req_uid; }
        set { _req_uid = value; }
    }
    private int _serverid;

    [ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"serverid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int serverid
    {
        get { return _serverid; }
        set { _serverid = value; }
    }
    private int _roomid;

    [ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"roomid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int roomid
    {
        get { return _roomid; }
        set { _roomid = value; }
    }
    private int _client_type;

    [ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"client_type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int client_type
    {
        get { return _client_type; }
        set { _client_type = value; }
    }
    private int _country;

    [ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"country", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int country
    {
        get { return _country; }
        set { _country = value; }
    }
    private string _local_name;

    [ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"local_name", DataFormat = ProtoBuf.DataFormat.Default)]
    public string local_name
    {
        get { return _local_name; }
        set { _local_name = value; }
    }
    private string _foreign_name;

    [ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"foreign_name", DataFormat = ProtoBuf.DataFormat.Default)]
    public string foreign_name
    {
        get { return _foreign_name; }
        set { _foreign_name = value; }
    }
    private int _user_grade;

    [ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"user_grade", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int user_grade
    {
        get { return _user_grade; }
        set { _user_grade = value; }
    }
    private SetPieceBranch _set_piece_branch;
    /// <summary>
    /// Required nested message under tag 9, laid out the same as in the request.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"set_piece_branch", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public SetPieceBranch set_piece_branch
    {
        get { return _set_piece_branch; }
        set { _set_piece_branch = value; }
    }
    private int? _branch_type;

    [ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"branch_type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int? branch_type
    {
        get { return _branch_type; }
        set { _branch_type = value; }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool branch_typeSpecified
    {
        get { return (this.branch_type != null); }
        set { if ((value == (this.branch_type == null))) this.branch_type = value ? this.branch_type : (int?)null; }
    }
    private bool ShouldSerializebranch_type() { return branch_typeSpecified; }
    private void Resetbranch_type() { branch_typeSpecified = false;}

    private int? _branch_num;

    [ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"branch_num", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int? branch_num
    {
        get { return _branch_num; }
        set { _branch_num = value; }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool branch_numSpecified
    {
        get { return (this.branch_num != null); }
        // Only assigning false while a value is present changes anything; it clears branch_num.
        set { if ((value == (this.branch_num == null))) this.branch_num = value ? this.branch_num : (int?)null; }
    }
    private bool ShouldSerializebranch_num() { return branch_numSpecified; }
    private void Resetbranch_num() { branch_numSpecified = false;}

    private byte[] _t_buffer;

    [ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"t_buffer", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] t_buffer
    {
        get { return _t_buffer; }
        set { _t_buffer = value; }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool t_bufferSpecified
    {
        get { return (this.t_buffer != null); }
        // A null array means the tag-12 field is left out; setting false here nulls it.
        set { if ((value == (this.t_buffer == null))) this.t_buffer = value ? this.t_buffer : (byte[])null; }
    }
    private bool ShouldSerializet_buffer() { return t_bufferSpecified; }
    private void Resett_buffer() { t_bufferSpecified = false;}

    private readonly List<ReferencePoint> _ref_points = new List<ReferencePoint>();

    /// <summary>
    /// The repeated tag is 13 here against 14 in the request. A reader using the other class's
    /// contract would not place these entries in its ref_points list.
    /// </summary>
    [ProtoBuf.ProtoMember(13, Name=@"ref_points", DataFormat = ProtoBuf.DataFormat.Default)]
    public List<ReferencePoint> ref_points
    {
        get { return _ref_points; }
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Reply with a required ret_code and two optional counters. Only the counters that are non-null
/// are written.
/// </summary>
[Serializable, ProtoBuf.ProtoContract(Name=@"SendMessageDataRespond")]
public class SendMessageDataRespond : ProtoBuf.IExtensible 
{
    public SendMessageDataRespond() {}
    
    private long _rspd_uid;

    [ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"rspd_uid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public long rspd_uid
    {
        get { return _rspd_uid; }
        set { _rspd_uid = value; }
    }
    private int _serverid;

    [ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"serverid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int serverid
    {
        get { return _serverid; }
        set { _serverid = value; }
    }
    private int _roomid;

    [ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"roomid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int roomid
    {
        get { return _roomid; }
        set { _roomid = value; }
    }
    private int _ret_code;

    /// <summary>
    /// Required, so it is written even when it is 0.
    /// </summary>
    [ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"ret_code", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int ret_code
    {
        get { return _ret_code; }
        set { _ret_code = value; }
    }
    /// <summary>
    /// Optional counter: omitted when null, written when it holds any value, including 0.
    /// </summary>
    private int? _chat_frequency;

    [ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"chat_frequency", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int? chat_frequency
    {
        get { return _chat_frequency; }
        set { _chat_frequency = value; }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool chat_frequencySpecified
    {
        get { return (this.chat_frequency != null); }
        set { if ((value == (this.chat_frequency == null))) this.chat_frequency = value ? this.chat_frequency : (int?)null; }
    }
    private bool ShouldSerializechat_frequency() { return chat_frequencySpecified; }
    private void Resetchat_frequency() { chat_frequencySpecified = false;}

    private int? _jin_yan_remaintime;

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"jin_yan_remaintime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? jin_yan_remaintime
    {
        get { return _jin_yan_remaintime; }
        set { _jin_yan_remaintime = value; }
    }

    /// <summary>
    /// The same attributes as elsewhere in fully qualified form; the behaviour is unchanged.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool jin_yan_remaintimeSpecified
    {
        get { return (this.jin_yan_remaintime != null); }
        set { if ((value == (this.jin_yan_remaintime == null))) this.jin_yan_remaintime = value ? this.jin_yan_remaintime : (int?)null; }
    }
    /// <summary>
    /// protobuf-net writes tag 6 only when this returns true, that is, when jin_yan_remaintime
    /// holds a value.
    /// </summary>
    private bool ShouldSerializejin_yan_remaintime() { return jin_yan_remaintimeSpecified; }
    private void Resetjin_yan_remaintime() { jin_yan_remaintimeSpecified = false;}

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Two required counts, always written as tags 1 and 2 even when both are 0.
/// </summary>
[Serializable, ProtoBuf.ProtoContract(Name=@"PcAndMobileAllPeopleNum")]
public class PcAndMobileAllPeopleNum : ProtoBuf.IExtensible 
{
    public PcAndMobileAllPeopleNum() {}
    
    private int _pc_pnum;

    [ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"pc_pnum", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int pc_pnum
    {
        get { return _pc_pnum; }
        set { _pc_pnum = value; }
    }
    private int _mobile_pnum;

    [ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"mobile_pnum", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int mobile_pnum
    {
        get { return _mobile_pnum; }
        set { _mobile_pnum = value; }
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Names a room by serverid and roomid, both required. pc_num and mobile_num are optional, so the
/// same type can go out bare in a request list and come back with counts filled in.
/// </summary>
[Serializable, ProtoBuf.ProtoContract(Name=@"RoomIdentifier")]
public class RoomIdentifier : ProtoBuf.IExtensible 
{
    public RoomIdentifier() {}
    
    private int _serverid;

    [ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"serverid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int serverid
    {
        get { return _serverid; }
        set { _serverid = value; }
    }
    private int _roomid;

    [ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"roomid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int roomid
    {
        get { return _roomid; }
        set { _roomid = value; }
    }
    private int? _pc_num;

    /// <summary>
    /// Left null in a request so that it is not written. Any non-null value, including 0, is sent.
    /// </summary>
    [ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pc_num", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int? pc_num
    {
        get { return _pc_num; }
        set { _pc_num = value; }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool pc_numSpecified
    {
        get { return (this.pc_num != null); }
        // As with the other optional fields, only setting false has an effect, and it nulls
        // pc_num.
        set { if ((value == (this.pc_num == null))) this.pc_num = value ? this.pc_num : (int?)null; }
    }
    private bool ShouldSerializepc_num() { return pc_numSpecified; }
    private void Resetpc_num() { pc_numSpecified = false;}

    private int? _mobile_num;

    [ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"mobile_num", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int? mobile_num
    {
        get { return _mobile_num; }
        set { _mobile_num = value; }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool mobile_numSpecified
    {
        get { return (this.mobile_num != null); }
        set { if ((value == (this.mobile_num == null))) this.mobile_num = value ? this.mobile_num : (int?)null; }
    }
    private bool ShouldSerializemobile_num() { return mobile_numSpecified; }
    private void Resetmobile_num() { mobile_numSpecified = false;}

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Request holding only a repeated list of rooms. If the list is empty, the encoded message is zero
/// bytes long.
/// </summary>
[Serializable, ProtoBuf.ProtoContract(Name=@"ReqGetRoomsPeopleNums")]
public class ReqGetRoomsPeopleNums : ProtoBuf.IExtensible 
{
    public ReqGetRoomsPeopleNums() {}
    
    /// <summary>
    /// Filled by the caller before sending. Each RoomIdentifier becomes its own length-prefixed
    /// tag-1 entry, in list order.
    /// </summary>
    private readonly List<RoomIdentifier> _req_rooms = new List<RoomIdentifier>();

    [ProtoBuf.ProtoMember(1, Name=@"req_rooms", DataFormat = ProtoBuf.DataFormat.Default)]
    public List<RoomIdentifier> req_rooms
    {
        get { return _req_rooms; }
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Reply with per-room entries and an optional overall mobile count.
/// </summary>
[Serializable, ProtoBuf.ProtoContract(Name=@"RoomsPeopleNumResult")]
public class RoomsPeopleNumResult : ProtoBuf.IExtensible 
{
    public RoomsPeopleNumResult() {}
    
    /// <summary>
    /// Entries are appended in wire order during decoding. Nothing here matches them to the
    /// requested rooms or removes duplicates.
    /// </summary>
    private readonly List<RoomIdentifier> _respones_rooms = new List<RoomIdentifier>();

    [ProtoBuf.ProtoMember(1, Name=@"respones_rooms", DataFormat = ProtoBuf.DataFormat.Default)]
    public List<RoomIdentifier> respones_rooms
    {
        get { return _respones_rooms; }
    }

    private int? _mobile_total_num;

    /// <summary>
    /// Optional total: when null, the tag is omitted and readers see null rather than 0.
    /// </summary>
    [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mobile_total_num", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int? mobile_total_num
    {
        get { return _mobile_total_num; }
        set { _mobile_total_num = value; }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool mobile_total_numSpecified
    {
        get { return (this.mobile_total_num != null); }
        set { if ((value == (this.mobile_total_num == null))) this.mobile_total_num = value ? this.mobile_total_num : (int?)null; }
    }
    private bool ShouldSerializemobile_total_num() { return mobile_total_numSpecified; }
    private void Resetmobile_total_num() { mobile_total_numSpecified = false;}

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// A single integer pair, both halves required, used as a list element by MessageLimitDBConfig.
/// </summary>
[Serializable, ProtoBuf.ProtoContract(Name=@"MLIntIntType")]
public class MLIntIntType : ProtoBuf.IExtensible 
{
    public MLIntIntType() {}
    
    private int _key;
    [ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"key", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int key
    {
        get { return _key; }
        set { _key = value; }
    }
    private int _value;
    /// <summary>
    /// The property named value shadows the setter's implicit value keyword only by name. Inside
    /// the setter, value still refers to the incoming argument.
    /// </summary>
    [ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"value", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int value
    {
        get { return _value; }
        set { _value = value; }
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Four repeated lists of key and value pairs, tags 1 to 4. Lookups over them must scan the list,
/// and if a key appears more than once, every copy is kept.
/// </summary>
[Serializable, ProtoBuf.ProtoContract(Name=@"MessageLimitDBConfig")]
public class MessageLimitDBConfig : ProtoBuf.IExtensible 
{
    public MessageLimitDBConfig() {}
    
    /// <summary>
    /// Readonly and get-only like the other repeated fields: decoding appends to the list, and
    /// callers add to it rather than assign a new one.
    /// </summary>
    private readonly List<MLIntIntType> _level_config = new List<MLIntIntType>();
    [ProtoBuf.ProtoMember(1, Name=@"level_config", DataFormat = ProtoBuf.DataFormat.Default)]
    public List<MLIntIntType> level_config {
        get { return _level_config; }
    }
  
    private readonly List<MLIntIntType> _room_people_config = new List<MLIntIntType>();
    [ProtoBuf.ProtoMember(2, Name=@"room_people_config", DataFormat = ProtoBuf.DataFormat.Default)]
    public List<MLIntIntType> room_people_config {
        get { return _room_people_config; }
    }
  
    private readonly List<MLIntIntType> _vip_permission_config = new List<MLIntIntType>();
    [ProtoBuf.ProtoMember(3, Name=@"vip_permission_config", DataFormat = ProtoBuf.DataFormat.Default)]
    public List<MLIntIntType> vip_permission_config {
        get { return _vip_permission_config; }
    }
  
    private readonly List<MLIntIntType> _grade_occupation_config = new List<MLIntIntType>();
    [ProtoBuf.ProtoMember(4, Name=@"grade_occupation_config", DataFormat = ProtoBuf.DataFormat.Default)]
    public List<MLIntIntType> grade_occupation_config {
        get { return _grade_occupation_config; }
    }
  
    /// <summary>
    /// Holds fields this contract does not declare, so that they are available through the
    /// extension API after decoding.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
