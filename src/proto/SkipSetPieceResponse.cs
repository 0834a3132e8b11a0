/*
 * Declares a protobuf-net message with a required error code, an optional uid and room number, an
 * optional boolean from_source and an optional integer next_move, using tags 1 to 5. Each optional
 * member stores a nullable value. Its Specified flag, ShouldSerialize and Reset are all defined in
 * terms of that null state. protobuf-net calls ShouldSerialize and Reset by name, so a null member
 * is left out of the encoded bytes entirely.
 */
using System;
using ProtoBuf;

namespace proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SkipSetPieceResponse")]
    public class SkipSetPieceResponse : global::ProtoBuf.IExtensible
    {

        private int _error_code;
        /// <summary>
        /// Required, so tag 1 is written on every serialization even when its value is 0. Under
        /// TwosComplement a negative code costs ten bytes.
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
            // A false assignment clears uid. A true assignment on a null uid stores that null
            // again, so assign uid directly to make it present.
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

        private bool? _from_source;
        /// <summary>
        /// Stored as a nullable bool, so three states survive serialization: true, false and
        /// absent. DataFormat.Default writes a present value as a varint 0 or 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"from_source", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
            // Clearing with false makes from_source null, which is different from storing false:
            // null omits tag 4, while false writes it with value 0.
            set { if (value == (this._from_source == null)) this._from_source = value ? this.from_source : (bool?)null; }
        }
        private bool ShouldSerializefrom_source() { return from_sourceSpecified; }
        private void Resetfrom_source() { from_sourceSpecified = false; }

        private int? _next_move;
        /// <summary>
        /// Like the other optional integers, a null next_move is not written, and a reader sees it
        /// as null rather than 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"next_move", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
        /// Keeps tags beyond 1 to 5 that were read from the wire, and creates the store only when
        /// createIfMissing is true.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
