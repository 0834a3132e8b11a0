/*
 * Protobuf-net request with a single required uid at tag 1. Because the field is required, its
 * value is written even when it is 0, and any unknown fields received are kept in the extension
 * object.
 */
using System;
using ProtoBuf;
namespace proto
{
  
  [Serializable, ProtoContract(Name=@"ChessBookReq")]
  public class ChessBookReq : ProtoBuf.IExtensible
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
