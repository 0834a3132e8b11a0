/*
 * A protobuf-net contract for the fetch reply: a required errcode, an optional uid, and a nested
 * ItemStatus that stays null when absent.
 */
namespace proto
{
    /// <summary>
    /// The task after its score was fetched.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"FetchScoreResp")]
    [global::System.Serializable]
    public class FetchScoreResp : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"errcode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int errcode { get; set; }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long? uid { get; set; }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool uidSpecified { get { return uid != null; } set { if (!value) uid = null; } }
        /// <summary>
        /// A nested message with no Specified partner; check it for null before use.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public ItemStatus item { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
