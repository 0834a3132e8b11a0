/*
 * Carries a request whose only declared field is the required 64-bit muid, written as a varint
 * even when it is zero; any undeclared fields go to the extension object.
 */
namespace proto
{
    /// <summary>
    /// A request for the red-packet amount ranges.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ReqRedPacketHubiSegConfig")]
    [global::System.Serializable]
    public class ReqRedPacketHubiSegConfig : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"muid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long muid { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
