/*
 * Protobuf-net request pairing a required 64-bit qipu_id at tag 1 with a required 32-bit hand at
 * tag 2. Both values are always written, even when they are 0.
 */
using System;
using ProtoBuf;
namespace proto
{
  
  [Serializable, ProtoContract(Name=@"QueuePosReq")]
  public class QueuePosReq : ProtoBuf.IExtensible
  {
    private long _qipu_id;
    private int _hand;
    
    [ProtoMember(1, IsRequired = true, Name=@"qipu_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public long qipu_id
    {
      get { return _qipu_id;}
      set { _qipu_id = value; }
    }
    /// <summary>
    /// Required fields get no Specified property or ShouldSerialize hook, so hand cannot be marked
    /// as absent.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name=@"hand", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int hand
    {
      get { return _hand;}
      set { _hand = value; }
    }
    
    private IExtension extensionObject;
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
