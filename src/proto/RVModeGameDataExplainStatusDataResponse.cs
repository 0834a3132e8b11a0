/*
 * Holds one room's explain-status reply as a protobuf-net message: a room number, two open flags
 * and four optional round numbers. The serializer reads and writes the public properties by field
 * tag. The three required fields are always written, and each optional round is written only when
 * its ShouldSerialize method reports a value. Tags the class does not map are kept in the
 * extension object, so they survive being read and written again.
 */
namespace proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="RVModeGameDataExplainStatusDataResponse")]
  public class RVModeGameDataExplainStatusDataResponse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The required tags 1 to 3 start at 0 and false, and these defaults are still sent because the
    /// fields are required.
    /// </summary>
    private int _room_no;
    private bool _is_opened;
    private bool _is_explain_opened;
    /// <summary>
    /// Null means the round is absent; any number, including 0, counts as present and is written.
    /// </summary>
    private int? _explain_start_round = null;
    private int? _notexplain_goto_round = null;
    private int? _explain_goto_round = null;
    private int? _notexplain_start_round = null;
    /// <summary>
    /// Stays null until an unmapped field is read or an extension object is requested with creation
    /// allowed.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    public RVModeGameDataExplainStatusDataResponse() {}

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// TwosComplement is the plain varint encoding, so a negative room number takes ten bytes on
    /// the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"room_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int room_no
    {
      get { return _room_no; }
      set { _room_no = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"is_opened", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_opened
    {
      get { return _is_opened; }
      set { _is_opened = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"is_explain_opened", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_explain_opened
    {
      get { return _is_explain_opened; }
      set { _is_explain_opened = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"explain_start_round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? explain_start_round
    {
      get { return _explain_start_round; }
      set { _explain_start_round = value; }
    }

    /// <summary>
    /// Reports whether explain_start_round holds a value, for serializers that look for a Specified
    /// companion; it is hidden from XML output and property grids.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool explain_start_roundSpecified
    {
      get { return explain_start_round != null; }
      set { 
        // Acts only when the request differs from the current state. Setting false on a stored 5
        // makes the round null (absent). Setting true on an absent round reassigns the same null,
        // so a round becomes present only by assigning it a number.
        if (value == (explain_start_round == null))
          explain_start_round = value ? this.explain_start_round : (int?)null;
      }
    }
    /// <summary>
    /// The serializer finds these methods by name; they skip the tag while the round is null and
    /// clear it on reset.
    /// </summary>
    private bool ShouldSerializeexplain_start_round() { return explain_start_roundSpecified; }
    private void Resetexplain_start_round() { explain_start_roundSpecified = false; }

    /// <summary>
    /// Tags 5, 6 and 7 repeat the tag 4 pattern and differ only in name and number.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"notexplain_goto_round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? notexplain_goto_round
    {
      get { return _notexplain_goto_round; }
      set { _notexplain_goto_round = value; }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool notexplain_goto_roundSpecified
    {
      get { return notexplain_goto_round != null; }
      set { 
        if (value == (notexplain_goto_round == null))
          notexplain_goto_round = value ? this.notexplain_goto_round : (int?)null;
      }
    }
    private bool ShouldSerializenotexplain_goto_round() { return notexplain_goto_roundSpecified; }
    private void Resetnotexplain_goto_round() { notexplain_goto_roundSpecified = false; }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"explain_goto_round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? explain_goto_round
    {
      get { return _explain_goto_round; }
      set { _explain_goto_round = value; }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool explain_goto_roundSpecified
    {
      get { return explain_goto_round != null; }
      set { 
        if (value == (explain_goto_round == null))
          explain_goto_round = value ? this.explain_goto_round : (int?)null;
      }
    }
    private bool ShouldSerializeexplain_goto_round() { return explain_goto_roundSpecified; }
    private void Resetexplain_goto_round() { explain_goto_roundSpecified = false; }

    /// <summary>
    /// Fields are identified on the wire by tag number, not by where they are declared.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"notexplain_start_round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? notexplain_start_round
    {
      get { return _notexplain_start_round; }
      set { _notexplain_start_round = value; }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool notexplain_start_roundSpecified
    {
      get { return notexplain_start_round != null; }
      set { 
        if (value == (notexplain_start_round == null))
          notexplain_start_round = value ? this.notexplain_start_round : (int?)null;
      }
    }
    private bool ShouldSerializenotexplain_start_round() { return notexplain_start_roundSpecified; }
    private void Resetnotexplain_start_round() { notexplain_start_roundSpecified = false; }
  }
}
