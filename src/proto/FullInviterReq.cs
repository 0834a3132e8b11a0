/*
 * A protobuf-net request contract: uid and invitedUid are required and always written, and
 * nickname is optional.
 */
namespace proto
{
    /// <summary>
    /// Names the player who invited this player.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"FullInviterReq")]
    [global::System.Serializable]
    public class FullInviterReq : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long uid { get; set; }
        /// <summary>
        /// Optional string; while it is null it is not written to the message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string nickname { get; set; }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"invitedUid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long invitedUid { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
