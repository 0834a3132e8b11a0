/*
 * Declares a protobuf-net contract whose reply holds a mandatory error code plus a nullable uid
 * and a nullable room number, tagged 1, 2 and 3. Null means absent: the Specified property,
 * ShouldSerialize and Reset for each optional field all test or clear the nullable backing field,
 * so no separate presence flag exists.
 */
using System;
using ProtoBuf;

namespace proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CalculateConfirm2Response")]
    public class CalculateConfirm2Response : global::ProtoBuf.IExtensible
    {

        private int _error_code;
        /// <summary>
        /// The code is always emitted, so a reader always finds a value, including 0.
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
            // Assigning false sets room_no to null. Assigning true when it is already null keeps
            // it null, because the setter copies the current value.
            set { if (value == (this._room_no == null)) this._room_no = value ? this.room_no : (int?)null; }
        }
        private bool ShouldSerializeroom_no() { return room_noSpecified; }
        private void Resetroom_no() { room_noSpecified = false; }

        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Unknown tags read during deserialization are held in extensionObject and are written out
        /// again when this instance is serialized.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
