/*
 * Carries one protobuf message of fifteen optional fields (names, numbers, a bool and three 64-bit
 * values), each kept in a nullable backing field where null stands for absent. protobuf-net writes
 * a field only when its ShouldSerialize method, found by name, sees a non-null value, and its
 * Reset method clears it. The Specified properties expose that same null test and can only be used
 * to clear. No member checks values or relates them to one another, so the object is a plain
 * container filled by a reader or by callers before writing. Unknown tags are held in the
 * extension object for round-tripping.
 */
using ProtoBuf;
using System;
namespace proto{
    [global::System.Serializable, ProtoContract(Name=@"MyRoomBetInfo")]
    public class MyRoomBetInfo : IExtensible
    {
        
        private string _server_name;
        private int? _room_no;
        private string _black_name;
        private string _white_name;
        private int? _stage;
        private int? _result;
        private bool? _bet_black;
        private long? _bet_amount;
        private long? _win_amount;
        private int? _black_grade;
        private int? _white_grade;
        private int? _info_type;
        private int? _server_id;
        private int? _client_type;
        private long? _bet_time;
        /// <summary>
        /// Null until unknown fields arrive during a read or an extension is requested with
        /// createIfMissing true; it keeps those fields so writing the object again emits them.
        /// </summary>
        private IExtension extensionObject;
        public MyRoomBetInfo() { }


        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// Tag numbers, not property names, identify fields on the wire, so renaming a property
        /// leaves the encoding unchanged but changing a tag number stops older data from being read
        /// into this member.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"server_name", DataFormat = DataFormat.Default)]
        public string server_name
        {
            get { return _server_name; }
            set { _server_name = value; }
        }
        /// <summary>
        /// XmlIgnore below is the same attribute as the XmlIgnoreAttribute used elsewhere in the
        /// class, since C# lets the suffix be dropped. It keeps the flag out of XmlSerializer
        /// output, and Browsable false hides it from property grids.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool server_nameSpecified
        {
            get { return server_name != null; }
            // Setting false when a name is stored replaces it with null so it is not sent; setting
            // true while null assigns the null back, leaving the field absent. An empty name is
            // not null, so it counts as specified.
            set { if (value == (server_name == null)) server_name = value ? this.server_name : (string)null; }
        }
        private bool ShouldSerializeserver_name() => server_nameSpecified;
        private void Resetserver_name() => server_nameSpecified = false;

        /// <summary>
        /// With TwosComplement a negative room_no costs ten bytes on the wire, while small
        /// positives such as 12 take one byte.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"room_no", DataFormat = DataFormat.TwosComplement)]
        public int? room_no
        {
            get { return _room_no; }
            set { _room_no = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        public bool room_noSpecified
        {
            get { return _room_no != null; }
            // The guard compares the wanted flag with the current null test, so the body runs only
            // on a change: from 7 with false it yields null, and from null with true it yields
            // null again.
            set { if (value == (_room_no == null)) _room_no = value ? room_no : (int?)null; }
        }
        private bool ShouldSerializeroom_no() => room_noSpecified;
        private void Resetroom_no() => room_noSpecified = false;

        [ProtoMember(3, IsRequired = false, Name=@"black_name", DataFormat = DataFormat.Default)]
        public string black_name
        {
            get { return _black_name; }
            set { _black_name = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool black_nameSpecified
        {
            get { return black_name != null; }
            set { if (value == (black_name == null)) black_name = value ? this.black_name : (string)null; }
        }
        private bool ShouldSerializeblack_name() => black_nameSpecified;
        private void Resetblack_name() => black_nameSpecified = false;

        [ProtoMember(4, IsRequired = false, Name=@"white_name", DataFormat = DataFormat.Default)]
        public string white_name
        {
            get { return _white_name; }
            set { _white_name = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool white_nameSpecified
        {
            get { return white_name != null; }
            set { if (value == (white_name == null)) white_name = value ? this.white_name : (string)null; }
        }
        private bool ShouldSerializewhite_name() => white_nameSpecified;
        private void Resetwhite_name() => white_nameSpecified = false;

        [ProtoMember(5, IsRequired = false, Name=@"stage", DataFormat = DataFormat.TwosComplement)]
        public int? stage
        {
            get { return _stage; }
            set { _stage = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        public bool stageSpecified
        {
            get { return _stage != null; }
            set { if (value == (_stage == null)) _stage = value ? stage : (int?)null; }
        }
        private bool ShouldSerializestage() => stageSpecified;
        private void Resetstage() => stageSpecified = false;

        [ProtoMember(6, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
        public int? result
        {
            get { return _result; }
            set { _result = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        public bool resultSpecified
        {
            get { return _result != null; }
            set { if (value == (_result == null)) _result = value ? result : (int?)null; }
        }
        private bool ShouldSerializeresult() => resultSpecified;
        private void Resetresult() => resultSpecified = false;

        /// <summary>
        /// The default format for bool encodes a varint, 1 for true and 0 for false; false is still
        /// written because only null is treated as absent.
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name=@"bet_black", DataFormat = DataFormat.Default)]
        public bool? bet_black
        {
            get { return _bet_black; }
            set { _bet_black = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        public bool bet_blackSpecified
        {
            get { return _bet_black != null; }
            // bet_black has three states: null is absent, while false and true are both present
            // and sent.
            set { if (value == (_bet_black == null)) _bet_black = value ? bet_black : (bool?)null; }
        }
        private bool ShouldSerializebet_black() => bet_blackSpecified;
        private void Resetbet_black() => bet_blackSpecified = false;

        /// <summary>
        /// Values are written as 64-bit varints, so amounts beyond the int range round-trip; a
        /// negative amount such as -50 takes ten bytes under TwosComplement.
        /// </summary>
        [ProtoMember(8, IsRequired = false, Name=@"bet_amount", DataFormat = DataFormat.TwosComplement)]
        public long? bet_amount
        {
            get { return _bet_amount; }
            set { _bet_amount = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        public bool bet_amountSpecified
        {
            get { return _bet_amount != null; }
            // As with the int fields, clearing works but true cannot create a value from null.
            set { if (value == (_bet_amount == null)) _bet_amount = value ? bet_amount : (long?)null; }
        }
        /// <summary>
        /// protobuf-net calls this by name before writing tag 8, so a bet_amount of 0 is still
        /// written while null is skipped.
        /// </summary>
        private bool ShouldSerializebet_amount() => bet_amountSpecified;
        private void Resetbet_amount() => bet_amountSpecified = false;

        [ProtoMember(9, IsRequired = false, Name=@"win_amount", DataFormat = DataFormat.TwosComplement)]
        public long? win_amount
        {
            get { return _win_amount; }
            set { _win_amount = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        public bool win_amountSpecified
        {
            get { return _win_amount != null; }
            // A win_amount of zero is non-null, so it is kept and reported as specified; only null
            // means absent.
            set { if (value == (_win_amount == null)) _win_amount = value ? win_amount : (long?)null; }
        }
        private bool ShouldSerializewin_amount() => win_amountSpecified;
        private void Resetwin_amount() => win_amountSpecified = false;

        /// <summary>
        /// black_grade and white_grade are independent fields under tags 10 and 11; nothing here
        /// compares them or the two names.
        /// </summary>
        [ProtoMember(10, IsRequired = false, Name=@"black_grade", DataFormat = DataFormat.TwosComplement)]
        public int? black_grade
        {
            get { return _black_grade; }
            set { _black_grade = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        public bool black_gradeSpecified
        {
            get { return _black_grade != null; }
            set { if (value == (_black_grade == null)) _black_grade = value ? black_grade : (int?)null; }
        }
        private bool ShouldSerializeblack_grade() => black_gradeSpecified;
        private void Resetblack_grade() => black_gradeSpecified = false;

        [ProtoMember(11, IsRequired = false, Name=@"white_grade", DataFormat = DataFormat.TwosComplement)]
        public int? white_grade
        {
            get { return _white_grade; }
            set { _white_grade = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        public bool white_gradeSpecified
        {
            get { return _white_grade != null; }
            set { if (value == (_white_grade == null)) _white_grade = value ? white_grade : (int?)null; }
        }
        private bool ShouldSerializewhite_grade() => white_gradeSpecified;
        private void Resetwhite_grade() => white_gradeSpecified = false;

        /// <summary>
        /// info_type is a bare integer; this class defines no set of allowed values and passes any
        /// int through unchanged.
        /// </summary>
        [ProtoMember(12, IsRequired = false, Name=@"info_type", DataFormat = DataFormat.TwosComplement)]
        public int? info_type
        {
            get { return _info_type; }
            set { _info_type = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        public bool info_typeSpecified
        {
            get { return _info_type != null; }
            set { if (value == (_info_type == null)) _info_type = value ? info_type : (int?)null; }
        }
        private bool ShouldSerializeinfo_type() => info_typeSpecified;
        /// <summary>
        /// Reset methods are also found by name; each one calls its Specified setter with false,
        /// which nulls the field.
        /// </summary>
        private void Resetinfo_type() => info_typeSpecified = false;

        [ProtoMember(13, IsRequired = false, Name=@"server_id", DataFormat = DataFormat.TwosComplement)]
        public int? server_id
        {
            get { return _server_id; }
            set { _server_id = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        public bool server_idSpecified
        {
            get { return _server_id != null; }
            set { if (value == (_server_id == null)) _server_id = value ? server_id : (int?)null; }
        }
        private bool ShouldSerializeserver_id() => server_idSpecified;
        private void Resetserver_id() => server_idSpecified = false;

        [ProtoMember(14, IsRequired = false, Name=@"client_type", DataFormat = DataFormat.TwosComplement)]
        public int? client_type
        {
            get { return _client_type; }
            set { _client_type = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        public bool client_typeSpecified
        {
            get { return _client_type != null; }
            set { if (value == (_client_type == null)) _client_type = value ? client_type : (int?)null; }
        }
        private bool ShouldSerializeclient_type() => client_typeSpecified;
        private void Resetclient_type() => client_typeSpecified = false;

        /// <summary>
        /// bet_time is held as a 64-bit integer with no unit or conversion applied here; the value
        /// read from the wire is returned as is.
        /// </summary>
        [ProtoMember(15, IsRequired = false, Name=@"bet_time", DataFormat = DataFormat.TwosComplement)]
        public long? bet_time
        {
            get { return _bet_time; }
            set { _bet_time = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        public bool bet_timeSpecified
        {
            get { return _bet_time != null; }
            set { if (value == (_bet_time == null)) _bet_time = value ? bet_time : (long?)null; }
        }
        private bool ShouldSerializebet_time() => bet_timeSpecified;
        /// <summary>
        /// Calling every Reset method in turn would leave all fifteen fields null, so a later write
        /// would emit none of the fifteen tags.
        /// </summary>
        private void Resetbet_time() => bet_timeSpecified = false;
    }


}
