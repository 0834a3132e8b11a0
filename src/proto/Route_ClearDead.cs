/*
 * Declares five protobuf-net message contracts that carry a uid and room_no together with a few
 * per-message values. Each scalar member has a fixed tag number. Every member except round is
 * marked required, so protobuf-net writes it even when it holds zero. The classes share no state
 * and need no call order. Each one also keeps an extension slot, so tags it does not declare
 * survive a read followed by a write.
 */
namespace proto
{
    /// <summary>
    /// The contract Name is used for this message in schema output; the wire bytes carry only the
    /// numeric tags, so renaming the class leaves the encoding unchanged while changing a tag
    /// number does not.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "ClearDeadAnswerRequest")]
    [global::System.Serializable]
    public class ClearDeadAnswerRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Backing field for tag 1; TwosComplement encodes it as a plain varint rather than zigzag,
        /// so a negative uid costs ten bytes on the wire.
        /// </summary>
        private long _uid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private int _room_no;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "room_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int room_no
        {
            get { return _room_no; }
            set { _room_no = value; }
        }
        private bool _accept;
        /// <summary>
        /// DataFormat.Default writes the bool as a one-byte varint, 0 or 1; because the member is
        /// required, false is still written explicitly.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "accept", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool accept
        {
            get { return _accept; }
            set { _accept = value; }
        }
        /// <summary>
        /// The only optional member in these requests: its DefaultValue matches the field's initial
        /// 0, so protobuf-net leaves tag 4 out when round is 0 and a reader that finds no tag 4
        /// keeps 0, making 0 and absent indistinguishable.
        /// </summary>
        private int _round = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int round
        {
            get { return _round; }
            set { _round = value; }
        }
        /// <summary>
        /// Holds fields read from the wire whose tags this class does not declare; it stays null
        /// until protobuf-net asks for it with createIfMissing set.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit IExtensible implementation that protobuf-net calls while reading and writing;
        /// Extensible.GetExtensionObject creates the store lazily through the ref, so an instance
        /// that never meets unknown tags allocates nothing.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same uid and room_no layout at tags 1 and 2 as the other requests, with clear_piece as a
    /// required int at tag 3.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "ClearDeadClearStoneRequest")]
    [global::System.Serializable]
    public class ClearDeadClearStoneRequest : global::ProtoBuf.IExtensible
    {
        private long _uid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private int _room_no;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "room_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int room_no
        {
            get { return _room_no; }
            set { _room_no = value; }
        }
        private int _clear_piece;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "clear_piece", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int clear_piece
        {
            get { return _clear_piece; }
            set { _clear_piece = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries only the two identifying fields, so the message type itself is the whole request.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "ClearDeadResumeGameRequest")]
    [global::System.Serializable]
    public class ClearDeadResumeGameRequest : global::ProtoBuf.IExtensible
    {
        private long _uid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private int _room_no;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "room_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int room_no
        {
            get { return _room_no; }
            set { _room_no = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Tags 3 to 5 are three required int counters sent alongside uid and room_no; nothing here
    /// range-checks them, so any int, negative included, serializes as given.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "SyncGameRequest")]
    [global::System.Serializable]
    public class SyncGameRequest : global::ProtoBuf.IExtensible
    {
        private long _uid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private int _room_no;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "room_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int room_no
        {
            get { return _room_no; }
            set { _room_no = value; }
        }
        private int _game_time_left;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "game_time_left", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int game_time_left
        {
            get { return _game_time_left; }
            set { _game_time_left = value; }
        }
        private int _countdown_left;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = "countdown_left", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int countdown_left
        {
            get { return _countdown_left; }
            set { _countdown_left = value; }
        }
        private int _countdown_time_left;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = "countdown_time_left", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int countdown_time_left
        {
            get { return _countdown_time_left; }
            set { _countdown_time_left = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name = "CheckClientSpeedRequest")]
    [global::System.Serializable]
    public class CheckClientSpeedRequest : global::ProtoBuf.IExtensible
    {
        private long _uid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        /// <summary>
        /// Here room_no sits at tag 3 after time at tag 2, unlike the other requests where room_no
        /// is tag 2; readers match fields by tag, not by their order in the class.
        /// </summary>
        private long _time;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long time
        {
            get { return _time; }
            set { _time = value; }
        }
        private int _room_no;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "room_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int room_no
        {
            get { return _room_no; }
            set { _room_no = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
