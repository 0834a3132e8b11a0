/*
 * Declares three protobuf-net response contracts that each lead with a required error_code at tag
 * 1 and make every other scalar optional. Each optional scalar is a nullable backing field paired
 * with a Specified property and private ShouldSerialize and Reset methods. protobuf-net consults
 * these so that a null value is left off the wire and a missing tag reads back as null rather than
 * zero. SetSequenceResponse replaces the single set_piece value with a repeated list, and
 * UndoSetPieceConfirmResponse carries only the error code and the identifying fields. Each class
 * keeps an extension slot for unknown tags.
 */
namespace proto
{
    /// <summary>
    /// Shares tags 1 to 7 and their names with SetSequenceResponse, except that tag 4 holds one
    /// value here rather than a list; tag 8 exists only in this message.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "SetPieceResponse")]
    [global::System.Serializable]
    public class SetPieceResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Required, so it is written even when it is 0; unlike the fields below it has no null
        /// state, and a fresh instance holds 0.
        /// </summary>
        private int _error_code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int error_code
        {
            get { return _error_code; }
            set { _error_code = value; }
        }
        /// <summary>
        /// A null here means the tag was absent or never set; callers should test uidSpecified or
        /// HasValue before reading Value.
        /// </summary>
        private long? _uid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long? uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        /// <summary>
        /// XmlIgnore stops XmlSerializer from emitting the flag as its own element and
        /// Browsable(false) hides it from property grids; the flag is derived entirely from whether
        /// the backing field is null.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool uidSpecified
        {
            get { return _uid != null; }
            set
            {
                // Acts only when the requested state differs from the current one; assigning false
                // to a field that holds a value sets it back to null, so uid = 42 followed by
                // uidSpecified = false leaves uid null and tag 2 unwritten.
                if (value == (_uid == null)) _uid = value ? this.uid : (long?)null;
            }
        }
        /// <summary>
        /// protobuf-net finds this private method by its naming convention, calls it before writing
        /// tag 2 and skips the field when it returns false.
        /// </summary>
        private bool ShouldSerializeuid() { return uidSpecified; }
        /// <summary>
        /// By the same convention, Reset clears the field through the Specified setter, returning
        /// it to null.
        /// </summary>
        private void Resetuid() { uidSpecified = false; }

        private int? _room_no;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "room_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
                if (value == (_room_no == null)) _room_no = value ? this.room_no : (int?)null;
            }
        }
        private bool ShouldSerializeroom_no() { return room_noSpecified; }
        private void Resetroom_no() { room_noSpecified = false; }

        /// <summary>
        /// Single piece value at tag 4; null omits it, while any int set here is written, including
        /// 0, and a negative value takes a ten-byte varint.
        /// </summary>
        private int? _set_piece;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "set_piece", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? set_piece
        {
            get { return _set_piece; }
            set { _set_piece = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool set_pieceSpecified
        {
            get { return _set_piece != null; }
            set
            {
                if (value == (_set_piece == null)) _set_piece = value ? this.set_piece : (int?)null;
            }
        }
        private bool ShouldSerializeset_piece() { return set_pieceSpecified; }
        private void Resetset_piece() { set_pieceSpecified = false; }

        /// <summary>
        /// A nullable bool gives three states: null leaves tag 5 off the wire, while true and false
        /// are both written as one-byte varints.
        /// </summary>
        private bool? _from_source;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "from_source", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool? from_source
        {
            get { return _from_source; }
            set { _from_source = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool from_sourceSpecified
        {
            get { return _from_source != null; }
            set
            {
                if (value == (_from_source == null)) _from_source = value ? this.from_source : (bool?)null;
            }
        }
        private bool ShouldSerializefrom_source() { return from_sourceSpecified; }
        private void Resetfrom_source() { from_sourceSpecified = false; }

        private int? _next_move;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "next_move", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? next_move
        {
            get { return _next_move; }
            set { _next_move = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool next_moveSpecified
        {
            get { return _next_move != null; }
            set
            {
                if (value == (_next_move == null)) _next_move = value ? this.next_move : (int?)null;
            }
        }
        private bool ShouldSerializenext_move() { return next_moveSpecified; }
        private void Resetnext_move() { next_moveSpecified = false; }

        private int? _cut_to_round;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = "cut_to_round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? cut_to_round
        {
            get { return _cut_to_round; }
            set { _cut_to_round = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool cut_to_roundSpecified
        {
            get { return _cut_to_round != null; }
            set
            {
                if (value == (_cut_to_round == null)) _cut_to_round = value ? this.cut_to_round : (int?)null;
            }
        }
        private bool ShouldSerializecut_to_round() { return cut_to_roundSpecified; }
        private void Resetcut_to_round() { cut_to_roundSpecified = false; }

        /// <summary>
        /// Tag 8 appears only in this response; like the other optional fields, it stays null
        /// rather than zero when a reader never sees the tag.
        /// </summary>
        private int? _max_hands;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = "max_hands", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? max_hands
        {
            get { return _max_hands; }
            set { _max_hands = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool max_handsSpecified
        {
            get { return _max_hands != null; }
            set
            {
                if (value == (_max_hands == null)) _max_hands = value ? this.max_hands : (int?)null;
            }
        }
        private bool ShouldSerializemax_hands() { return max_handsSpecified; }
        private void Resetmax_hands() { max_handsSpecified = false; }
        /// <summary>
        /// Stores unrecognised tags read from the wire, for example a tag 9 value, so that
        /// serialising this object again writes them back.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Differs from SetPieceResponse in that set_piece is a repeated list and there is no max_hands
    /// member.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "SetSequenceResponse")]
    [global::System.Serializable]
    public class SetSequenceResponse : global::ProtoBuf.IExtensible
    {
        private int _error_code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int error_code
        {
            get { return _error_code; }
            set { _error_code = value; }
        }
        private long? _uid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
                if (value == (_uid == null)) _uid = value ? this.uid : (long?)null;
            }
        }
        private bool ShouldSerializeuid() { return uidSpecified; }
        private void Resetuid() { uidSpecified = false; }

        private int? _room_no;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "room_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
                if (value == (_room_no == null)) _room_no = value ? this.room_no : (int?)null;
            }
        }
        private bool ShouldSerializeroom_no() { return room_noSpecified; }
        private void Resetroom_no() { room_noSpecified = false; }

        /// <summary>
        /// Readonly and created with the object, so the list is never null; there is no setter, and
        /// protobuf-net fills this existing instance by adding to it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _set_piece = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// No IsPacked is given, so each element is written as its own tag 4 entry; an empty list
        /// writes nothing, and a list holding 3, 5 and 7 produces three separate tag 4 varints in
        /// that order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = "set_piece", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> set_piece
        {
            // Callers change the contents through the returned list, for example with Clear or
            // Add, rather than by assigning a new one.
            get { return _set_piece; }
        }

        private bool? _from_source;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "from_source", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool? from_source
        {
            get { return _from_source; }
            set { _from_source = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool from_sourceSpecified
        {
            get { return _from_source != null; }
            set
            {
                if (value == (_from_source == null)) _from_source = value ? this.from_source : (bool?)null;
            }
        }
        private bool ShouldSerializefrom_source() { return from_sourceSpecified; }
        private void Resetfrom_source() { from_sourceSpecified = false; }

        private int? _next_move;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "next_move", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? next_move
        {
            get { return _next_move; }
            set { _next_move = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool next_moveSpecified
        {
            get { return _next_move != null; }
            set
            {
                if (value == (_next_move == null)) _next_move = value ? this.next_move : (int?)null;
            }
        }
        private bool ShouldSerializenext_move() { return next_moveSpecified; }
        private void Resetnext_move() { next_moveSpecified = false; }

        /// <summary>
        /// Same nullable-plus-Specified arrangement as the other optional fields; cut_to_round = 0
        /// is still written because only null suppresses the tag.
        /// </summary>
        private int? _cut_to_round;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = "cut_to_round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? cut_to_round
        {
            get { return _cut_to_round; }
            set { _cut_to_round = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool cut_to_roundSpecified
        {
            get { return _cut_to_round != null; }
            set
            {
                if (value == (_cut_to_round == null)) _cut_to_round = value ? this.cut_to_round : (int?)null;
            }
        }
        private bool ShouldSerializecut_to_round() { return cut_to_roundSpecified; }
        private void Resetcut_to_round() { cut_to_roundSpecified = false; }
        /// <summary>
        /// Extension store as in the other classes, created only on demand by GetExtensionObject
        /// below.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds just the result code plus the optional uid and room_no, using the same tags 1 to 3 as
    /// the other two responses.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "UndoSetPieceConfirmResponse")]
    [global::System.Serializable]
    public class UndoSetPieceConfirmResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Required and non-nullable, so an error_code of 0 is still sent, while the optional
        /// fields that follow can be absent altogether.
        /// </summary>
        private int _error_code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int error_code
        {
            get { return _error_code; }
            set { _error_code = value; }
        }
        private long? _uid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
                if (value == (_uid == null)) _uid = value ? this.uid : (long?)null;
            }
        }
        private bool ShouldSerializeuid() { return uidSpecified; }
        private void Resetuid() { uidSpecified = false; }

        /// <summary>
        /// Left null unless assigned; once set, tag 3 is written even for a room number of 0.
        /// </summary>
        private int? _room_no;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "room_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
                if (value == (_room_no == null)) _room_no = value ? this.room_no : (int?)null;
            }
        }
        private bool ShouldSerializeroom_no() { return room_noSpecified; }
        private void Resetroom_no() { room_noSpecified = false; }
        /// <summary>
        /// Slot for unknown tags, allocated lazily like those above.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
