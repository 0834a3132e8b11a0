/*
 * Defines protobuf-net message contracts for the game's network traffic, one class per message and
 * with no state shared between classes. Each property's ProtoMember number is its wire tag, and
 * the serializer matches fields by that tag. Required fields are plain value types or strings that
 * are always written. Optional fields use a nullable backing value plus a Specified,
 * ShouldSerialize and Reset trio, and null means the field is absent. Each class also keeps an
 * extension object, so fields with tags it does not declare can be read and written back without
 * being lost.
 */
#pragma warning disable CS1591, CS0612, NS1004

#region Designer generated code


namespace proto
{

    /// <summary>
    /// Result message whose only required field is error_code; every other field is optional, so a
    /// reader must check for null or the Specified flag before using a value. Tags 1 to 14 are what
    /// peers rely on, so renumbering or reusing a tag breaks compatibility with data already
    /// encoded.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MyBetResultResponse")]
    public class MyBetResultResponse : global::ProtoBuf.IExtensible
    {
        public MyBetResultResponse() {}
        
        private int _error_code;
        /// <summary>
        /// Because IsRequired is true, this is written even when it holds 0, unlike the nullable
        /// fields below. TwosComplement encodes it as a plain varint, so a negative code such as -1
        /// takes ten bytes on the wire rather than one or two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int error_code
        {
            get { return _error_code; }
            set { _error_code = value; }
        }

        /// <summary>
        /// A null backing value means the field is left out of the output entirely, while 0 is a
        /// real value that is still written.
        /// </summary>
        private long? _uid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long? uid
        {
            get { return _uid; }
            set { _uid = value; }
        }

        /// <summary>
        /// Mirrors uid for code that works with presence flags instead of nulls. XmlIgnore and
        /// Browsable(false) keep this helper out of XML output and property grids.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool uidSpecified
        {
            get { return uid != null; }
            // Setting the flag can only clear a value, never invent one. With uid null, setting
            // true gives true == true, so uid is assigned its own null and stays null. With uid 5,
            // setting false gives false == false, so uid becomes null. Setting false on null, or
            // true on 5, fails the test and changes nothing.
            set { if (value == (uid == null)) uid = value ? this.uid : (long?)null; }
        }
        /// <summary>
        /// The serializer finds ShouldSerializeX and ResetX by naming convention through
        /// reflection, which is why they can be private. Renaming the property without renaming
        /// these methods silently breaks the link. Reset clears the field back to null through the
        /// flag setter.
        /// </summary>
        private bool ShouldSerializeuid() { return uidSpecified; }
        private void Resetuid() { uidSpecified = false; }

        /// <summary>
        /// This is a 32-bit nullable and not 64-bit like uid. A long value on the wire that does
        /// not fit in int cannot be held here.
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
            get { return room_no != null; }
            set { if (value == (room_no == null)) room_no = value ? this.room_no : (int?)null; }
        }
        private bool ShouldSerializeroom_no() { return room_noSpecified; }
        private void Resetroom_no() { room_noSpecified = false; }

        private int? _server_id;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="server_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? server_id
        {
            get { return _server_id; }
            set { _server_id = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool server_idSpecified
        {
            get { return server_id != null; }
            set { if (value == (server_id == null)) server_id = value ? this.server_id : (int?)null; }
        }
        private bool ShouldSerializeserver_id() { return server_idSpecified; }
        private void Resetserver_id() { server_idSpecified = false; }

        /// <summary>
        /// This is a nullable int with the same null-means-absent rule. Any meaning of particular
        /// result values is decided elsewhere.
        /// </summary>
        private int? _result;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? result
        {
            get { return _result; }
            set { _result = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool resultSpecified
        {
            get { return result != null; }
            set { if (value == (result == null)) result = value ? this.result : (int?)null; }
        }
        private bool ShouldSerializeresult() { return resultSpecified; }
        private void Resetresult() { resultSpecified = false; }

        private int? _total_user_count;
        /// <summary>
        /// Same optional-field pattern; a count of 0 is still sent when set, because only null
        /// suppresses output.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="total_user_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? total_user_count
        {
            get { return _total_user_count; }
            set { _total_user_count = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool total_user_countSpecified
        {
            get { return total_user_count != null; }
            set { if (value == (total_user_count == null)) total_user_count = value ? this.total_user_count : (int?)null; }
        }
        private bool ShouldSerializetotal_user_count() { return total_user_countSpecified; }
        private void Resettotal_user_count() { total_user_countSpecified = false; }

        private long? _all_bet_amount;
        /// <summary>
        /// This 64-bit optional amount follows the same pattern as uid, and its Specified and
        /// ShouldSerialize members below depend on that pattern.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="all_bet_amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long? all_bet_amount
        {
            get { return _all_bet_amount; }
            set { _all_bet_amount = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool all_bet_amountSpecified
        {
            get { return all_bet_amount != null; }
            set { if (value == (all_bet_amount == null)) all_bet_amount = value ? this.all_bet_amount : (long?)null; }
        }
        private bool ShouldSerializeall_bet_amount() { return all_bet_amountSpecified; }
        private void Resetall_bet_amount() { all_bet_amountSpecified = false; }

        /// <summary>
        /// Optional 64-bit value; a null here and a 0 here are different states to the receiver,
        /// because only the 0 is written.
        /// </summary>
        private long? _my_total_bet;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="my_total_bet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long? my_total_bet
        {
            get { return _my_total_bet; }
            set { _my_total_bet = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool my_total_betSpecified
        {
            get { return my_total_bet != null; }
            set { if (value == (my_total_bet == null)) my_total_bet = value ? this.my_total_bet : (long?)null; }
        }
        private bool ShouldSerializemy_total_bet() { return my_total_betSpecified; }
        private void Resetmy_total_bet() { my_total_betSpecified = false; }

        private long? _my_win_amount;
        /// <summary>
        /// Each nullable member and its helpers must keep matching names, because the convention
        /// lookup pairs them by the suffix after ShouldSerialize or Reset.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="my_win_amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long? my_win_amount
        {
            get { return _my_win_amount; }
            set { _my_win_amount = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool my_win_amountSpecified
        {
            get { return my_win_amount != null; }
            set { if (value == (my_win_amount == null)) my_win_amount = value ? this.my_win_amount : (long?)null; }
        }
        private bool ShouldSerializemy_win_amount() { return my_win_amountSpecified; }
        private void Resetmy_win_amount() { my_win_amountSpecified = false; }

        /// <summary>
        /// Declared long?, so it is encoded as a 64-bit varint even though the name does not
        /// suggest an amount.
        /// </summary>
        private long? _my_site;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name="my_site", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long? my_site
        {
            get { return _my_site; }
            set { _my_site = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool my_siteSpecified
        {
            get { return my_site != null; }
            set { if (value == (my_site == null)) my_site = value ? this.my_site : (long?)null; }
        }
        private bool ShouldSerializemy_site() { return my_siteSpecified; }
        private void Resetmy_site() { my_siteSpecified = false; }

        /// <summary>
        /// A message-typed field. DataFormat.Default writes it as a length-delimited nested
        /// PlayerInfo. It needs no Specified pair because a null reference already means absent,
        /// and DefaultValue(null) marks null as the value not worth writing.
        /// </summary>
        private global::proto.PlayerInfo _black_info = null;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name="black_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::proto.PlayerInfo black_info
        {
            get { return _black_info; }
            set { _black_info = value; }
        }

        /// <summary>
        /// This is serialized independently of black_info. If both fields point to the same
        /// PlayerInfo instance, its contents are written twice and come back as two separate
        /// objects.
        /// </summary>
        private global::proto.PlayerInfo _white_info = null;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name="white_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::proto.PlayerInfo white_info
        {
            get { return _white_info; }
            set { _white_info = value; }
        }

        /// <summary>
        /// This follows the same nullable long pattern as the amount fields above, with its own tag
        /// 13.
        /// </summary>
        private long? _my_money2;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name="my_money2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long? my_money2
        {
            get { return _my_money2; }
            set { _my_money2 = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool my_money2Specified
        {
            get { return my_money2 != null; }
            set { if (value == (my_money2 == null)) my_money2 = value ? this.my_money2 : (long?)null; }
        }
        private bool ShouldSerializemy_money2() { return my_money2Specified; }
        private void Resetmy_money2() { my_money2Specified = false; }

        /// <summary>
        /// This is an optional string, so presence is a null check, and an empty string counts as
        /// present. For example, "" makes supporting_detailSpecified true and is written as a
        /// zero-length field, while null writes nothing.
        /// </summary>
        private string _supporting_detail;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name="supporting_detail", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string supporting_detail
        {
            get { return _supporting_detail; }
            set { _supporting_detail = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool supporting_detailSpecified
        {
            get { return supporting_detail != null; }
            // The explicit cast gives both branches of the conditional the type string. This is
            // the same shape as the nullable value-type setters, and setting false clears the text
            // to null.
            set { if (value == (supporting_detail == null)) supporting_detail = value ? this.supporting_detail : (string)null; }
        }
        private bool ShouldSerializesupporting_detail() { return supporting_detailSpecified; }
        private void Resetsupporting_detail() { supporting_detailSpecified = false; }

        /// <summary>
        /// Holds any fields whose tags this class does not declare, so that reading and writing a
        /// newer payload keeps them. The extension object is created only when the serializer asks
        /// with createIfMissing true, and each message instance has its own.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Every field here is required, and no member is nullable. As a result, each of the seven
    /// fields is written on every serialization, even when it still holds its default of 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="Auto23BetResultResponse")]
    public class Auto23BetResultResponse : global::ProtoBuf.IExtensible
    {
        public Auto23BetResultResponse() {}
        
        private long _sender_uid;
        /// <summary>
        /// A long value with IsRequired true, so a sender_uid of 0 is still emitted as tag 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="sender_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long sender_uid
        {
            get { return _sender_uid; }
            set { _sender_uid = value; }
        }

        private int _room_no;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="room_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int room_no
        {
            get { return _room_no; }
            set { _room_no = value; }
        }

        /// <summary>
        /// white_amount and black_amount are 64-bit, while the two fields after them are 32-bit
        /// ints. Code that copies values between them must take care with range.
        /// </summary>
        private long _white_amount;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="white_amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long white_amount
        {
            get { return _white_amount; }
            set { _white_amount = value; }
        }

        private long _black_amount;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="black_amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long black_amount
        {
            get { return _black_amount; }
            set { _black_amount = value; }
        }

        /// <summary>
        /// This is an int, not a long, so it is encoded as a 32-bit varint. A negative value still
        /// costs ten bytes because of the two's complement encoding.
        /// </summary>
        private int _white_thousand;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name="white_thousand", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int white_thousand
        {
            get { return _white_thousand; }
            set { _white_thousand = value; }
        }

        private int _black_thousand;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name="black_thousand", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int black_thousand
        {
            get { return _black_thousand; }
            set { _black_thousand = value; }
        }

        /// <summary>
        /// Unlike the optional result in MyBetResultResponse, this result is always present, and 0
        /// is sent as a real value.
        /// </summary>
        private int _result;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// This message mixes required numbers and required strings, and none of its fields is
    /// optional. A string field here is written even when it is empty, because only optional fields
    /// have a ShouldSerialize check.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="BetItemWinNotifyResponse")]
    public class BetItemWinNotifyResponse : global::ProtoBuf.IExtensible
    {
        public BetItemWinNotifyResponse() {}
        
        private long _uid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long uid
        {
            get { return _uid; }
            set { _uid = value; }
        }

        /// <summary>
        /// A required int, so a stage value of 0 is still written to the wire.
        /// </summary>
        private int _stage;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="stage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int stage
        {
            get { return _stage; }
            set { _stage = value; }
        }

        /// <summary>
        /// The name is used exactly as it is written in the code. Its three string fields are
        /// encoded as length-prefixed UTF-8 with tags 3, 4 and 5.
        /// </summary>
        private string _better_name;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="better_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string better_name
        {
            get { return _better_name; }
            set { _better_name = value; }
        }

        private string _white_name;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="white_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string white_name
        {
            get { return _white_name; }
            set { _white_name = value; }
        }

        private string _black_name;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name="black_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string black_name
        {
            get { return _black_name; }
            set { _black_name = value; }
        }

        /// <summary>
        /// bet_amount and win_amount are both 64-bit and required, so each is always encoded, even
        /// when it is 0.
        /// </summary>
        private long _bet_amount;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name="bet_amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long bet_amount
        {
            get { return _bet_amount; }
            set { _bet_amount = value; }
        }

        private long _win_amount;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name="win_amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long win_amount
        {
            get { return _win_amount; }
            set { _win_amount = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// A two-field reply in which both uid and result are required. It has no optional members, so
    /// there are no Specified helpers.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MobileLoginBeforeBetResponse")]
    public class MobileLoginBeforeBetResponse : global::ProtoBuf.IExtensible
    {
        public MobileLoginBeforeBetResponse() {}
        
        private long _uid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long uid
        {
            get { return _uid; }
            set { _uid = value; }
        }

        /// <summary>
        /// A plain int, so a result of 0 is sent as a real value and not treated as absent.
        /// </summary>
        private int _result;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// This class carries a uid and an award amount, both required 64-bit fields. Despite its name,
    /// it follows the same contract pattern as the response classes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MobileBetAwardEveryDay")]
    public class MobileBetAwardEveryDay : global::ProtoBuf.IExtensible
    {
        public MobileBetAwardEveryDay() {}
        
        private long _uid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long uid
        {
            get { return _uid; }
            set { _uid = value; }
        }

        /// <summary>
        /// The award is a long, and as with the other amounts, a 0 award is still sent on the wire.
        /// </summary>
        private long _award_money;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="award_money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long award_money
        {
            get { return _award_money; }
            set { _award_money = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Describes one run of text, in which only the text itself is required. The colour, bold, link
    /// flag, link type and link target are each optional, and each is left out when null.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="RichHypertext")]
    public class RichHypertext : global::ProtoBuf.IExtensible
    {
        public RichHypertext() {}
        
        private string _text;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="text", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string text
        {
            get { return _text; }
            set { _text = value; }
        }

        /// <summary>
        /// A colour value stored as a nullable int. It is sent only when set, and the meaning of
        /// particular numbers is decided by whatever renders the text.
        /// </summary>
        private int? _text_color;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="text_color", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? text_color
        {
            get { return _text_color; }
            set { _text_color = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool text_colorSpecified
        {
            get { return text_color != null; }
            set { if (value == (text_color == null)) text_color = value ? this.text_color : (int?)null; }
        }
        private bool ShouldSerializetext_color() { return text_colorSpecified; }
        private void Resettext_color() { text_colorSpecified = false; }

        /// <summary>
        /// bool? with DataFormat.Default is encoded as a 0 or 1 varint. This gives three states:
        /// null omits the field, false writes 0, and true writes 1.
        /// </summary>
        private bool? _text_bold;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="text_bold", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool? text_bold
        {
            get { return _text_bold; }
            set { _text_bold = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool text_boldSpecified
        {
            get { return text_bold != null; }
            // Same guard as the other setters. For example, with text_bold set to false, the
            // getter reports true because false is not null. Setting the flag to false then
            // changes text_bold to null, so explicit false and absent are different states.
            set { if (value == (text_bold == null)) text_bold = value ? this.text_bold : (bool?)null; }
        }
        private bool ShouldSerializetext_bold() { return text_boldSpecified; }
        private void Resettext_bold() { text_boldSpecified = false; }

        /// <summary>
        /// Same three-state rule as text_bold: hyperlink false is written to the wire, while null
        /// is not.
        /// </summary>
        private bool? _hyperlink;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="hyperlink", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool? hyperlink
        {
            get { return _hyperlink; }
            set { _hyperlink = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool hyperlinkSpecified
        {
            get { return hyperlink != null; }
            set { if (value == (hyperlink == null)) hyperlink = value ? this.hyperlink : (bool?)null; }
        }
        private bool ShouldSerializehyperlink() { return hyperlinkSpecified; }
        private void Resethyperlink() { hyperlinkSpecified = false; }

        /// <summary>
        /// This is a nullable int with its own presence flag, so it can be set whether or not
        /// hyperlink is set; nothing in this class ties the two together.
        /// </summary>
        private int? _hyperlink_type;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="hyperlink_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? hyperlink_type
        {
            get { return _hyperlink_type; }
            set { _hyperlink_type = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool hyperlink_typeSpecified
        {
            get { return hyperlink_type != null; }
            set { if (value == (hyperlink_type == null)) hyperlink_type = value ? this.hyperlink_type : (int?)null; }
        }
        private bool ShouldSerializehyperlink_type() { return hyperlink_typeSpecified; }
        private void Resethyperlink_type() { hyperlink_typeSpecified = false; }

        /// <summary>
        /// An optional string, where an empty string counts as present and is written, and null is
        /// omitted. Nothing in this class checks its content or requires hyperlink to be true when
        /// it is set.
        /// </summary>
        private string _hyperlink_url;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="hyperlink_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string hyperlink_url
        {
            get { return _hyperlink_url; }
            set { _hyperlink_url = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool hyperlink_urlSpecified
        {
            get { return hyperlink_url != null; }
            // Clearing through this flag sets the string to null, which makes
            // ShouldSerializehyperlink_url return false, so the field is not written.
            set { if (value == (hyperlink_url == null)) hyperlink_url = value ? this.hyperlink_url : (string)null; }
        }
        private bool ShouldSerializehyperlink_url() { return hyperlink_urlSpecified; }
        private void Resethyperlink_url() { hyperlink_urlSpecified = false; }

        /// <summary>
        /// Per-instance storage for any fields with tags this class does not declare, such as
        /// fields 7 and above sent by a newer peer. It is filled lazily through
        /// Extensible.GetExtensionObject, so those fields are written back out when the message is
        /// serialized again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }


    
}

#endregion

#pragma warning restore CS1591, CS0612, NS1004
