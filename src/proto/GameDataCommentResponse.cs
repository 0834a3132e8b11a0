/*
 * Holds a comment-data reply for protobuf-net: a required error code, optional user, room and
 * branch numbers, a source flag, and a list of Comment messages under field 4. Each optional
 * scalar sits in a nullable backing field, and null means the field is absent. The matching
 * Specified property and the private ShouldSerialize and Reset methods all work from that null
 * check, so only fields that hold a value are written. Fields on the wire that the contract does
 * not name are kept in an extension object, so they survive a read followed by a write.
 */
namespace proto
{
  using ProtoBuf;
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;

    [ProtoBuf.ProtoContract(Name="GameDataCommentResponse")]
  [global::System.Serializable]
  public class GameDataCommentResponse : IExtensible
  {
    /// <summary>
    /// Backs required field 1, which is not nullable, so a reply always carries a code, even when
    /// it is 0.
    /// </summary>
    private int _error_code;
    /// <summary>
    /// Null means field 2 was absent; uidSpecified and ShouldSerializeuid both read this null
    /// state.
    /// </summary>
    private long? _uid;
    private int? _room_no;
    /// <summary>
    /// Readonly and created at construction, so the comment property is never null; an empty list
    /// writes nothing for field 4.
    /// </summary>
    private readonly List<Comment> _comment = new List<Comment>();
    private int? _branch_round;
    private int? _branch_index;
    private bool? _from_source;
    private IExtension extensionObject;
      public GameDataCommentResponse() {}
    /// <summary>
    /// TwosComplement writes a plain varint: a code of 3 takes one byte, while -1 is sign-extended
    /// to ten bytes on the wire.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name="error_code", DataFormat = DataFormat.TwosComplement)]
    public int error_code
    {
      get { return this._error_code; }
      set { this._error_code = value; }
    }
    [ProtoBuf.ProtoMember(2, IsRequired = false, Name="uid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public long? uid
    {
      get { return this._uid; }
      set { this._uid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
      public bool uidSpecified
    {
      get { return this._uid != null; }
      set
      {
        bool useValue = value;
        // Acts only when the requested flag differs from the current state; passing false for a
        // present uid nulls it, so field 2 drops out of the output.
        if (useValue != (this._uid != null)) this._uid = useValue ? this.uid : (long?)null;
      }
    }
    /// <summary>
    /// protobuf-net calls this before writing field 2 and skips the field when it returns false,
    /// that is, when uid is null.
    /// </summary>
    private bool ShouldSerializeuid() { return this.uidSpecified; }
    /// <summary>
    /// Restores the absent state by routing through the Specified setter, which nulls the backing
    /// field.
    /// </summary>
    private void Resetuid() { this.uidSpecified = false; }

    [ProtoBuf.ProtoMember(3, IsRequired = false, Name="room_no", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int? room_no
    {
      get { return this._room_no; }
      set { this._room_no = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
      public bool room_noSpecified
    {
      get { return this._room_no != null; }
      set
      {
        bool useValue = value;
        if (useValue != (this._room_no != null)) this._room_no = useValue ? this.room_no : (int?)null;
      }
    }
    private bool ShouldSerializeroom_no() { return this.room_noSpecified; }
    private void Resetroom_no() { this.room_noSpecified = false; }

    /// <summary>
    /// There is no setter, so deserialization adds items to this existing list rather than
    /// assigning a new one.
    /// </summary>
    [ProtoMember(4, Name="comment", DataFormat = DataFormat.Default)]
    public List<Comment> comment
    {
      get { return _comment; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="branch_round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? branch_round
    {
      get { return this._branch_round; }
      set { this._branch_round = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
      public bool branch_roundSpecified
    {
      get { return this._branch_round != null; }
      set
      {
        bool useValue = value;
        if (useValue != (this._branch_round != null)) this._branch_round = useValue ? this.branch_round : (int?)null;
      }
    }
    private bool ShouldSerializebranch_round() { return this.branch_roundSpecified; }
    private void Resetbranch_round() { this.branch_roundSpecified = false; }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="branch_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? branch_index
    {
      get { return this._branch_index; }
      set { this._branch_index = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
      public bool branch_indexSpecified
    {
      get { return this._branch_index != null; }
      set
      {
        bool useValue = value;
        if (useValue != (this._branch_index != null)) this._branch_index = useValue ? this.branch_index : (int?)null;
      }
    }
    private bool ShouldSerializebranch_index() { return this.branch_indexSpecified; }
    private void Resetbranch_index() { this.branch_indexSpecified = false; }

    /// <summary>
    /// DataFormat.Default for a bool writes a one-byte varint of 0 or 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="from_source", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool? from_source
    {
      get { return this._from_source; }
      set { this._from_source = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
      public bool from_sourceSpecified
    {
      get { return this._from_source != null; }
      set
      {
        bool useValue = value;
        if (useValue != (this._from_source != null)) this._from_source = useValue ? this.from_source : (bool?)null;
      }
    }
    private bool ShouldSerializefrom_source() { return this.from_sourceSpecified; }
    private void Resetfrom_source() { this.from_sourceSpecified = false; }

      /// <summary>
      /// With createIfMissing true, this creates the extension store on first use; otherwise it
      /// returns the stored object, which may be null.
      /// </summary>
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
