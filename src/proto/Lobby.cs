/*
 * Declares the protobuf-net message contracts for a lobby protocol. LobbySvrInfo describes one
 * server with a required id and thirteen optional fields. LoginChatGroupToClient carries three
 * required values. ProxyLineInfo groups ProxyAddressInfo entries under a named line. Each property
 * binds to a numbered wire field through its ProtoMember attribute, and the serializer reads and
 * writes those fields directly. For optional fields, being present on the wire is tied to the
 * backing value being non-null through paired Specified properties and ShouldSerialize methods.
 * Each class keeps fields it does not recognise in an extension object exposed through
 * IExtensible.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace proto {

  #region Messages
  /// <summary>
  /// Wire field numbers 1 to 14 are the contract. Renumbering or reusing one breaks compatibility
  /// with peers that already encode this message, while renaming a C# property does not.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = "LobbySvrInfo")]
    [global::System.Serializable]
    public class LobbySvrInfo : global::ProtoBuf.IExtensible
    {
      public LobbySvrInfo() {}
      
      /// <summary>
      /// Field 1 is required, so it is written on every serialization, even when it was never set
      /// and still holds 0.
      /// </summary>
      private int _id;
      /// <summary>
      /// TwosComplement writes a plain varint: small positive ids take one or two bytes, but any
      /// negative id is sign-extended and takes ten bytes.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int id
      {
        get { return _id; }
        set { _id = value; }
      }
      /// <summary>
      /// A null backing value means the field is absent; an empty string is a present value and is
      /// written.
      /// </summary>
      private string _name = default(string);
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string name
      {
        get { return _name; }
        set { _name = value; }
      }
      /// <summary>
      /// Same field, as a present or absent flag: true exactly when the backing string is non-null.
      /// Setting it to false while a value is held clears that value to null.
      /// </summary>
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool nameSpecified
      {
        get { return _name != null; }
        set
        {
          // The branch runs only when the requested flag differs from the current state, so
          // setting the flag to its current value changes nothing.
          if (value == (_name == null))
            _name =value ? this.name : (string) null;
        }
      }
      /// <summary>
      /// The serializer looks this up by its name pattern and skips field 2 whenever it returns
      /// false, that is, whenever name is null.
      /// </summary>
      private bool ShouldSerializename()
      {
        return nameSpecified;
      }
      /// <summary>
      /// Clears name by routing through nameSpecified, so every way of clearing the field goes
      /// through the same path.
      /// </summary>
      private void Resetname()
      {
        nameSpecified = false;
      }
      /// <summary>
      /// Nullable so that absent and zero stay distinct: peoplecnt = 0 still writes field 3 with
      /// the value 0, while null omits the field.
      /// </summary>
      private int? _peoplecnt;
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"peoplecnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int? peoplecnt
      {
        get { return _peoplecnt; }
        set { _peoplecnt = value; }
      }
      /// <summary>
      /// True exactly when peoplecnt holds a value. Assigning false drops the value back to null,
      /// so field 3 is left off the wire.
      /// </summary>
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool peoplecntSpecified
      {
        get { return _peoplecnt != null; }
        set
        {
          if (value == (_peoplecnt == null))
            _peoplecnt =value ? this.peoplecnt : (int?) null;
        }
      }
      /// <summary>
      /// Returns false while peoplecnt is null, which tells the serializer to omit field 3.
      /// </summary>
      private bool ShouldSerializepeoplecnt()
      {
        return peoplecntSpecified;
      }
      private void Resetpeoplecnt()
      {
        peoplecntSpecified = false;
      }
      /// <summary>
      /// Optional field 4 follows the same nullable-plus-Specified pattern as peoplecnt.
      /// </summary>
      private int? _roomcnt;
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"roomcnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int? roomcnt
      {
        get { return _roomcnt; }
        set { _roomcnt = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool roomcntSpecified
      {
        get { return _roomcnt != null; }
        set
        {
          if (value == (_roomcnt == null))
            _roomcnt =value ? this.roomcnt : (int?) null;
        }
      }
      /// <summary>
      /// Omits field 4 while roomcnt is null.
      /// </summary>
      private bool ShouldSerializeroomcnt()
      {
        return roomcntSpecified;
      }
      private void Resetroomcnt()
      {
        roomcntSpecified = false;
      }
      /// <summary>
      /// Optional string field 5. Null means absent and an empty string is written; the serializer
      /// does not check the address format.
      /// </summary>
      private string _ip = default(string);
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string ip
      {
        get { return _ip; }
        set { _ip = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool ipSpecified
      {
        get { return _ip != null; }
        set
        {
          if (value == (_ip == null))
            _ip =value ? this.ip : (string) null;
        }
      }
      /// <summary>
      /// Omits field 5 while ip is null.
      /// </summary>
      private bool ShouldSerializeip()
      {
        return ipSpecified;
      }
      private void Resetip()
      {
        ipSpecified = false;
      }
      /// <summary>
      /// Optional field 6. It is stored as int? rather than a port-sized type, so the serializer
      /// accepts any int range.
      /// </summary>
      private int? _port;
      [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"port", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int? port
      {
        get { return _port; }
        set { _port = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool portSpecified
      {
        get { return _port != null; }
        set
        {
          if (value == (_port == null))
            _port =value ? this.port : (int?) null;
        }
      }
      private bool ShouldSerializeport()
      {
        return portSpecified;
      }
      private void Resetport()
      {
        portSpecified = false;
      }
      /// <summary>
      /// Optional field 7 uses the same nullable pattern. Its meaning is not interpreted anywhere
      /// in this code.
      /// </summary>
      private int? _country;
      [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"country", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int? country
      {
        get { return _country; }
        set { _country = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool countrySpecified
      {
        get { return _country != null; }
        set
        {
          if (value == (_country == null))
            _country =value ? this.country : (int?) null;
        }
      }
      private bool ShouldSerializecountry()
      {
        return countrySpecified;
      }
      private void Resetcountry()
      {
        countrySpecified = false;
      }
      /// <summary>
      /// Optional field 8. Nothing here compares it with peoplecnt; any limit has to be enforced by
      /// the caller.
      /// </summary>
      private int? _maxpeople;
      [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"maxpeople", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int? maxpeople
      {
        get { return _maxpeople; }
        set { _maxpeople = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool maxpeopleSpecified
      {
        get { return _maxpeople != null; }
        set
        {
          if (value == (_maxpeople == null))
            _maxpeople =value ? this.maxpeople : (int?) null;
        }
      }
      private bool ShouldSerializemaxpeople()
      {
        return maxpeopleSpecified;
      }
      private void Resetmaxpeople()
      {
        maxpeopleSpecified = false;
      }
      /// <summary>
      /// Optional field 9, an int? whose values are not constrained here.
      /// </summary>
      private int? _status;
      [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int? status
      {
        get { return _status; }
        set { _status = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool statusSpecified
      {
        get { return _status != null; }
        set
        {
          if (value == (_status == null))
            _status =value ? this.status : (int?) null;
        }
      }
      private bool ShouldSerializestatus()
      {
        return statusSpecified;
      }
      private void Resetstatus()
      {
        statusSpecified = false;
      }
      /// <summary>
      /// Optional field 10, an int? whose values are not constrained here.
      /// </summary>
      private int? _type;
      [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int? type
      {
        get { return _type; }
        set { _type = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool typeSpecified
      {
        get { return _type != null; }
        set
        {
          if (value == (_type == null))
            _type =value ? this.type : (int?) null;
        }
      }
      private bool ShouldSerializetype()
      {
        return typeSpecified;
      }
      private void Resettype()
      {
        typeSpecified = false;
      }
      /// <summary>
      /// Optional field 11 is a second address string, independent of ip. Either one may be present
      /// without the other.
      /// </summary>
      private string _proxy_ip = default(string);
      [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"proxy_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string proxy_ip
      {
        get { return _proxy_ip; }
        set { _proxy_ip = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool proxy_ipSpecified
      {
        get { return _proxy_ip != null; }
        set
        {
          if (value == (_proxy_ip == null))
            _proxy_ip =value ? this.proxy_ip : (string) null;
        }
      }
      private bool ShouldSerializeproxy_ip()
      {
        return proxy_ipSpecified;
      }
      private void Resetproxy_ip()
      {
        proxy_ipSpecified = false;
      }
      /// <summary>
      /// Optional field 12 pairs with proxy_ip only by convention; each is written or omitted on
      /// its own.
      /// </summary>
      private int? _proxy_port;
      [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"proxy_port", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int? proxy_port
      {
        get { return _proxy_port; }
        set { _proxy_port = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool proxy_portSpecified
      {
        get { return _proxy_port != null; }
        set
        {
          if (value == (_proxy_port == null))
            _proxy_port =value ? this.proxy_port : (int?) null;
        }
      }
      private bool ShouldSerializeproxy_port()
      {
        return proxy_portSpecified;
      }
      private void Resetproxy_port()
      {
        proxy_portSpecified = false;
      }
      /// <summary>
      /// Optional field 13, a third independent address string.
      /// </summary>
      private string _chat_ip = default(string);
      [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"chat_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string chat_ip
      {
        get { return _chat_ip; }
        set { _chat_ip = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool chat_ipSpecified
      {
        get { return _chat_ip != null; }
        set
        {
          if (value == (_chat_ip == null))
            _chat_ip =value ? this.chat_ip : (string) null;
        }
      }
      private bool ShouldSerializechat_ip()
      {
        return chat_ipSpecified;
      }
      private void Resetchat_ip()
      {
        chat_ipSpecified = false;
      }
      /// <summary>
      /// Optional field 14 is the last numbered field of this message. A new field needs an unused
      /// number above it.
      /// </summary>
      private int? _chat_port;
      [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"chat_port", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int? chat_port
      {
        get { return _chat_port; }
        set { _chat_port = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool chat_portSpecified
      {
        get { return _chat_port != null; }
        set
        {
          if (value == (_chat_port == null))
            _chat_port =value ? this.chat_port : (int?) null;
        }
      }
      private bool ShouldSerializechat_port()
      {
        return chat_portSpecified;
      }
      private void Resetchat_port()
      {
        chat_portSpecified = false;
      }
      /// <summary>
      /// Holds wire fields with numbers not declared above. It stays null until an extension is
      /// requested or an unknown field is read.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      /// <summary>
      /// Explicit interface implementation, so the extension object is reachable only through an
      /// IExtensible reference. createIfMissing decides whether a null store is created on demand
      /// or returned as null.
      /// </summary>
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Every field in this message is required, so there are no Specified flags or ShouldSerialize
    /// methods. All three values are always written, including defaults of 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "LoginChatGroupToClient")]
    [global::System.Serializable]
    public class LoginChatGroupToClient : global::ProtoBuf.IExtensible
    {
      public LoginChatGroupToClient() {}
      
      private int _serverid;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"serverid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int serverid
      {
        get { return _serverid; }
        set { _serverid = value; }
      }
      /// <summary>
      /// A 64-bit field, still encoded as a varint; large ids take up to ten bytes.
      /// </summary>
      private long _user_id;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public long user_id
      {
        get { return _user_id; }
        set { _user_id = value; }
      }
      /// <summary>
      /// Required field 3, always written even when left at 0.
      /// </summary>
      private int _randint;
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"randint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int randint
      {
        get { return _randint; }
        set { _randint = value; }
      }
      /// <summary>
      /// Unknown-field storage, created on demand exactly as in LobbySvrInfo.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// All four fields are required and are written on every serialization. Unlike LobbySvrInfo,
    /// there is no way to mark one of them as absent.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "ProxyAddressInfo")]
    [global::System.Serializable]
    public class ProxyAddressInfo : global::ProtoBuf.IExtensible
    {
      public ProxyAddressInfo() {}
      
      /// <summary>
      /// Required string field 1. Its value, null included, is handed to the serializer as it
      /// stands, because no ShouldSerialize method is attached to filter it.
      /// </summary>
      private string _ip;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string ip
      {
        get { return _ip; }
        set { _ip = value; }
      }
      private int _port;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"port", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int port
      {
        get { return _port; }
        set { _port = value; }
      }
      /// <summary>
      /// Field 3 reuses the name proxy_ip from LobbySvrInfo, but each message has its own
      /// numbering, so the two are not linked.
      /// </summary>
      private string _proxy_ip;
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"proxy_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string proxy_ip
      {
        get { return _proxy_ip; }
        set { _proxy_ip = value; }
      }
      private int _proxy_port;
      [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"proxy_port", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int proxy_port
      {
        get { return _proxy_port; }
        set { _proxy_port = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Names a line and lists the address pairs it contains, nesting ProxyAddressInfo messages
    /// inside repeated field 3.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "ProxyLineInfo")]
    [global::System.Serializable]
    public class ProxyLineInfo : global::ProtoBuf.IExtensible
    {
      public ProxyLineInfo() {}
      
      private int _id;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int id
      {
        get { return _id; }
        set { _id = value; }
      }
      /// <summary>
      /// Required here, unlike the optional name in LobbySvrInfo, so a line always carries field 2.
      /// </summary>
      private string _name;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string name
      {
        get { return _name; }
        set { _name = value; }
      }
      /// <summary>
      /// Created once at construction and exposed without a setter, so callers and the deserializer
      /// add to this same list rather than replacing it. Deserializing into an existing object
      /// therefore appends entries. An empty list writes nothing for field 3.
      /// </summary>
      private readonly global::System.Collections.Generic.List<proto.ProxyAddressInfo> _proxyaddr_ary = new global::System.Collections.Generic.List<proto.ProxyAddressInfo>();
      /// <summary>
      /// Each element is written as its own length-delimited field-3 entry in list order, and
      /// received entries are appended in the order they arrive.
      /// </summary>
      [global::ProtoBuf.ProtoMember(3, Name=@"proxyaddr_ary", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<proto.ProxyAddressInfo> proxyaddr_ary
      {
        get { return _proxyaddr_ary; }
      }
  
      /// <summary>
      /// Unknown-field storage, used as in the other three messages.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
  #endregion
  
}

#pragma warning restore 1591, 0612, 3021
#endregion
