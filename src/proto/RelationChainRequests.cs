/*
 * Declares protobuf-net message contracts for a relation-chain service: friend add and delete, a
 * friend-status check, block-list add and delete, a money-ranking refresh, a gold transfer, and a
 * batch fetch of player base info with its reply. Each class only holds data. None of them calls
 * another, and the only nesting is BatchFetchBaseInfoResponse carrying a list of PlayerBaseInfo
 * entries. protobuf-net reads and writes them by the ProtoMember tag numbers, not by property
 * names. Required scalars always go on the wire. Optional members are nullable, and null means
 * absent. Unknown tags are kept through the IExtensible hook so they survive a read-then-write
 * round trip.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;

namespace proto
{
    // 社交服务接口
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AddFriendRequest")]
    public class AddFriendRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Two required ids come first, then five optional members under tags 3 to 7. A freshly
        /// constructed request has uid and other_id at 0 and every optional member null, so nothing
        /// beyond tags 1 and 2 is written until a caller assigns values.
        /// </summary>
        public AddFriendRequest() {}
        
        private long _uid;
        /// <summary>
        /// IsRequired makes protobuf-net always emit tag 1, even when uid is 0. TwosComplement is
        /// plain varint rather than zigzag, so a negative id costs ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private long _other_id;
        /// <summary>
        /// Tag 2 follows the same required rule as uid. Nothing in this class checks that other_id
        /// differs from uid.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"other_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long other_id
        {
            get { return _other_id; }
            set { _other_id = value; }
        }
        private int? _online_notice;
        /// <summary>
        /// The nullable int gives this member three states: null (not sent), 0 (sent as zero), and
        /// any other value. The receiver can therefore tell an explicit 0 apart from an omitted
        /// field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"online_notice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? online_notice
        {
            get { return _online_notice; }
            set { _online_notice = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool online_noticeSpecified
        {
          get { return _online_notice != null; }
          // Assigning false clears a present value to null. Assigning true while the field is null
          // copies the null field onto itself, so it stays absent. A member becomes present only
          // by assigning its value property. XmlIgnore keeps XmlSerializer from writing this flag
          // as an element of its own.
          set { if (value == (_online_notice == null)) _online_notice = value ? this.online_notice : (int?)null; }
        }
        /// <summary>
        /// Found by name under the ShouldSerialize convention, which protobuf-net follows, so tag 3
        /// is written only when online_notice is non-null.
        /// </summary>
        private bool ShouldSerializeonline_notice() { return online_noticeSpecified; }
        /// <summary>
        /// Found by name under the component-model Reset convention. It routes through the
        /// Specified setter, which leaves online_notice null.
        /// </summary>
        private void Resetonline_notice() { online_noticeSpecified = false; }
        
        private int? _play_notice;
        /// <summary>
        /// Tag 4 uses the same null-means-absent pattern as online_notice, with its own Specified
        /// flag and ShouldSerialize method.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"play_notice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? play_notice
        {
            get { return _play_notice; }
            set { _play_notice = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool play_noticeSpecified
        {
            get { return _play_notice != null; }
            // As with the other flags, true has no effect on a null field. Assign play_notice
            // itself to mark it present.
            set { if (value == (_play_notice == null)) _play_notice = value ? this.play_notice : (int?)null; }
        }
        private bool ShouldSerializeplay_notice() { return play_noticeSpecified; }
        private void Resetplay_notice() { play_noticeSpecified = false; }

        private int? _enterroom_notice;
        /// <summary>
        /// Tag 5 follows the same optional pattern, so a receiver sees only the notice members the
        /// sender actually assigned.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"enterroom_notice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? enterroom_notice
        {
            get { return _enterroom_notice; }
            set { _enterroom_notice = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool enterroom_noticeSpecified
        {
            get { return _enterroom_notice != null; }
            set { if (value == (_enterroom_notice == null)) _enterroom_notice = value ? this.enterroom_notice : (int?)null; }
        }
        private bool ShouldSerializeenterroom_notice() { return enterroom_noticeSpecified; }
        private void Resetenterroom_notice() { enterroom_noticeSpecified = false; }

        private int? _opertype;
        /// <summary>
        /// opertype sits at tag 6 here but at tag 3 in DeleteFriendRequest. Tag numbers belong to
        /// each message, so a reader must know which message it is decoding.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"opertype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? opertype
        {
            get { return _opertype; }
            set { _opertype = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool opertypeSpecified
        {
            get { return _opertype != null; }
            set { if (value == (_opertype == null)) _opertype = value ? this.opertype : (int?)null; }
        }
        private bool ShouldSerializeopertype() { return opertypeSpecified; }
        private void Resetopertype() { opertypeSpecified = false; }
        
        private byte[] _ciphertext;
        /// <summary>
        /// A byte array goes on the wire as a length-delimited field holding the raw bytes. An
        /// empty but non-null array counts as present and is written as a zero-length tag 7.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"ciphertext", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] ciphertext
        {
            get { return _ciphertext; }
            set { _ciphertext = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool ciphertextSpecified
        {
            get { return _ciphertext != null; }
            // The cast types the null branch of the conditional. As elsewhere, true leaves a null
            // array null.
            set { if (value == (_ciphertext == null)) _ciphertext = value ? this.ciphertext : (byte[])null; }
        }
        private bool ShouldSerializeciphertext() { return ciphertextSpecified; }
        private void Resetciphertext() { ciphertextSpecified = false; }

        /// <summary>
        /// protobuf-net calls this to store fields whose tag numbers the class does not declare.
        /// With createIfMissing false it may return null when nothing has been stored yet.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        /// <summary>
        /// Stays null until the first unknown field is read or a caller asks for creation. It is
        /// kept per instance, so a copied message object does not share it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
    }

    // 删除好友请求
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DeleteFriendRequest")]
    public class DeleteFriendRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Same required uid and other_id as AddFriendRequest. Only opertype and ciphertext remain
        /// optional, and they are renumbered to tags 3 and 4, so bytes encoded for one friend
        /// message do not decode the same way as the other.
        /// </summary>
        public DeleteFriendRequest() {}
        
        private long _uid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private long _other_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"other_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long other_id
        {
            get { return _other_id; }
            set { _other_id = value; }
        }
        private int? _opertype;
        /// <summary>
        /// Tag 3 is opertype here, whereas AddFriendRequest puts online_notice at tag 3. Feeding
        /// add-friend bytes to this class would read online_notice as opertype.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"opertype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? opertype
        {
            get { return _opertype; }
            set { _opertype = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool opertypeSpecified
        {
            get { return _opertype != null; }
            // The clear-only Specified setter works the same way as in AddFriendRequest.
            set { if (value == (_opertype == null)) _opertype = value ? this.opertype : (int?)null; }
        }
        private bool ShouldSerializeopertype() { return opertypeSpecified; }
        private void Resetopertype() { opertypeSpecified = false; }
        
        private byte[] _ciphertext;
        /// <summary>
        /// Tag 4 holds ciphertext as length-delimited bytes. An empty array is present and null is
        /// absent, just as in AddFriendRequest.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ciphertext", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] ciphertext
        {
            get { return _ciphertext; }
            set { _ciphertext = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool ciphertextSpecified
        {
            get { return _ciphertext != null; }
            set { if (value == (_ciphertext == null)) _ciphertext = value ? this.ciphertext : (byte[])null; }
        }
        private bool ShouldSerializeciphertext() { return ciphertextSpecified; }
        private void Resetciphertext() { ciphertextSpecified = false; }
        
        /// <summary>
        /// Unknown tags, such as add-friend tags 5 to 7 if those bytes end up here, are kept in
        /// extensionObject rather than dropped.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        private global::ProtoBuf.IExtension extensionObject;
    }
    
    // 查询其他玩家是否为好友
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendRelationRequest")]
	    public class FriendRelationRequest : global::ProtoBuf.IExtensible
	    {
	      /// <summary>
	      /// Carries only the two required ids, with no optional members. Both ids are always
	      /// written, even at 0.
	      /// </summary>
	      public FriendRelationRequest() {}
        
	      private long _uid;
	      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	      public long uid
	      {
	        // No range check is made, so any long round-trips unchanged through the varint
	        // encoding.
	        get { return _uid; }
	        set { _uid = value; }
	      }
	      private long _other_id;
	      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"other_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	      public long other_id
	      {
	        get { return _other_id; }
	        set { _other_id = value; }
	      }

	      /// <summary>
	      /// The extension hook keeps any tag other than 1 or 2 that arrives in this message.
	      /// </summary>
	      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	      private global::ProtoBuf.IExtension extensionObject;
	    }
    
	    // 增加黑名单
	    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AddBlackListRequest")]
	    public class AddBlackListRequest : global::ProtoBuf.IExtensible
	    {
	      /// <summary>
	      /// Same two-field wire layout as FriendRelationRequest, DeleteBlackListRequest and
	      /// UpdateMoneyRequest. Their bytes are identical for equal ids, so the message kind has
	      /// to come from outside the payload.
	      /// </summary>
	      public AddBlackListRequest() {}
        
	      private long _uid;
	      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	      public long uid
	      {
	        get { return _uid; }
	        set { _uid = value; }
	      }
	      private long _other_id;
	      /// <summary>
	      /// other_id is required, so it is written as 0 when left unset.
	      /// </summary>
	      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"other_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	      public long other_id
	      {
	        get { return _other_id; }
	        set { _other_id = value; }
	      }

	      /// <summary>
	      /// Extra tags survive a read and write through extensionObject, just as in the other
	      /// messages.
	      /// </summary>
	      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	      private global::ProtoBuf.IExtension extensionObject;
	    }
    
	    // 删除黑名单
	    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DeleteBlackListRequest")]
    public class DeleteBlackListRequest : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Only the contract name sets this apart from AddBlackListRequest. On the wire both are tag
      /// 1 uid and tag 2 other_id.
      /// </summary>
      public DeleteBlackListRequest() {}
        
      private long _uid;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public long uid
      {
        get { return _uid; }
        set { _uid = value; }
      }
      private long _other_id;
      /// <summary>
      /// Tag 2 as a required varint, the same as in the add message.
      /// </summary>
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"other_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public long other_id
      {
        get { return _other_id; }
        set { _other_id = value; }
      }

      /// <summary>
      /// The extension storage is lazily created per instance, like every class here.
      /// </summary>
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      private global::ProtoBuf.IExtension extensionObject;
    }  
    
	    // 刷新土豪榜
	    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateMoneyRequest")]
	    public class UpdateMoneyRequest : global::ProtoBuf.IExtensible
	    {
	      /// <summary>
	      /// Carries only uid and other_id, both required. No amount member exists here, unlike
	      /// SendSendMoneyRequest.
	      /// </summary>
	      public UpdateMoneyRequest() {}
        
	      private long _uid;
	      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	      public long uid
	      {
	        get { return _uid; }
	        set { _uid = value; }
	      }
	      private long _other_id;
	      /// <summary>
	      /// other_id is a required tag 2, written even when zero.
	      /// </summary>
	      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"other_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	      public long other_id
	      {
	        get { return _other_id; }
	        set { _other_id = value; }
	      }

	      /// <summary>
	      /// Same extension hook as the other request classes.
	      /// </summary>
	      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	      private global::ProtoBuf.IExtension extensionObject;
	    }
    
	    // 赠送金币请求
	    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SendSendMoneyRequest")]
    public class SendSendMoneyRequest : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// All three members are required, so uid, other_id and moneysum are always written,
      /// including zeros. None of them has a Specified flag.
      /// </summary>
      public SendSendMoneyRequest() {}
        
      private long _uid;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public long uid
      {
        get { return _uid; }
        set { _uid = value; }
      }
      private long _other_id;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"other_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public long other_id
      {
        get { return _other_id; }
        set { _other_id = value; }
      }
      private long _moneysum;
      /// <summary>
      /// Plain varint of a signed long. Nothing here rejects zero or negative amounts, and a
      /// negative moneysum takes ten bytes on the wire.
      /// </summary>
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"moneysum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public long moneysum
      {
        get { return _moneysum; }
        set { _moneysum = value; }
      }
      /// <summary>
      /// Unknown tags beyond 1 to 3 are kept here across a round trip.
      /// </summary>
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      private global::ProtoBuf.IExtension extensionObject;
    }

    // 获取用户基本信息请求
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BatchFetchBaseInfoRequest")]
    public class BatchFetchBaseInfoRequest : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Has no required members. A default instance has two empty lists and serializes to zero
      /// bytes.
      /// </summary>
      public BatchFetchBaseInfoRequest() { }

      /// <summary>
      /// Readonly and created at construction, so uids is never null. protobuf-net adds decoded
      /// elements into this existing list rather than replacing it, which is why the property has
      /// no setter.
      /// </summary>
      private readonly global::System.Collections.Generic.List<uint> _uids = new global::System.Collections.Generic.List<uint>();
      /// <summary>
      /// Not packed, so each element is written as its own tag-1 varint. Duplicates and their order
      /// are kept exactly as added. Ids here are 32-bit unsigned, unlike the long uid of the friend
      /// requests, so values above uint.MaxValue cannot be carried.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, Name = @"uids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public global::System.Collections.Generic.List<uint> uids
      {
        get { return _uids; }
      }

      /// <summary>
      /// Repeated strings, each written as its own length-delimited tag 2. Like uids, the list is
      /// never null, and an empty list writes nothing.
      /// </summary>
      private readonly global::System.Collections.Generic.List<string> _reserve = new global::System.Collections.Generic.List<string>();
      [global::ProtoBuf.ProtoMember(2, Name = @"reserve", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<string> reserve
      {
        get { return _reserve; }
      }
      /// <summary>
      /// Unknown fields go to extensionObject, so they are not mixed into either list.
      /// </summary>
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      private global::ProtoBuf.IExtension extensionObject;
    }
    
    // 用户基本信息
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PlayerBaseInfo")]
    public class PlayerBaseInfo : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// One entry of BatchFetchBaseInfoResponse. Only result is required. Every other member is
      /// nullable and written only when assigned, so a receiver must check each Specified flag
      /// before reading a value.
      /// </summary>
      public PlayerBaseInfo() { }

      private int _result;
      /// <summary>
      /// result is required, so it is written even when 0. This class gives no meaning to its
      /// values.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int result
      {
        get { return _result; }
        set { _result = value; }
      }
      private uint? _uid;
      /// <summary>
      /// A nullable uint, so it may be left absent. When present, it lets a caller match an entry
      /// to a requested id without depending on list position.
      /// </summary>
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint? uid
      {
        get { return _uid; }
        set { _uid = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool uidSpecified
      {
        get { return _uid != null; }
        // Setting false clears uid. Setting true on an absent uid leaves it absent.
        set { if (value == (_uid == null)) _uid = value ? this.uid : (uint?)null; }
      }
      private bool ShouldSerializeuid() { return uidSpecified; }
      private void Resetuid() { uidSpecified = false; }

      private int? _account_type;
      /// <summary>
      /// Tags 3 and 4 are optional ints. A null value is simply not written.
      /// </summary>
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"account_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int? account_type
      {
        get { return _account_type; }
        set { _account_type = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool account_typeSpecified
      {
        get { return _account_type != null; }
        set { if (value == (_account_type == null)) _account_type = value ? this.account_type : (int?)null; }
      }
      private bool ShouldSerializeaccount_type() { return account_typeSpecified; }
      private void Resetaccount_type() { account_typeSpecified = false; }

      private int? _client_type;
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"client_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int? client_type
      {
        get { return _client_type; }
        set { _client_type = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool client_typeSpecified
      {
        get { return _client_type != null; }
        set { if (value == (_client_type == null)) _client_type = value ? this.client_type : (int?)null; }
      }
      private bool ShouldSerializeclient_type() { return client_typeSpecified; }
      private void Resetclient_type() { client_typeSpecified = false; }

      //[注释] 昵称
      private string _user_name;
      /// <summary>
      /// A string is written as length-delimited bytes. Any non-null string, even one with no
      /// characters, counts as present, while null is omitted.
      /// </summary>
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string user_name
      {
        get { return _user_name; }
        set { _user_name = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool user_nameSpecified
      {
        get { return _user_name != null; }
        // The cast to string gives the conditional a type for its null branch. The clear-only
        // behaviour matches the other flags.
        set { if (value == (_user_name == null)) _user_name = value ? this.user_name : (string)null; }
      }
      private bool ShouldSerializeuser_name() { return user_nameSpecified; }
      private void Resetuser_name() { user_nameSpecified = false; }

      private string _english_name;
      /// <summary>
      /// Tag 6 follows the same optional string pattern as user_name.
      /// </summary>
      [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"english_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string english_name
      {
        get { return _english_name; }
        set { _english_name = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool english_nameSpecified
      {
        get { return _english_name != null; }
        set { if (value == (_english_name == null)) _english_name = value ? this.english_name : (string)null; }
      }
      private bool ShouldSerializeenglish_name() { return english_nameSpecified; }
      private void Resetenglish_name() { english_nameSpecified = false; }

      // [注释] openid
      private string _openid;
      /// <summary>
      /// Tag 7 uses the same null-means-absent rule, checked through openidSpecified.
      /// </summary>
      [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"openid", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string openid
      {
        get { return _openid; }
        set { _openid = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool openidSpecified
      {
        get { return _openid != null; }
        set { if (value == (_openid == null)) _openid = value ? this.openid : (string)null; }
      }
      private bool ShouldSerializeopenid() { return openidSpecified; }
      private void Resetopenid() { openidSpecified = false; }

      private int? _country;
      /// <summary>
      /// An optional int at tag 8, encoded as a plain varint.
      /// </summary>
      [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"country", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
        set { if (value == (_country == null)) _country = value ? this.country : (int?)null; }
      }
      private bool ShouldSerializecountry() { return countrySpecified; }
      private void Resetcountry() { countrySpecified = false; }

      // [注释]和头像资源文件的对应关系，客户端保存配置文件
      private int? _faceid;
      /// <summary>
      /// An optional int. The client resolves it through its own configuration, so this class only
      /// carries the number.
      /// </summary>
      [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"faceid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int? faceid
      {
        get { return _faceid; }
        set { _faceid = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool faceidSpecified
      {
        get { return _faceid != null; }
        set { if (value == (_faceid == null)) _faceid = value ? this.faceid : (int?)null; }
      }
      private bool ShouldSerializefaceid() { return faceidSpecified; }
      private void Resetfaceid() { faceidSpecified = false; }

      private uint? _register_time;
      /// <summary>
      /// Stored as uint? with no unit conversion in this class. Absent when null.
      /// </summary>
      [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"register_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint? register_time
      {
        get { return _register_time; }
        set { _register_time = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool register_timeSpecified
      {
        get { return _register_time != null; }
        set { if (value == (_register_time == null)) _register_time = value ? this.register_time : (uint?)null; }
      }
      private bool ShouldSerializeregister_time() { return register_timeSpecified; }
      private void Resetregister_time() { register_timeSpecified = false; }

      private int? _gender;
      /// <summary>
      /// Tag 11 is an optional int, written only when assigned.
      /// </summary>
      [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"gender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int? gender
      {
        get { return _gender; }
        set { _gender = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool genderSpecified
      {
        get { return _gender != null; }
        set { if (value == (_gender == null)) _gender = value ? this.gender : (int?)null; }
      }
      private bool ShouldSerializegender() { return genderSpecified; }
      private void Resetgender() { genderSpecified = false; }

      private uint? _gameuin;
      /// <summary>
      /// An optional uint at tag 12, a separate member from uid at tag 2.
      /// </summary>
      [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"gameuin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint? gameuin
      {
        get { return _gameuin; }
        set { _gameuin = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool gameuinSpecified
      {
        get { return _gameuin != null; }
        set { if (value == (_gameuin == null)) _gameuin = value ? this.gameuin : (uint?)null; }
      }
      private bool ShouldSerializegameuin() { return gameuinSpecified; }
      private void Resetgameuin() { gameuinSpecified = false; }

      // [注释] 段位
      private int? _dan;
      /// <summary>
      /// An optional int at tag 13, written only when set.
      /// </summary>
      [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"dan", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int? dan
      {
        get { return _dan; }
        set { _dan = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool danSpecified
      {
        get { return _dan != null; }
        set { if (value == (_dan == null)) _dan = value ? this.dan : (int?)null; }
      }
      private bool ShouldSerializedan() { return danSpecified; }
      private void Resetdan() { danSpecified = false; }

      //[注释]查询自己信息时返回帐户内含的积分值
      private long? _gold;
      /// <summary>
      /// gold is a long?, the widest member here. A negative value takes ten bytes as a varint, and
      /// null leaves it off the wire.
      /// </summary>
      [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public long? gold
      {
        get { return _gold; }
        set { _gold = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool goldSpecified
      {
        get { return _gold != null; }
        // Same clear-only setter, with the cast to long? for the null branch.
        set { if (value == (_gold == null)) _gold = value ? this.gold : (long?)null; }
      }
      private bool ShouldSerializegold() { return goldSpecified; }
      private void Resetgold() { goldSpecified = false; }

      /// <summary>
      /// The extension hook keeps any tags past 14 that a newer sender might add.
      /// </summary>
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      private global::ProtoBuf.IExtension extensionObject;
    }

    // 获取用户基本信息返回
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BatchFetchBaseInfoResponse")]
    public class BatchFetchBaseInfoResponse : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Pairs a required overall result with a list of per-player entries. Each PlayerBaseInfo
      /// also carries its own result, so a reader can check both levels.
      /// </summary>
      public BatchFetchBaseInfoResponse() { }

      private int _result;
      /// <summary>
      /// Always written, even as 0. It is separate from the result inside each entry.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int result
      {
        get { return _result; }
        set { _result = value; }
      }

      /// <summary>
      /// Never null. Each element is written as a nested length-delimited message under tag 2, and
      /// elements keep the order they were added. This class does not require the entry count or
      /// order to match the uids of the request.
      /// </summary>
      private readonly global::System.Collections.Generic.List<PlayerBaseInfo> _player_baseinfos = new global::System.Collections.Generic.List<PlayerBaseInfo>();
      [global::ProtoBuf.ProtoMember(2, Name = @"player_baseinfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<PlayerBaseInfo> player_baseinfos
      {
        get { return _player_baseinfos; }
      }

      private readonly global::System.Collections.Generic.List<string> _reserve = new global::System.Collections.Generic.List<string>();
      /// <summary>
      /// Reserve strings sit at tag 3 here but at tag 2 in the request, so the two messages do not
      /// share numbering.
      /// </summary>
      [global::ProtoBuf.ProtoMember(3, Name = @"reserve", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<string> reserve
      {
        get { return _reserve; }
      }
      /// <summary>
      /// Unknown tags from the sender are stored per response instance through this hook.
      /// </summary>
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      private global::ProtoBuf.IExtension extensionObject;
    }

}// end nameSpace
