#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace proto
{

    /// <summary>
    /// ProtoContract's Name gives the message name protobuf-net uses for this type. Serializable
    /// lets runtime formatters copy the private backing fields, including extensionObject.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameDataResponse")]
    public class GameDataResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net builds an instance through this constructor before it reads any field. At
        /// that point error_code is 0, every nullable is null and every message reference is null,
        /// so no optional member counts as present.
        /// </summary>
        public GameDataResponse() {}
        
        /// <summary>
        /// Plain int with no presence flag, so it cannot tell "never set" apart from 0.
        /// </summary>
        private int _error_code;
        /// <summary>
        /// IsRequired = true makes protobuf-net write this field even when it equals the default.
        /// An error_code of 0 still emits the two bytes 0x08 0x00 (field 1, varint wire type).
        /// TwosComplement is a plain varint, so a negative code such as -1 is sign-extended to 64
        /// bits and takes ten value bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int error_code
        {
            get { return _error_code; }
            set { _error_code = value; }
        }

        /// <summary>
        /// Null means absent. After a read it stays null unless the input carried field 2, so
        /// callers can check uidSpecified to see whether the sender included a uid.
        /// </summary>
        private long? _uid = default(long?);
        /// <summary>
        /// Field 2 with varint wire type gives the tag byte 0x10. For example, uid = 300 is written
        /// as 0x10 0xAC 0x02, because 300 splits into the 7-bit groups 44 and 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long? uid
        {
            get { return _uid; }
            // Assigning null here has the same effect as setting uidSpecified to false.
            set { _uid = value; }
        }
        /// <summary>
        /// XmlIgnore keeps XmlSerializer from writing the flag as an element of its own.
        /// Browsable(false) hides it from property grids, so only the value property shows.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)] public bool uidSpecified {
          // Presence is derived only from the backing value and is never stored separately, so the
          // flag cannot drift out of step with uid.
          get { return _uid != null; }
          set {
            bool shouldExist = value;
            bool exists = _uid != null;
            // Trace of the setter. Passing false while uid holds 7 assigns null, which clears it.
            // Passing true while uid is null assigns uid's own null back, so the flag stays false.
            // A value becomes present only by assigning a number to uid.
            if(shouldExist != exists)
              uid = shouldExist ? uid : (long?)null;
          }
        }
        /// <summary>
        /// protobuf-net finds this method by the ShouldSerialize-plus-member-name convention
        /// through reflection, which is why it can be private. When it returns false, neither the
        /// tag nor the value is written.
        /// </summary>
        private bool ShouldSerializeuid() { return uidSpecified; }
        /// <summary>
        /// Clearing the flag sets uid to null, which returns the member to the state of a fresh
        /// instance.
        /// </summary>
        private void Resetuid() { uidSpecified = false; }

        /// <summary>
        /// Nullable so that a room_no of 0 can still be told apart from no room_no at all.
        /// </summary>
        private int? _room_no = default(int?);
        /// <summary>
        /// Field 3 uses tag byte 0x18, so room_no = 5 is written as 0x18 0x05.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"room_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? room_no
        {
            get { return _room_no; }
            set { _room_no = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)] public bool room_noSpecified {
          get { return _room_no != null; }
          set {
            bool shouldExist = value;
            bool exists = _room_no != null;
            // Presence here is decided by null rather than by value. An explicit room_no of 0 is
            // therefore still written, as 0x18 0x00, unlike a proto3-style default that would be
            // skipped.
            if(shouldExist != exists)
              room_no = shouldExist ? room_no : (int?)null;
          }
        }
        private bool ShouldSerializeroom_no() { return room_noSpecified; }
        private void Resetroom_no() { room_noSpecified = false; }

        /// <summary>
        /// Kept as long so that ids beyond the int range do not overflow. The varint grows by one
        /// byte for every 7 significant bits.
        /// </summary>
        private long? _black_id = default(long?);
        /// <summary>
        /// Field 4 uses tag 0x20. TwosComplement rather than ZigZag means a negative black_id costs
        /// ten value bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"black_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long? black_id
        {
            get { return _black_id; }
            set { _black_id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)] public bool black_idSpecified {
          get { return _black_id != null; }
          set {
            bool shouldExist = value;
            bool exists = _black_id != null;
            if(shouldExist != exists)
              black_id = shouldExist ? black_id : (long?)null;
          }
        }
        private bool ShouldSerializeblack_id() { return black_idSpecified; }
        private void Resetblack_id() { black_idSpecified = false; }

        /// <summary>
        /// Stored on its own, independent of black_id. Setting or clearing one id never touches the
        /// other.
        /// </summary>
        private long? _white_id = default(long?);
        /// <summary>
        /// Field 5 uses tag 0x28 with the same varint long encoding as black_id.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"white_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long? white_id
        {
            get { return _white_id; }
            set { _white_id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)] public bool white_idSpecified {
          get { return _white_id != null; }
          set {
            bool shouldExist = value;
            bool exists = _white_id != null;
            if(shouldExist != exists)
              white_id = shouldExist ? white_id : (long?)null;
          }
        }
        private bool ShouldSerializewhite_id() { return white_idSpecified; }
        private void Resetwhite_id() { white_idSpecified = false; }

        /// <summary>
        /// A message reference with no Specified flag. Leaving it null keeps it out of the output,
        /// and a read that lacks field 6 leaves it null.
        /// </summary>
        private global::proto.GameRule _game_rule = null;
        /// <summary>
        /// For a nested message, DataFormat.Default means length-delimited wire type 2, so the tag
        /// is 0x32, followed by the byte length of the GameRule encoding and then those bytes. The
        /// nested object is encoded when this message is serialized, so edits made to it before
        /// then are included.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"game_rule", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::proto.GameRule game_rule
        {
            get { return _game_rule; }
            set { _game_rule = value; }
        }

        /// <summary>
        /// One of six per-side timing counters (black_time, black_countdown_time,
        /// black_countdown_count and the three white_ ones), each nullable and flagged on its own.
        /// </summary>
        private int? _black_time = default(int?);
        /// <summary>
        /// Field 7 uses tag 0x38, so black_time = 60 is written as 0x38 0x3C.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"black_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? black_time
        {
            get { return _black_time; }
            set { _black_time = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)] public bool black_timeSpecified {
          get { return _black_time != null; }
          set {
            bool shouldExist = value;
            bool exists = _black_time != null;
            if(shouldExist != exists)
              black_time = shouldExist ? black_time : (int?)null;
          }
        }
        private bool ShouldSerializeblack_time() { return black_timeSpecified; }
        private void Resetblack_time() { black_timeSpecified = false; }

        /// <summary>
        /// Independent of black_time. Clearing one flag leaves the other value as it is.
        /// </summary>
        private int? _black_countdown_time = default(int?);
        /// <summary>
        /// Field 8 uses tag 0x40.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"black_countdown_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? black_countdown_time
        {
            get { return _black_countdown_time; }
            set { _black_countdown_time = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)] public bool black_countdown_timeSpecified {
          get { return _black_countdown_time != null; }
          set {
            bool shouldExist = value;
            bool exists = _black_countdown_time != null;
            if(shouldExist != exists)
              black_countdown_time = shouldExist ? black_countdown_time : (int?)null;
          }
        }
        private bool ShouldSerializeblack_countdown_time() { return black_countdown_timeSpecified; }
        private void Resetblack_countdown_time() { black_countdown_timeSpecified = false; }

        /// <summary>
        /// A count held as int. Negative values are still accepted and encoded, each taking ten
        /// value bytes.
        /// </summary>
        private int? _black_countdown_count = default(int?);
        /// <summary>
        /// Field 9 uses tag 0x48.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"black_countdown_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? black_countdown_count
        {
            get { return _black_countdown_count; }
            set { _black_countdown_count = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)] public bool black_countdown_countSpecified {
          get { return _black_countdown_count != null; }
          set {
            bool shouldExist = value;
            bool exists = _black_countdown_count != null;
            if(shouldExist != exists)
              black_countdown_count = shouldExist ? black_countdown_count : (int?)null;
          }
        }
        private bool ShouldSerializeblack_countdown_count() { return black_countdown_countSpecified; }
        private void Resetblack_countdown_count() { black_countdown_countSpecified = false; }

        /// <summary>
        /// Mirrors black_time for the white side. It shares no state with it.
        /// </summary>
        private int? _white_time = default(int?);
        /// <summary>
        /// Field 10 uses tag 0x50.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"white_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? white_time
        {
            get { return _white_time; }
            set { _white_time = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)] public bool white_timeSpecified {
          get { return _white_time != null; }
          set {
            bool shouldExist = value;
            bool exists = _white_time != null;
            if(shouldExist != exists)
              white_time = shouldExist ? white_time : (int?)null;
          }
        }
        private bool ShouldSerializewhite_time() { return white_timeSpecified; }
        private void Resetwhite_time() { white_timeSpecified = false; }

        /// <summary>
        /// Mirrors black_countdown_time. It is present only when assigned a non-null value.
        /// </summary>
        private int? _white_countdown_time = default(int?);
        /// <summary>
        /// Field 11 uses tag 0x58.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"white_countdown_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? white_countdown_time
        {
            get { return _white_countdown_time; }
            set { _white_countdown_time = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)] public bool white_countdown_timeSpecified {
          get { return _white_countdown_time != null; }
          set {
            bool shouldExist = value;
            bool exists = _white_countdown_time != null;
            if(shouldExist != exists)
              white_countdown_time = shouldExist ? white_countdown_time : (int?)null;
          }
        }
        private bool ShouldSerializewhite_countdown_time() { return white_countdown_timeSpecified; }
        private void Resetwhite_countdown_time() { white_countdown_timeSpecified = false; }

        /// <summary>
        /// Mirrors black_countdown_count.
        /// </summary>
        private int? _white_countdown_count = default(int?);
        /// <summary>
        /// Field 12 uses tag 0x60. If the input repeats a scalar field, the protobuf rule is that
        /// the last occurrence wins.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"white_countdown_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? white_countdown_count
        {
            get { return _white_countdown_count; }
            set { _white_countdown_count = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)] public bool white_countdown_countSpecified {
          get { return _white_countdown_count != null; }
          set {
            bool shouldExist = value;
            bool exists = _white_countdown_count != null;
            if(shouldExist != exists)
              white_countdown_count = shouldExist ? white_countdown_count : (int?)null;
          }
        }
        private bool ShouldSerializewhite_countdown_count() { return white_countdown_countSpecified; }
        private void Resetwhite_countdown_count() { white_countdown_countSpecified = false; }

        /// <summary>
        /// A plain int. The code places no limit on its range.
        /// </summary>
        private int? _curr_stone = default(int?);
        /// <summary>
        /// Field 13 uses tag 0x68.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"curr_stone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? curr_stone
        {
            get { return _curr_stone; }
            set { _curr_stone = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)] public bool curr_stoneSpecified {
          get { return _curr_stone != null; }
          set {
            bool shouldExist = value;
            bool exists = _curr_stone != null;
            if(shouldExist != exists)
              curr_stone = shouldExist ? curr_stone : (int?)null;
          }
        }
        private bool ShouldSerializecurr_stone() { return curr_stoneSpecified; }
        private void Resetcurr_stone() { curr_stoneSpecified = false; }

        /// <summary>
        /// Same handling as game_rule: a null reference means absent and there is no flag.
        /// </summary>
        private global::proto.PlayerInfo _white_player = null;
        /// <summary>
        /// Field 14 is length-delimited, so its tag is (14 &lt;&lt; 3) | 2 = 114, the single byte
        /// 0x72.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"white_player", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::proto.PlayerInfo white_player
        {
            get { return _white_player; }
            set { _white_player = value; }
        }

        /// <summary>
        /// A separate PlayerInfo reference. The same object may be assigned to both player members,
        /// and it is then written twice.
        /// </summary>
        private global::proto.PlayerInfo _black_player = null;
        /// <summary>
        /// Field 15 uses tag 0x7A. This is the last one-byte tag in the class, because field
        /// numbers of 16 and above need a two-byte tag. If field 15 occurs twice in the input,
        /// protobuf rules merge the second copy into the first.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"black_player", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::proto.PlayerInfo black_player
        {
            get { return _black_player; }
            set { _black_player = value; }
        }

        /// <summary>
        /// Nullable, so a status of 0 is written when it is set and omitted when it is null.
        /// </summary>
        private int? _game_status = default(int?);
        /// <summary>
        /// Field 16 is the first two-byte tag: (16 &lt;&lt; 3) | 0 = 128, encoded as 0x80 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"game_status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? game_status
        {
            get { return _game_status; }
            set { _game_status = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)] public bool game_statusSpecified {
          get { return _game_status != null; }
          set {
            bool shouldExist = value;
            bool exists = _game_status != null;
            if(shouldExist != exists)
              game_status = shouldExist ? game_status : (int?)null;
          }
        }
        private bool ShouldSerializegame_status() { return game_statusSpecified; }
        private void Resetgame_status() { game_statusSpecified = false; }

        /// <summary>
        /// Absence (null) and any numeric value, including 0, stay distinct.
        /// </summary>
        private int? _winner = default(int?);
        /// <summary>
        /// Field 17 uses tag 136, written as 0x88 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"winner", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? winner
        {
            get { return _winner; }
            set { _winner = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)] public bool winnerSpecified {
          get { return _winner != null; }
          set {
            bool shouldExist = value;
            bool exists = _winner != null;
            if(shouldExist != exists)
              winner = shouldExist ? winner : (int?)null;
          }
        }
        private bool ShouldSerializewinner() { return winnerSpecified; }
        private void Resetwinner() { winnerSpecified = false; }

        /// <summary>
        /// points = -5 takes ten value bytes under TwosComplement. Small non-negative values take
        /// one byte.
        /// </summary>
        private int? _points = default(int?);
        /// <summary>
        /// Field 18 uses tag 144, written as 0x90 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"points", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? points
        {
            get { return _points; }
            set { _points = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)] public bool pointsSpecified {
          get { return _points != null; }
          set {
            bool shouldExist = value;
            bool exists = _points != null;
            if(shouldExist != exists)
              points = shouldExist ? points : (int?)null;
          }
        }
        private bool ShouldSerializepoints() { return pointsSpecified; }
        private void Resetpoints() { pointsSpecified = false; }

        /// <summary>
        /// A three-state value: null for absent, false, or true. Because presence is decided by
        /// null, an explicit false is still written.
        /// </summary>
        private bool? _is_replaying = default(bool?);
        /// <summary>
        /// DataFormat.Default for a bool is a varint of 0 or 1 under tag 152 (0x98 0x01).
        /// is_replaying = false is therefore written as 0x98 0x01 0x00.
        /// </summary>
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"is_replaying", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool? is_replaying
        {
            get { return _is_replaying; }
            set { _is_replaying = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)] public bool is_replayingSpecified {
          get { return _is_replaying != null; }
          set {
            bool shouldExist = value;
            bool exists = _is_replaying != null;
            if(shouldExist != exists)
              is_replaying = shouldExist ? is_replaying : (bool?)null;
          }
        }
        private bool ShouldSerializeis_replaying() { return is_replayingSpecified; }
        private void Resetis_replaying() { is_replayingSpecified = false; }

        /// <summary>
        /// Same three-state bool shape as is_replaying, kept separately.
        /// </summary>
        private bool? _is_trying = default(bool?);
        /// <summary>
        /// Field 20 uses tag 160, written as 0xA0 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"is_trying", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool? is_trying
        {
            get { return _is_trying; }
            set { _is_trying = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)] public bool is_tryingSpecified {
          get { return _is_trying != null; }
          set {
            bool shouldExist = value;
            bool exists = _is_trying != null;
            if(shouldExist != exists)
              is_trying = shouldExist ? is_trying : (bool?)null;
          }
        }
        private bool ShouldSerializeis_trying() { return is_tryingSpecified; }
        private void Resetis_trying() { is_tryingSpecified = false; }

        /// <summary>
        /// A long id. It is present only after a non-null assignment.
        /// </summary>
        private long? _manager_id = default(long?);
        /// <summary>
        /// Field 21 uses tag 168, written as 0xA8 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"manager_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long? manager_id
        {
            get { return _manager_id; }
            set { _manager_id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)] public bool manager_idSpecified {
          get { return _manager_id != null; }
          set {
            bool shouldExist = value;
            bool exists = _manager_id != null;
            if(shouldExist != exists)
              manager_id = shouldExist ? manager_id : (long?)null;
          }
        }
        private bool ShouldSerializemanager_id() { return manager_idSpecified; }
        private void Resetmanager_id() { manager_idSpecified = false; }

        /// <summary>
        /// Independent of manager_id. The two may hold equal values without any interaction.
        /// </summary>
        private long? _operator_id = default(long?);
        /// <summary>
        /// Field 22 uses tag 176, written as 0xB0 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"operator_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long? operator_id
        {
            get { return _operator_id; }
            set { _operator_id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)] public bool operator_idSpecified {
          get { return _operator_id != null; }
          set {
            bool shouldExist = value;
            bool exists = _operator_id != null;
            if(shouldExist != exists)
              operator_id = shouldExist ? operator_id : (long?)null;
          }
        }
        private bool ShouldSerializeoperator_id() { return operator_idSpecified; }
        private void Resetoperator_id() { operator_idSpecified = false; }

        /// <summary>
        /// The first of three parallel audio id slots, numbered 23 to 25. Each is flagged on its
        /// own, so any subset may be present.
        /// </summary>
        private long? _audio1_id = default(long?);
        /// <summary>
        /// Field 23 uses tag 184, written as 0xB8 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"audio1_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long? audio1_id
        {
            get { return _audio1_id; }
            set { _audio1_id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)] public bool audio1_idSpecified {
          get { return _audio1_id != null; }
          set {
            bool shouldExist = value;
            bool exists = _audio1_id != null;
            if(shouldExist != exists)
              audio1_id = shouldExist ? audio1_id : (long?)null;
          }
        }
        private bool ShouldSerializeaudio1_id() { return audio1_idSpecified; }
        private void Resetaudio1_id() { audio1_idSpecified = false; }

        /// <summary>
        /// Setting audio2_id does not require audio1_id to be set.
        /// </summary>
        private long? _audio2_id = default(long?);
        /// <summary>
        /// Field 24 uses tag 192, written as 0xC0 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"audio2_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long? audio2_id
        {
            get { return _audio2_id; }
            set { _audio2_id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)] public bool audio2_idSpecified {
          get { return _audio2_id != null; }
          set {
            bool shouldExist = value;
            bool exists = _audio2_id != null;
            if(shouldExist != exists)
              audio2_id = shouldExist ? audio2_id : (long?)null;
          }
        }
        private bool ShouldSerializeaudio2_id() { return audio2_idSpecified; }
        private void Resetaudio2_id() { audio2_idSpecified = false; }

        /// <summary>
        /// The third audio slot, with the same long varint encoding.
        /// </summary>
        private long? _audio3_id = default(long?);
        /// <summary>
        /// Field 25 uses tag 200, written as 0xC8 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"audio3_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long? audio3_id
        {
            get { return _audio3_id; }
            set { _audio3_id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)] public bool audio3_idSpecified {
          get { return _audio3_id != null; }
          set {
            bool shouldExist = value;
            bool exists = _audio3_id != null;
            if(shouldExist != exists)
              audio3_id = shouldExist ? audio3_id : (long?)null;
          }
        }
        private bool ShouldSerializeaudio3_id() { return audio3_idSpecified; }
        private void Resetaudio3_id() { audio3_idSpecified = false; }

        /// <summary>
        /// An int round value. The code does not check it against view_round or max_hands.
        /// </summary>
        private int? _trying_start_round = default(int?);
        /// <summary>
        /// Field 26 uses tag 208, written as 0xD0 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"trying_start_round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? trying_start_round
        {
            get { return _trying_start_round; }
            set { _trying_start_round = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)] public bool trying_start_roundSpecified {
          get { return _trying_start_round != null; }
          set {
            bool shouldExist = value;
            bool exists = _trying_start_round != null;
            if(shouldExist != exists)
              trying_start_round = shouldExist ? trying_start_round : (int?)null;
          }
        }
        private bool ShouldSerializetrying_start_round() { return trying_start_roundSpecified; }
        private void Resettrying_start_round() { trying_start_roundSpecified = false; }

        /// <summary>
        /// Nullable, so round 0 is distinct from an unset value.
        /// </summary>
        private int? _view_round = default(int?);
        /// <summary>
        /// Field 27 uses tag 216, written as 0xD8 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"view_round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? view_round
        {
            get { return _view_round; }
            set { _view_round = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)] public bool view_roundSpecified {
          get { return _view_round != null; }
          set {
            bool shouldExist = value;
            bool exists = _view_round != null;
            if(shouldExist != exists)
              view_round = shouldExist ? view_round : (int?)null;
          }
        }
        private bool ShouldSerializeview_round() { return view_roundSpecified; }
        private void Resetview_round() { view_roundSpecified = false; }

        /// <summary>
        /// A per-side value paired with white_timeout. The two are set and cleared separately.
        /// </summary>
        private int? _black_timeout = default(int?);
        /// <summary>
        /// Field 28 uses tag 224, written as 0xE0 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"black_timeout", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? black_timeout
        {
            get { return _black_timeout; }
            set { _black_timeout = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)] public bool black_timeoutSpecified {
          get { return _black_timeout != null; }
          set {
            bool shouldExist = value;
            bool exists = _black_timeout != null;
            if(shouldExist != exists)
              black_timeout = shouldExist ? black_timeout : (int?)null;
          }
        }
        private bool ShouldSerializeblack_timeout() { return black_timeoutSpecified; }
        private void Resetblack_timeout() { black_timeoutSpecified = false; }

        /// <summary>
        /// Mirrors black_timeout for the white side.
        /// </summary>
        private int? _white_timeout = default(int?);
        /// <summary>
        /// Field 29 uses tag 232, written as 0xE8 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"white_timeout", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? white_timeout
        {
            get { return _white_timeout; }
            set { _white_timeout = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)] public bool white_timeoutSpecified {
          get { return _white_timeout != null; }
          set {
            bool shouldExist = value;
            bool exists = _white_timeout != null;
            if(shouldExist != exists)
              white_timeout = shouldExist ? white_timeout : (int?)null;
          }
        }
        private bool ShouldSerializewhite_timeout() { return white_timeoutSpecified; }
        private void Resetwhite_timeout() { white_timeoutSpecified = false; }

        /// <summary>
        /// A three-state bool, like the other is_ members.
        /// </summary>
        private bool? _is_cleardeading = default(bool?);
        /// <summary>
        /// Field 30 uses tag 240, written as 0xF0 0x01. true then adds a single 0x01 byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"is_cleardeading", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool? is_cleardeading
        {
            get { return _is_cleardeading; }
            set { _is_cleardeading = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)] public bool is_cleardeadingSpecified {
          get { return _is_cleardeading != null; }
          set {
            bool shouldExist = value;
            bool exists = _is_cleardeading != null;
            if(shouldExist != exists)
              is_cleardeading = shouldExist ? is_cleardeading : (bool?)null;
          }
        }
        private bool ShouldSerializeis_cleardeading() { return is_cleardeadingSpecified; }
        private void Resetis_cleardeading() { is_cleardeadingSpecified = false; }

        /// <summary>
        /// An int limit. Zero and negative values are accepted and written as given.
        /// </summary>
        private int? _max_hands = default(int?);
        /// <summary>
        /// Field 31 uses tag 248 (0xF8 0x01), the last tag whose second byte is 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"max_hands", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? max_hands
        {
            get { return _max_hands; }
            set { _max_hands = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)] public bool max_handsSpecified {
          get { return _max_hands != null; }
          set {
            bool shouldExist = value;
            bool exists = _max_hands != null;
            if(shouldExist != exists)
              max_hands = shouldExist ? max_hands : (int?)null;
          }
        }
        private bool ShouldSerializemax_hands() { return max_handsSpecified; }
        private void Resetmax_hands() { max_handsSpecified = false; }

        /// <summary>
        /// A long, so large game numbers fit without overflow.
        /// </summary>
        private long? _game_no = default(long?);
        /// <summary>
        /// Field 32 uses tag 256. Its low 7 bits are zero, so it is written as 0x80 0x02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"game_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long? game_no
        {
            get { return _game_no; }
            set { _game_no = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)] public bool game_noSpecified {
          get { return _game_no != null; }
          set {
            bool shouldExist = value;
            bool exists = _game_no != null;
            if(shouldExist != exists)
              game_no = shouldExist ? game_no : (long?)null;
          }
        }
        private bool ShouldSerializegame_no() { return game_noSpecified; }
        private void Resetgame_no() { game_noSpecified = false; }

        /// <summary>
        /// The last declared member. Fields numbered above 33 in incoming data are kept in
        /// extensionObject instead.
        /// </summary>
        private bool? _is_speaking = default(bool?);
        /// <summary>
        /// Field 33 uses tag 264, written as 0x88 0x02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"is_speaking", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool? is_speaking
        {
            get { return _is_speaking; }
            set { _is_speaking = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)] public bool is_speakingSpecified {
          get { return _is_speaking != null; }
          set {
            bool shouldExist = value;
            bool exists = _is_speaking != null;
            if(shouldExist != exists)
              is_speaking = shouldExist ? is_speaking : (bool?)null;
          }
        }
        private bool ShouldSerializeis_speaking() { return is_speakingSpecified; }
        private void Resetis_speaking() { is_speakingSpecified = false; }
        /// <summary>
        /// Starts null and is created only on demand. It holds the raw bytes of fields this class
        /// does not declare, so they are written back out on the next serialize.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// An explicit interface implementation, so the method is reachable only through an
        /// IExtensible reference. The field is passed by ref so that, when createIfMissing is true,
        /// the helper can store the newly created extension in extensionObject. When it is false, a
        /// null field stays null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
