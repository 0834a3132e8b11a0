#pragma warning disable CS1591, CS0612, CS3021, IDE1006

namespace proto
{

    /// <summary>
    /// The ProtoContract name is the message name protobuf-net reports for this type. Only
    /// error_code is required; uid, room_no and clear_piece may each be absent, and absence shows
    /// up as null rather than zero.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClearDeadClearStoneResponse")]
    public class ClearDeadClearStoneResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Non-nullable backing field, so an unset code reads as 0 and is still written because the
        /// member is marked required.
        /// </summary>
        private int _error_code;
        /// <summary>
        /// TwosComplement is the plain varint encoding, not zigzag: a negative code is
        /// sign-extended to 64 bits and takes ten bytes, so -1 costs ten bytes on the wire while 1
        /// costs one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int error_code
        {
            get { return _error_code; }
            set { _error_code = value; }
        }
        /// <summary>
        /// Null means the field is absent; a read that lacks tag 2 leaves it null, so callers can
        /// tell a missing uid from a uid of 0.
        /// </summary>
        private long? _uid = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long? uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        /// <summary>
        /// XmlIgnore keeps XmlSerializer from writing this flag as an element of its own, and
        /// Browsable(false) hides it from property grids; it only mirrors whether uid is null.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool uidSpecified
        {
            get { return _uid != null; }
            // Only clearing has an effect. With uid 5, setting false gives (false == false), so
            // uid becomes null. With uid null, setting true gives (true == true) and assigns
            // this.uid, which is still null. When the value already matches the current presence,
            // nothing changes. To make uid present, assign uid itself.
            set { if (value == (_uid == null)) _uid = value ? this.uid : (long?)null; }
        }
        /// <summary>
        /// protobuf-net calls a ShouldSerialize-prefixed method to decide whether to write the
        /// member; this returns false while uid is null, so tag 2 is skipped. A uid of 0 is still
        /// written, because presence depends on null and not on zero.
        /// </summary>
        private bool ShouldSerializeuid() => uidSpecified;
        /// <summary>
        /// Clears uid through the Specified setter, leaving it null.
        /// </summary>
        private void Resetuid() => uidSpecified = false;

        /// <summary>
        /// Same nullable presence pattern as uid, on tag 3; int rather than long, so values beyond
        /// the int range cannot be held.
        /// </summary>
        private int? _room_no = null;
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
            get { return _room_no != null; }
            set { if (value == (_room_no == null)) _room_no = value ? this.room_no : (int?)null; }
        }
        private bool ShouldSerializeroom_no() => room_noSpecified;
        private void Resetroom_no() => room_noSpecified = false;

        /// <summary>
        /// Tag 4; follows the same rules as room_no: null is absent, any value including 0 is
        /// written.
        /// </summary>
        private int? _clear_piece = null;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"clear_piece", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? clear_piece
        {
            get { return _clear_piece; }
            set { _clear_piece = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool clear_pieceSpecified
        {
            get { return _clear_piece != null; }
            set { if (value == (_clear_piece == null)) _clear_piece = value ? this.clear_piece : (int?)null; }
        }
        private bool ShouldSerializeclear_piece() => clear_pieceSpecified;
        private void Resetclear_piece() => clear_pieceSpecified = false;

        /// <summary>
        /// Starts null and is only created when the helper is asked with createIfMissing true; it
        /// holds fields whose tags this class does not declare.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation, so it is reachable only through IExtensible. The
        /// field is passed by ref so the helper can store a newly created extension into it and
        /// return the same one on later calls.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Same tags 1 to 3 as ClearDeadClearStoneResponse, without clear_piece; a tag 4 arriving on
    /// this message has no property to land in and is left to the extension object.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClearDeadResumeGameResponse")]
    public class ClearDeadResumeGameResponse : global::ProtoBuf.IExtensible
    {
        private int _error_code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int error_code
        {
            get { return _error_code; }
            set { _error_code = value; }
        }
        private long? _uid = null;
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
            // Same toggle rule as the other Specified setters: false clears a present uid, true
            // never supplies a value.
            set { if (value == (_uid == null)) _uid = value ? this.uid : (long?)null; }
        }
        private bool ShouldSerializeuid() => uidSpecified;
        private void Resetuid() => uidSpecified = false;

        private int? _room_no = null;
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
            get { return _room_no != null; }
            // Setting true while room_no is null assigns null again, so presence can only come
            // from assigning room_no.
            set { if (value == (_room_no == null)) _room_no = value ? this.room_no : (int?)null; }
        }
        private bool ShouldSerializeroom_no() => room_noSpecified;
        private void Resetroom_no() => room_noSpecified = false;

        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Shares nothing with the other classes' extension data; each instance lazily owns its
        /// own.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Beyond the required error_code it carries four optional values; each timer is independent,
    /// so a message may hold game_time_left with neither countdown field present.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SyncGameResponse")]
    public class SyncGameResponse : global::ProtoBuf.IExtensible
    {
        private int _error_code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int error_code
        {
            get { return _error_code; }
            set { _error_code = value; }
        }
        private long? _uid = null;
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
            set { if (value == (_uid == null)) _uid = value ? this.uid : (long?)null; }
        }
        private bool ShouldSerializeuid() => uidSpecified;
        private void Resetuid() => uidSpecified = false;

        private int? _room_no = null;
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
            get { return _room_no != null; }
            set { if (value == (_room_no == null)) _room_no = value ? this.room_no : (int?)null; }
        }
        private bool ShouldSerializeroom_no() => room_noSpecified;
        private void Resetroom_no() => room_noSpecified = false;

        /// <summary>
        /// Like the other nullable fields, a value of 0 counts as present and is written; only null
        /// is skipped.
        /// </summary>
        private int? _game_time_left = null;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"game_time_left", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? game_time_left
        {
            get { return _game_time_left; }
            set { _game_time_left = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool game_time_leftSpecified
        {
            get { return _game_time_left != null; }
            // Clears only when set to false; setting true on a null value leaves it null.
            set { if (value == (_game_time_left == null)) _game_time_left = value ? this.game_time_left : (int?)null; }
        }
        private bool ShouldSerializegame_time_left() => game_time_leftSpecified;
        private void Resetgame_time_left() => game_time_leftSpecified = false;

        /// <summary>
        /// Tag 5; read independently of countdown_time_left, so either may be present without the
        /// other.
        /// </summary>
        private int? _countdown_left = null;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"countdown_left", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? countdown_left
        {
            get { return _countdown_left; }
            set { _countdown_left = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool countdown_leftSpecified
        {
            get { return _countdown_left != null; }
            set { if (value == (_countdown_left == null)) _countdown_left = value ? this.countdown_left : (int?)null; }
        }
        private bool ShouldSerializecountdown_left() => countdown_leftSpecified;
        private void Resetcountdown_left() => countdown_leftSpecified = false;

        /// <summary>
        /// Tag 6 and the last declared tag here; a receiver seeing a higher tag keeps it in the
        /// extension object.
        /// </summary>
        private int? _countdown_time_left = null;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"countdown_time_left", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? countdown_time_left
        {
            get { return _countdown_time_left; }
            set { _countdown_time_left = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool countdown_time_leftSpecified
        {
            get { return _countdown_time_left != null; }
            set { if (value == (_countdown_time_left == null)) _countdown_time_left = value ? this.countdown_time_left : (int?)null; }
        }
        private bool ShouldSerializecountdown_time_left() => countdown_time_leftSpecified;
        private void Resetcountdown_time_left() => countdown_time_leftSpecified = false;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// No error_code here: uid takes tag 1 and every field is optional, so a message with no fields
    /// reads back with uid, time and room_no all null.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CheckClientSpeedResponse")]
    public class CheckClientSpeedResponse : global::ProtoBuf.IExtensible
    {
        private long? _uid = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            set { if (value == (_uid == null)) _uid = value ? this.uid : (long?)null; }
        }
        private bool ShouldSerializeuid() => uidSpecified;
        private void Resetuid() => uidSpecified = false;

        /// <summary>
        /// A long varint grows with magnitude, seven bits per byte: for example 2^40 needs 41 bits
        /// and so takes six bytes, while any negative value takes ten.
        /// </summary>
        private long? _time = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long? time
        {
            get { return _time; }
            set { _time = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool timeSpecified
        {
            get { return _time != null; }
            set { if (value == (_time == null)) _time = value ? this.time : (long?)null; }
        }
        private bool ShouldSerializetime() => timeSpecified;
        private void Resettime() => timeSpecified = false;

        /// <summary>
        /// Tag 3, matching the room_no tag used by the responses above.
        /// </summary>
        private int? _room_no = null;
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
            get { return _room_no != null; }
            set { if (value == (_room_no == null)) _room_no = value ? this.room_no : (int?)null; }
        }
        private bool ShouldSerializeroom_no() => room_noSpecified;
        private void Resetroom_no() => room_noSpecified = false;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Uses the same tags 1 and 3 for uid and room_no as CheckClientSpeedResponse, but tag 2 is an
    /// int speed here rather than a long time.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClientSpeedResponse")]
    public class ClientSpeedResponse : global::ProtoBuf.IExtensible
    {
        private long? _uid = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            set { if (value == (_uid == null)) _uid = value ? this.uid : (long?)null; }
        }
        private bool ShouldSerializeuid() => uidSpecified;
        private void Resetuid() => uidSpecified = false;

        /// <summary>
        /// int? with TwosComplement; a negative speed would take ten bytes on the wire.
        /// </summary>
        private int? _speed = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"speed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? speed
        {
            get { return _speed; }
            set { _speed = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool speedSpecified
        {
            get { return _speed != null; }
            // Setting false clears speed; setting true while it is null leaves it null.
            set { if (value == (_speed == null)) _speed = value ? this.speed : (int?)null; }
        }
        private bool ShouldSerializespeed() => speedSpecified;
        private void Resetspeed() => speedSpecified = false;

        private int? _room_no = null;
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
            get { return _room_no != null; }
            set { if (value == (_room_no == null)) _room_no = value ? this.room_no : (int?)null; }
        }
        private bool ShouldSerializeroom_no() => room_noSpecified;
        private void Resetroom_no() => room_noSpecified = false;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// All three fields are required and non-nullable with no Specified or ShouldSerialize members,
    /// so each is always written, zero included.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"socket_key")]
    public class socket_key : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Tag 1, written even when 0 because the member is required.
        /// </summary>
        private int _fd;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"fd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int fd
        {
            get { return _fd; }
            set { _fd = value; }
        }
        private int _tid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"tid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int tid
        {
            get { return _tid; }
            set { _tid = value; }
        }
        /// <summary>
        /// long on tag 3; a negative key takes ten varint bytes.
        /// </summary>
        private long _key_value;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"key_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long key_value
        {
            get { return _key_value; }
            set { _key_value = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// won and lost are required; drawn is optional but not nullable, which changes how absence is
    /// seen.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PerfromanceRecord")]
    public class PerfromanceRecord : global::ProtoBuf.IExtensible
    {
        private int _won;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"won", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int won
        {
            get { return _won; }
            set { _won = value; }
        }
        private int _lost;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"lost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int lost
        {
            get { return _lost; }
            set { _lost = value; }
        }
        /// <summary>
        /// Because drawn uses a default value instead of null, a missing tag and a drawn of 0 read
        /// the same; callers cannot tell them apart.
        /// </summary>
        private int _drawn = default;
        /// <summary>
        /// protobuf-net skips writing a member whose value equals its DefaultValue, so drawn = 0 is
        /// omitted from the output and a later read, finding no tag 3, leaves it at 0.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"drawn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int drawn
        {
            get { return _drawn; }
            set { _drawn = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Here room_no is required and non-nullable, unlike the optional room_no in the response
    /// messages, so it is always written and reads as 0 when never set.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoomLocInfo")]
    public class RoomLocInfo : global::ProtoBuf.IExtensible
    {
        private int _room_no;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"room_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int room_no
        {
            get { return _room_no; }
            set { _room_no = value; }
        }
        /// <summary>
        /// Tag 2 and required; written on every message, 0 included.
        /// </summary>
        private int _role;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"role", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int role
        {
            get { return _role; }
            set { _role = value; }
        }

        /// <summary>
        /// Extension storage, created on first request, for any tags beyond 1 and 2.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
