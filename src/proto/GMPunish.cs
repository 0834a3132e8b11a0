/*
 * Declares a protobuf message type with no fields of its own; protobuf-net keeps any fields it
 * reads for it in the extension object.
 */
namespace proto
{
    /// <summary>
    /// A GM punishment.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GMPunish")]
    [global::System.Serializable]
    public class GMPunish : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
