namespace proto
{
    /// <summary>
    /// A room of the hall, as the room answers carry it.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"RoomEntry")]
    [global::System.Serializable]
    public class RoomEntry : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
