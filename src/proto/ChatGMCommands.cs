/*
 * Defines the protobuf-net message contracts for GM chat commands. The file covers a marquee
 * notice description, custom and GM-to-player commands with optional integer and string
 * parameters, a chat-status change, and several responses that carry an error code or a uid next
 * to a room, complaint, punish or note payload. Each class only holds data. Optional scalars are
 * nullable fields where null means the tag is absent, and each one has a matching XSpecified,
 * ShouldSerializeX and ResetX trio. Required fields are non-nullable, and repeated fields are
 * get-only lists. The suppressed warnings are restored after the last class.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace proto
{

    /// <summary>
    /// Every member is optional. A null field means its tag is left off the wire, so a receiver can
    /// tell "not sent" apart from an explicit zero, false or empty value.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GMNoteInfo")]
    [global::System.Serializable]
    public class GMNoteInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null is the only "absent" marker for these backing fields. No constructor or initializer
        /// gives any of them a default.
        /// </summary>
        private long? _nid;
        private long? _uid;
        private long? _interval;
        private int? _color;
        private int? _type;
        private int? _hyperlink_type;
        private bool? _bold;
        private string _content;
        private string _hyperlink_content;
        private string _hyperlink_URL;

        /// <summary>
        /// TwosComplement writes a plain varint. A small non-negative value such as 100 takes one
        /// byte, but any negative long takes ten bytes because the sign is not zigzag-encoded.
        /// Changing this format or the tag number changes the bytes, so existing peers would then
        /// misread the field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long? nid
        {
            get { return _nid; }
            set { _nid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nidSpecified
        {
            // Presence is judged only by non-null. A nid of 0 still counts as specified and is
            // written.
            get { return _nid != null; }
            set
            {
                // The setter only acts when the requested state differs from the current one.
                // Setting false on a held value gives false == false, so _nid becomes null.
                // Setting true on null passes the test but assigns nid, which is still null, so
                // the field stays absent. So this setter can only clear the field; to mark it
                // present, assign nid.
                if (value == (_nid == null))
                    _nid = value ? nid : (long?)null;
            }
        }
        /// <summary>
        /// protobuf-net consults this to decide whether tag 1 is written. It returns false exactly
        /// when _nid is null.
        /// </summary>
        private bool ShouldSerializenid() { return nidSpecified; }
        /// <summary>
        /// Goes through the Specified setter, so the only effect is to set _nid to null.
        /// </summary>
        private void Resetnid() { nidSpecified = false; }

        /// <summary>
        /// Follows the same nullable pattern as nid under tag 2. No link between uid and nid is
        /// checked here.
        /// </summary>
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
            get { return _uid != null; }
            set
            {
                if (value == (_uid == null))
                    _uid = value ? uid : (long?)null;
            }
        }
        private bool ShouldSerializeuid() { return uidSpecified; }
        private void Resetuid() { uidSpecified = false; }

        /// <summary>
        /// 跑马灯滚动时间间隔
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"interval", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long? interval
        {
            // Returns null when no interval was received. The class supplies no fallback, so any
            // default is up to the caller.
            get { return _interval; }
            set { _interval = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool intervalSpecified
        {
            get { return _interval != null; }
            set
            {
                if (value == (_interval == null))
                    _interval = value ? interval : (long?)null;
            }
        }
        private bool ShouldSerializeinterval() { return intervalSpecified; }
        private void Resetinterval() { intervalSpecified = false; }

        /// <summary>
        /// An int field is sign-extended before varint encoding. For example, color = -1 goes out
        /// as ten bytes, while 255 takes two bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"color", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? color
        {
            get { return _color; }
            set { _color = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool colorSpecified
        {
            get { return _color != null; }
            set
            {
                if (value == (_color == null))
                    _color = value ? color : (int?)null;
            }
        }
        private bool ShouldSerializecolor() { return colorSpecified; }
        private void Resetcolor() { colorSpecified = false; }

        /// <summary>
        /// Stored as a raw int with no range check. Any value, including one the reader doesn't
        /// recognise, round-trips unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? type
        {
            get { return _type; }
            set { _type = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool typeSpecified
        {
            get { return _type != null; }
            set
            {
                if (value == (_type == null))
                    _type = value ? type : (int?)null;
            }
        }
        private bool ShouldSerializetype() { return typeSpecified; }
        private void Resettype() { typeSpecified = false; }

        /// <summary>
        /// This field is independent of hyperlink_content and hyperlink_URL. Each of the three can
        /// be present without the others, and nothing here requires them to appear together.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"hyperlink_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? hyperlink_type
        {
            get { return _hyperlink_type; }
            set { _hyperlink_type = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool hyperlink_typeSpecified
        {
            get { return _hyperlink_type != null; }
            set
            {
                if (value == (_hyperlink_type == null))
                    _hyperlink_type = value ? hyperlink_type : (int?)null;
            }
        }
        private bool ShouldSerializehyperlink_type() { return hyperlink_typeSpecified; }
        private void Resethyperlink_type() { hyperlink_typeSpecified = false; }

        /// <summary>
        /// For a bool, the Default format writes a varint of 0 or 1. An explicit false is present
        /// and written, unlike null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"bold", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool? bold
        {
            get { return _bold; }
            set { _bold = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool boldSpecified
        {
            get { return _bold != null; }
            set
            {
                if (value == (_bold == null))
                    _bold = value ? bold : (bool?)null;
            }
        }
        private bool ShouldSerializebold() { return boldSpecified; }
        private void Resetbold() { boldSpecified = false; }

        /// <summary>
        /// 要显示在跑马灯公告文本
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string content
        {
            get { return _content; }
            set { _content = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool contentSpecified
        {
            // For strings, only null means absent. A zero-length string is non-null, so it is
            // reported as specified and written as a zero-length field.
            get { return _content != null; }
            set
            {
                // The (string)null cast gives the conditional expression a type. As with the
                // scalars, only a transition to false changes the field.
                if (value == (_content == null))
                    _content = value ? content : (string)null;
            }
        }
        private bool ShouldSerializecontent() { return contentSpecified; }
        private void Resetcontent() { contentSpecified = false; }

        /// <summary>
        /// 要显示在公告中的可点击超链文本
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"hyperlink_content", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string hyperlink_content
        {
            get { return _hyperlink_content; }
            set { _hyperlink_content = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool hyperlink_contentSpecified
        {
            get { return _hyperlink_content != null; }
            set
            {
                if (value == (_hyperlink_content == null))
                    _hyperlink_content = value ? hyperlink_content : (string)null;
            }
        }
        private bool ShouldSerializehyperlink_content() { return hyperlink_contentSpecified; }
        private void Resethyperlink_content() { hyperlink_contentSpecified = false; }

        /// <summary>
        /// 要显示在公告中的可点击超链文本的具体信息
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"hyperlink_URL", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string hyperlink_URL
        {
            // The text is carried as given. No format check is applied to it.
            get { return _hyperlink_URL; }
            set { _hyperlink_URL = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool hyperlink_URLSpecified
        {
            get { return _hyperlink_URL != null; }
            set
            {
                if (value == (_hyperlink_URL == null))
                    _hyperlink_URL = value ? hyperlink_URL : (string)null;
            }
        }
        private bool ShouldSerializehyperlink_URL() { return hyperlink_URLSpecified; }
        private void Resethyperlink_URL() { hyperlink_URLSpecified = false; }

        /// <summary>
        /// Created lazily by Extensible.GetExtensionObject when createIfMissing is true. It keeps
        /// tags this contract doesn't declare, so they can be written back when the object is
        /// serialized again. The explicit interface implementation keeps it off the public surface.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Two required values travel with up to three optional parameters. Nothing here ties a
    /// parameter to a particular commandID, so any combination can accompany any command.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GMCustomCommand")]
    [global::System.Serializable]
    public class GMCustomCommand : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// 玩家账号唯一性UID
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long uid
        {
            // A non-nullable required field always has a value, which is 0 if never assigned, so
            // tag 1 is written on every serialization.
            get { return _uid; }
            set { _uid = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"commandID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int commandID
        {
            // Carried as a raw int. Any command-specific meaning of the parameters has to be read
            // from this value by whatever processes the message.
            get { return _commandID; }
            set { _commandID = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"n32Para", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? n32Para
        {
            // Tag 3 in this contract. GMAndPlayerPToPCommand puts commandID under tag 3 instead,
            // so bytes from one class must not be read as the other.
            get { return _n32Para; }
            set { _n32Para = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool n32ParaSpecified
        {
            get { return _n32Para != null; }
            set
            {
                // Uses the same clear-only setter as the other Specified properties: true on a
                // null field leaves it null.
                if (value == (_n32Para == null))
                    _n32Para = value ? n32Para : (int?)null;
            }
        }
        private bool ShouldSerializen32Para() { return n32ParaSpecified; }
        private void Resetn32Para() { n32ParaSpecified = false; }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"n64Para", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long? n64Para
        {
            get { return _n64Para; }
            set { _n64Para = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool n64ParaSpecified
        {
            get { return _n64Para != null; }
            set
            {
                if (value == (_n64Para == null))
                    _n64Para = value ? n64Para : (long?)null;
            }
        }
        private bool ShouldSerializen64Para() { return n64ParaSpecified; }
        private void Resetn64Para() { n64ParaSpecified = false; }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"strPara", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strPara
        {
            // Absent only when null. Setting strParaSpecified to false is a way to drop it before
            // sending.
            get { return _strPara; }
            set { _strPara = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool strParaSpecified
        {
            get { return _strPara != null; }
            set
            {
                if (value == (_strPara == null))
                    _strPara = value ? strPara : (string)null;
            }
        }
        private bool ShouldSerializestrPara() { return strParaSpecified; }
        private void ResetstrPara() { strParaSpecified = false; }

        /// <summary>
        /// Declaring the backing fields after the properties has no effect on the wire. Only the
        /// ProtoMember tags fix the encoding.
        /// </summary>
        private long _uid;
        private int _commandID;
        private int? _n32Para;
        private long? _n64Para;
        private string _strPara;
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// All three fields are required value types, so there are no Specified members. Every message
    /// carries all three tags, using 0 for any left unset.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GMSetUserChatMsg")]
    [global::System.Serializable]
    public class GMSetUserChatMsg : global::ProtoBuf.IExtensible
    {

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"gm_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long gm_id
        {
            // A plain required long with no nullable form. An unassigned gm_id is sent as 0, not
            // omitted.
            get { return _gm_id; }
            set { _gm_id = value; }
        }

        /// <summary>
        /// 玩家账号唯一性UID
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"chat_status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int chat_status
        {
            // Stored as a raw int. This contract defines no allowed set of values for it.
            get { return _chat_status; }
            set { _chat_status = value; }
        }

        private long _gm_id;
        private long _user_id;
        private int _chat_status;
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Adds gm_id and user_id ahead of the custom-command fields, which shifts commandID to tag 3
    /// and the parameters to tags 4–6. It also adds repeated value lists and optional paging
    /// fields.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GMAndPlayerPToPCommand")]
    [global::System.Serializable]
    public class GMAndPlayerPToPCommand : global::ProtoBuf.IExtensible
    {

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"gm_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long gm_id
        {
            get { return _gm_id; }
            // Required like user_id and commandID below, so all three are always written, with 0
            // when never set.
            set { _gm_id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"commandID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int commandID
        {
            get { return _commandID; }
            set { _commandID = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"n32Para", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? n32Para
        {
            // Uses the same optional-int pattern as in GMCustomCommand, but under tag 4 here.
            get { return _n32Para; }
            set { _n32Para = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool n32ParaSpecified
        {
            get { return _n32Para != null; }
            set
            {
                if (value == (_n32Para == null))
                    _n32Para = value ? n32Para : (int?)null;
            }
        }
        private bool ShouldSerializen32Para() { return n32ParaSpecified; }
        private void Resetn32Para() { n32ParaSpecified = false; }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"n64Para", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long? n64Para
        {
            get { return _n64Para; }
            set { _n64Para = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool n64ParaSpecified
        {
            get { return _n64Para != null; }
            set
            {
                if (value == (_n64Para == null))
                    _n64Para = value ? n64Para : (long?)null;
            }
        }
        private bool ShouldSerializen64Para() { return n64ParaSpecified; }
        private void Resetn64Para() { n64ParaSpecified = false; }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"strPara", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strPara
        {
            get { return _strPara; }
            set { _strPara = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool strParaSpecified
        {
            get { return _strPara != null; }
            set
            {
                if (value == (_strPara == null))
                    _strPara = value ? strPara : (string)null;
            }
        }
        private bool ShouldSerializestrPara() { return strParaSpecified; }
        private void ResetstrPara() { strParaSpecified = false; }

        /// <summary>
        /// The list is get-only and created with the object, so it is never null. Deserializing
        /// appends to whatever it already holds. With no IsPacked setting, each element carries its
        /// own tag, so [5, 7] becomes two tag/value pairs. An empty list writes nothing, so a
        /// receiver can't tell empty from absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name=@"n32Val_ary", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> n32Val_ary { get; } = new global::System.Collections.Generic.List<int>();

        /// <summary>
        /// Longs follow the same rules. Each negative element costs ten bytes under TwosComplement.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, Name=@"n64Val_ary", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<long> n64Val_ary { get; } = new global::System.Collections.Generic.List<long>();

        /// <summary>
        /// Each string is written as its own length-delimited entry under tag 9. Order is preserved
        /// through a round trip.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, Name=@"strVal_ary", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> strVal_ary { get; } = new global::System.Collections.Generic.List<string>();

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"page_current_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? page_current_index
        {
            // Nothing here relates this to page_total_count. An index larger than the total, or a
            // negative one, is stored and sent as given.
            get { return _page_current_index; }
            set { _page_current_index = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool page_current_indexSpecified
        {
            get { return _page_current_index != null; }
            set
            {
                if (value == (_page_current_index == null))
                    _page_current_index = value ? page_current_index : (int?)null;
            }
        }
        private bool ShouldSerializepage_current_index() { return page_current_indexSpecified; }
        private void Resetpage_current_index() { page_current_indexSpecified = false; }

        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"page_total_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? page_total_count
        {
            // Optional like the index. Either paging field can be present without the other.
            get { return _page_total_count; }
            set { _page_total_count = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool page_total_countSpecified
        {
            get { return _page_total_count != null; }
            set
            {
                if (value == (_page_total_count == null))
                    _page_total_count = value ? page_total_count : (int?)null;
            }
        }
        private bool ShouldSerializepage_total_count() { return page_total_countSpecified; }
        private void Resetpage_total_count() { page_total_countSpecified = false; }

        private long _gm_id;
        private long _user_id;
        private int _commandID;
        private int? _n32Para;
        private long? _n64Para;
        private string _strPara;
        private int? _page_current_index;
        private int? _page_total_count;
        /// <summary>
        /// Plays the same role as in GMNoteInfo: unknown tags are kept per instance and are not
        /// shared between messages.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract(Name=@"GMPunishResponse")]
    [global::System.Serializable]
    public class GMPunishResponse : global::ProtoBuf.IExtensible
    {

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int error_code
        {
            // Required, so it is always written. A response that never had it assigned reports 0.
            get { return _error_code; }
            set { _error_code = value; }
        }

        /// <summary>
        /// 玩家惩罚记录表
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"punish", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public GMPunish punish
        {
            // A reference-typed required member with no default instance. A new GMPunishResponse
            // holds null here until it is assigned. When present, the value is encoded as a nested
            // message under tag 2.
            get { return _punish; }
            set { _punish = value; }
        }

        private int _error_code;
        private GMPunish _punish;
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract(Name=@"GMComplaintsListResponse")]
    [global::System.Serializable]
    public class GMComplaintsListResponse : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// A required int, as in the other responses.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int error_code
        {
            get { return _error_code; }
            set { _error_code = value; }
        }

        /// <summary>
        /// Each Complaint is written as its own length-delimited nested message under tag 2.
        /// Reading appends to the existing list, which starts empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"complaints", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Complaint> complaints { get; } = new global::System.Collections.Generic.List<Complaint>();

        private int _error_code;
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract(Name=@"GMComplaintsResponse")]
    [global::System.Serializable]
    public class GMComplaintsResponse : global::ProtoBuf.IExtensible
    {

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int error_code
        {
            get { return _error_code; }
            set { _error_code = value; }
        }

        /// <summary>
        /// Carries a single complaint instead of a list. The field starts as null until assigned.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"complaint", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Complaint complaint
        {
            get { return _complaint; }
            set { _complaint = value; }
        }

        private int _error_code;
        private Complaint _complaint;
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract(Name=@"GMCloseRoomResponse")]
    [global::System.Serializable]
    public class GMCloseRoomResponse : global::ProtoBuf.IExtensible
    {

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int error_code
        {
            get { return _error_code; }
            // The class supplies no fixed meaning for any error_code value. It only stores the
            // int.
            set { _error_code = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"room_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int room_no
        {
            // Required int. A response with no room assigned reports room_no 0.
            get { return _room_no; }
            set { _room_no = value; }
        }

        private int _error_code;
        private int _room_no;
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Holds two required longs and, unlike the responses above, has no error_code field.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GMComplaintsProcessOverResponse")]
    [global::System.Serializable]
    public class GMComplaintsProcessOverResponse : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// 玩家账号唯一性UID
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long uid
        {
            get { return _uid; }
            set { _uid = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"complaintid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long complaintid
        {
            // A plain long under tag 2. Like uid, it is written even when it is 0.
            get { return _complaintid; }
            set { _complaintid = value; }
        }

        private long _uid;
        private long _complaintid;
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Holds only the required uid. The serialized message therefore always contains exactly tag 1,
    /// plus any retained extension data.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GMRefreshMarqueeResponse")]
    [global::System.Serializable]
    public class GMRefreshMarqueeResponse : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// 玩家账号唯一性UID
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long uid
        {
            get { return _uid; }
            set { _uid = value; }
        }

        private long _uid;
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract(Name=@"GMBroadcastResponse")]
    [global::System.Serializable]
    public class GMBroadcastResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The backing field is declared ahead of the properties. Position doesn't affect the
        /// encoding; tag 4 on noteinfo does.
        /// </summary>
        private GMNoteInfo _noteinfo;
        /// <summary>
        /// 玩家账号唯一性UID
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long uid
        {
            get { return _uid; }
            set { _uid = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"room_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int room_no
        {
            get { return _room_no; }
            set { _room_no = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string content
        {
            // Required but reference-typed, so it stays null until assigned. It is independent of
            // any text inside noteinfo.
            get { return _content; }
            set { _content = value; }
        }

        /// <summary>
        /// DefaultValue(null) marks null as the default, so a null noteinfo is left out. When set,
        /// it is encoded as a nested GMNoteInfo under tag 4, with that class's own per-field
        /// presence rules.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"noteinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GMNoteInfo noteinfo
        {
            get { return _noteinfo; }
            set { _noteinfo = value; }
        }

        private long _uid;
        private int _room_no;
        private string _content;
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
