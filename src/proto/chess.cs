#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace proto
{

    /// <summary>
    /// One element of JiFenQueryResp.items, carried on the wire as a length-delimited submessage.
    /// Only type is required; the other five members stay null until they are assigned or read. The
    /// ProtoContract Name feeds schema text, not the binary encoding, which carries only tag
    /// numbers.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ItemStatus")]
    [global::System.Serializable]
    public class ItemStatus : global::ProtoBuf.IExtensible
    {
    /// <summary>
    /// Because IsRequired is true, protobuf-net writes this field even when it is 0. TwosComplement
    /// means a plain varint: type = 300 encodes as key 0x08 ((1 &lt;&lt; 3) | 0) followed by 0xAC
    /// 0x02. Any negative value takes ten bytes because it is sign-extended to 64 bits.
    /// </summary>
    private int _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Optional fields use a nullable backing field. Null means absent, while any number, including
    /// 0, means present and is written. This lets a reader tell an explicit 0 apart from a field
    /// the sender left out.
    /// </summary>
    private int? _status;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? status
    {
      get { return _status; }
      set { _status = value; }
    }
    /// <summary>
    /// The flag is derived from the backing field and holds no state of its own. XmlIgnore keeps it
    /// out of XML serialization, and Browsable(false) hides it in property grids.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool statusSpecified
    {
      get { return _status != null; }
      // The assignment runs only when the requested flag differs from the current presence.
      // Tracing it: with _status = 5, setting false compares false == false, so _status becomes
      // null; setting false again does nothing. Setting true while _status is null assigns status,
      // which is still null, so a value becomes present only by assigning the status property
      // itself.
      set { if (value == (_status == null)) _status = value ? status : (int?)null; }
    }
    /// <summary>
    /// protobuf-net finds ShouldSerialize plus the member name by reflection and skips the field
    /// when this returns false, so a null status writes no bytes. Renaming the property without
    /// renaming this method and Resetstatus breaks that pairing.
    /// </summary>
    private bool ShouldSerializestatus() => statusSpecified;
    /// <summary>
    /// Reset convention paired with ShouldSerialize: calling it clears the value, the same as
    /// setting statusSpecified to false.
    /// </summary>
    private void Resetstatus() => statusSpecified = false;

    /// <summary>
    /// Same optional pattern as status, at tag 3. Every later nullable member in this document
    /// repeats this property, Specified flag, ShouldSerialize and Reset group, changing only the
    /// type and tag.
    /// </summary>
    private int? _finishtimes;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"finishtimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? finishtimes
    {
      get { return _finishtimes; }
      set { _finishtimes = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool finishtimesSpecified
    {
      get { return _finishtimes != null; }
      set { if (value == (_finishtimes == null)) _finishtimes = value ? finishtimes : (int?)null; }
    }
    private bool ShouldSerializefinishtimes() => finishtimesSpecified;
    private void Resetfinishtimes() => finishtimesSpecified = false;

    /// <summary>
    /// The code sets no relation between totaltimes and finishtimes, so either may be present
    /// without the other.
    /// </summary>
    private int? _totaltimes;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"totaltimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? totaltimes
    {
      get { return _totaltimes; }
      set { _totaltimes = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool totaltimesSpecified
    {
      get { return _totaltimes != null; }
      set { if (value == (_totaltimes == null)) _totaltimes = value ? totaltimes : (int?)null; }
    }
    private bool ShouldSerializetotaltimes() => totaltimesSpecified;
    private void Resettotaltimes() => totaltimesSpecified = false;

    /// <summary>
    /// An int under the same varint encoding, so a negative addedscore is accepted and written in
    /// ten bytes.
    /// </summary>
    private int? _addedscore;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"addedscore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? addedscore
    {
      get { return _addedscore; }
      set { _addedscore = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool addedscoreSpecified
    {
      get { return _addedscore != null; }
      set { if (value == (_addedscore == null)) _addedscore = value ? addedscore : (int?)null; }
    }
    private bool ShouldSerializeaddedscore() => addedscoreSpecified;
    private void Resetaddedscore() => addedscoreSpecified = false;

    /// <summary>
    /// The only string in ItemStatus, written as a length-delimited UTF-8 field with key 0x32 ((6
    /// &lt;&lt; 3) | 2). Presence is a null check, so an empty string counts as present and is sent
    /// with length 0.
    /// </summary>
    private string _friendName;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"friendName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string friendName
    {
      get { return _friendName; }
      set { _friendName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool friendNameSpecified
    {
      get { return _friendName != null; }
      set { if (value == (_friendName == null)) _friendName = value ? friendName : (string)null; }
    }
    private bool ShouldSerializefriendName() => friendNameSpecified;
    private void ResetfriendName() => friendNameSpecified = false;

    /// <summary>
    /// Holds fields read from the wire whose tag numbers this class does not declare. Data from a
    /// peer with more fields therefore survives a read-then-write round trip instead of being
    /// dropped. The field stays null until protobuf-net first has such data to store.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit IExtensible implementation. The library helper creates the store only when
    /// createIfMissing is true; otherwise it returns the current field, which may be null. Passing
    /// the field by ref lets the helper keep the new object on this instance.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

    /// <summary>
    /// Request with a required uid at tag 1 and an optional clienttype at tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"JiFenExchangeReq")]
    [global::System.Serializable]
    public class JiFenExchangeReq : global::ProtoBuf.IExtensible
    {
    /// <summary>
    /// A long under TwosComplement covers the full 64-bit range, and a uid of 0 is still written
    /// because the field is required.
    /// </summary>
    private long _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    /// <summary>
    /// A request built without setting clienttype carries only the uid field on the wire.
    /// </summary>
    private int? _clienttype;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"clienttype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? clienttype
    {
      get { return _clienttype; }
      set { _clienttype = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool clienttypeSpecified
    {
      get { return _clienttype != null; }
      set { if (value == (_clienttype == null)) _clienttype = value ? clienttype : (int?)null; }
    }
    private bool ShouldSerializeclienttype() => clienttypeSpecified;
    private void Resetclienttype() => clienttypeSpecified = false;

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

    /// <summary>
    /// Response whose errcode is always present and whose uid may be omitted. It carries no other
    /// payload.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"JiFenExchangeResp")]
    [global::System.Serializable]
    public class JiFenExchangeResp : global::ProtoBuf.IExtensible
    {
    /// <summary>
    /// errcode is required at tag 1 in every response type in this document, so it is written even
    /// when it is 0.
    /// </summary>
    private int _errcode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"errcode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int errcode
    {
      get { return _errcode; }
      set { _errcode = value; }
    }
    /// <summary>
    /// Here uid is an optional long?, so test uidSpecified before reading .Value. Reading .Value on
    /// an absent uid throws InvalidOperationException.
    /// </summary>
    private long? _uid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long? uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool uidSpecified
    {
      get { return _uid != null; }
      set { if (value == (_uid == null)) _uid = value ? uid : (long?)null; }
    }
    private bool ShouldSerializeuid() => uidSpecified;
    private void Resetuid() => uidSpecified = false;

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

    /// <summary>
    /// Its only field is the required uid, so the encoding is the key byte 0x08 plus the uid
    /// varint; uid = 1 takes two bytes in total.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"JiFenQueryReq")]
    [global::System.Serializable]
    public class JiFenQueryReq : global::ProtoBuf.IExtensible
    {
    private long _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

    /// <summary>
    /// Response with a required errcode, a repeated ItemStatus list at tag 9, and six optional
    /// scalars at tags 3 to 8. Tag numbers, not declaration order, identify fields, so declaring
    /// items before tag 3 leaves the encoding unchanged, while changing any tag number would change
    /// it.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"JiFenQueryResp")]
    [global::System.Serializable]
    public class JiFenQueryResp : global::ProtoBuf.IExtensible
    {
    private int _errcode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"errcode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int errcode
    {
      get { return _errcode; }
      set { _errcode = value; }
    }
    private long? _uid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long? uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool uidSpecified
    {
      get { return _uid != null; }
      set { if (value == (_uid == null)) _uid = value ? uid : (long?)null; }
    }
    private bool ShouldSerializeuid() => uidSpecified;
    private void Resetuid() => uidSpecified = false;

    /// <summary>
    /// A read-only list created once per instance. With no setter, protobuf-net adds decoded
    /// ItemStatus elements to this existing list, and callers fill it with Add. An empty list
    /// writes nothing; each element goes out as its own field with key 0x4A ((9 &lt;&lt; 3) | 2)
    /// followed by its length.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ItemStatus> _items = new global::System.Collections.Generic.List<ItemStatus>();
    [global::ProtoBuf.ProtoMember(9, Name = @"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ItemStatus> items
    {
      get { return _items; }
    }

    /// <summary>
    /// The optional scalars at tags 3 to 8 are independent, and none is checked against another, so
    /// a reader must handle each one being absent.
    /// </summary>
    private int? _replay_times;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"replay_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? replay_times
    {
      get { return _replay_times; }
      set { _replay_times = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool replay_timesSpecified
    {
      get { return _replay_times != null; }
      set { if (value == (_replay_times == null)) _replay_times = value ? replay_times : (int?)null; }
    }
    private bool ShouldSerializereplay_times() => replay_timesSpecified;
    private void Resetreplay_times() => replay_timesSpecified = false;

    /// <summary>
    /// Reading curscore through GetValueOrDefault() turns absence into 0 and loses the difference
    /// between absent and zero.
    /// </summary>
    private int? _curscore;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"curscore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? curscore
    {
      get { return _curscore; }
      set { _curscore = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool curscoreSpecified
    {
      get { return _curscore != null; }
      set { if (value == (_curscore == null)) _curscore = value ? curscore : (int?)null; }
    }
    private bool ShouldSerializecurscore() => curscoreSpecified;
    private void Resetcurscore() => curscoreSpecified = false;

    /// <summary>
    /// latest_time is a long, unlike the int counters around it, so its varint takes up to nine
    /// bytes for large positive values and ten for negative ones.
    /// </summary>
    private long? _latest_time;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"latest_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long? latest_time
    {
      get { return _latest_time; }
      set { _latest_time = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool latest_timeSpecified
    {
      get { return _latest_time != null; }
      set { if (value == (_latest_time == null)) _latest_time = value ? latest_time : (long?)null; }
    }
    private bool ShouldSerializelatest_time() => latest_timeSpecified;
    private void Resetlatest_time() => latest_timeSpecified = false;

    /// <summary>
    /// isinit is an int in the contract rather than a bool, so any int round-trips unchanged; no
    /// value has a meaning set here.
    /// </summary>
    private int? _isinit;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"isinit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? isinit
    {
      get { return _isinit; }
      set { _isinit = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool isinitSpecified
    {
      get { return _isinit != null; }
      set { if (value == (_isinit == null)) _isinit = value ? isinit : (int?)null; }
    }
    private bool ShouldSerializeisinit() => isinitSpecified;
    private void Resetisinit() => isinitSpecified = false;

    /// <summary>
    /// Tag 7 takes the same int-valued form as isinit and is read independently of invitor.
    /// </summary>
    private int? _isfilli_invitor;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"isfilli_invitor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? isfilli_invitor
    {
      get { return _isfilli_invitor; }
      set { _isfilli_invitor = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool isfilli_invitorSpecified
    {
      get { return _isfilli_invitor != null; }
      set { if (value == (_isfilli_invitor == null)) _isfilli_invitor = value ? isfilli_invitor : (int?)null; }
    }
    private bool ShouldSerializeisfilli_invitor() => isfilli_invitorSpecified;
    private void Resetisfilli_invitor() => isfilli_invitorSpecified = false;

    /// <summary>
    /// A long at tag 8 whose varint key is the single byte 0x40 ((8 &lt;&lt; 3) | 0).
    /// </summary>
    private long? _invitor;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"invitor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long? invitor
    {
      get { return _invitor; }
      set { _invitor = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool invitorSpecified
    {
      get { return _invitor != null; }
      set { if (value == (_invitor == null)) _invitor = value ? invitor : (long?)null; }
    }
    private bool ShouldSerializeinvitor() => invitorSpecified;
    private void Resetinvitor() => invitorSpecified = false;

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

    /// <summary>
    /// Paged response with an errcode, optional totalpage and curPage, and a repeated ChessBookItem
    /// list at tag 4. Nothing here checks curPage against totalpage.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ChessBookResp")]
    [global::System.Serializable]
    public class ChessBookResp : global::ProtoBuf.IExtensible
    {
    private int _errcode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"errcode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int errcode
    {
      get { return _errcode; }
      set { _errcode = value; }
    }
    /// <summary>
    /// totalpage and curPage are separate optional ints, so a reader that needs both must test
    /// totalpageSpecified and curPageSpecified individually.
    /// </summary>
    private int? _totalpage;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"totalpage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? totalpage
    {
      get { return _totalpage; }
      set { _totalpage = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool totalpageSpecified
    {
      get { return _totalpage != null; }
      set { if (value == (_totalpage == null)) _totalpage = value ? totalpage : (int?)null; }
    }
    private bool ShouldSerializetotalpage() => totalpageSpecified;
    private void Resettotalpage() => totalpageSpecified = false;

    private int? _curPage;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"curPage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? curPage
    {
      get { return _curPage; }
      set { _curPage = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool curPageSpecified
    {
      get { return _curPage != null; }
      set { if (value == (_curPage == null)) _curPage = value ? curPage : (int?)null; }
    }
    private bool ShouldSerializecurPage() => curPageSpecified;
    private void ResetcurPage() => curPageSpecified = false;

    /// <summary>
    /// Read-only and filled in place like JiFenQueryResp.items. A response with no entries leaves
    /// the list empty rather than null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ChessBookItem> _item = new global::System.Collections.Generic.List<ChessBookItem>();
    [global::ProtoBuf.ProtoMember(4, Name = @"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ChessBookItem> item
    {
      get { return _item; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

    /// <summary>
    /// Encoded exactly like JiFenQueryReq, so for the same uid the two produce identical bytes and
    /// cannot be told apart from the payload alone.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"TaskConfigReq")]
    [global::System.Serializable]
    public class TaskConfigReq : global::ProtoBuf.IExtensible
    {
    private long _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

    /// <summary>
    /// Response with an errcode, two repeated string lists (jifen and zige), and two optional ints.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"TaskConfigResp")]
    [global::System.Serializable]
    public class TaskConfigResp : global::ProtoBuf.IExtensible
    {
    private int _errcode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"errcode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int errcode
    {
      get { return _errcode; }
      set { _errcode = value; }
    }
    private int? _useredpoint;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"useredpoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? useredpoint
    {
      get { return _useredpoint; }
      set { _useredpoint = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool useredpointSpecified
    {
      get { return _useredpoint != null; }
      set { if (value == (_useredpoint == null)) _useredpoint = value ? useredpoint : (int?)null; }
    }
    private bool ShouldSerializeuseredpoint() => useredpointSpecified;
    private void Resetuseredpoint() => useredpointSpecified = false;

    /// <summary>
    /// Each string becomes its own length-delimited field at tag 3, and list order is preserved on
    /// read.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _jifen = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(3, Name = @"jifen", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> jifen
    {
      get { return _jifen; }
    }

    /// <summary>
    /// zige has no enforced link to jifen, so the two lists may differ in length.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _zige = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(4, Name = @"zige", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> zige
    {
      get { return _zige; }
    }

    /// <summary>
    /// validdays and exchange_rate get no range check here, so zero or negative values pass through
    /// serialization unchanged.
    /// </summary>
    private int? _validdays;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"validdays", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? validdays
    {
      get { return _validdays; }
      set { _validdays = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool validdaysSpecified
    {
      get { return _validdays != null; }
      set { if (value == (_validdays == null)) _validdays = value ? validdays : (int?)null; }
    }
    private bool ShouldSerializevaliddays() => validdaysSpecified;
    private void Resetvaliddays() => validdaysSpecified = false;

    private int? _exchange_rate;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"exchange_rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? exchange_rate
    {
      get { return _exchange_rate; }
      set { _exchange_rate = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool exchange_rateSpecified
    {
      get { return _exchange_rate != null; }
      set { if (value == (_exchange_rate == null)) _exchange_rate = value ? exchange_rate : (int?)null; }
    }
    private bool ShouldSerializeexchange_rate() => exchange_rateSpecified;
    private void Resetexchange_rate() => exchange_rateSpecified = false;

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

    /// <summary>
    /// Request with two required longs, uid at tag 1 and qipu_id at tag 2; both are written even
    /// when 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"JueyiSummaryReq")]
    [global::System.Serializable]
    public class JueyiSummaryReq : global::ProtoBuf.IExtensible
    {
    private long _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private long _qipu_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"qipu_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long qipu_id
    {
      get { return _qipu_id; }
      set { _qipu_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

    /// <summary>
    /// Response with an errcode, an optional existCurve at tag 2, and a repeated int list, hand, at
    /// tag 3.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"JueyiSummaryResp")]
    [global::System.Serializable]
    public class JueyiSummaryResp : global::ProtoBuf.IExtensible
    {
    private int _errcode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"errcode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int errcode
    {
      get { return _errcode; }
      set { _errcode = value; }
    }
    /// <summary>
    /// Without IsPacked, each int is written as its own field rather than in one packed block. For
    /// example, hand = [5, 300] encodes as 0x18 0x05, then 0x18 0xAC 0x02.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _hand = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(3, Name = @"hand", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> hand
    {
      get { return _hand; }
    }

    /// <summary>
    /// existCurve is an int, not a bool; its values carry no meaning in this code.
    /// </summary>
    private int? _existCurve;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"existCurve", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? existCurve
    {
      get { return _existCurve; }
      set { _existCurve = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool existCurveSpecified
    {
      get { return _existCurve != null; }
      set { if (value == (_existCurve == null)) _existCurve = value ? existCurve : (int?)null; }
    }
    private bool ShouldSerializeexistCurve() => existCurveSpecified;
    private void ResetexistCurve() => existCurveSpecified = false;

    /// <summary>
    /// Each instance has its own unknown-field store, so no extension data is shared between
    /// messages.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
