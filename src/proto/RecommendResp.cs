/*
 * Protobuf-net response with a required errcode at tag 1 and optional uid, hand, result,
 * rec_lefttimes and rec_usetimes at tags 2 to 6. Each optional field is held in a nullable or
 * reference-typed backing field. Its Specified property and private ShouldSerialize and Reset
 * hooks, which the serializer finds by name, tie presence on the wire to that field not being
 * null. A reader can therefore tell an omitted count from one sent as 0. Fields the class does not
 * declare are stored in the extension object and written back out.
 */
using System;
using ProtoBuf;
namespace proto
{
  
  [Serializable, ProtoContract(Name=@"RecommendResp")]
  public class RecommendResp : ProtoBuf.IExtensible
  {
    private int _errcode;
    private long? _uid;
    private int? _hand;
    /// <summary>
    /// result is a string, so plain null, rather than a nullable wrapper, is what marks it absent
    /// for resultSpecified.
    /// </summary>
    private string _result;
    private int? _rec_lefttimes;
    private int? _rec_usetimes;
    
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
      set { if (value == (_uid == null)) _uid = value ? this.uid : (long?)null; }
    }
    private bool ShouldSerializeuid() { return uidSpecified; }
    private void Resetuid() { uidSpecified = false; }
    
    [ProtoMember(3, IsRequired = false, Name=@"hand", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int? hand
    {
      get { return _hand;}
      set { _hand = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool handSpecified
    {
      get { return _hand != null; }
      set { if (value == (_hand == null)) _hand = value ? this.hand : (int?)null; }
    }
    private bool ShouldSerializehand() { return handSpecified; }
    private void Resethand() { handSpecified = false; }
    
    /// <summary>
    /// DataFormat.Default writes the string as a length-prefixed UTF-8 field.
    /// </summary>
    [ProtoMember(4, IsRequired = false, Name=@"result", DataFormat = ProtoBuf.DataFormat.Default)]
    public string result
    {
      get { return _result;}
      set { _result = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool resultSpecified
    {
      get { return _result != null; }
      // The cast to string matches the nullable casts in the other setters. Setting false clears
      // result, while setting true re-reads the current value and leaves it unchanged.
      set { if (value == (_result == null)) _result = value ? this.result : (string)null; }
    }
    private bool ShouldSerializeresult() { return resultSpecified; }
    private void Resetresult() { resultSpecified = false; }
    
    [ProtoMember(5, IsRequired = false, Name=@"rec_lefttimes", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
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
    
    [ProtoMember(6, IsRequired = false, Name=@"rec_usetimes", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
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
    /// <summary>
    /// Reset works through rec_usetimesSpecified, so clearing the field and switching off its
    /// Specified flag are the same operation.
    /// </summary>
    private void Resetrec_usetimes() { rec_usetimesSpecified = false; }
    
    private IExtension extensionObject;
    /// <summary>
    /// When createIfMissing is false, callers that only read get back the current store, which may
    /// be null, instead of allocating an extension store they do not need.
    /// </summary>
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
