/*
 * Defines a protobuf-net message describing one bet placed in a room, carrying ten optional
 * fields: a name string, 32-bit codes and 64-bit values. Tags 1 to 7 run in sequence, and the last
 * three fields use tags 10 to 12. Presence follows the same pattern throughout: a null backing
 * field is absent. The Specified property reports that and can clear it, and the name-matched
 * ShouldSerialize and Reset methods go through it, so only assigned fields reach the wire. Fields
 * this class does not declare are kept in the extension object when read.
 */
using System;
using ProtoBuf;

namespace proto
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoomBetEntry")]
public partial class RoomBetEntry : global::ProtoBuf.IExtensible
{
  /// <summary>
  /// Null is the only absence marker here, so zero, false and an empty string are all real values
  /// that get serialized once assigned.
  /// </summary>
  private string _bettor_name;

  private int? _stage;

  private long? _bet_uid;

  private long? _amount;

  private int? _item_id;

  private int? _item_count;

  private int? _bettor_client_type;

  private int? _key;

  private int? _bet_flag;

  private long? _bet_time;

  private global::ProtoBuf.IExtension extensionObject;
  /// <summary>
  /// bettor_name is a length-delimited string, so its key byte is (1&lt;&lt;3)|2 = 10, followed by
  /// the UTF-8 length and bytes.
  /// </summary>
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bettor_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public string bettor_name
  {
    get { return _bettor_name; }
    set { _bettor_name = value; }
  }
  [global::System.Xml.Serialization.XmlIgnore]
  [global::System.ComponentModel.Browsable(false)]
  public bool bettor_nameSpecified
  {
    get { return _bettor_name != null; }
    set
    {
      // For example, when bettor_name holds "a", writing false makes the test false == false true
      // and clears the name to null. A second false finds false == true, so nothing is assigned.
      if (value == (_bettor_name == null))
        _bettor_name = value ? bettor_name : (string)null;
    }
  }
  private bool ShouldSerializebettor_name() { return bettor_nameSpecified; }
  private void Resetbettor_name() { bettor_nameSpecified = false; }

  /// <summary>
  /// The int32 is sign-extended before varint encoding, so stage = -1 costs ten bytes while stage =
  /// 5 costs one.
  /// </summary>
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int? stage
  {
    get { return _stage; }
    set { _stage = value; }
  }
  [global::System.Xml.Serialization.XmlIgnore]
  [global::System.ComponentModel.Browsable(false)]
  public bool stageSpecified
  {
    get { return _stage != null; }
    set
    {
      if (value == (_stage == null))
        _stage = value ? stage : (int?)null;
    }
  }
  private bool ShouldSerializestage() { return stageSpecified; }
  private void Resetstage() { stageSpecified = false; }

  /// <summary>
  /// bet_uid is a varint with key byte (3&lt;&lt;3)|0 = 24, and values up to 127 fit in a single
  /// following byte.
  /// </summary>
  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"bet_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public long? bet_uid
  {
    get { return _bet_uid; }
    set { _bet_uid = value; }
  }
  [global::System.Xml.Serialization.XmlIgnore]
  [global::System.ComponentModel.Browsable(false)]
  public bool bet_uidSpecified
  {
    get { return _bet_uid != null; }
    set
    {
      if (value == (_bet_uid == null))
        _bet_uid = value ? bet_uid : (long?)null;
    }
  }
  private bool ShouldSerializebet_uid() { return bet_uidSpecified; }
  private void Resetbet_uid() { bet_uidSpecified = false; }

  /// <summary>
  /// amount uses TwosComplement like the other numeric fields, so negative amounts take the full
  /// ten-byte varint.
  /// </summary>
  [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public long? amount
  {
    get { return _amount; }
    set { _amount = value; }
  }
  [global::System.Xml.Serialization.XmlIgnore]
  [global::System.ComponentModel.Browsable(false)]
  public bool amountSpecified
  {
    get { return _amount != null; }
    set
    {
      if (value == (_amount == null))
        _amount = value ? amount : (long?)null;
    }
  }
  private bool ShouldSerializeamount() { return amountSpecified; }
  private void Resetamount() { amountSpecified = false; }

  [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int? item_id
  {
    get { return _item_id; }
    set { _item_id = value; }
  }
  [global::System.Xml.Serialization.XmlIgnore]
  [global::System.ComponentModel.Browsable(false)]
  public bool item_idSpecified
  {
    get { return _item_id != null; }
    set
    {
      if (value == (_item_id == null))
        _item_id = value ? item_id : (int?)null;
    }
  }
  private bool ShouldSerializeitem_id() { return item_idSpecified; }
  private void Resetitem_id() { item_idSpecified = false; }

  [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"item_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int? item_count
  {
    get { return _item_count; }
    set { _item_count = value; }
  }
  [global::System.Xml.Serialization.XmlIgnore]
  [global::System.ComponentModel.Browsable(false)]
  public bool item_countSpecified
  {
    get { return _item_count != null; }
    set
    {
      if (value == (_item_count == null))
        _item_count = value ? item_count : (int?)null;
    }
  }
  private bool ShouldSerializeitem_count() { return item_countSpecified; }
  private void Resetitem_count() { item_countSpecified = false; }

  /// <summary>
  /// Tag 7 is the last contiguous tag. Tags 8 and 9 are not declared in this class, so when they
  /// are present in incoming data they are kept in the extension object.
  /// </summary>
  [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"bettor_client_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int? bettor_client_type
  {
    get { return _bettor_client_type; }
    set { _bettor_client_type = value; }
  }
  [global::System.Xml.Serialization.XmlIgnore]
  [global::System.ComponentModel.Browsable(false)]
  public bool bettor_client_typeSpecified
  {
    get { return _bettor_client_type != null; }
    set
    {
      if (value == (_bettor_client_type == null))
        _bettor_client_type = value ? bettor_client_type : (int?)null;
    }
  }
  private bool ShouldSerializebettor_client_type() { return bettor_client_typeSpecified; }
  private void Resetbettor_client_type() { bettor_client_typeSpecified = false; }

  /// <summary>
  /// The key byte for tag 10 with wire type 0 is (10&lt;&lt;3)|0 = 80. Tags 1 to 15 all fit in one
  /// key byte, and renumbering any field changes what existing readers decode.
  /// </summary>
  [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int? key
  {
    get { return _key; }
    set { _key = value; }
  }
  [global::System.Xml.Serialization.XmlIgnore]
  [global::System.ComponentModel.Browsable(false)]
  public bool keySpecified
  {
    get { return _key != null; }
    set
    {
      if (value == (_key == null))
        _key = value ? key : (int?)null;
    }
  }
  private bool ShouldSerializekey() { return keySpecified; }
  private void Resetkey() { keySpecified = false; }

  /// <summary>
  /// bet_flag is written with key byte (11&lt;&lt;3)|0 = 88, followed by the sign-extended varint
  /// value.
  /// </summary>
  [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"bet_flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int? bet_flag
  {
    get { return _bet_flag; }
    set { _bet_flag = value; }
  }
  [global::System.Xml.Serialization.XmlIgnore]
  [global::System.ComponentModel.Browsable(false)]
  public bool bet_flagSpecified
  {
    get { return _bet_flag != null; }
    set
    {
      if (value == (_bet_flag == null))
        _bet_flag = value ? bet_flag : (int?)null;
    }
  }
  private bool ShouldSerializebet_flag() { return bet_flagSpecified; }
  private void Resetbet_flag() { bet_flagSpecified = false; }

  /// <summary>
  /// bet_time is written with key byte (12&lt;&lt;3)|0 = 96. Because it is a long, a nonnegative
  /// value below 2^63 needs at most nine varint bytes.
  /// </summary>
  [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"bet_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public long? bet_time
  {
    get { return _bet_time; }
    set { _bet_time = value; }
  }
  [global::System.Xml.Serialization.XmlIgnore]
  [global::System.ComponentModel.Browsable(false)]
  public bool bet_timeSpecified
  {
    get { return _bet_time != null; }
    set
    {
      if (value == (_bet_time == null))
        _bet_time = value ? bet_time : (long?)null;
    }
  }
  /// <summary>
  /// protobuf-net calls this by name before writing tag 12, and while bet_time is null the field is
  /// left out.
  /// </summary>
  private bool ShouldSerializebet_time() { return bet_timeSpecified; }
  private void Resetbet_time() { bet_timeSpecified = false; }

  /// <summary>
  /// Returns the stored unknown-field data. When createIfMissing is false and nothing has been
  /// stored, the result is null.
  /// </summary>
  ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
  { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
