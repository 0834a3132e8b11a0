/*
 * A protobuf-net request message whose single required field, uid, is tag 1.
 */
namespace proto
{
    /// <summary>
    /// A request for the red points of the AI review panel.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"CheckRedpointsReq")]
    [global::System.Serializable]
    public class CheckRedpointsReq : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// TwosComplement encodes uid as a plain varint, so a negative uid takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long uid { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Fields unknown to this contract are kept in extensionObject, which is created when
        /// createIfMissing asks for it.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
