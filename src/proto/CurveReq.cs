/*
 * Protobuf-net request with a required uid and qipu_id and an optional clienttype. The tag numbers
 * 1 to 3 are each field's identity on the wire, so changing them breaks decoding by any peer that
 * uses the same message. clienttype is stored as a nullable int and is written only while it holds
 * a value.
 */
using System;
using ProtoBuf;
namespace proto
{
  
  [Serializable, ProtoContract(Name=@"CurveReq")]
  public class CurveReq : ProtoBuf.IExtensible
  {
    private long _uid;
    private long _qipu_id;
    private int? _clienttype;
    
    [ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public long uid
    {
      get { return _uid;}
      set { _uid = value; }
    }
    [ProtoMember(2, IsRequired = true, Name=@"qipu_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public long qipu_id
    {
      get { return _qipu_id;}
      set { _qipu_id = value; }
    }
    [ProtoMember(3, IsRequired = false, Name=@"clienttype", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int? clienttype
    {
      get { return _clienttype;}
      set { _clienttype = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool clienttypeSpecified
    {
      get { return _clienttype != null; }
      // Only a false assignment has any effect, and it sets clienttype to null. A true assignment
      // keeps whatever clienttype already holds.
      set { if (value == (_clienttype == null)) _clienttype = value ? this.clienttype : (int?)null; }
    }
    private bool ShouldSerializeclienttype() { return clienttypeSpecified; }
    private void Resetclienttype() { clienttypeSpecified = false; }
    
    private IExtension extensionObject;
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
