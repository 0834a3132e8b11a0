/*
 * Carries two required varint fields: the player uid as field 1 and an integer type as field 2.
 */
namespace proto
{
    /// <summary>
    /// Reports a share (type 2) for the share task.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GoShareReq")]
    [global::System.Serializable]
    public class GoShareReq : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long uid { get; set; }
        /// <summary>
        /// TwosComplement is a plain varint, so a small non-negative type takes one byte and a
        /// negative one takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
