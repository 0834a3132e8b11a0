/*
 * Declares a protobuf-net message whose only required member is the integer error code in tag 1.
 * The uid (tag 2, 64-bit) and the room number (tag 3, 32-bit) are nullable. Their Specified,
 * ShouldSerialize and Reset members all reduce to a null test or a null assignment on the backing
 * field.
 */
using System;
using ProtoBuf;
namespace proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DrawResponse")]
    public class DrawResponse : global::ProtoBuf.IExtensible
    {

        private int _error_code;
        /// <summary>
        /// Required, so it is serialized even when it is 0; a negative value takes ten bytes.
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
            // Setting false clears uid. Setting true cannot restore a cleared value, since it
            // reassigns uid to itself.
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
        /// protobuf-net calls Reset by naming convention; it nulls room_no through the Specified
        /// setter.
        /// </summary>
        private bool ShouldSerializeroom_no() { return room_noSpecified; }
        private void Resetroom_no() { room_noSpecified = false; }

        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Any tags other than 1 to 3 read from the stream are held here and written out again
        /// later.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
