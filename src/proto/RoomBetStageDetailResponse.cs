/*
 * Declares a protobuf reply with an error code, an optional uid and room number, and two repeated
 * FansInfo lists: blackFans as field 4 and whiteFans as field 5. Both lists are get-only and start
 * empty, so readers can iterate them without a null check.
 */
namespace proto
{
    /// <summary>
    /// The supporters of each side in the current betting stage.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"RoomBetStageDetailResponse")]
    [global::System.Serializable]
    public class RoomBetStageDetailResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int error_code { get; set; }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long? uid { get; set; }
        /// <summary>
        /// Setting uidSpecified to false nulls uid; the field is then left off the wire.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        public bool uidSpecified { get { return uid != null; } set { if (!value) uid = null; } }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"room_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? room_no { get; set; }
        /// <summary>
        /// As with uid, a null room_no is omitted and reads back as null, not zero.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        public bool room_noSpecified { get { return room_no != null; } set { if (!value) room_no = null; } }
        /// <summary>
        /// Each FansInfo is written as a length-delimited nested message, one per entry in list
        /// order; reading appends to the existing list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"blackFans", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<FansInfo> blackFans { get; } = new global::System.Collections.Generic.List<FansInfo>();
        /// <summary>
        /// whiteFans is encoded exactly like blackFans; only its field number, 5, tells the two
        /// lists apart on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"whiteFans", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<FansInfo> whiteFans { get; } = new global::System.Collections.Generic.List<FansInfo>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
