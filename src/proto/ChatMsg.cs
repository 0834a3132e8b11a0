/*
 * Defines protobuf-net message contracts for chat, room actions, broadcasts, push notices and
 * message-server login. Each class is a plain property bag that protobuf-net reads and writes by
 * the numbers in its ProtoMember attributes. Mandatory members are plain properties. Optional
 * scalars and strings pair a nullable property with a ...Specified flag and private
 * ShouldSerialize/Reset methods, so null means absent on the wire. Two classes nest others by
 * reference: ChatMsg holds a ChatSysMsgArgs and LoginMessageServerRequest holds a
 * UserPropertyInfo. Every class also keeps a lazily created extension object, so fields it does
 * not declare can be retained.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace proto {
  #region Messages
  /// <summary>
  /// The Name value is the contract name protobuf-net uses. On the wire, members are identified
  /// only by the numbers 1 to 8 below, so those numbers, not the property names, must stay in step
  /// with the peer.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"ChatMsg")]
  public class ChatMsg : ProtoBuf.IExtensible {
    /// <summary>
    /// The public parameterless constructor lets protobuf-net create an empty instance before
    /// filling its members during deserialization.
    /// </summary>
    public ChatMsg() {}
    
    private long _send_uid;
    /// <summary>
    /// This member is required and uses TwosComplement, so it is written as a plain varint even
    /// when zero. No zigzag step is applied, so a negative id such as -1 takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"send_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long send_uid {
      get { return _send_uid; }
      set { _send_uid = value; }
    }
    
    private int _room_no;
    /// <summary>
    /// This uses the same varint encoding: 300 becomes the two bytes 0xAC 0x02, while any negative
    /// room number costs ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"room_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int room_no {
      get { return _room_no; }
      set { _room_no = value; }
    }
    
    private int _type;
    /// <summary>
    /// Declared as int rather than an enum, so any value round-trips without being checked against
    /// a set of names.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type {
      get { return _type; }
      set { _type = value; }
    }
    
    private string _msg_content;
    /// <summary>
    /// Required string, written as a length-prefixed UTF-8 field. An empty string is still written,
    /// with length zero.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"msg_content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string msg_content {
      get { return _msg_content; }
      set { _msg_content = value; }
    }
    
    /// <summary>
    /// Optional: null leaves field 5 off the wire, and a decoded message without field 5 keeps null
    /// here rather than 0.
    /// </summary>
    private long? _target_uid;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"target_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long? target_uid {
      get { return _target_uid; }
      set { _target_uid = value; }
    }
    /// <summary>
    /// This flag is derived and reads true whenever target_uid holds a value. The setter acts only
    /// when the flag would change. Setting false clears a present value. Setting true on an empty
    /// field assigns the field its own current value, which is still null, so a value can only be
    /// given through target_uid itself.
    /// </summary>
    [XmlIgnore]
    [Browsable(false)]
    public bool target_uidSpecified {
      get { return _target_uid != null; }
      set {
        if(value == (_target_uid == null)) _target_uid = value ? this.target_uid : (long?)null;
      }
    }
    /// <summary>
    /// protobuf-net and the component model find ShouldSerialize&lt;name&gt; and Reset&lt;name&gt;
    /// by name, so these private methods must keep the exact member name. They report presence and
    /// clear the value through the flag above.
    /// </summary>
    private bool ShouldSerializetarget_uid() { return target_uidSpecified; }
    private void Resettarget_uid() { target_uidSpecified = false; }
    
    /// <summary>
    /// Optional int with the same nullable, flag and ShouldSerialize/Reset pattern as target_uid,
    /// under field 6.
    /// </summary>
    private int? _sys_child_type;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"sys_child_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? sys_child_type {
      get { return _sys_child_type; }
      set { _sys_child_type = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool sys_child_typeSpecified {
      get { return _sys_child_type != null; }
      set {
        if(value == (_sys_child_type == null)) _sys_child_type = value ? this.sys_child_type : (int?)null;
      }
    }
    private bool ShouldSerializesys_child_type() { return sys_child_typeSpecified; }
    private void Resetsys_child_type() { sys_child_typeSpecified = false; }
    
    /// <summary>
    /// Nested message, null by default. DefaultValue(null) marks null as the unset state. When set,
    /// it is written as a length-delimited sub-message under field 7.
    /// </summary>
    private ChatSysMsgArgs _sys_info_args = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"sys_info_args", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public ChatSysMsgArgs sys_info_args {
      get { return _sys_info_args; }
      set { _sys_info_args = value; }
    }
    
    /// <summary>
    /// Optional int under field 8, following the same presence pattern as the other nullable
    /// members.
    /// </summary>
    private int? _commonchat_menuid;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"commonchat_menuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? commonchat_menuid {
      get { return _commonchat_menuid; }
      set { _commonchat_menuid = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool commonchat_menuidSpecified {
      get { return _commonchat_menuid != null; }
      set {
        if(value == (_commonchat_menuid == null)) _commonchat_menuid = value ? this.commonchat_menuid : (int?)null;
      }
    }
    private bool ShouldSerializecommonchat_menuid() { return commonchat_menuidSpecified; }
    private void Resetcommonchat_menuid() { commonchat_menuidSpecified = false; }
    
    /// <summary>
    /// Holds fields read from the wire that this contract does not declare. It stays null until
    /// protobuf-net asks with createIfMissing true; Extensible.GetExtensionObject then creates the
    /// object and stores it through the ref.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Implemented explicitly, so the method is reachable only through an IExtensible reference and
    /// stays off the message's public surface.
    /// </summary>
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Carries a sender, a room and one EmActionType action, all three required, so all are written
  /// on every serialization.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"Auto23")]
  public class Auto23 : ProtoBuf.IExtensible {
    public Auto23() {}
    /// <summary>
    /// The ProtoEnum Value attributes fix the wire numbers 0, 1 and 2. Reordering the members is
    /// harmless, but renumbering them changes what peers decode.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"EmActionType")]
    public enum EmActionType {
      
      [ProtoBuf.ProtoEnum(Name=@"EM_BEGIN_23", Value=0)]
      EM_BEGIN_23 = 0,
      
      [ProtoBuf.ProtoEnum(Name=@"EM_COUNT_23", Value=1)]
      EM_COUNT_23 = 1,
      
      [ProtoBuf.ProtoEnum(Name=@"EM_REQUEST_RESULT", Value=2)]
      EM_REQUEST_RESULT = 2,
    }
    
    private long _send_uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"send_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long send_uid {
      get { return _send_uid; }
      set { _send_uid = value; }
    }
    
    private int _room_no;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"room_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int room_no {
      get { return _room_no; }
      set { _room_no = value; }
    }
    
    /// <summary>
    /// The enum is encoded as its underlying int with TwosComplement, so EM_REQUEST_RESULT goes out
    /// as the varint 2. Being required, it is written even when it holds EM_BEGIN_23, the zero
    /// value.
    /// </summary>
    private Auto23.EmActionType _action;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"action", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Auto23.EmActionType action {
      get { return _action; }
      set { _action = value; }
    }
    
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Pairs a room number with one of two outcomes. Here room_no is field 1, while in Auto23 it is
  /// field 2, so numbering has to be checked per contract rather than copied between them.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"Auto23Result")]
  public class Auto23Result : ProtoBuf.IExtensible {
    public Auto23Result() {}
    /// <summary>
    /// EM_BLACK_WIN is the zero value, so a new Auto23Result already holds it before result is
    /// assigned.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"EmResult")]
    public enum EmResult {
      
      [ProtoBuf.ProtoEnum(Name=@"EM_BLACK_WIN", Value=0)]
      EM_BLACK_WIN = 0,
      
      [ProtoBuf.ProtoEnum(Name=@"EM_WHITE_WIN", Value=1)]
      EM_WHITE_WIN = 1,
    }
    
    private int _room_no;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"room_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int room_no {
      get { return _room_no; }
      set { _room_no = value; }
    }
    
    private Auto23Result.EmResult _result;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Auto23Result.EmResult result {
      get { return _result; }
      set { _result = value; }
    }
    
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Only uid is required. The six other members are optional, and each is written only when
  /// non-null.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"BroadcastMsg")]
  public class BroadcastMsg : ProtoBuf.IExtensible {
    public BroadcastMsg() {}
    
    private long _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long uid {
      get { return _uid; }
      set { _uid = value; }
    }
    
    /// <summary>
    /// Any int is accepted here; no range is checked before serialization.
    /// </summary>
    private int? _color;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"color", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? color {
      get { return _color; }
      set { _color = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool colorSpecified {
      get { return _color != null; }
      set {
        if(value == (_color == null)) _color = value ? this.color : (int?)null;
      }
    }
    private bool ShouldSerializecolor() { return colorSpecified; }
    private void Resetcolor() { colorSpecified = false; }
    
    /// <summary>
    /// Three states: null leaves field 3 off, while true and false are both written, so an explicit
    /// false stays distinct from absent.
    /// </summary>
    private bool? _bold;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"bold", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool? bold {
      get { return _bold; }
      set { _bold = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool boldSpecified {
      get { return _bold != null; }
      set {
        if(value == (_bold == null)) _bold = value ? this.bold : (bool?)null;
      }
    }
    private bool ShouldSerializebold() { return boldSpecified; }
    private void Resetbold() { boldSpecified = false; }
    
    private string _content;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string content {
      get { return _content; }
      set { _content = value; }
    }
    /// <summary>
    /// For string members the flag tests the property rather than the field, with the same effect.
    /// An empty string counts as present and is written with length zero.
    /// </summary>
    [XmlIgnore]
    [Browsable(false)]
    public bool contentSpecified {
      get { return content != null; }
      set {
        if(value == (content == null)) content = value ? this.content : null;
      }
    }
    private bool ShouldSerializecontent() { return contentSpecified; }
    private void Resetcontent() { contentSpecified = false; }
    
    /// <summary>
    /// Optional text under field 5, independent of content. Either can be present without the
    /// other.
    /// </summary>
    private string _hyperlink_content;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"hyperlink_content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string hyperlink_content {
      get { return _hyperlink_content; }
      set { _hyperlink_content = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool hyperlink_contentSpecified {
      get { return hyperlink_content != null; }
      set {
        if(value == (hyperlink_content == null)) hyperlink_content = value ? this.hyperlink_content : null;
      }
    }
    private bool ShouldSerializehyperlink_content() { return hyperlink_contentSpecified; }
    private void Resethyperlink_content() { hyperlink_contentSpecified = false; }
    
    /// <summary>
    /// Stored as raw text under field 6; nothing here parses or validates it.
    /// </summary>
    private string _hyperlink_URL;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"hyperlink_URL", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string hyperlink_URL {
      get { return _hyperlink_URL; }
      set { _hyperlink_URL = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool hyperlink_URLSpecified {
      get { return hyperlink_URL != null; }
      set {
        if(value == (hyperlink_URL == null)) hyperlink_URL = value ? this.hyperlink_URL : null;
      }
    }
    private bool ShouldSerializehyperlink_URL() { return hyperlink_URLSpecified; }
    private void Resethyperlink_URL() { hyperlink_URLSpecified = false; }
    
    /// <summary>
    /// Optional int under field 7, handled like color with its own presence flag.
    /// </summary>
    private int? _back_color;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"back_color", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? back_color {
      get { return _back_color; }
      set { _back_color = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool back_colorSpecified {
      get { return _back_color != null; }
      set {
        if(value == (_back_color == null)) _back_color = value ? this.back_color : (int?)null;
      }
    }
    private bool ShouldSerializeback_color() { return back_colorSpecified; }
    private void Resetback_color() { back_colorSpecified = false; }
    
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Every member is optional, so a new instance with nothing set encodes to an empty payload.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"PushNoticeMsg")]
  public class PushNoticeMsg : ProtoBuf.IExtensible {
    public PushNoticeMsg() {}
    
    /// <summary>
    /// Optional string under field 1, present whenever non-null, including the empty string.
    /// </summary>
    private string _title;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string title {
      get { return _title; }
      set { _title = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool titleSpecified {
      get { return title != null; }
      set {
        if(value == (title == null)) title = value ? this.title : null;
      }
    }
    private bool ShouldSerializetitle() { return titleSpecified; }
    private void Resettitle() { titleSpecified = false; }
    
    private string _content_title;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"content_title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string content_title {
      get { return _content_title; }
      set { _content_title = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool content_titleSpecified {
      get { return content_title != null; }
      set {
        if(value == (content_title == null)) content_title = value ? this.content_title : null;
      }
    }
    private bool ShouldSerializecontent_title() { return content_titleSpecified; }
    private void Resetcontent_title() { content_titleSpecified = false; }
    
    private string _content;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string content {
      get { return _content; }
      set { _content = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool contentSpecified {
      get { return content != null; }
      set {
        if(value == (content == null)) content = value ? this.content : null;
      }
    }
    private bool ShouldSerializecontent() { return contentSpecified; }
    private void Resetcontent() { contentSpecified = false; }
    
    private string _image_url;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"image_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string image_url {
      get { return _image_url; }
      set { _image_url = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool image_urlSpecified {
      get { return image_url != null; }
      set {
        if(value == (image_url == null)) image_url = value ? this.image_url : null;
      }
    }
    private bool ShouldSerializeimage_url() { return image_urlSpecified; }
    private void Resetimage_url() { image_urlSpecified = false; }
    
    private string _link_url;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"link_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string link_url {
      get { return _link_url; }
      set { _link_url = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool link_urlSpecified {
      get { return link_url != null; }
      set {
        if(value == (link_url == null)) link_url = value ? this.link_url : null;
      }
    }
    private bool ShouldSerializelink_url() { return link_urlSpecified; }
    private void Resetlink_url() { link_urlSpecified = false; }
    
    /// <summary>
    /// Plain int rather than an enum, so any number passes through unchecked.
    /// </summary>
    private int? _link_type;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"link_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? link_type {
      get { return _link_type; }
      set { _link_type = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool link_typeSpecified {
      get { return _link_type != null; }
      set {
        if(value == (_link_type == null)) _link_type = value ? this.link_type : (int?)null;
      }
    }
    private bool ShouldSerializelink_type() { return link_typeSpecified; }
    private void Resetlink_type() { link_typeSpecified = false; }
    
    /// <summary>
    /// Optional int under field 7. Null and 0 differ: null is left off the wire, while 0 is written
    /// as a one-byte varint.
    /// </summary>
    private int? _exist_seconds;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"exist_seconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? exist_seconds {
      get { return _exist_seconds; }
      set { _exist_seconds = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool exist_secondsSpecified {
      get { return _exist_seconds != null; }
      set {
        if(value == (_exist_seconds == null)) _exist_seconds = value ? this.exist_seconds : (int?)null;
      }
    }
    private bool ShouldSerializeexist_seconds() { return exist_secondsSpecified; }
    private void Resetexist_seconds() { exist_secondsSpecified = false; }
    
    /// <summary>
    /// start_time and end_time are independent optional ints. Nothing here checks that one comes
    /// before the other or that both are set together.
    /// </summary>
    private int? _start_time;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"start_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? start_time {
      get { return _start_time; }
      set { _start_time = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool start_timeSpecified {
      get { return _start_time != null; }
      set {
        if(value == (_start_time == null)) _start_time = value ? this.start_time : (int?)null;
      }
    }
    private bool ShouldSerializestart_time() { return start_timeSpecified; }
    private void Resetstart_time() { start_timeSpecified = false; }
    
    private int? _end_time;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? end_time {
      get { return _end_time; }
      set { _end_time = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool end_timeSpecified {
      get { return _end_time != null; }
      set {
        if(value == (_end_time == null)) _end_time = value ? this.end_time : (int?)null;
      }
    }
    private bool ShouldSerializeend_time() { return end_timeSpecified; }
    private void Resetend_time() { end_timeSpecified = false; }
    
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Carries just a uid and a room number. Both are required, so both are written on every
  /// serialization, even when 0.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"Auto23SecondHandMsg")]
  public class Auto23SecondHandMsg : ProtoBuf.IExtensible {
    public Auto23SecondHandMsg() {}
    
    private long _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long uid {
      get { return _uid; }
      set { _uid = value; }
    }
    
    private int _room_no;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"room_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int room_no {
      get { return _room_no; }
      set { _room_no = value; }
    }
    
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// All three members are optional, and each is written only when non-null.
  /// LoginMessageServerRequest embeds this type as its field 5.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"UserPropertyInfo")]
  public class UserPropertyInfo : ProtoBuf.IExtensible {
    public UserPropertyInfo() {}
    
    /// <summary>
    /// Optional int under field 1. Like the other two members, it is left off the wire while null.
    /// </summary>
    private int? _user_vip_flag;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_vip_flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? user_vip_flag {
      get { return _user_vip_flag; }
      set { _user_vip_flag = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool user_vip_flagSpecified {
      get { return _user_vip_flag != null; }
      set {
        if(value == (_user_vip_flag == null)) _user_vip_flag = value ? this.user_vip_flag : (int?)null;
      }
    }
    private bool ShouldSerializeuser_vip_flag() { return user_vip_flagSpecified; }
    private void Resetuser_vip_flag() { user_vip_flagSpecified = false; }
    
    private int? _user_grade;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? user_grade {
      get { return _user_grade; }
      set { _user_grade = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool user_gradeSpecified {
      get { return _user_grade != null; }
      set {
        if(value == (_user_grade == null)) _user_grade = value ? this.user_grade : (int?)null;
      }
    }
    private bool ShouldSerializeuser_grade() { return user_gradeSpecified; }
    private void Resetuser_grade() { user_gradeSpecified = false; }
    
    private int? _user_occ;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"user_occ", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int? user_occ {
      get { return _user_occ; }
      set { _user_occ = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool user_occSpecified {
      get { return _user_occ != null; }
      set {
        if(value == (_user_occ == null)) _user_occ = value ? this.user_occ : (int?)null;
      }
    }
    private bool ShouldSerializeuser_occ() { return user_occSpecified; }
    private void Resetuser_occ() { user_occSpecified = false; }
    
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// The first four members are required. The nested UserPropertyInfo is optional and stays null
  /// unless assigned.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"LoginMessageServerRequest")]
  public class LoginMessageServerRequest : ProtoBuf.IExtensible {
    public LoginMessageServerRequest() {}
    
    private long _login_uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"login_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long login_uid {
      get { return _login_uid; }
      set { _login_uid = value; }
    }
    
    /// <summary>
    /// Opaque bytes written as a length-delimited field; this class neither produces nor checks
    /// their content. The setter stores the array reference, so later changes to that array show up
    /// in what is serialized.
    /// </summary>
    private byte[] _ciphertext;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ciphertext", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] ciphertext {
      get { return _ciphertext; }
      set { _ciphertext = value; }
    }
    
    /// <summary>
    /// Plain int with no enum behind it, so any value is carried as given.
    /// </summary>
    private int _client_type;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"client_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int client_type {
      get { return _client_type; }
      set { _client_type = value; }
    }
    
    /// <summary>
    /// Required plain int under field 4, written even when 0.
    /// </summary>
    private int _serverid;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"serverid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int serverid {
      get { return _serverid; }
      set { _serverid = value; }
    }
    
    /// <summary>
    /// Null by default, which leaves field 5 off the wire. When present, it is encoded as a nested
    /// message carrying only those of its own members that are set.
    /// </summary>
    private UserPropertyInfo _userpro = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"userpro", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public UserPropertyInfo userpro {
      get { return _userpro; }
      set { _userpro = value; }
    }
    
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// A single required int, written even when 0, so a zero result is still sent explicitly rather
  /// than omitted.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"LoginMessageServerRespond")]
  public class LoginMessageServerRespond : ProtoBuf.IExtensible {
    public LoginMessageServerRespond() {}
    
    private int _verify_result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"verify_result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int verify_result {
      get { return _verify_result; }
      set { _verify_result = value; }
    }
    
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion
}
