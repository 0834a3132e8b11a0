/*
 * Declares a protobuf-net reply of three fields: error_code, which is always sent, and uid and
 * room_no, which are sent only while non-null. The per-field ShouldSerialize and Reset methods are
 * found by protobuf-net by name, and both work through the Specified properties.
 */
using System;
using ProtoBuf;

namespace proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DrawConfirmResponse")]
    public class DrawConfirmResponse : global::ProtoBuf.IExtensible
    {

        private int _error_code;
        /// <summary>
        /// Tag 1 is mandatory on the wire, so the default 0 is still encoded.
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
            // A false assignment nulls room_no. A true assignment leaves a null room_no unchanged,
            // because it writes the current value back.
            set { if (value == (this._room_no == null)) this._room_no = value ? this.room_no : (int?)null; }
        }
        /// <summary>
        /// Returning false here makes protobuf-net skip tag 3 entirely.
        /// </summary>
        private bool ShouldSerializeroom_no() { return room_noSpecified; }
        private void Resetroom_no() { room_noSpecified = false; }

        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Stores unrecognised tags from the input so that they round-trip unchanged.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
