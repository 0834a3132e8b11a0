/*
 * Holds a set-piece reply for protobuf-net: a required error code, optional uid and room number, a
 * list of SetPieceBranch messages under field 4, a source flag under field 5 and a max_hands count
 * under field 6. A null backing field marks an optional value as absent, and each Specified,
 * ShouldSerialize and Reset member works from that null check, so unset fields are not written.
 * Unknown fields from the wire are kept in an extension object and written back out with the
 * message.
 */
namespace proto
{
  using ProtoBuf;
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;

    [ProtoBuf.ProtoContract(Name="GameDataSetPieceResponse")]
  [global::System.Serializable]
  public class GameDataSetPieceResponse : IExtensible
  {
    /// <summary>
    /// Required field 1, backed by a non-nullable int, so a value is always present and written, 0
    /// included.
    /// </summary>
    private int _error_code;
    private long? _uid;
    private int? _room_no;
    /// <summary>
    /// Readonly and filled in place; the branch getter returns this instance, so it is never null.
    /// </summary>
    private readonly List<SetPieceBranch> _branch = new List<SetPieceBranch>();
    private bool? _from_source;
    private int? _max_hands;
    private IExtension extensionObject;

      public GameDataSetPieceResponse() {}
    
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
        if (useValue != (this._uid != null)) this._uid = useValue ? this.uid : (long?)null;
      }
    }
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
    /// With no setter, deserialization appends branches to this list, and a list with no items
    /// produces no field 4 data.
    /// </summary>
    [ProtoMember(4, Name="branch", DataFormat = DataFormat.Default)]
    public List<SetPieceBranch> branch
    {
      get { return _branch; }
    }

    /// <summary>
    /// In this message the source flag is field 5, written as a varint of 0 or 1 when set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="from_source", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
    /// Field 6 uses a two's complement varint: 9 encodes in one byte, while a negative count would
    /// take ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="max_hands", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? max_hands
    {
      get { return this._max_hands; }
      set { this._max_hands = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
      public bool max_handsSpecified
    {
      get { return this._max_hands != null; }
      set
      {
        bool useValue = value;
        // Passing false on a present max_hands nulls it; passing a flag equal to the current state
        // leaves the field as it is.
        if (useValue != (this._max_hands != null)) this._max_hands = useValue ? this.max_hands : (int?)null;
      }
    }
    /// <summary>
    /// Returns false while max_hands is null, so protobuf-net omits field 6.
    /// </summary>
    private bool ShouldSerializemax_hands() { return this.max_handsSpecified; }
    private void Resetmax_hands() { this.max_handsSpecified = false; }

      /// <summary>
      /// Creates extension storage only when createIfMissing is true and none exists; otherwise it
      /// returns the current object, which may be null.
      /// </summary>
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
