/*
 * Carries a room number, a speaking flag and an optional voice room name as a protobuf-net
 * contract. Fields 1 and 2 are required, so they are written even when they are 0 or false. Field
 * 3 is written only while the name is non-null, through the ShouldSerialize and Reset methods that
 * protobuf-net finds by naming convention.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace proto {

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifySpeakStateResponse")]
  public class NotifySpeakStateResponse : global::ProtoBuf.IExtensible {
    private int _room_no;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"room_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int room_no {
      get { return _room_no; }
      set { _room_no = value; }
    }
    private bool _is_speaking;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"is_speaking", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_speaking {
      get { return _is_speaking; }
      set { _is_speaking = value; }
    }
    private string _voice_room_name;
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool voice_room_nameSpecified
    {
      get { return voice_room_name != null; }
      // Only clearing has an effect here. Setting false on a non-null name makes it null, while
      // setting true on a null name just reassigns null. The flag therefore stays false until a
      // string is assigned to voice_room_name.
      set { if (value == (voice_room_name == null)) voice_room_name = value ? voice_room_name : default(string); }
    }
    private global::ProtoBuf.IExtension extensionObject;

    private bool ShouldSerializevoice_room_name() => voice_room_nameSpecified;

    private void Resetvoice_room_name() => voice_room_nameSpecified = false;

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"voice_room_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string voice_room_name {
      get { return _voice_room_name; }
      set { _voice_room_name = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
