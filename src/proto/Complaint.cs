/*
 * Declares no members, so every field of a received Complaint goes to extensionObject and is
 * written back when the object is serialized again.
 */
namespace proto
{
    /// <summary>
    /// A complaint listed to a GM.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Complaint")]
    [global::System.Serializable]
    public class Complaint : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
