/*
 * Declares a protobuf reply with a required error code and uid, an optional room number and a
 * repeated list of int values in sequence_piece.
 */
namespace proto
{
    /// <summary>
    /// A sequence of moves played in a live room by one player, in server order.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"SetSequencePieceResponse")]
    [global::System.Serializable]
    public class SetSequencePieceResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int error_code { get; set; }
        /// <summary>
        /// Unlike the uid in the other replies, this uid is required, so it is always written, even
        /// when it is zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long uid { get; set; }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"room_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? room_no { get; set; }
        /// <summary>
        /// room_noSpecified mirrors room_no != null; setting it to false clears the room number.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        public bool room_noSpecified { get { return room_no != null; } set { if (!value) room_no = null; } }
        /// <summary>
        /// sequence_piece is get-only and starts empty. Entries keep the order read from the wire,
        /// and each is written unpacked as a plain varint, so a negative value costs ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"sequence_piece", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> sequence_piece { get; } = new global::System.Collections.Generic.List<int>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
