/*
 * Declares protobuf-net message contracts: SysMsgChildTypeArgs carries sixteen optional numbered
 * arguments (four int, four string, four float and four long), and SMS carries a required id plus
 * optional text, flag and number fields. Every optional field follows the same pattern: a nullable
 * backing field where null means absent, a value property, a Specified property derived from that
 * null check, and private Reset and ShouldSerialize methods built on Specified. The serializer
 * consults ShouldSerialize to skip absent fields. Each class keeps an extension object so that
 * fields whose tags it does not declare are kept rather than lost.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.ServiceModel;
using proto;

namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SysMsgChildTypeArgs")]
  public partial class SysMsgChildTypeArgs : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Leaves every argument null, so a new instance has no fields present and writes an empty
    /// message until values are assigned.
    /// </summary>
    public SysMsgChildTypeArgs() {}
    
    /// <summary>
    /// Null is the only "absent" marker; zero is a real value and is written like any other.
    /// </summary>
    private int? _arg1 = default(int?);
    /// <summary>
    /// Tag 1 is what goes on the wire, not the name. TwosComplement is a plain varint with no
    /// zigzag step, so arg1 = 5 costs the tag byte 0x08 plus one byte, while arg1 = -1 is
    /// sign-extended to 64 bits and takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"arg1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? arg1
    {
      get { return _arg1; }
      set { _arg1 = value; }
    }
    /// <summary>
    /// XmlIgnore keeps this derived flag out of XML output, and Browsable(false) hides it from
    /// property grids; only arg1 itself holds data.
    /// </summary>
    [XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool arg1Specified
    {
      // Reads presence straight from the backing field, so assigning arg1 any value, zero
      // included, makes this true.
      get { return _arg1 != null; }
      // Acts only when the requested state differs from the current one. With _arg1 = 5, assigning
      // false clears it to null. Assigning true when it is already null copies the null onto
      // itself, so presence can only come from setting arg1.
      set { if(value == (_arg1==null)) _arg1 = value ? this.arg1 : (int?)null; }
    }
    /// <summary>
    /// Clearing goes through the Specified setter, which sets the field back to null; the value is
    /// lost, not reset to zero.
    /// </summary>
    private void Resetarg1() { arg1Specified = false; }
    /// <summary>
    /// When this returns false the field is left out of the output, so a reader sees absence rather
    /// than a default; arg1 = 0 returns true and is written.
    /// </summary>
    private bool ShouldSerializearg1() { return arg1Specified; }
    
    private int? _arg2 = default(int?);
    /// <summary>
    /// Same presence pattern as arg1, under tag 2; the tag numbers must stay stable for earlier
    /// encoded data to decode into the same properties.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"arg2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? arg2
    {
      get { return _arg2; }
      set { _arg2 = value; }
    }
    [XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool arg2Specified
    {
      get { return _arg2 != null; }
      set { if(value == (_arg2==null)) _arg2 = value ? this.arg2 : (int?)null; }
    }
    private void Resetarg2() { arg2Specified = false; }
    private bool ShouldSerializearg2() { return arg2Specified; }
    
    private int? _arg3 = default(int?);
    /// <summary>
    /// Tag 3, a varint int with the same encoding cost as arg1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"arg3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? arg3
    {
      get { return _arg3; }
      set { _arg3 = value; }
    }
    [XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool arg3Specified
    {
      get { return _arg3 != null; }
      set { if(value == (_arg3==null)) _arg3 = value ? this.arg3 : (int?)null; }
    }
    private void Resetarg3() { arg3Specified = false; }
    private bool ShouldSerializearg3() { return arg3Specified; }
    
    private int? _arg4 = default(int?);
    /// <summary>
    /// Tag 4, the last of the four int arguments.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"arg4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? arg4
    {
      get { return _arg4; }
      set { _arg4 = value; }
    }
    [XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool arg4Specified
    {
      get { return _arg4 != null; }
      set { if(value == (_arg4==null)) _arg4 = value ? this.arg4 : (int?)null; }
    }
    private void Resetarg4() { arg4Specified = false; }
    private bool ShouldSerializearg4() { return arg4Specified; }
    
    /// <summary>
    /// For strings the reference itself is the presence marker, so no separate Nullable wrapper is
    /// needed.
    /// </summary>
    private string _arg5 = null;
    /// <summary>
    /// Default format for a string is length-delimited UTF-8; with tag 5 the key byte is (5
    /// &lt;&lt; 3) | 2 = 0x2A, followed by the byte length and the bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"arg5", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string arg5
    {
      get { return _arg5; }
      set { _arg5 = value; }
    }
    [XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool arg5Specified
    {
      get { return _arg5 != null; }
      // Same rule as arg1Specified: true cannot create a string, and false sets the reference to
      // null.
      set { if(value == (_arg5==null)) _arg5 = value ? this.arg5 : (string)null; }
    }
    private void Resetarg5() { arg5Specified = false; }
    private bool ShouldSerializearg5() { return arg5Specified; }
    
    private string _arg6 = null;
    /// <summary>
    /// Tag 6, string, same length-delimited encoding as arg5.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"arg6", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string arg6
    {
      get { return _arg6; }
      set { _arg6 = value; }
    }
    [XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool arg6Specified
    {
      get { return _arg6 != null; }
      set { if(value == (_arg6==null)) _arg6 = value ? this.arg6 : (string)null; }
    }
    private void Resetarg6() { arg6Specified = false; }
    private bool ShouldSerializearg6() { return arg6Specified; }
    
    private string _arg7 = null;
    /// <summary>
    /// Tag 7, string.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"arg7", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string arg7
    {
      get { return _arg7; }
      set { _arg7 = value; }
    }
    [XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool arg7Specified
    {
      get { return _arg7 != null; }
      set { if(value == (_arg7==null)) _arg7 = value ? this.arg7 : (string)null; }
    }
    private void Resetarg7() { arg7Specified = false; }
    private bool ShouldSerializearg7() { return arg7Specified; }
    
    private string _arg8 = null;
    /// <summary>
    /// Tag 8, the last of the four string arguments.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"arg8", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string arg8
    {
      get { return _arg8; }
      set { _arg8 = value; }
    }
    [XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool arg8Specified
    {
      get { return _arg8 != null; }
      set { if(value == (_arg8==null)) _arg8 = value ? this.arg8 : (string)null; }
    }
    private void Resetarg8() { arg8Specified = false; }
    private bool ShouldSerializearg8() { return arg8Specified; }
    
    /// <summary>
    /// Floats follow the same nullable pattern; null means absent and 0.0f is present.
    /// </summary>
    private float? _arg9 = default(float?);
    /// <summary>
    /// FixedSize writes a float as exactly four bytes whatever its value; with tag 9 the key byte
    /// is (9 &lt;&lt; 3) | 5 = 0x4D.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"arg9", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float? arg9
    {
      get { return _arg9; }
      set { _arg9 = value; }
    }
    [XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool arg9Specified
    {
      get { return _arg9 != null; }
      set { if(value == (_arg9==null)) _arg9 = value ? this.arg9 : (float?)null; }
    }
    private void Resetarg9() { arg9Specified = false; }
    private bool ShouldSerializearg9() { return arg9Specified; }
    
    private float? _arg10 = default(float?);
    /// <summary>
    /// Tag 10, four-byte float.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"arg10", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float? arg10
    {
      get { return _arg10; }
      set { _arg10 = value; }
    }
    [XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool arg10Specified
    {
      get { return _arg10 != null; }
      set { if(value == (_arg10==null)) _arg10 = value ? this.arg10 : (float?)null; }
    }
    private void Resetarg10() { arg10Specified = false; }
    private bool ShouldSerializearg10() { return arg10Specified; }
    
    private float? _arg11 = default(float?);
    /// <summary>
    /// Tag 11, four-byte float.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"arg11", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float? arg11
    {
      get { return _arg11; }
      set { _arg11 = value; }
    }
    [XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool arg11Specified
    {
      get { return _arg11 != null; }
      set { if(value == (_arg11==null)) _arg11 = value ? this.arg11 : (float?)null; }
    }
    private void Resetarg11() { arg11Specified = false; }
    private bool ShouldSerializearg11() { return arg11Specified; }
    
    private float? _arg12 = default(float?);
    /// <summary>
    /// Tag 12, the last of the four float arguments.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"arg12", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float? arg12
    {
      get { return _arg12; }
      set { _arg12 = value; }
    }
    [XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool arg12Specified
    {
      get { return _arg12 != null; }
      set { if(value == (_arg12==null)) _arg12 = value ? this.arg12 : (float?)null; }
    }
    private void Resetarg12() { arg12Specified = false; }
    private bool ShouldSerializearg12() { return arg12Specified; }
    
    /// <summary>
    /// Longs use a 64-bit varint: small positive values take one or two bytes, and any negative
    /// value takes ten.
    /// </summary>
    private long? _arg13 = default(long?);
    /// <summary>
    /// Tag 13 gives the key byte (13 &lt;&lt; 3) | 0 = 0x68.
    /// </summary>
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"arg13", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long? arg13
    {
      get { return _arg13; }
      set { _arg13 = value; }
    }
    [XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool arg13Specified
    {
      get { return _arg13 != null; }
      set { if(value == (_arg13==null)) _arg13 = value ? this.arg13 : (long?)null; }
    }
    private void Resetarg13() { arg13Specified = false; }
    private bool ShouldSerializearg13() { return arg13Specified; }
    
    private long? _arg14 = default(long?);
    /// <summary>
    /// Tag 14, long varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"arg14", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long? arg14
    {
      get { return _arg14; }
      set { _arg14 = value; }
    }
    [XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool arg14Specified
    {
      get { return _arg14 != null; }
      set { if(value == (_arg14==null)) _arg14 = value ? this.arg14 : (long?)null; }
    }
    private void Resetarg14() { arg14Specified = false; }
    private bool ShouldSerializearg14() { return arg14Specified; }
    
    private long? _arg15 = default(long?);
    /// <summary>
    /// Tag 15 is the highest tag in this class whose key still fits in one byte: (15 &lt;&lt; 3) =
    /// 120.
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"arg15", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long? arg15
    {
      get { return _arg15; }
      set { _arg15 = value; }
    }
    [XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool arg15Specified
    {
      get { return _arg15 != null; }
      set { if(value == (_arg15==null)) _arg15 = value ? this.arg15 : (long?)null; }
    }
    private void Resetarg15() { arg15Specified = false; }
    private bool ShouldSerializearg15() { return arg15Specified; }
    
    private long? _arg16 = default(long?);
    /// <summary>
    /// Tag 16 needs a two-byte key: (16 &lt;&lt; 3) = 128, written as the varint 0x80 0x01.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"arg16", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long? arg16
    {
      get { return _arg16; }
      set { _arg16 = value; }
    }
    [XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool arg16Specified
    {
      get { return _arg16 != null; }
      set { if(value == (_arg16==null)) _arg16 = value ? this.arg16 : (long?)null; }
    }
    private void Resetarg16() { arg16Specified = false; }
    private bool ShouldSerializearg16() { return arg16Specified; }
    /// <summary>
    /// Holds fields read from input whose tags this class does not declare, so they can be written
    /// back out unchanged; it stays null until something needs it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, so it is reached only through IExtensible. With
    /// createIfMissing false it may return null when no unknown fields were seen; with true the
    /// storage is created on first use.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SMS")]
  public partial class SMS : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Leaves id at 0 and every optional field null.
    /// </summary>
    public SMS() {}
    
    /// <summary>
    /// A plain long rather than long?, so id has no absent state and no Specified or
    /// ShouldSerialize pair.
    /// </summary>
    private long _id;
    /// <summary>
    /// IsRequired = true makes the serializer always write id under tag 1 (key byte 0x08), even
    /// when it is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Optional text fields in SMS use the same null-means-absent pattern as the string arguments
    /// above.
    /// </summary>
    private string _sender_name = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sender_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string sender_name
    {
      get { return _sender_name; }
      set { _sender_name = value; }
    }
    [XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool sender_nameSpecified
    {
      get { return _sender_name != null; }
      // Assigning true does not create a name; assigning false sets the reference to null.
      set { if(value == (_sender_name==null)) _sender_name = value ? this.sender_name : (string)null; }
    }
    private void Resetsender_name() { sender_nameSpecified = false; }
    private bool ShouldSerializesender_name() { return sender_nameSpecified; }
    
    private string _title = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string title
    {
      get { return _title; }
      set { _title = value; }
    }
    [XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool titleSpecified
    {
      get { return _title != null; }
      set { if(value == (_title==null)) _title = value ? this.title : (string)null; }
    }
    private void Resettitle() { titleSpecified = false; }
    private bool ShouldSerializetitle() { return titleSpecified; }
    
    private string _time = null;
    /// <summary>
    /// Tag 4 holds time as a string; the code does no parsing or format checks on it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string time
    {
      get { return _time; }
      set { _time = value; }
    }
    [XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool timeSpecified
    {
      get { return _time != null; }
      set { if(value == (_time==null)) _time = value ? this.time : (string)null; }
    }
    private void Resettime() { timeSpecified = false; }
    private bool ShouldSerializetime() { return timeSpecified; }
    
    /// <summary>
    /// A nullable bool gives three states: null is absent, while false and true are both present
    /// and written as the varint 0 or 1.
    /// </summary>
    private bool? _read = default(bool?);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"read", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool? read
    {
      get { return _read; }
      set { _read = value; }
    }
    [XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool readSpecified
    {
      get { return _read != null; }
      // Assigning false clears read to null, which differs from read = false: the first omits the
      // field, the second writes a zero.
      set { if(value == (_read==null)) _read = value ? this.read : (bool?)null; }
    }
    private void Resetread() { readSpecified = false; }
    private bool ShouldSerializeread() { return readSpecified; }
    
    /// <summary>
    /// Tag 6, long varint; a negative uid would take ten bytes.
    /// </summary>
    private long? _sender_uid = default(long?);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"sender_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long? sender_uid
    {
      get { return _sender_uid; }
      set { _sender_uid = value; }
    }
    [XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool sender_uidSpecified
    {
      get { return _sender_uid != null; }
      set { if(value == (_sender_uid==null)) _sender_uid = value ? this.sender_uid : (long?)null; }
    }
    private void Resetsender_uid() { sender_uidSpecified = false; }
    private bool ShouldSerializesender_uid() { return sender_uidSpecified; }

    private string _content = null;
    /// <summary>
    /// Tag 7, string, length-delimited.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string content
    {
      get { return _content; }
      set { _content = value; }
    }
    [XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool contentSpecified
    {
      get { return _content != null; }
      set { if(value == (_content==null)) _content = value ? this.content : (string)null; }
    }
    private void Resetcontent() { contentSpecified = false; }
    private bool ShouldSerializecontent() { return contentSpecified; }

    private string _chessname = null;
    /// <summary>
    /// Tag 8, string, stored and sent as given.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"chessname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string chessname
    {
      get { return _chessname; }
      set { _chessname = value; }
    }
    [XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool chessnameSpecified
    {
      get { return _chessname != null; }
      set { if(value == (_chessname==null)) _chessname = value ? this.chessname : (string)null; }
    }
    private void Resetchessname() { chessnameSpecified = false; }
    private bool ShouldSerializechessname() { return chessnameSpecified; }

    private string _chessdata = null;
    /// <summary>
    /// Tag 9, string; the code applies no length limit or structure to the data.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"chessdata", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string chessdata
    {
      get { return _chessdata; }
      set { _chessdata = value; }
    }
    [XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool chessdataSpecified
    {
      get { return _chessdata != null; }
      set { if(value == (_chessdata==null)) _chessdata = value ? this.chessdata : (string)null; }
    }
    private void Resetchessdata() { chessdataSpecified = false; }
    private bool ShouldSerializechessdata() { return chessdataSpecified; }

    /// <summary>
    /// An optional int under tag 10, key byte (10 &lt;&lt; 3) | 0 = 0x50; null leaves it out of the
    /// message.
    /// </summary>
    private int? _child_type_flag = default(int?);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"child_type_flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? child_type_flag
    {
      get { return _child_type_flag; }
      set { _child_type_flag = value; }
    }
    [XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool child_type_flagSpecified
    {
      get { return _child_type_flag != null; }
      // Same rule as the other Specified setters: false clears to null and true keeps whatever is
      // already there.
      set { if(value == (_child_type_flag==null)) _child_type_flag = value ? this.child_type_flag : (int?)null; }
    }
    private void Resetchild_type_flag() { child_type_flagSpecified = false; }
    private bool ShouldSerializechild_type_flag() { return child_type_flagSpecified; }
    /// <summary>
    /// Per-instance storage for undeclared tags, as in SysMsgChildTypeArgs; it is not shared
    /// between messages.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Reached only through IExtensible; the shared Extensible helper creates the storage on demand
    /// when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
