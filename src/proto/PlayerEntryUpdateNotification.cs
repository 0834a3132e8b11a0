/*
 * Wraps one player entry in a protocol buffer message whose name marks it as an update, in the
 * same shape as the add message; undeclared fields go to an extension object.
 */
namespace proto {
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name="PlayerEntryUpdateNotification")]
  public class PlayerEntryUpdateNotification : global::ProtoBuf.IExtensible {
    private proto.PlayerEntry _player;
    private global::ProtoBuf.IExtension extensionObject;
    public PlayerEntryUpdateNotification() {}
    
    /// <summary>
    /// Field 1, marked required, so every serialized message is expected to carry the changed
    /// entry.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="player", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public proto.PlayerEntry player {
      get { return _player; }
      set { _player = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
