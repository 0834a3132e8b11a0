/*
 * Protobuf-net request holding only a required uid at tag 1. The uid is encoded as a varint and
 * written even when it is 0, and any extra tags received are kept in the extension object.
 */
using System;
using ProtoBuf;
namespace proto
{
  
  [Serializable, ProtoContract(Name=@"CurveTimesReq")]
  public class CurveTimesReq : ProtoBuf.IExtensible
  {
    private long _uid;

    [ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public long uid
    {
      get { return _uid;}
      set { _uid = value; }
    }
    
    private IExtension extensionObject;
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
