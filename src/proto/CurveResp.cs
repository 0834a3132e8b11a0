/*
 * Protobuf-net response with a required errcode and uid, a repeated list of float winrate values,
 * and optional rec_lefttimes and rec_usetimes counts. The optional counts live in nullable fields.
 * Their Specified properties and private ShouldSerialize and Reset hooks decide whether each count
 * is written, so a null count is left out. Unrecognized tags are kept in the extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace proto
{
  
  [Serializable, ProtoContract(Name=@"CurveResp")]
  public class CurveResp : ProtoBuf.IExtensible
  {
    private int _errcode;
    private long _uid;
    /// <summary>
    /// The list is created once and has no setter, so it is never null. Deserialization adds items
    /// to this same instance, and callers fill it with Add rather than by replacing it.
    /// </summary>
    private readonly List<float> _winrate = new List<float>();
    private int? _rec_lefttimes;
    private int? _rec_usetimes;
    
    [ProtoMember(1, IsRequired = true, Name=@"errcode", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int errcode
    {
      get { return _errcode;}
      set { _errcode = value; }
    }
    [ProtoMember(2, IsRequired = true, Name=@"uid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public long uid
    {
      get { return _uid;}
      set { _uid = value; }
    }
    /// <summary>
    /// FixedSize writes each float as four bytes. No packing option is set, so every element is
    /// written with its own tag 3.
    /// </summary>
    [ProtoMember(3, Name=@"winrate", DataFormat = ProtoBuf.DataFormat.FixedSize)]
    public List<float> winrate
    {
      get { return _winrate; }
    }
    [ProtoMember(4, IsRequired = false, Name=@"rec_lefttimes", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int? rec_lefttimes
    {
      get { return _rec_lefttimes;}
      set { _rec_lefttimes = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool rec_lefttimesSpecified
    {
      get { return _rec_lefttimes != null; }
      set { if (value == (_rec_lefttimes == null)) _rec_lefttimes = value ? this.rec_lefttimes : (int?)null; }
    }
    private bool ShouldSerializerec_lefttimes() { return rec_lefttimesSpecified; }
    private void Resetrec_lefttimes() { rec_lefttimesSpecified = false; }
    
    [ProtoMember(5, IsRequired = false, Name=@"rec_usetimes", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int? rec_usetimes
    {
      get { return _rec_usetimes;}
      set { _rec_usetimes = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool rec_usetimesSpecified
    {
      get { return _rec_usetimes != null; }
      set { if (value == (_rec_usetimes == null)) _rec_usetimes = value ? this.rec_usetimes : (int?)null; }
    }
    private bool ShouldSerializerec_usetimes() { return rec_usetimesSpecified; }
    private void Resetrec_usetimes() { rec_usetimesSpecified = false; }
    
    private IExtension extensionObject;
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
