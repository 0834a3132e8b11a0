/*
 * Declares the protobuf reply with a required error code and an optional uid.
 */
namespace proto
{
    /// <summary>
    /// Answer to a share report.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GoShareResp")]
    [global::System.Serializable]
    public class GoShareResp : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"errcode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int errcode { get; set; }
        /// <summary>
        /// uid is nullable, so an absent field reads back as null rather than zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long? uid { get; set; }
        /// <summary>
        /// uidSpecified mirrors uid != null. Setting it to false clears uid; setting it to true
        /// changes nothing, so a value must be assigned for the field to be sent.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        public bool uidSpecified { get { return uid != null; } set { if (!value) uid = null; } }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
