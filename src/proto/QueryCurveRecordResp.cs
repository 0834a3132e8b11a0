/*
 * Declares a protobuf reply with a required error code, an optional uid and a repeated list of
 * 64-bit timestamp values.
 */
namespace proto
{
    /// <summary>
    /// The times of the player's reviews.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"QueryCurveRecordResp")]
    [global::System.Serializable]
    public class QueryCurveRecordResp : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"errcode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int errcode { get; set; }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long? uid { get; set; }
        /// <summary>
        /// uidSpecified reports uid != null; setting it to false clears uid.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        public bool uidSpecified { get { return uid != null; } set { if (!value) uid = null; } }
        /// <summary>
        /// timestamp is get-only and created empty. With no IsPacked option, each entry is written
        /// under its own tag, and reading appends to whatever the list already holds. An empty list
        /// sends no bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<long> timestamp { get; } = new global::System.Collections.Generic.List<long>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
