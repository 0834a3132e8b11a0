/*
 * Holds a reference-point reply for protobuf-net: a required error code, optional uid, room and
 * branch numbers, a source flag, and a list of ReferencePoint messages under field 4. Each
 * optional value is absent when its nullable backing field is null. The Specified flag,
 * ShouldSerialize method and Reset method for each field are all built on that null check, so the
 * serializer writes only the fields that were set. An extension object keeps any fields the
 * contract does not declare, so a message that is read and written again keeps them.
 */
namespace proto
{
  using ProtoBuf;
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;

    [ProtoBuf.ProtoContract(Name="GameDataReferencePointResponse")]
  [global::System.Serializable]
  public class GameDataReferencePointResponse : IExtensible
  {
    /// <summary>
    /// Field 1 is marked required and its backing field is not nullable, so the code is written on
    /// every serialization, including 0.
    /// </summary>
    private int _error_code;
    private long? _uid;
    private int? _room_no;
    /// <summary>
    /// Never null, because it is readonly and created with the instance; ref_point exposes this
    /// same list.
    /// </summary>
    private readonly List<ReferencePoint> _ref_point = new List<ReferencePoint>();
    private int? _branch_round;
    private int? _branch_index;
    private bool? _from_source;
    private IExtension extensionObject;

      public GameDataReferencePointResponse() {}
    
    /// <summary>
    /// Encoded as a varint with two's complement, so negative values such as -2 take ten bytes
    /// while small positive ones take one.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name="error_code", DataFormat = DataFormat.TwosComplement)]
    public int error_code
    {
      get { return this._error_code; }
      set { this._error_code = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
        // A flag equal to the current state changes nothing; false on a present uid sets it to
        // null, which removes field 2 from the output.
        if (useValue != (this._uid != null)) this._uid = useValue ? this.uid : (long?)null;
      }
    }
    /// <summary>
    /// The serializer calls this before writing field 2 and skips the field when uid is null.
    /// </summary>
    private bool ShouldSerializeuid() { return this.uidSpecified; }
    private void Resetuid() { this.uidSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="room_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    /// Getter only: a deserialized message fills this list in place, and an empty list emits no
    /// field 4 entries.
    /// </summary>
    [ProtoMember(4, Name="ref_point", DataFormat = DataFormat.Default)]
    public List<ReferencePoint> ref_point
    {
      get { return _ref_point; }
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
        // Setting false here is how a caller clears branch_round; a non-null value stays as it is
        // when true is passed.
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
    /// Field 7 is a bool encoded with the default varint format, one byte on the wire for either
    /// value.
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
      /// Gives protobuf-net the storage for unrecognised fields; the store is created only when
      /// createIfMissing is true and none exists yet.
      /// </summary>
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
