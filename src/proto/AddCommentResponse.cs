/*
 * A protobuf-net contract for the reply to adding a comment. It has one required error_code, and
 * every optional field stays null when the message leaves it out. Each *Specified property reports
 * whether its value is present; setting it to false clears the value, and setting it to true
 * changes nothing. Fields this class does not declare are kept in extensionObject, so serializing
 * the object again writes them back.
 */
namespace proto
{
    /// <summary>
    /// A comment added to a live game at a round, with its set-piece kind and an optional rich comment.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"AddCommentResponse")]
    [global::System.Serializable]
    public class AddCommentResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Required, so protobuf-net writes it even when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int error_code { get; set; }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long? uid { get; set; }
        /// <summary>
        /// XmlIgnore keeps XmlSerializer from emitting this helper as its own element.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        public bool uidSpecified { get { return uid != null; } set { if (!value) uid = null; } }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"room_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? room_no { get; set; }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool room_noSpecified { get { return room_no != null; } set { if (!value) room_no = null; } }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? round { get; set; }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool roundSpecified { get { return round != null; } set { if (!value) round = null; } }
        /// <summary>
        /// Has no Specified partner; a null string means absent and is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"comment", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string comment { get; set; }
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"set_piece_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? set_piece_type { get; set; }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool set_piece_typeSpecified { get { return set_piece_type != null; } set { if (!value) set_piece_type = null; } }
        /// <summary>
        /// Nested message; it stays null when the reply carries no rich comment.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"rich_comment", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RichComment rich_comment { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit implementation, reachable only through IExtensible; the helper creates the
        /// store when createIfMissing is true and none exists.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
