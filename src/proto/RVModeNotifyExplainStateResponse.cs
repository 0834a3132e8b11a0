/*
 * Carries a uid, a room number, the is_explain_opened flag and an optional round as a protobuf-net
 * contract. Fields 1 to 3 are required and written even at 0 or false. Round is a nullable int
 * whose null means absent. protobuf-net skips field 4 through ShouldSerializeround and clears it
 * through Resetround.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace proto {

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RVModeNotifyExplainStateResponse")]
  public class RVModeNotifyExplainStateResponse : global::ProtoBuf.IExtensible {
    private long _uid;
    /// <summary>
    /// TwosComplement writes a plain varint with no zigzag step, so a negative uid takes ten bytes
    /// on the wire.
    /// </summary>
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

    private bool _is_explain_opened;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"is_explain_opened", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_explain_opened {
      get { return _is_explain_opened; }
      set { _is_explain_opened = value; }
    }

    private global::System.Nullable<int> _round;
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool roundSpecified
    {
      get { return round != null; }
      // Setting false clears round to null. Setting true cannot create a value, because with round
      // null it reassigns null, so mark round present by giving it a number.
      set { if (value == (round == null)) round = value ? round : default(global::System.Nullable<int>); }
    }
    private global::ProtoBuf.IExtension extensionObject;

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
