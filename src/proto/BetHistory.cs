/*
 * Defines a protobuf-net message holding one bet record as eight optional fields with tags 1 to 8:
 * three strings, two 64-bit amounts, two 32-bit codes and a bool. A null backing field means the
 * field is absent. Each public property reads and writes its backing field directly, and the
 * paired Specified property reports presence and can clear it. protobuf-net finds the private
 * ShouldSerialize and Reset methods by name, and they go through Specified, so only non-null
 * fields are written.
 */
using System;
using ProtoBuf;

namespace proto
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BetHistory")]
public partial class BetHistory : global::ProtoBuf.IExtensible
{
  /// <summary>
  /// Every backing field starts as null, so a newly constructed message serializes to zero bytes
  /// until a property is assigned.
  /// </summary>
  private string _time;

  private string _black_name;

  private string _white_name;

  private long? _bet_amount;

  private long? _win_amount;

  private int? _result;

  private int? _stage;

  private bool? _bet_black;

  private global::ProtoBuf.IExtension extensionObject;
  /// <summary>
  /// The tag number identifies the field on the wire, not the property name. A string uses wire
  /// type 2, so its key byte is (1&lt;&lt;3)|2 = 10.
  /// </summary>
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public string time
  {
    get { return _time; }
    set { _time = value; }
  }
  /// <summary>
  /// XmlIgnore keeps this flag out of XmlSerializer output, and Browsable(false) hides it from
  /// property grids.
  /// </summary>
  [global::System.Xml.Serialization.XmlIgnore]
  [global::System.ComponentModel.Browsable(false)]
  public bool timeSpecified
  {
    get { return _time != null; }
    set
    {
      // The assignment runs only when the requested presence differs from the current one. Writing
      // false while time holds a value therefore sets it to null, and from then on the getter,
      // ShouldSerializetime and the output all treat tag 1 as absent.
      if (value == (_time == null))
        _time = value ? time : (string)null;
    }
  }
  /// <summary>
  /// protobuf-net calls this before writing tag 1, and a false result skips the field entirely
  /// instead of writing an empty string.
  /// </summary>
  private bool ShouldSerializetime() { return timeSpecified; }
  private void Resettime() { timeSpecified = false; }

  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"black_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public string black_name
  {
    get { return _black_name; }
    set { _black_name = value; }
  }
  [global::System.Xml.Serialization.XmlIgnore]
  [global::System.ComponentModel.Browsable(false)]
  public bool black_nameSpecified
  {
    get { return _black_name != null; }
    set
    {
      if (value == (_black_name == null))
        _black_name = value ? black_name : (string)null;
    }
  }
  private bool ShouldSerializeblack_name() { return black_nameSpecified; }
  private void Resetblack_name() { black_nameSpecified = false; }

  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"white_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public string white_name
  {
    get { return _white_name; }
    set { _white_name = value; }
  }
  [global::System.Xml.Serialization.XmlIgnore]
  [global::System.ComponentModel.Browsable(false)]
  public bool white_nameSpecified
  {
    get { return _white_name != null; }
    set
    {
      if (value == (_white_name == null))
        _white_name = value ? white_name : (string)null;
    }
  }
  private bool ShouldSerializewhite_name() { return white_nameSpecified; }
  private void Resetwhite_name() { white_nameSpecified = false; }

  /// <summary>
  /// TwosComplement writes the long as a plain varint: 0 to 127 take one byte, while a negative
  /// amount such as -1 takes ten.
  /// </summary>
  [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"bet_amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public long? bet_amount
  {
    get { return _bet_amount; }
    set { _bet_amount = value; }
  }
  [global::System.Xml.Serialization.XmlIgnore]
  [global::System.ComponentModel.Browsable(false)]
  public bool bet_amountSpecified
  {
    get { return _bet_amount != null; }
    set
    {
      if (value == (_bet_amount == null))
        _bet_amount = value ? bet_amount : (long?)null;
    }
  }
  private bool ShouldSerializebet_amount() { return bet_amountSpecified; }
  private void Resetbet_amount() { bet_amountSpecified = false; }

  [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"win_amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public long? win_amount
  {
    get { return _win_amount; }
    set { _win_amount = value; }
  }
  [global::System.Xml.Serialization.XmlIgnore]
  [global::System.ComponentModel.Browsable(false)]
  public bool win_amountSpecified
  {
    get { return _win_amount != null; }
    set
    {
      if (value == (_win_amount == null))
        _win_amount = value ? win_amount : (long?)null;
    }
  }
  private bool ShouldSerializewin_amount() { return win_amountSpecified; }
  private void Resetwin_amount() { win_amountSpecified = false; }

  /// <summary>
  /// An int32 with TwosComplement is sign-extended before varint encoding, so a negative result
  /// code is also written as ten bytes.
  /// </summary>
  [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int? result
  {
    get { return _result; }
    set { _result = value; }
  }
  [global::System.Xml.Serialization.XmlIgnore]
  [global::System.ComponentModel.Browsable(false)]
  public bool resultSpecified
  {
    get { return _result != null; }
    set
    {
      if (value == (_result == null))
        _result = value ? result : (int?)null;
    }
  }
  private bool ShouldSerializeresult() { return resultSpecified; }
  private void Resetresult() { resultSpecified = false; }

  [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"stage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
  /// A bool uses varint wire type 0, so it is sent as key byte (8&lt;&lt;3)|0 = 64 followed by one
  /// byte, 0 or 1.
  /// </summary>
  [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"bet_black", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public bool? bet_black
  {
    get { return _bet_black; }
    set { _bet_black = value; }
  }
  [global::System.Xml.Serialization.XmlIgnore]
  [global::System.ComponentModel.Browsable(false)]
  public bool bet_blackSpecified
  {
    get { return _bet_black != null; }
    set
    {
      if (value == (_bet_black == null))
        _bet_black = value ? bet_black : (bool?)null;
    }
  }
  private bool ShouldSerializebet_black() { return bet_blackSpecified; }
  private void Resetbet_black() { bet_blackSpecified = false; }

  /// <summary>
  /// protobuf-net keeps fields with unrecognised tags here while reading and writes them back on
  /// serialization, so they survive a round trip.
  /// </summary>
  ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
  { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
