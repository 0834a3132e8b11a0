/*
 * Carries a uid, a room number, the is_opened flag and an optional round as a protobuf-net
 * contract. Fields 1 to 3 are required and written even at 0 or false. Round is absent while null.
 * protobuf-net writes field 4 only when ShouldSerializeround returns true, and Resetround nulls
 * it.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace proto {

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RVModeNotifyOpenStateResponse")]
  public class RVModeNotifyOpenStateResponse : global::ProtoBuf.IExtensible {
    private long _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long uid {
      get { return _uid; }
      set { _uid = value; }
    }

    private int _room_no;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"room_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int room_no {
      get { return _room_no; }
      set { _room_no = value; }
    }

    private bool _is_opened;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"is_opened", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_opened {
      get { return _is_opened; }
      set { _is_opened = value; }
    }

    private global::System.Nullable<int> _round;
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool roundSpecified
    {
      get { return round != null; }
      // With round = 5, setting false makes round null and the flag false. With round null,
      // setting true leaves it null, so field 4 is serialized only after round is assigned a
      // value.
      set { if (value == (round == null)) round = value ? round : default(global::System.Nullable<int>); }
    }
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// protobuf-net calls this to store fields read from the wire that this contract does not
    /// declare. With createIfMissing false, no store is created, so the result can be null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    private bool ShouldSerializeround() => roundSpecified;

    private void Resetround() => roundSpecified = false;

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Nullable<int> round {
      get { return _round; }
      set { _round = value; }
    }

  }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
