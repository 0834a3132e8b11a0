/*
 * Describes a protobuf-net message with five tags: a required error code, then an optional uid,
 * room number, black point count and white point count. Every optional field uses the same pattern
 * of a nullable backing field and a Specified property derived from it. Each also has
 * ShouldSerialize and Reset methods that protobuf-net calls by naming convention. An unset field
 * is therefore left out of the encoded bytes rather than sent as 0, and a reader sees it as null.
 */
using System;
using ProtoBuf;

namespace proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CalculateResponse")]
    public class CalculateResponse : global::ProtoBuf.IExtensible
    {

        private int _error_code;
        /// <summary>
        /// Being required, the code is encoded on every serialization, even when it is 0.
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
            // Only false has an effect, and it clears a present uid. Assigning true while uid is
            // null stores that same null again.
            set { if (value == (this._uid == null)) this._uid = value ? this.uid : (long?)null; }
        }
        /// <summary>
        /// protobuf-net calls this before writing tag 2 and omits the field when it returns false.
        /// Resetuid clears the value through the same flag.
        /// </summary>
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

        private int? _black_points;
        /// <summary>
        /// Nullable, so a count of 0 stays distinct from a missing count. For example, black_points
        /// = 0 is written as tag 4 with value 0, while null writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"black_points", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? black_points
        {
            get { return _black_points; }
            set { _black_points = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool black_pointsSpecified
        {
            get { return this._black_points != null; }
            // Assigning false discards the stored count. Assigning true does not invent one, so
            // assign black_points itself.
            set { if (value == (this._black_points == null)) this._black_points = value ? this.black_points : (int?)null; }
        }
        private bool ShouldSerializeblack_points() { return black_pointsSpecified; }
        private void Resetblack_points() { black_pointsSpecified = false; }

        private int? _white_points;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"white_points", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? white_points
        {
            get { return _white_points; }
            set { _white_points = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool white_pointsSpecified
        {
            get { return this._white_points != null; }
            set { if (value == (this._white_points == null)) this._white_points = value ? this.white_points : (int?)null; }
        }
        private bool ShouldSerializewhite_points() { return white_pointsSpecified; }
        private void Resetwhite_points() { white_pointsSpecified = false; }

        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Holds any tags beyond 1 to 5 found on read, so they are preserved on write. The store is
        /// created lazily when createIfMissing is true.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
