/*
 * Protobuf-net request with required uid, qipu_id and hand at tags 1 to 3 and an optional
 * clienttype at tag 4. The required values are always written, even when they are 0. clienttype
 * stays off the wire until it is assigned, through its nullable field and its Specified and
 * ShouldSerialize members. Unknown fields are kept in the extension object.
 */
using System;
using ProtoBuf;
namespace proto
{
  
  [Serializable, ProtoContract(Name=@"RecommendReq")]
  public class RecommendReq : ProtoBuf.IExtensible
  {
    private long _uid;
    private long _qipu_id;
    private int _hand;
    /// <summary>
    /// Null here means clienttype is absent: ShouldSerializeclienttype then returns false and no
    /// tag 4 is written.
    /// </summary>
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
    [ProtoMember(3, IsRequired = true, Name=@"hand", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int hand
    {
      get { return _hand;}
      set { _hand = value; }
    }
    [ProtoMember(4, IsRequired = false, Name=@"clienttype", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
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
      // Assigning false drops clienttype, while assigning true does not create a value.
      set { if (value == (_clienttype == null)) _clienttype = value ? this.clienttype : (int?)null; }
    }
    private bool ShouldSerializeclienttype() { return clienttypeSpecified; }
    private void Resetclienttype() { clienttypeSpecified = false; }
    
    private IExtension extensionObject;
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
