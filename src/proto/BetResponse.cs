/*
 * Defines a protobuf-net reply with a required error code and two optional values, a 64-bit uid
 * and an int room_no. Each optional value is a nullable. Its null keeps the tag out of the output
 * through ShouldSerialize... and makes the matching ...Specified property report false. Unknown
 * tags read from the wire are held in extensionObject and handed out through GetExtensionObject.
 */
namespace proto {
  [global::ProtoBuf.ProtoContract(Name=@"BetResponse")]
  [global::System.Serializable]
  public class BetResponse : global::ProtoBuf.IExtensible {
    private int _error_code;
    private long? _uid;
    private int? _room_no;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int error_code {
      get { return _error_code; }
      set { _error_code = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long? uid {
      get { return _uid; }
      set { _uid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool uidSpecified {
      get { return uid != null; }
      set {
        // Assigning false clears uid to null. Assigning true never creates a value; only assigning
        // uid does that.
        if (value == (uid == null))
          uid = value ? this.uid : default(long?);
      }
    }
    private bool ShouldSerializeuid() { return uidSpecified; }
    private void Resetuid() { uidSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"room_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? room_no {
      get { return _room_no; }
      set { _room_no = value; }
    }
    /// <summary>
    /// XmlIgnoreAttribute and XmlIgnore name the same attribute type, so this flag is handled
    /// exactly like the others.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool room_noSpecified {
      get { return room_no != null; }
      set {
        if (value == (room_no == null))
          room_no = value ? this.room_no : default(int?);
      }
    }
    private bool ShouldSerializeroom_no() { return room_noSpecified; }
    private void Resetroom_no() { room_noSpecified = false; }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
