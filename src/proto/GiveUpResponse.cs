/*
 * Declares a protobuf-net reply with a required error code and optional uid and room number
 * fields, numbered 1 to 3. An optional field is present exactly when its nullable backing value is
 * non-null. That null test drives the Specified flag, the ShouldSerialize choice and the Reset
 * method.
 */
using System;
using ProtoBuf;

namespace proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GiveUpResponse")]
    public class GiveUpResponse : global::ProtoBuf.IExtensible
    {

        private int _error_code;
        /// <summary>
        /// Always serialized, because the tag is required; a reader therefore gets 0 rather than a
        /// missing value.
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
            // Assigning false removes the uid. Assigning true on an absent uid keeps it absent,
            // because the current value is copied back.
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
        /// <summary>
        /// protobuf-net checks this before emitting tag 3 and leaves out a null room_no.
        /// </summary>
        private bool ShouldSerializeroom_no() { return room_noSpecified; }
        private void Resetroom_no() { room_noSpecified = false; }

        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Unknown tags found on read are kept here and reproduced when the message is written
        /// again.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
