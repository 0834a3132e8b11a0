/*
 * Declares a protobuf-net message of seven fields. Tag 1 is a required error code. Tags 2 to 7 are
 * optional: a 64-bit uid, a room number, a 64-bit undoer, an integer step, a boolean from_source
 * and an integer next_move. Every optional field is a nullable backing value with a Specified flag
 * derived from it. Each also has a ShouldSerialize and a Reset method that protobuf-net finds by
 * name. Together they decide whether the field is written, so unset fields never appear in the
 * encoded message.
 */
using System;
using ProtoBuf;

namespace proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"UndoSetPieceResponse")]
    public class UndoSetPieceResponse : global::ProtoBuf.IExtensible
    {

        private int _error_code;
        /// <summary>
        /// Being required, the error code is emitted on every write, so a default instance still
        /// serializes to tag 1 with value 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int error_code
        {
            get { return _error_code; }
            set { _error_code = value; }
        }
        private long? _uid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long? uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool uidSpecified
        {
            get { return this._uid != null; }
            // Only assigning false has an effect, and it clears a present uid. Assigning true to
            // an absent uid keeps it null, because the setter copies the current value back.
            set { if (value == (this._uid == null)) this._uid = value ? this.uid : (long?)null; }
        }
        private bool ShouldSerializeuid() { return uidSpecified; }
        private void Resetuid() { uidSpecified = false; }

        private int? _room_no;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"room_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? room_no
        {
            get { return _room_no; }
            set { _room_no = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool room_noSpecified
        {
            get { return this._room_no != null; }
            set { if (value == (this._room_no == null)) this._room_no = value ? this.room_no : (int?)null; }
        }
        private bool ShouldSerializeroom_no() { return room_noSpecified; }
        private void Resetroom_no() { room_noSpecified = false; }

        private long? _undoer;
        /// <summary>
        /// Shares uid's 64-bit varint encoding. A null value omits tag 4, and a reader then sees
        /// undoer as null, not 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"undoer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long? undoer
        {
            get { return _undoer; }
            set { _undoer = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool undoerSpecified
        {
            get { return this._undoer != null; }
            set { if (value == (this._undoer == null)) this._undoer = value ? this.undoer : (long?)null; }
        }
        private bool ShouldSerializeundoer() { return undoerSpecified; }
        private void Resetundoer() { undoerSpecified = false; }

        private int? _step;
        /// <summary>
        /// Nullable, so a step of 0 is still written as tag 5, while null leaves the tag out.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"step", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? step
        {
            get { return _step; }
            set { _step = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool stepSpecified
        {
            get { return this._step != null; }
            set { if (value == (this._step == null)) this._step = value ? this.step : (int?)null; }
        }
        private bool ShouldSerializestep() { return stepSpecified; }
        private void Resetstep() { stepSpecified = false; }

        private bool? _from_source;
        /// <summary>
        /// A nullable bool with three states: true and false are written as varint 1 and 0 on tag
        /// 6, and null writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"from_source", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool? from_source
        {
            get { return _from_source; }
            set { _from_source = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool from_sourceSpecified
        {
            get { return this._from_source != null; }
            // Assigning false nulls from_source, which omits tag 6; this differs from storing the
            // value false, which sends tag 6 with 0.
            set { if (value == (this._from_source == null)) this._from_source = value ? this.from_source : (bool?)null; }
        }
        private bool ShouldSerializefrom_source() { return from_sourceSpecified; }
        private void Resetfrom_source() { from_sourceSpecified = false; }

        private int? _next_move;
        /// <summary>
        /// Tag 7 follows the same pattern as the other optional integers: it is written only while
        /// next_move is non-null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"next_move", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? next_move
        {
            get { return _next_move; }
            set { _next_move = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool next_moveSpecified
        {
            get { return this._next_move != null; }
            set { if (value == (this._next_move == null)) this._next_move = value ? this.next_move : (int?)null; }
        }
        private bool ShouldSerializenext_move() { return next_moveSpecified; }
        private void Resetnext_move() { next_moveSpecified = false; }

        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Holds any tags outside 1 to 7 read during deserialization and writes them back out on
        /// serialization. The store is created lazily when createIfMissing is true.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
