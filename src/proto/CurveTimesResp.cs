/*
 * Protobuf-net response with a required errcode and three optional values: uid, curve_lefttimes
 * and curve_usetimes. Each optional value has a nullable backing field. Its Specified property and
 * the private ShouldSerialize and Reset hooks, which the serializer looks up by name, tie presence
 * on the wire to that field being non-null. A receiver can therefore tell a missing count from one
 * sent as 0.
 */
using System;
using ProtoBuf;
namespace proto
{
  
  [Serializable, ProtoContract(Name=@"CurveTimesResp")]
  public class CurveTimesResp : ProtoBuf.IExtensible
  {
    private int _errcode;
    private long? _uid;
    private int? _curve_lefttimes;
    private int? _curve_usetimes;
    
    [ProtoMember(1, IsRequired = true, Name=@"errcode", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int errcode
    {
      get { return _errcode;}
      set { _errcode = value; }
    }
    [ProtoMember(2, IsRequired = false, Name=@"uid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public long? uid
    {
      get { return _uid;}
      set { _uid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool uidSpecified
    {
      get { return _uid != null; }
      // Trace: with uid null, assigning true tests true == true and re-assigns the null uid, so
      // nothing changes. With uid 7, assigning false tests false == false and sets uid to null.
      set { if (value == (_uid == null)) _uid = value ? this.uid : (long?)null; }
    }
    private bool ShouldSerializeuid() { return uidSpecified; }
    /// <summary>
    /// Reset is the serializer's hook for restoring the default, which here means clearing uid
    /// through uidSpecified.
    /// </summary>
    private void Resetuid() { uidSpecified = false; }
    
    [ProtoMember(3, IsRequired = false, Name=@"curve_lefttimes", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int? curve_lefttimes
    {
      get { return _curve_lefttimes;}
      set { _curve_lefttimes = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool curve_lefttimesSpecified
    {
      get { return _curve_lefttimes != null; }
      set { if (value == (_curve_lefttimes == null)) _curve_lefttimes = value ? this.curve_lefttimes : (int?)null; }
    }
    private bool ShouldSerializecurve_lefttimes() { return curve_lefttimesSpecified; }
    private void Resetcurve_lefttimes() { curve_lefttimesSpecified = false; }
    
    [ProtoMember(4, IsRequired = false, Name=@"curve_usetimes", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int? curve_usetimes
    {
      get { return _curve_usetimes;}
      set { _curve_usetimes = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool curve_usetimesSpecified
    {
      get { return _curve_usetimes != null; }
      set { if (value == (_curve_usetimes == null)) _curve_usetimes = value ? this.curve_usetimes : (int?)null; }
    }
    private bool ShouldSerializecurve_usetimes() { return curve_usetimesSpecified; }
    private void Resetcurve_usetimes() { curve_usetimesSpecified = false; }
    
    private IExtension extensionObject;
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
