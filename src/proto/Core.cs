/*
 * Protocol-buffer message contracts for protobuf-net: a user record, a voice clip reference and a
 * comment that can carry text, a voice clip and user details. The comment embeds the other two as
 * optional nested messages under tags 3 and 4. Optional scalar and string fields use null backing
 * fields, with a paired Specified property and ShouldSerialize/Reset methods, so an unset field is
 * left off the wire. Each message keeps an extension store for fields its contract does not
 * declare.
 */
#pragma warning disable 1591, 0612, 3021

using pb = global::ProtoBuf;
namespace proto
{
  #region Messages

  /// <summary>
  /// Field tags, not property order, fix the wire layout, so changing a tag number breaks
  /// compatibility with data already written.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SQUserInfo")]
  public class SQUserInfo : pb::IExtensible
  {
    public SQUserInfo() {}
    private long _uid;
    /// <summary>
    /// Required members are written even when they hold the default, so a uid of 0 still appears on
    /// the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private string _name_grade_linktxt;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"name_grade_linktxt", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name_grade_linktxt
    {
      get { return _name_grade_linktxt; }
      set { _name_grade_linktxt = value; }
    }
    private int _grade;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int grade
    {
      get { return _grade; }
      set { _grade = value; }
    }
    /// <summary>
    /// TwosComplement encodes as a plain varint, so a negative value such as -1 takes ten bytes
    /// rather than one.
    /// </summary>
    private int? _occupation;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"occupation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? occupation
    {
      get { return _occupation; }
      set { _occupation = value; }
    }
    /// <summary>
    /// Hidden from XML and designers because it only mirrors whether the nullable field holds a
    /// value.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool occupationSpecified
    {
      get { return _occupation != null; }
      set
      {
        // Only a setting that disagrees with the current state does anything: false on a non-null
        // value clears it, while true on a null value copies that same null back, so a value such
        // as 5 is set through occupation and not through this flag.
        if (value == (_occupation == null))
          _occupation = value ? this.occupation : (int?) null;
      }
    }
    /// <summary>
    /// Private, yet found by name through the ShouldSerialize and Reset conventions, so renaming
    /// the property means renaming these too.
    /// </summary>
    private bool ShouldSerializeoccupation() { return occupationSpecified; }
    private void Resetoccupation() { occupationSpecified = false; }

    private int? _text_color;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"text_color", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? text_color
    {
      get { return _text_color; }
      set { _text_color = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool text_colorSpecified
    {
      get { return _text_color != null; }
      set
      {
        if (value == (_text_color == null))
          _text_color = value ? this.text_color : (int?) null;
      }
    }
    private bool ShouldSerializetext_color() { return text_colorSpecified; }
    private void Resettext_color() { text_colorSpecified = false; }

    /// <summary>
    /// Holds field data the contract does not declare, kept so it can be written back out again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// With createIfMissing false this can return null when nothing has been stored yet; with true
    /// the store is created on first use.
    /// </summary>
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A clip reference: an identifier string plus a length in seconds, both required.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"VoiceMsgData")]
  public class VoiceMsgData : pb::IExtensible
  {
    public VoiceMsgData() {}
    private string _file_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"file_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string file_id
    {
      get { return _file_id; }
      set { _file_id = value; }
    }
    private int _time_seconds;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"time_seconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int time_seconds
    {
      get { return _time_seconds; }
      set { _time_seconds = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Which of the optional parts a reader uses is not decided here; the required type value travels
  /// with them for that purpose.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RichComment")]
  public class RichComment : pb::IExtensible
  {
    public RichComment() {}
    private int _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private string _text_comment;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"text_comment", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string text_comment
    {
      get { return _text_comment; }
      set { _text_comment = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool text_commentSpecified
    {
      get { return _text_comment != null; }
      set
      {
        if (value == (_text_comment == null))
          _text_comment = value ? this.text_comment : (string) null;
      }
    }
    private bool ShouldSerializetext_comment() { return text_commentSpecified; }
    private void Resettext_comment() { text_commentSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Null means absent; DefaultValue(null) marks that state as the default, so a missing clip is
    /// not written.
    /// </summary>
    private VoiceMsgData _voice_comment = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"voice_comment", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public VoiceMsgData voice_comment
    {
      get { return _voice_comment; }
      set { _voice_comment = value; }
    }
    private SQUserInfo _sq_user_info = null;
    /// <summary>
    /// Nested messages are encoded length-prefixed inside this one, so the embedded user record's
    /// own required fields still apply.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"sq_user_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public SQUserInfo sq_user_info
    {
      get { return _sq_user_info; }
      set { _sq_user_info = value; }
    }
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  #endregion

}

#pragma warning restore 1591, 0612, 3021
