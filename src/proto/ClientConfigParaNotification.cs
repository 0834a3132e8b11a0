/*
 * A protobuf-net contract that carries a required error_code and a list of ClientConfigPara
 * entries, which is never null.
 */
namespace proto
{
    /// <summary>
    /// Client configuration values from the transit server.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ClientConfigParaNotification")]
    [global::System.Serializable]
    public class ClientConfigParaNotification : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int error_code { get; set; }
        /// <summary>
        /// Filled by protobuf-net adding items; an empty list writes nothing on output.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"configpara_array", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ClientConfigPara> configpara_array { get; } = new global::System.Collections.Generic.List<ClientConfigPara>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
