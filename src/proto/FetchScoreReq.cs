/*
 * A protobuf-net request contract: uid and type are required non-nullable fields and are always
 * written, even as 0. clienttype is optional and is left out of the message while it is null.
 */
namespace proto
{
    /// <summary>
    /// A request to fetch the score of a finished task.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"FetchScoreReq")]
    [global::System.Serializable]
    public class FetchScoreReq : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long uid { get; set; }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type { get; set; }
        /// <summary>
        /// Set to a value to send it; setting clienttypeSpecified to false clears it again.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"clienttype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? clienttype { get; set; }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool clienttypeSpecified { get { return clienttype != null; } set { if (!value) clienttype = null; } }
        /// <summary>
        /// Keeps undeclared fields for round-tripping.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
