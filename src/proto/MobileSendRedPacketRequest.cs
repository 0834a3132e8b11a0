/*
 * Carries a request with four required fields (uid, type, amount, count) followed by eleven
 * optional ones that describe the sender and the room. Optional numbers are nullables paired with
 * Specified flags; optional strings are left null when they are absent. Fields read from the wire
 * that are not declared here are kept in the extension object.
 */
namespace proto
{
    /// <summary>
    /// A red packet sent from the mobile client into a room.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"MobileSendRedPacketRequest")]
    [global::System.Serializable]
    public class MobileSendRedPacketRequest : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long uid { get; set; }
        /// <summary>
        /// Required, so type is written even when it is zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type { get; set; }
        /// <summary>
        /// amount is 64-bit and count is 32-bit. The type itself sets no range on either value and
        /// does not relate one to the other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long amount { get; set; }
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int count { get; set; }
        /// <summary>
        /// The first optional field; every member from here to field 15 may be absent on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"clienttype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? clienttype { get; set; }
        /// <summary>
        /// Setting clienttypeSpecified to false clears clienttype. Setting it to true while the
        /// value is null still leaves the field out.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        public bool clienttypeSpecified { get { return clienttype != null; } set { if (!value) clienttype = null; } }
        /// <summary>
        /// tips, username, nickname and avatarmd5 have no Specified flags: a null string is omitted
        /// when writing and reads back as null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"tips", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string tips { get; set; }
        /// <summary>
        /// room_no is optional here, so a reader must handle a null room number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"room_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? room_no { get; set; }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool room_noSpecified { get { return room_no != null; } set { if (!value) room_no = null; } }
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string username { get; set; }
        /// <summary>
        /// member_type, occupation, grade, country and avatarid all follow the same
        /// nullable-plus-flag pattern as clienttype.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"member_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? member_type { get; set; }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool member_typeSpecified { get { return member_type != null; } set { if (!value) member_type = null; } }
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"occupation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? occupation { get; set; }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool occupationSpecified { get { return occupation != null; } set { if (!value) occupation = null; } }
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? grade { get; set; }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool gradeSpecified { get { return grade != null; } set { if (!value) grade = null; } }
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string nickname { get; set; }
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"country", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? country { get; set; }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool countrySpecified { get { return country != null; } set { if (!value) country = null; } }
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"avatarid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? avatarid { get; set; }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool avataridSpecified { get { return avatarid != null; } set { if (!value) avatarid = null; } }
        /// <summary>
        /// avatarmd5 is a plain string; nothing in the type checks its length or format.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"avatarmd5", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string avatarmd5 { get; set; }
        /// <summary>
        /// extensionObject starts out null. GetExtensionObject creates it only when createIfMissing
        /// is true, which protobuf-net requests when it reads fields that this type does not
        /// declare.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
