/*
 * Protobuf-net response with a required errcode at tag 1 and optional qipu_id, hand and pos at
 * tags 2 to 4. Each optional field is a nullable value with a Specified property and private
 * ShouldSerialize and Reset hooks. The serializer writes such a field only when it is set, and
 * clears it on reset. The extension object holds unknown tags so they can be written back out.
 */
using System;
using ProtoBuf;
namespace proto
{
  
  [Serializable, ProtoContract(Name=@"QueuePosResp")]
  public class QueuePosResp : ProtoBuf.IExtensible
  {
    private int _errcode;
    private long? _qipu_id;
    private int? _hand;
    private int? _pos;
    
    [ProtoMember(1, IsRequired = true, Name=@"errcode", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int errcode
    {
      get { return _errcode;}
      set { _errcode = value; }
    }
    [ProtoMember(2, IsRequired = false, Name=@"qipu_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public long? qipu_id
    {
      get { return _qipu_id;}
      set { _qipu_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool qipu_idSpecified
    {
      get { return _qipu_id != null; }
      // The test compares value with the current null state, so only a false assignment on a set
      // qipu_id changes anything.
      set { if (value == (_qipu_id == null)) _qipu_id = value ? this.qipu_id : (long?)null; }
    }
    private bool ShouldSerializeqipu_id() { return qipu_idSpecified; }
    private void Resetqipu_id() { qipu_idSpecified = false; }
    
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
      // Specified is derived from the field itself, so assigning hand = null and assigning
      // handSpecified = false have the same effect.
      get { return _hand != null; }
      set { if (value == (_hand == null)) _hand = value ? this.hand : (int?)null; }
    }
    private bool ShouldSerializehand() { return handSpecified; }
    private void Resethand() { handSpecified = false; }
    
    [ProtoMember(4, IsRequired = false, Name=@"pos", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int? pos
    {
      get { return _pos;}
      set { _pos = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool posSpecified
    {
      get { return _pos != null; }
      set { if (value == (_pos == null)) _pos = value ? this.pos : (int?)null; }
    }
    private bool ShouldSerializepos() { return posSpecified; }
    /// <summary>
    /// These private hooks are found by reflection through the ShouldSerialize and Reset name
    /// pattern. Renaming pos without also renaming them disconnects the hooks.
    /// </summary>
    private void Resetpos() { posSpecified = false; }
    
    private IExtension extensionObject;
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
