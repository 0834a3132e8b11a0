/*
 * Protobuf-net request with two required fields, uid at tag 1 and page at tag 2, both encoded as
 * plain varints.
 */
using System;
using ProtoBuf;
namespace proto
{
  
  [Serializable, ProtoContract(Name=@"ChessBookReqMobile")]
  public class ChessBookReqMobile : ProtoBuf.IExtensible
  {
    private long _uid;
    private int _page;
    
    [ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public long uid
    {
      get { return _uid;}
      set { _uid = value; }
    }
    /// <summary>
    /// Twos-complement varint applies no zigzag step, so a negative page would take ten bytes on
    /// the wire.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name=@"page", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int page
    {
      get { return _page;}
      set { _page = value; }
    }
    
    private IExtension extensionObject;
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
