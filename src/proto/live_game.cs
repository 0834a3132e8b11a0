/*
 * Defines seven protobuf-net message classes for replies in a live game, most keyed by a user id
 * and a room number. Each class only holds data: protobuf-net reads the ProtoMember tags to map
 * properties to wire fields, and no class refers to another. Optional members are nullable and
 * each has a Specified flag plus ShouldSerialize and Reset methods, which the serializer calls to
 * omit a field while it is null. Six classes carry a required error_code; CountDownReduceResponse
 * has only required fields. Wire fields matching no tag are kept in a per-instance extension
 * object, so they are written back out when the instance is serialized again.
 */
namespace proto
{
    /// <summary>
    /// Reply with an error code and, when set, a user id, room number, next move value and
    /// countdown flag. Only error_code is written on every serialization; each of the four nullable
    /// members is written only while it is non-null.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NextMoveResponse")]
    public class NextMoveResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Tag 1 is required and non-nullable, so it is written even when it is 0. TwosComplement
        /// encodes it as a plain varint rather than zigzag, so any negative code takes ten bytes on
        /// the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int error_code
        {
          get { return _error_code; }
          set { _error_code = value; }
        }
        private int _error_code;

        /// <summary>
        /// Tag 2, where null means the field is absent. Assigning a number to uid makes
        /// uidSpecified true, and that alone is enough for the field to be written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long? uid
        {
          get { return _uid; }
          set { _uid = value; }
        }
        /// <summary>
        /// Hidden from XmlSerializer output and from property browsers. It reads its state from
        /// _uid and has no field of its own, so it cannot disagree with the nullable value.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool uidSpecified
        {
          get { return _uid != null; }
          // The body runs only when the requested state differs from the current one. With _uid =
          // 42, setting false matches (_uid == null) being false, so _uid becomes null and tag 2
          // is dropped. Setting true while _uid is 42 skips the body. Setting true while _uid is
          // null assigns this.uid, which is that same null, so the flag stays false until uid
          // itself is assigned.
          set { if (value == (_uid == null)) _uid = value ? this.uid : default(long?); }
        }
        private long? _uid;
        /// <summary>
        /// Serializers that follow the ShouldSerialize naming pattern call this to decide whether
        /// to write tag 2. Resetuid clears the value to null through the same flag.
        /// </summary>
        private bool ShouldSerializeuid() { return uidSpecified; }
        private void Resetuid() { uidSpecified = false; }

        /// <summary>
        /// Tag 3, using the same nullable pattern as uid. A room number of 0 is still written and
        /// read back, so check room_noSpecified rather than comparing with 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name=@"room_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? room_no
        {
          get { return _room_no; }
          set { _room_no = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool room_noSpecified
        {
          get { return _room_no != null; }
          set { if (value == (_room_no == null)) _room_no = value ? this.room_no : default(int?); }
        }
        private int? _room_no;
        private bool ShouldSerializeroom_no() { return room_noSpecified; }
        private void Resetroom_no() { room_noSpecified = false; }

        /// <summary>
        /// Tag 4 holds the next move as an int. Null leaves the tag off the wire, while any number,
        /// including 0 or a negative value, is sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired=false, Name=@"next_move", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? next_move
        {
          get { return _next_move; }
          set { _next_move = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool next_moveSpecified
        {
          get { return _next_move != null; }
          set { if (value == (_next_move == null)) _next_move = value ? this.next_move : default(int?); }
        }
        private int? _next_move;
        private bool ShouldSerializenext_move() { return next_moveSpecified; }
        private void Resetnext_move() { next_moveSpecified = false; }

        /// <summary>
        /// Tag 5 is a bool in Default format, written as a 0 or 1 varint. Null, false and true are
        /// three distinct states, and only null keeps the tag off the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired=false, Name=@"is_counting_down", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool? is_counting_down
        {
          get { return _is_counting_down; }
          set { _is_counting_down = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool is_counting_downSpecified
        {
          get { return _is_counting_down != null; }
          set { if (value == (_is_counting_down == null)) _is_counting_down = value ? this.is_counting_down : default(bool?); }
        }
        private bool? _is_counting_down;
        private bool ShouldSerializeis_counting_down() { return is_counting_downSpecified; }
        private void Resetis_counting_down() { is_counting_downSpecified = false; }

        /// <summary>
        /// Holds fields read from the wire whose tags match no member above. Keeping them here lets
        /// them survive a read-then-write round trip.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
          /// <summary>
          /// protobuf-net calls this through the interface. With createIfMissing true the holder is
          /// created on first use; with false the current field is returned, which may be null.
          /// </summary>
          global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply whose three fields are all required and non-nullable, with no error code and no
    /// Specified flags. Every field is written each time, so a count of 0 on a fresh instance is
    /// sent as 0, and a reader cannot tell a field that was never set from a real 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CountDownReduceResponse")]
    public class CountDownReduceResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Tag 1 is required, so a deserialized instance holds 0 here if a sender wrote 0. The
        /// value is a 64-bit varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long uid
        {
          get { return _uid; }
          set { _uid = value; }
        }
        private long _uid;

        /// <summary>
        /// Tag 2, a plain int with no null state, unlike the nullable room numbers in the other
        /// replies.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"room_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int room_no
        {
          get { return _room_no; }
          set { _room_no = value; }
        }
        private int _room_no;

        /// <summary>
        /// Tag 3 holds the reduced countdown count. It is written as it stands, and a negative
        /// value takes ten bytes under TwosComplement.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"count_down_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int count_down_count
        {
          get { return _count_down_count; }
          set { _count_down_count = value; }
        }
        private int _count_down_count;

        /// <summary>
        /// Unknown-field holder, filled only when a read meets tags other than 1 to 3.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
          global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Result reply with a required error code and five optional members: uid, room_no, winner,
    /// points and from_source. Each is omitted while null, so a reply can carry the error code
    /// alone.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SetLiveResultResponse")]
    public class SetLiveResultResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Tag 1 is written on every serialization, including when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int error_code
        {
          get { return _error_code; }
          set { _error_code = value; }
        }
        private int _error_code;

        /// <summary>
        /// Tag 2 follows the nullable uid pattern described on NextMoveResponse.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long? uid
        {
          get { return _uid; }
          set { _uid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool uidSpecified
        {
          get { return _uid != null; }
          set { if (value == (_uid == null)) _uid = value ? this.uid : default(long?); }
        }
        private long? _uid;
        private bool ShouldSerializeuid() { return uidSpecified; }
        private void Resetuid() { uidSpecified = false; }

        /// <summary>
        /// Tag 3 is written only while room_no holds a value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name=@"room_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? room_no
        {
          get { return _room_no; }
          set { _room_no = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool room_noSpecified
        {
          get { return _room_no != null; }
          set { if (value == (_room_no == null)) _room_no = value ? this.room_no : default(int?); }
        }
        private int? _room_no;
        private bool ShouldSerializeroom_no() { return room_noSpecified; }
        private void Resetroom_no() { room_noSpecified = false; }

        /// <summary>
        /// Tag 4. A winner of 0 is written and read back as 0, so test winnerSpecified or compare
        /// with null to find out whether a winner was sent at all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired=false, Name=@"winner", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? winner
        {
          get { return _winner; }
          set { _winner = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool winnerSpecified
        {
          get { return _winner != null; }
          set { if (value == (_winner == null)) _winner = value ? this.winner : default(int?); }
        }
        private int? _winner;
        private bool ShouldSerializewinner() { return winnerSpecified; }
        private void Resetwinner() { winnerSpecified = false; }

        /// <summary>
        /// Tag 5, nullable int points. A negative amount, if sent, is encoded as a ten-byte varint
        /// because TwosComplement is used rather than zigzag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired=false, Name=@"points", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? points
        {
          get { return _points; }
          set { _points = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool pointsSpecified
        {
          get { return _points != null; }
          // Setting pointsSpecified to false while points holds 10 clears it to null; setting it
          // to true cannot restore the 10.
          set { if (value == (_points == null)) _points = value ? this.points : default(int?); }
        }
        private int? _points;
        private bool ShouldSerializepoints() { return pointsSpecified; }
        private void Resetpoints() { pointsSpecified = false; }

        /// <summary>
        /// Tag 6, a three-state bool. False is sent on the wire, and only null leaves the field
        /// out.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired=false, Name=@"from_source", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool? from_source
        {
          get { return _from_source; }
          set { _from_source = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool from_sourceSpecified
        {
          get { return _from_source != null; }
          set { if (value == (_from_source == null)) _from_source = value ? this.from_source : default(bool?); }
        }
        private bool? _from_source;
        private bool ShouldSerializefrom_source() { return from_sourceSpecified; }
        private void Resetfrom_source() { from_sourceSpecified = false; }

        /// <summary>
        /// Keeps tags above 6 read from the wire so they are re-emitted on the next write.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
          global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Clock reply with a required error code and seven optional members: uid, room_no, a flag and
    /// an int for each of black and white, and is_begin. Every optional member is independent, so a
    /// reply may carry black_timing without black_time, or the reverse.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MatchTimingResponse")]
    public class MatchTimingResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Tag 1 is required and always written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int error_code
        {
          get { return _error_code; }
          set { _error_code = value; }
        }
        private int _error_code;

        /// <summary>
        /// Tag 2, nullable 64-bit id, absent while null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long? uid
        {
          get { return _uid; }
          set { _uid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool uidSpecified
        {
          get { return _uid != null; }
          set { if (value == (_uid == null)) _uid = value ? this.uid : default(long?); }
        }
        private long? _uid;
        private bool ShouldSerializeuid() { return uidSpecified; }
        private void Resetuid() { uidSpecified = false; }

        /// <summary>
        /// Tag 3, nullable room number, absent while null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name=@"room_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? room_no
        {
          get { return _room_no; }
          set { _room_no = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool room_noSpecified
        {
          get { return _room_no != null; }
          set { if (value == (_room_no == null)) _room_no = value ? this.room_no : default(int?); }
        }
        private int? _room_no;
        private bool ShouldSerializeroom_no() { return room_noSpecified; }
        private void Resetroom_no() { room_noSpecified = false; }

        /// <summary>
        /// Tag 4, a bool paired with black_time at tag 5. The two are set, cleared and written
        /// separately.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired=false, Name=@"black_timing", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool? black_timing
        {
          get { return _black_timing; }
          set { _black_timing = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool black_timingSpecified
        {
          get { return _black_timing != null; }
          set { if (value == (_black_timing == null)) _black_timing = value ? this.black_timing : default(bool?); }
        }
        private bool? _black_timing;
        private bool ShouldSerializeblack_timing() { return black_timingSpecified; }
        private void Resetblack_timing() { black_timingSpecified = false; }

        /// <summary>
        /// Tag 5, int, written only while non-null. A value of 0 is still sent, as distinct from
        /// null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired=false, Name=@"black_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? black_time
        {
          get { return _black_time; }
          set { _black_time = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool black_timeSpecified
        {
          get { return _black_time != null; }
          set { if (value == (_black_time == null)) _black_time = value ? this.black_time : default(int?); }
        }
        private int? _black_time;
        private bool ShouldSerializeblack_time() { return black_timeSpecified; }
        private void Resetblack_time() { black_timeSpecified = false; }

        /// <summary>
        /// Tag 6 is the white-side counterpart of tag 4 and behaves the same way.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired=false, Name=@"white_timing", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool? white_timing
        {
          get { return _white_timing; }
          set { _white_timing = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool white_timingSpecified
        {
          get { return _white_timing != null; }
          set { if (value == (_white_timing == null)) _white_timing = value ? this.white_timing : default(bool?); }
        }
        private bool? _white_timing;
        private bool ShouldSerializewhite_timing() { return white_timingSpecified; }
        private void Resetwhite_timing() { white_timingSpecified = false; }

        /// <summary>
        /// Tag 7 is the white-side counterpart of tag 5; null omits it and 0 is sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired=false, Name=@"white_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? white_time
        {
          get { return _white_time; }
          set { _white_time = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool white_timeSpecified
        {
          get { return _white_time != null; }
          set { if (value == (_white_time == null)) _white_time = value ? this.white_time : default(int?); }
        }
        private int? _white_time;
        private bool ShouldSerializewhite_time() { return white_timeSpecified; }
        private void Resetwhite_time() { white_timeSpecified = false; }

        /// <summary>
        /// Tag 8, a three-state bool. False is written explicitly, and null writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired=false, Name=@"is_begin", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool? is_begin
        {
          get { return _is_begin; }
          set { _is_begin = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool is_beginSpecified
        {
          get { return _is_begin != null; }
          set { if (value == (_is_begin == null)) _is_begin = value ? this.is_begin : default(bool?); }
        }
        private bool? _is_begin;
        private bool ShouldSerializeis_begin() { return is_beginSpecified; }
        private void Resetis_begin() { is_beginSpecified = false; }

        /// <summary>
        /// Unknown tags outside 1 to 8 are stored here and written out again on serialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
          global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Smallest reply in the namespace: a required error code and an optional room number, with no
    /// uid.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MatchWillStartResponse")]
    public class MatchWillStartResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Tag 1 is always written, so even an otherwise empty reply carries at least this field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int error_code
        {
          get { return _error_code; }
          set { _error_code = value; }
        }
        private int _error_code;

        /// <summary>
        /// Tag 2 here, whereas room_no is tag 3 in the replies that also carry uid. Tags are fixed
        /// per class, so this number must not be changed to match the others.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"room_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? room_no
        {
          get { return _room_no; }
          set { _room_no = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool room_noSpecified
        {
          get { return _room_no != null; }
          set { if (value == (_room_no == null)) _room_no = value ? this.room_no : default(int?); }
        }
        private int? _room_no;
        private bool ShouldSerializeroom_no() { return room_noSpecified; }
        private void Resetroom_no() { room_noSpecified = false; }

        /// <summary>
        /// Stores wire tags other than 1 and 2 that are met during a read.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
          global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply carrying a required error code and an optional uid and room number, with no payload
    /// beyond them.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClearDeadConfirmResponse")]
    public class ClearDeadConfirmResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int error_code
        {
          get { return _error_code; }
          set { _error_code = value; }
        }
        private int _error_code;

        /// <summary>
        /// Tag 2, optional; null means no user id was sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long? uid
        {
          get { return _uid; }
          set { _uid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool uidSpecified
        {
          get { return _uid != null; }
          set { if (value == (_uid == null)) _uid = value ? this.uid : default(long?); }
        }
        private long? _uid;
        private bool ShouldSerializeuid() { return uidSpecified; }
        private void Resetuid() { uidSpecified = false; }

        /// <summary>
        /// Tag 3, optional; a room number of 0 is written, and only null omits it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name=@"room_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? room_no
        {
          get { return _room_no; }
          set { _room_no = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool room_noSpecified
        {
          get { return _room_no != null; }
          set { if (value == (_room_no == null)) _room_no = value ? this.room_no : default(int?); }
        }
        private int? _room_no;
        private bool ShouldSerializeroom_no() { return room_noSpecified; }
        private void Resetroom_no() { room_noSpecified = false; }

        /// <summary>
        /// Keeps unrecognized tags for round-tripping, created only when one is read.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
          global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Answer reply that extends the fields of ClearDeadConfirmResponse with an optional accept
    /// flag at tag 4.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClearDeadAnswerResponse")]
    public class ClearDeadAnswerResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Tag 1, required error code, written on every serialization.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int error_code
        {
          get { return _error_code; }
          set { _error_code = value; }
        }
        private int _error_code;

        /// <summary>
        /// Tag 2, optional user id, following the same Specified rules as the other uid members.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long? uid
        {
          get { return _uid; }
          set { _uid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool uidSpecified
        {
          get { return _uid != null; }
          set { if (value == (_uid == null)) _uid = value ? this.uid : default(long?); }
        }
        private long? _uid;
        private bool ShouldSerializeuid() { return uidSpecified; }
        private void Resetuid() { uidSpecified = false; }

        /// <summary>
        /// Tag 3, optional room number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name=@"room_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? room_no
        {
          get { return _room_no; }
          set { _room_no = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool room_noSpecified
        {
          get { return _room_no != null; }
          set { if (value == (_room_no == null)) _room_no = value ? this.room_no : default(int?); }
        }
        private int? _room_no;
        private bool ShouldSerializeroom_no() { return room_noSpecified; }
        private void Resetroom_no() { room_noSpecified = false; }

        /// <summary>
        /// Tag 4, a three-state bool. Null means no answer was carried, which is distinct from an
        /// explicit false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired=false, Name=@"accept", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool? accept
        {
          get { return _accept; }
          set { _accept = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool acceptSpecified
        {
          get { return _accept != null; }
          // Setting acceptSpecified to false drops a stored true or false back to null; setting it
          // to true leaves a null unchanged.
          set { if (value == (_accept == null)) _accept = value ? this.accept : default(bool?); }
        }
        private bool? _accept;
        private bool ShouldSerializeaccept() { return acceptSpecified; }
        private void Resetaccept() { acceptSpecified = false; }

        /// <summary>
        /// Holder for wire tags other than 1 to 4, so they are written back out unchanged on the
        /// next serialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
          global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
