/*
 * Defines a protobuf-net message with a required string content and two optional numbers, gettime
 * and status. Each optional number is stored in a nullable backing field. Its Specified property
 * and the private ShouldSerialize and Reset hooks, which the serializer finds by name, keep a null
 * field off the wire. The extension object holds any fields this class does not declare, so they
 * survive a read followed by a write.
 */
using System;
using ProtoBuf;
namespace proto
{
  
  [Serializable, ProtoContract(Name=@"ChessBookItem")]
  public class ChessBookItem : ProtoBuf.IExtensible
  {
    private string _content;
    private long? _gettime;
    private int? _status;
    
    [ProtoMember(1, IsRequired = true, Name=@"content", DataFormat = ProtoBuf.DataFormat.Default)]
    public string content
    {
      get { return _content;}
      set { _content = value; }
    }
    [ProtoMember(2, IsRequired = false, Name=@"gettime", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public long? gettime
    {
      get { return _gettime;}
      set { _gettime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool gettimeSpecified
    {
      get { return _gettime != null; }
      // Setting false clears gettime. Setting true while gettime is null re-reads that same null
      // and leaves it null, so gettime is only made present by assigning it directly.
      set { if (value == (_gettime == null)) _gettime = value ? this.gettime : (long?)null; }
    }
    private bool ShouldSerializegettime() { return gettimeSpecified; }
    private void Resetgettime() { gettimeSpecified = false; }
    
    [ProtoMember(3, IsRequired = false, Name=@"status", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int? status
    {
      get { return _status;}
      set { _status = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool statusSpecified
    {
      get { return _status != null; }
      set { if (value == (_status == null)) _status = value ? this.status : (int?)null; }
    }
    private bool ShouldSerializestatus() { return statusSpecified; }
    private void Resetstatus() { statusSpecified = false; }
    
    private IExtension extensionObject;
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
