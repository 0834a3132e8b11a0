/*
 * Declares a protobuf-net message of eighteen optional fields: numbers and strings describing one
 * player, numbered 1 to 18 on the wire. Each field is a nullable backing store, where null means
 * "absent", exposed through a plain property. Each also has a companion XxxSpecified flag and
 * private ShouldSerializeXxx/ResetXxx methods, all keyed off that same null test, so protobuf-net,
 * XmlSerializer and the component model agree on whether a field is present. Bytes the serializer
 * cannot map to a member are kept in an extension object, so they are not lost when the message is
 * written back out.
 */
namespace WelteRex
{
  /// <summary>
  /// Serializable allows runtime binary serialization of the instance. ProtoContract marks the
  /// class for protobuf-net, and its Name gives the message name used in generated schemas.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerInfo")]
  public class PlayerInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Leaves every field null, so a fresh instance serializes to zero bytes. After decoding, each
    /// field absent from the input likewise stays null.
    /// </summary>
    public PlayerInfo() {}
    
    /// <summary>
    /// Null is the sole "not present" marker; there is no separate has-bit, so a present zero and
    /// an absent field stay distinct.
    /// </summary>
    private int? _result = default(int?);
    /// <summary>
    /// The field number, not the Name, identifies the value on the wire; changing it breaks
    /// compatibility with existing data. TwosComplement writes a plain varint, so a negative int
    /// such as -1 takes ten bytes rather than the one ZigZag encoding would use.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// XmlIgnore keeps the flag itself from being written as an element, and Browsable(false) hides
    /// it from property grids. The getter simply reports whether the backing field is non-null.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool resultSpecified
    {
      get { return this._result != null; }
      // The setter acts only when value equals the current "is null" state. Assigning false to a
      // field that holds 5 makes false == false, so it is set to null; assigning the state it
      // already reports changes nothing.
      set { if (value == (this._result == null)) _result = value ? this.result : (int?)null; }
    }
    /// <summary>
    /// Found by reflection through the ShouldSerialize+member-name convention, so it must stay
    /// named after the property even though nothing in the class calls it; returning false omits
    /// field 1 from the output.
    /// </summary>
    private bool ShouldSerializeresult() { return resultSpecified; }
    /// <summary>
    /// Reset+member-name is the component-model convention for restoring a default; here it clears
    /// the value to null via the Specified setter.
    /// </summary>
    private void Resetresult() { resultSpecified = false; }
    
    /// <summary>
    /// Unsigned, so TwosComplement and plain varint coincide: values up to 4294967295 take at most
    /// five bytes and none can be negative.
    /// </summary>
    private uint? _uid = default(uint?);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint? uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool uidSpecified
    {
      get { return this._uid != null; }
      set { if (value == (this._uid == null)) _uid = value ? this.uid : (uint?)null; }
    }
    private bool ShouldSerializeuid() { return uidSpecified; }
    private void Resetuid() { uidSpecified = false; }
    
    /// <summary>
    /// Same nullable pattern as result, at field 3; its getter, Specified flag and helpers all test
    /// this one backing field.
    /// </summary>
    private int? _account_type = default(int?);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"account_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? account_type
    {
      get { return _account_type; }
      set { _account_type = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool account_typeSpecified
    {
      get { return this._account_type != null; }
      set { if (value == (this._account_type == null)) _account_type = value ? this.account_type : (int?)null; }
    }
    private bool ShouldSerializeaccount_type() { return account_typeSpecified; }
    private void Resetaccount_type() { account_typeSpecified = false; }
    
    /// <summary>
    /// Field 4, encoded exactly like account_type.
    /// </summary>
    private int? _client_type = default(int?);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"client_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? client_type
    {
      get { return _client_type; }
      set { _client_type = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool client_typeSpecified
    {
      get { return this._client_type != null; }
      set { if (value == (this._client_type == null)) _client_type = value ? this.client_type : (int?)null; }
    }
    private bool ShouldSerializeclient_type() { return client_typeSpecified; }
    private void Resetclient_type() { client_typeSpecified = false; }
    
    /// <summary>
    /// For strings only null means absent: an empty string is non-null, so it counts as specified
    /// and is written as a zero-length field.
    /// </summary>
    private string _user_name = default(string);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string user_name
    {
      get { return _user_name; }
      set { _user_name = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool user_nameSpecified
    {
      get { return this._user_name != null; }
      // Assigning false sets the string to null, which is what drops it from the output; assigning
      // "" instead would keep it present.
      set { if (value == (this._user_name == null)) _user_name = value ? this.user_name : (string)null; }
    }
    private bool ShouldSerializeuser_name() { return user_nameSpecified; }
    private void Resetuser_name() { user_nameSpecified = false; }
    
    /// <summary>
    /// Field 6, a length-delimited string with the same null-means-absent rule as user_name.
    /// </summary>
    private string _english_name = default(string);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"english_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string english_name
    {
      get { return _english_name; }
      set { _english_name = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool english_nameSpecified
    {
      get { return this._english_name != null; }
      set { if (value == (this._english_name == null)) _english_name = value ? this.english_name : (string)null; }
    }
    private bool ShouldSerializeenglish_name() { return english_nameSpecified; }
    private void Resetenglish_name() { english_nameSpecified = false; }
    
    /// <summary>
    /// Field 7, a string handled like the two before it.
    /// </summary>
    private string _openid = default(string);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"openid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string openid
    {
      get { return _openid; }
      set { _openid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool openidSpecified
    {
      get { return this._openid != null; }
      set { if (value == (this._openid == null)) _openid = value ? this.openid : (string)null; }
    }
    private bool ShouldSerializeopenid() { return openidSpecified; }
    private void Resetopenid() { openidSpecified = false; }
    
    /// <summary>
    /// Field 8, signed int with the same ten-byte cost for negative values noted at field 1.
    /// </summary>
    private int? _country = default(int?);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"country", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? country
    {
      get { return _country; }
      set { _country = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool countrySpecified
    {
      get { return this._country != null; }
      set { if (value == (this._country == null)) _country = value ? this.country : (int?)null; }
    }
    private bool ShouldSerializecountry() { return countrySpecified; }
    private void Resetcountry() { countrySpecified = false; }
    
    /// <summary>
    /// Field 9, signed int following the same pattern.
    /// </summary>
    private int? _faceid = default(int?);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"faceid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? faceid
    {
      get { return _faceid; }
      set { _faceid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool faceidSpecified
    {
      get { return this._faceid != null; }
      set { if (value == (this._faceid == null)) _faceid = value ? this.faceid : (int?)null; }
    }
    private bool ShouldSerializefaceid() { return faceidSpecified; }
    private void Resetfaceid() { faceidSpecified = false; }
    
    /// <summary>
    /// Field 10, unsigned like uid, so it holds 0 to 4294967295 and is never negative.
    /// </summary>
    private uint? _register_time = default(uint?);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"register_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint? register_time
    {
      get { return _register_time; }
      set { _register_time = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool register_timeSpecified
    {
      get { return this._register_time != null; }
      set { if (value == (this._register_time == null)) _register_time = value ? this.register_time : (uint?)null; }
    }
    private bool ShouldSerializeregister_time() { return register_timeSpecified; }
    private void Resetregister_time() { register_timeSpecified = false; }
    
    /// <summary>
    /// Field 11, signed int.
    /// </summary>
    private int? _gender = default(int?);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"gender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? gender
    {
      get { return _gender; }
      set { _gender = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool genderSpecified
    {
      get { return this._gender != null; }
      set { if (value == (this._gender == null)) _gender = value ? this.gender : (int?)null; }
    }
    private bool ShouldSerializegender() { return genderSpecified; }
    private void Resetgender() { genderSpecified = false; }
    
    /// <summary>
    /// Field 12, unsigned 32-bit like uid and register_time.
    /// </summary>
    private uint? _gameuin = default(uint?);
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"gameuin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint? gameuin
    {
      get { return _gameuin; }
      set { _gameuin = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool gameuinSpecified
    {
      get { return this._gameuin != null; }
      set { if (value == (this._gameuin == null)) _gameuin = value ? this.gameuin : (uint?)null; }
    }
    private bool ShouldSerializegameuin() { return gameuinSpecified; }
    private void Resetgameuin() { gameuinSpecified = false; }
    
    /// <summary>
    /// Field 13, signed int.
    /// </summary>
    private int? _dan = default(int?);
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"dan", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? dan
    {
      get { return _dan; }
      set { _dan = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool danSpecified
    {
      get { return this._dan != null; }
      set { if (value == (this._dan == null)) _dan = value ? this.dan : (int?)null; }
    }
    private bool ShouldSerializedan() { return danSpecified; }
    private void Resetdan() { danSpecified = false; }
    
    /// <summary>
    /// The only 64-bit member; a value such as 5000000000 fits here but would overflow the int and
    /// uint fields. Negatives still take ten bytes under TwosComplement.
    /// </summary>
    private long? _gold = default(long?);
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long? gold
    {
      get { return _gold; }
      set { _gold = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool goldSpecified
    {
      get { return this._gold != null; }
      set { if (value == (this._gold == null)) _gold = value ? this.gold : (long?)null; }
    }
    private bool ShouldSerializegold() { return goldSpecified; }
    private void Resetgold() { goldSpecified = false; }
    
    /// <summary>
    /// Field 15, signed int.
    /// </summary>
    private int? _friendship = default(int?);
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"friendship", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? friendship
    {
      get { return _friendship; }
      set { _friendship = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool friendshipSpecified
    {
      get { return this._friendship != null; }
      set { if (value == (this._friendship == null)) _friendship = value ? this.friendship : (int?)null; }
    }
    private bool ShouldSerializefriendship() { return friendshipSpecified; }
    private void Resetfriendship() { friendshipSpecified = false; }
    
    /// <summary>
    /// Field 16, signed int.
    /// </summary>
    private int? _status = default(int?);
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? status
    {
      get { return _status; }
      set { _status = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool statusSpecified
    {
      get { return this._status != null; }
      set { if (value == (this._status == null)) _status = value ? this.status : (int?)null; }
    }
    private bool ShouldSerializestatus() { return statusSpecified; }
    private void Resetstatus() { statusSpecified = false; }
    
    /// <summary>
    /// Field 17, a string; as with the other strings, only null omits it from the output.
    /// </summary>
    private string _picture_url = default(string);
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"picture_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string picture_url
    {
      get { return _picture_url; }
      set { _picture_url = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool picture_urlSpecified
    {
      get { return this._picture_url != null; }
      set { if (value == (this._picture_url == null)) _picture_url = value ? this.picture_url : (string)null; }
    }
    private bool ShouldSerializepicture_url() { return picture_urlSpecified; }
    private void Resetpicture_url() { picture_urlSpecified = false; }
    
    /// <summary>
    /// Highest field number used, 18; any new member needs a number not already taken, so that old
    /// and new data decode consistently.
    /// </summary>
    private int? _vip = default(int?);
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? vip
    {
      get { return _vip; }
      set { _vip = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool vipSpecified
    {
      get { return this._vip != null; }
      set { if (value == (this._vip == null)) _vip = value ? this.vip : (int?)null; }
    }
    private bool ShouldSerializevip() { return vipSpecified; }
    private void Resetvip() { vipSpecified = false; }
    
    /// <summary>
    /// Lazily created store for data the contract does not map to a member; it stays null until
    /// protobuf-net asks for it with createIfMissing set.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Implemented explicitly, so it is reachable only through an IExtensible reference. The shared
    /// helper takes the field by ref so it can create and assign the store on first request, then
    /// return the same instance afterwards.
    /// </summary>
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
