/*
 * Declares a protobuf reply with a required error code and round, plus an optional uid and room
 * number. Each optional number is a nullable paired with a Specified flag, so a field that was not
 * sent can be told apart from a zero.
 */
namespace proto
{
    /// <summary>
    /// The explainer of a live room moved to a round.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GotoRoundResponse")]
    [global::System.Serializable]
    public class GotoRoundResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int error_code { get; set; }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long? uid { get; set; }
        /// <summary>
        /// Setting uidSpecified to false nulls uid; setting it to true without a value still leaves
        /// the field out.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        public bool uidSpecified { get { return uid != null; } set { if (!value) uid = null; } }
        /// <summary>
        /// room_no is field 3 and round is field 4; the wire layout follows these numbers, not
        /// member order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"room_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? room_no { get; set; }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool room_noSpecified { get { return room_no != null; } set { if (!value) room_no = null; } }
        /// <summary>
        /// round is marked required, so protobuf-net writes it even when it is zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int round { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
