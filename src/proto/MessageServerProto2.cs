/*
 * Defines the protobuf-net wire contracts for a message server: logging out, entering and leaving
 * a room, sending a chat message, the server's broadcast of a chat message, and a block of
 * optional extra chat data. Each class stores its values in private fields behind properties
 * tagged with ProtoMember numbers, and the serializer reads and writes through those properties.
 * Required members are written on every serialization, even when they hold 0. Optional members use
 * nullable value types or reference types, and are written only when the matching Specified
 * property and ShouldSerialize method report a value. Each class keeps wire fields it does not
 * declare in its extension object, so they survive a read and a later write.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace proto
{
    /// <summary>
    /// Both fields are required varints, so a receiver always sees tag 1 and tag 2, even for a
    /// freshly created instance whose values are still 0.
    /// </summary>
    [Serializable, ProtoContract(Name="LogoutMessageServerRequest")]
    public class LogoutMessageServerRequest : IExtensible
    {
        /// <summary>
        /// The backing fields hold what the serializer reads and writes through the properties; a
        /// new instance starts at 0 for both, and that 0 is still sent.
        /// </summary>
        private long _logout_uid;
        private int _client_type;
        /// <summary>
        /// Stays null until protobuf-net asks for it; it then holds fields read from the wire whose
        /// numbers this class does not declare, so they are written back out on the next
        /// serialization.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// Explicit interface implementation, reachable only through IExtensible; with
        /// createIfMissing false the current store (possibly null) comes back, with true a store is
        /// allocated into extensionObject through the ref.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// TwosComplement writes a plain varint, so a negative uid takes ten bytes where ZigZag
        /// would keep small negatives short; the key byte is (1 &lt;&lt; 3) | 0 = 8.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="logout_uid", DataFormat=DataFormat.TwosComplement)]
        public long logout_uid
        {
            get
            {
                return this._logout_uid;
            }
            set
            {
                this._logout_uid = value;
            }
        }

        /// <summary>
        /// Field 2, key byte (2 &lt;&lt; 3) | 0 = 16; an int is sign-extended to 64 bits on the
        /// wire, so -1 takes ten bytes just like a negative long.
        /// </summary>
        [ProtoMember(2, IsRequired=true, Name="client_type", DataFormat=DataFormat.TwosComplement)]
        public int client_type
        {
            get
            {
                return this._client_type;
            }
            set
            {
                this._client_type = value;
            }
        }
    }

    /// <summary>
    /// Five required fields plus one optional field; only field 6 can be left off the wire.
    /// </summary>
    [Serializable, ProtoContract(Name="EnterMessageRoomRequest")]
    public class EnterMessageRoomRequest : IExtensible
    {
        private long _req_uid;
        private int _serverid;
        private int _roomid;
        private int _client_type;
        private long _create_time;
        /// <summary>
        /// Null means field 6 is absent; 0 is a real value that gets sent, which the required ints
        /// above cannot distinguish from "not set".
        /// </summary>
        private int? _pc_total_pnum;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired=true, Name="req_uid", DataFormat=DataFormat.TwosComplement)]
        public long req_uid
        {
            get
            {
                return this._req_uid;
            }
            set
            {
                this._req_uid = value;
            }
        }

        [ProtoMember(2, IsRequired=true, Name="serverid", DataFormat=DataFormat.TwosComplement)]
        public int serverid
        {
            get
            {
                return this._serverid;
            }
            set
            {
                this._serverid = value;
            }
        }

        [ProtoMember(3, IsRequired=true, Name="roomid", DataFormat=DataFormat.TwosComplement)]
        public int roomid
        {
            get
            {
                return this._roomid;
            }
            set
            {
                this._roomid = value;
            }
        }

        [ProtoMember(4, IsRequired=true, Name="client_type", DataFormat=DataFormat.TwosComplement)]
        public int client_type
        {
            get
            {
                return this._client_type;
            }
            set
            {
                this._client_type = value;
            }
        }

        /// <summary>
        /// Required long in field 5, key byte (5 &lt;&lt; 3) | 0 = 40.
        /// </summary>
        [ProtoMember(5, IsRequired=true, Name="create_time", DataFormat=DataFormat.TwosComplement)]
        public long create_time
        {
            get
            {
                return this._create_time;
            }
            set
            {
                this._create_time = value;
            }
        }

        /// <summary>
        /// IsRequired=false together with ShouldSerializepc_total_pnum makes the serializer skip
        /// field 6 whenever the value is null, so null never reaches the wire.
        /// </summary>
        [ProtoMember(6, IsRequired=false, Name="pc_total_pnum", DataFormat=DataFormat.TwosComplement)]
        public int? pc_total_pnum
        {
            get
            {
                return this._pc_total_pnum;
            }
            set
            {
                this._pc_total_pnum = value;
            }
        }

        /// <summary>
        /// Mirrors HasValue for code that follows the XxxSpecified convention; XmlIgnore keeps it
        /// out of XML output and Browsable(false) hides it in property grids.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        public bool pc_total_pnumSpecified
        {
            get
            {
                return this._pc_total_pnum.HasValue;
            }
            set
            {
                // The body runs only when the requested state differs from the current one.
                // Passing false while a value is set clears it to null; passing true while it is
                // null reassigns that null, so the field stays absent until pc_total_pnum itself
                // is given a number.
                if (value == !this._pc_total_pnum.HasValue)
                {
                    this.pc_total_pnum = value ? this.pc_total_pnum : null;
                }
            }
        }

        /// <summary>
        /// Found by name through the ShouldSerialize convention; a false result makes the
        /// serializer omit field 6.
        /// </summary>
        private bool ShouldSerializepc_total_pnum()
        {
            return this.pc_total_pnumSpecified;
        }

        /// <summary>
        /// Reset convention used by the component model; it clears the optional value by routing
        /// through the Specified setter.
        /// </summary>
        private void Resetpc_total_pnum()
        {
            this.pc_total_pnumSpecified = false;
        }
    }

    /// <summary>
    /// Three required fields, all written even when 0. Tag numbers differ from
    /// EnterMessageRoomRequest: here client_type is field 2 and roomid field 3, while there roomid
    /// is 3 and client_type is 4.
    /// </summary>
    [Serializable, ProtoContract(Name="LeaveMessageRoomRequest")]
    public class LeaveMessageRoomRequest : IExtensible
    {
        private long _req_uid;
        private int _client_type;
        private int _roomid;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired=true, Name="req_uid", DataFormat=DataFormat.TwosComplement)]
        public long req_uid
        {
            get
            {
                return this._req_uid;
            }
            set
            {
                this._req_uid = value;
            }
        }

        [ProtoMember(2, IsRequired=true, Name="client_type", DataFormat=DataFormat.TwosComplement)]
        public int client_type
        {
            get
            {
                return this._client_type;
            }
            set
            {
                this._client_type = value;
            }
        }

        [ProtoMember(3, IsRequired=true, Name="roomid", DataFormat=DataFormat.TwosComplement)]
        public int roomid
        {
            get
            {
                return this._roomid;
            }
            set
            {
                this._roomid = value;
            }
        }
    }

    /// <summary>
    /// All seven fields are optional, so an instance with nothing set writes none of its own
    /// fields, only any stored extension data.
    /// </summary>
    [Serializable, ProtoContract(Name="ExtendedChatMessageData")]
    public class ExtendedChatMessageData : IExtensible
    {
        /// <summary>
        /// A reference type, so null itself marks absence and no nullable wrapper is needed, unlike
        /// the value-type fields below.
        /// </summary>
        private string _voicemsg_fileid;
        private int? _voicemsg_seconds;
        private int? _occupation;
        private int? _member_type;
        private long? _fox_money;
        private bool? _gm_visible;
        private bool? _is_permanent;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Length-delimited: key byte (1 &lt;&lt; 3) | 2 = 10, then the UTF-8 byte length, then the
        /// bytes; an empty string is present and is sent with length 0.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="voicemsg_fileid", DataFormat=DataFormat.Default)]
        public string voicemsg_fileid
        {
            get
            {
                return this._voicemsg_fileid;
            }
            set
            {
                this._voicemsg_fileid = value;
            }
        }

        /// <summary>
        /// Presence is tested against null rather than HasValue, so an empty string counts as
        /// specified and is written.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        public bool voicemsg_fileidSpecified
        {
            get
            {
                return (this._voicemsg_fileid != null);
            }
            set
            {
                // Writes the backing field directly. False while set drops the string; true while
                // null reassigns null, so marking it specified cannot create a value.
                if (value == (this._voicemsg_fileid == null))
                {
                    this._voicemsg_fileid = value ? this.voicemsg_fileid : null;
                }
            }
        }

        private bool ShouldSerializevoicemsg_fileid()
        {
            return this.voicemsg_fileidSpecified;
        }

        private void Resetvoicemsg_fileid()
        {
            this.voicemsg_fileidSpecified = false;
        }

        /// <summary>
        /// Field 2, key byte 16; a nullable int lets 0 seconds be sent and kept apart from an
        /// absent value.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="voicemsg_seconds", DataFormat=DataFormat.TwosComplement)]
        public int? voicemsg_seconds
        {
            get
            {
                return this._voicemsg_seconds;
            }
            set
            {
                this._voicemsg_seconds = value;
            }
        }

        [XmlIgnore, Browsable(false)]
        public bool voicemsg_secondsSpecified
        {
            get
            {
                return this._voicemsg_seconds.HasValue;
            }
            set
            {
                if (value == !this._voicemsg_seconds.HasValue)
                {
                    this.voicemsg_seconds = value ? this.voicemsg_seconds : null;
                }
            }
        }

        private bool ShouldSerializevoicemsg_seconds()
        {
            return this.voicemsg_secondsSpecified;
        }

        private void Resetvoicemsg_seconds()
        {
            this.voicemsg_secondsSpecified = false;
        }

        /// <summary>
        /// Field 3, key byte (3 &lt;&lt; 3) | 0 = 24; written only when occupation has a value.
        /// </summary>
        [ProtoMember(3, IsRequired=false, Name="occupation", DataFormat=DataFormat.TwosComplement)]
        public int? occupation
        {
            get
            {
                return this._occupation;
            }
            set
            {
                this._occupation = value;
            }
        }

        [XmlIgnore, Browsable(false)]
        public bool occupationSpecified
        {
            get
            {
                return this._occupation.HasValue;
            }
            set
            {
                if (value == !this._occupation.HasValue)
                {
                    this.occupation = value ? this.occupation : null;
                }
            }
        }

        private bool ShouldSerializeoccupation()
        {
            return this.occupationSpecified;
        }

        private void Resetoccupation()
        {
            this.occupationSpecified = false;
        }

        /// <summary>
        /// Field 4, key byte 32; a null member_type omits the field entirely rather than sending 0.
        /// </summary>
        [ProtoMember(4, IsRequired=false, Name="member_type", DataFormat=DataFormat.TwosComplement)]
        public int? member_type
        {
            get
            {
                return this._member_type;
            }
            set
            {
                this._member_type = value;
            }
        }

        [XmlIgnore, Browsable(false)]
        public bool member_typeSpecified
        {
            get
            {
                return this._member_type.HasValue;
            }
            set
            {
                if (value == !this._member_type.HasValue)
                {
                    this.member_type = value ? this.member_type : null;
                }
            }
        }

        private bool ShouldSerializemember_type()
        {
            return this.member_typeSpecified;
        }

        private void Resetmember_type()
        {
            this.member_typeSpecified = false;
        }

        /// <summary>
        /// Optional long in field 5; a value of 200 is written as key byte 40 followed by the
        /// varint bytes 0xC8 0x01 (low seven bits with the continuation bit set, then 200 &gt;&gt;
        /// 7 = 1).
        /// </summary>
        [ProtoMember(5, IsRequired=false, Name="fox_money", DataFormat=DataFormat.TwosComplement)]
        public long? fox_money
        {
            get
            {
                return this._fox_money;
            }
            set
            {
                this._fox_money = value;
            }
        }

        [XmlIgnore, Browsable(false)]
        public bool fox_moneySpecified
        {
            get
            {
                return this._fox_money.HasValue;
            }
            set
            {
                if (value == !this._fox_money.HasValue)
                {
                    this.fox_money = value ? this.fox_money : null;
                }
            }
        }

        private bool ShouldSerializefox_money()
        {
            return this.fox_moneySpecified;
        }

        private void Resetfox_money()
        {
            this.fox_moneySpecified = false;
        }

        /// <summary>
        /// A bool in DataFormat.Default is a varint 0 or 1, so false is a sent value distinct from
        /// null, which omits field 6.
        /// </summary>
        [ProtoMember(6, IsRequired=false, Name="gm_visible", DataFormat=DataFormat.Default)]
        public bool? gm_visible
        {
            get
            {
                return this._gm_visible;
            }
            set
            {
                this._gm_visible = value;
            }
        }

        /// <summary>
        /// Same attributes as the other Specified properties, only listed in a different order,
        /// which has no effect.
        /// </summary>
        [Browsable(false), XmlIgnore]
        public bool gm_visibleSpecified
        {
            get
            {
                return this._gm_visible.HasValue;
            }
            set
            {
                if (value == !this._gm_visible.HasValue)
                {
                    this.gm_visible = value ? this.gm_visible : null;
                }
            }
        }

        private bool ShouldSerializegm_visible()
        {
            return this.gm_visibleSpecified;
        }

        private void Resetgm_visible()
        {
            this.gm_visibleSpecified = false;
        }

        /// <summary>
        /// Field 7, key byte (7 &lt;&lt; 3) | 0 = 56; null leaves it off the wire.
        /// </summary>
        [ProtoMember(7, IsRequired=false, Name="is_permanent", DataFormat=DataFormat.Default)]
        public bool? is_permanent
        {
            get
            {
                return this._is_permanent;
            }
            set
            {
                this._is_permanent = value;
            }
        }

        [XmlIgnore, Browsable(false)]
        public bool is_permanentSpecified
        {
            get
            {
                return this._is_permanent.HasValue;
            }
            set
            {
                if (value == !this._is_permanent.HasValue)
                {
                    this.is_permanent = value ? this.is_permanent : null;
                }
            }
        }

        private bool ShouldSerializeis_permanent()
        {
            return this.is_permanentSpecified;
        }

        private void Resetis_permanent()
        {
            this.is_permanentSpecified = false;
        }
    }

    /// <summary>
    /// Ten required fields (1 to 10) followed by three optional ones (11 to 13); the required
    /// strings are written on every serialization along with the required ints.
    /// </summary>
    [Serializable, ProtoContract(Name="SendChatMessageRequest")]
    public class SendChatMessageRequest : IExtensible
    {
        private long _req_uid;
        private int _serverid;
        private int _roomid;
        private int _client_type;
        private int _country;
        private string _local_name;
        private string _foreign_name;
        private int _user_grade;
        private int _type;
        private string _msg_content;
        /// <summary>
        /// The three optional fields use null for "absent": a nullable long, a nullable int and a
        /// byte array reference.
        /// </summary>
        private long? _target_uid;
        private int? _commonchat_menuid;
        /// <summary>
        /// The setter stores the array reference as given, so changing the array's contents after
        /// assignment changes what is later serialized.
        /// </summary>
        private byte[] _t_buffer;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Same lazy extension store as the other classes; unknown field numbers read into this
            // instance are kept here.
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired=true, Name="req_uid", DataFormat=DataFormat.TwosComplement)]
        public long req_uid
        {
            get
            {
                return this._req_uid;
            }
            set
            {
                this._req_uid = value;
            }
        }

        [ProtoMember(2, IsRequired=true, Name="serverid", DataFormat=DataFormat.TwosComplement)]
        public int serverid
        {
            get
            {
                return this._serverid;
            }
            set
            {
                this._serverid = value;
            }
        }

        [ProtoMember(3, IsRequired=true, Name="roomid", DataFormat=DataFormat.TwosComplement)]
        public int roomid
        {
            get
            {
                return this._roomid;
            }
            set
            {
                this._roomid = value;
            }
        }

        [ProtoMember(4, IsRequired=true, Name="client_type", DataFormat=DataFormat.TwosComplement)]
        public int client_type
        {
            get
            {
                return this._client_type;
            }
            set
            {
                this._client_type = value;
            }
        }

        [ProtoMember(5, IsRequired=true, Name="country", DataFormat=DataFormat.TwosComplement)]
        public int country
        {
            get
            {
                return this._country;
            }
            set
            {
                this._country = value;
            }
        }

        /// <summary>
        /// Required string in field 6, key byte (6 &lt;&lt; 3) | 2 = 50.
        /// </summary>
        [ProtoMember(6, IsRequired=true, Name="local_name", DataFormat=DataFormat.Default)]
        public string local_name
        {
            get
            {
                return this._local_name;
            }
            set
            {
                this._local_name = value;
            }
        }

        [ProtoMember(7, IsRequired=true, Name="foreign_name", DataFormat=DataFormat.Default)]
        public string foreign_name
        {
            get
            {
                return this._foreign_name;
            }
            set
            {
                this._foreign_name = value;
            }
        }

        [ProtoMember(8, IsRequired=true, Name="user_grade", DataFormat=DataFormat.TwosComplement)]
        public int user_grade
        {
            get
            {
                return this._user_grade;
            }
            set
            {
                this._user_grade = value;
            }
        }

        [ProtoMember(9, IsRequired=true, Name="type", DataFormat=DataFormat.TwosComplement)]
        public int type
        {
            get
            {
                return this._type;
            }
            set
            {
                this._type = value;
            }
        }

        /// <summary>
        /// Field 10 with wire type 2 gives key byte (10 &lt;&lt; 3) | 2 = 82, still a single byte
        /// because it is below 128.
        /// </summary>
        [ProtoMember(10, IsRequired=true, Name="msg_content", DataFormat=DataFormat.Default)]
        public string msg_content
        {
            get
            {
                return this._msg_content;
            }
            set
            {
                this._msg_content = value;
            }
        }

        /// <summary>
        /// Field 11, key byte (11 &lt;&lt; 3) | 0 = 88; written only when target_uid holds a value.
        /// </summary>
        [ProtoMember(11, IsRequired=false, Name="target_uid", DataFormat=DataFormat.TwosComplement)]
        public long? target_uid
        {
            get
            {
                return this._target_uid;
            }
            set
            {
                this._target_uid = value;
            }
        }

        [Browsable(false), XmlIgnore]
        public bool target_uidSpecified
        {
            get
            {
                return this._target_uid.HasValue;
            }
            set
            {
                if (value == !this._target_uid.HasValue)
                {
                    // False while a value is set clears it; true while null keeps null, so a
                    // target has to be assigned through target_uid itself.
                    this.target_uid = value ? this.target_uid : null;
                }
            }
        }

        private bool ShouldSerializetarget_uid()
        {
            return this.target_uidSpecified;
        }

        private void Resettarget_uid()
        {
            this.target_uidSpecified = false;
        }

        /// <summary>
        /// Field 12, key byte 96; null omits it, while 0 is sent as a value.
        /// </summary>
        [ProtoMember(12, IsRequired=false, Name="commonchat_menuid", DataFormat=DataFormat.TwosComplement)]
        public int? commonchat_menuid
        {
            get
            {
                return this._commonchat_menuid;
            }
            set
            {
                this._commonchat_menuid = value;
            }
        }

        [Browsable(false), XmlIgnore]
        public bool commonchat_menuidSpecified
        {
            get
            {
                return this._commonchat_menuid.HasValue;
            }
            set
            {
                if (value == !this._commonchat_menuid.HasValue)
                {
                    this.commonchat_menuid = value ? this.commonchat_menuid : null;
                }
            }
        }

        private bool ShouldSerializecommonchat_menuid()
        {
            return this.commonchat_menuidSpecified;
        }

        private void Resetcommonchat_menuid()
        {
            this.commonchat_menuidSpecified = false;
        }

        /// <summary>
        /// Raw bytes, length-delimited: key byte (13 &lt;&lt; 3) | 2 = 106, then the length, then
        /// the bytes unchanged.
        /// </summary>
        [ProtoMember(13, IsRequired=false, Name="t_buffer", DataFormat=DataFormat.Default)]
        public byte[] t_buffer
        {
            get
            {
                return this._t_buffer;
            }
            set
            {
                this._t_buffer = value;
            }
        }

        /// <summary>
        /// A zero-length array counts as specified and is written as key 106 with length 0; only a
        /// null array omits field 13.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        public bool t_bufferSpecified
        {
            get
            {
                return (this._t_buffer != null);
            }
            set
            {
                // Writes the backing field directly: false while set drops the array, true while
                // null leaves it null.
                if (value == (this._t_buffer == null))
                {
                    this._t_buffer = value ? this.t_buffer : null;
                }
            }
        }

        private bool ShouldSerializet_buffer()
        {
            return this.t_bufferSpecified;
        }

        private void Resett_buffer()
        {
            this.t_bufferSpecified = false;
        }
    }

    /// <summary>
    /// Declares the same 13 fields with the same numbers, names, types and formats as
    /// SendChatMessageRequest, so bytes serialized from one deserialize into the other; moving data
    /// between instances still means copying field by field, because the two classes share no base
    /// class.
    /// </summary>
    [Serializable, ProtoContract(Name="ServerBroadcastChatMessage")]
    public class ServerBroadcastChatMessage : IExtensible
    {
        private long _req_uid;
        private int _serverid;
        private int _roomid;
        private int _client_type;
        private int _country;
        private string _local_name;
        private string _foreign_name;
        private int _user_grade;
        private int _type;
        private string _msg_content;
        private long? _target_uid;
        private int? _commonchat_menuid;
        private byte[] _t_buffer;
        /// <summary>
        /// Holds undeclared wire fields separately for each broadcast instance; copying the
        /// declared properties into another object does not carry these along.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Required, so a 0 uid is still written as key byte 8 followed by a single 0 byte.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="req_uid", DataFormat=DataFormat.TwosComplement)]
        public long req_uid
        {
            get
            {
                return this._req_uid;
            }
            set
            {
                this._req_uid = value;
            }
        }

        [ProtoMember(2, IsRequired=true, Name="serverid", DataFormat=DataFormat.TwosComplement)]
        public int serverid
        {
            get
            {
                return this._serverid;
            }
            set
            {
                this._serverid = value;
            }
        }

        [ProtoMember(3, IsRequired=true, Name="roomid", DataFormat=DataFormat.TwosComplement)]
        public int roomid
        {
            get
            {
                return this._roomid;
            }
            set
            {
                this._roomid = value;
            }
        }

        [ProtoMember(4, IsRequired=true, Name="client_type", DataFormat=DataFormat.TwosComplement)]
        public int client_type
        {
            get
            {
                return this._client_type;
            }
            set
            {
                this._client_type = value;
            }
        }

        [ProtoMember(5, IsRequired=true, Name="country", DataFormat=DataFormat.TwosComplement)]
        public int country
        {
            get
            {
                return this._country;
            }
            set
            {
                this._country = value;
            }
        }

        [ProtoMember(6, IsRequired=true, Name="local_name", DataFormat=DataFormat.Default)]
        public string local_name
        {
            get
            {
                return this._local_name;
            }
            set
            {
                this._local_name = value;
            }
        }

        [ProtoMember(7, IsRequired=true, Name="foreign_name", DataFormat=DataFormat.Default)]
        public string foreign_name
        {
            get
            {
                return this._foreign_name;
            }
            set
            {
                this._foreign_name = value;
            }
        }

        [ProtoMember(8, IsRequired=true, Name="user_grade", DataFormat=DataFormat.TwosComplement)]
        public int user_grade
        {
            get
            {
                return this._user_grade;
            }
            set
            {
                this._user_grade = value;
            }
        }

        [ProtoMember(9, IsRequired=true, Name="type", DataFormat=DataFormat.TwosComplement)]
        public int type
        {
            get
            {
                return this._type;
            }
            set
            {
                this._type = value;
            }
        }

        [ProtoMember(10, IsRequired=true, Name="msg_content", DataFormat=DataFormat.Default)]
        public string msg_content
        {
            get
            {
                return this._msg_content;
            }
            set
            {
                this._msg_content = value;
            }
        }

        /// <summary>
        /// Optional field 11 with the same null-means-absent rule as in the request, checked
        /// through target_uidSpecified and ShouldSerializetarget_uid.
        /// </summary>
        [ProtoMember(11, IsRequired=false, Name="target_uid", DataFormat=DataFormat.TwosComplement)]
        public long? target_uid
        {
            get
            {
                return this._target_uid;
            }
            set
            {
                this._target_uid = value;
            }
        }

        [XmlIgnore, Browsable(false)]
        public bool target_uidSpecified
        {
            get
            {
                return this._target_uid.HasValue;
            }
            set
            {
                if (value == !this._target_uid.HasValue)
                {
                    this.target_uid = value ? this.target_uid : null;
                }
            }
        }

        private bool ShouldSerializetarget_uid()
        {
            return this.target_uidSpecified;
        }

        private void Resettarget_uid()
        {
            this.target_uidSpecified = false;
        }

        /// <summary>
        /// Field 12, key byte 96; written only when commonchat_menuid has a value.
        /// </summary>
        [ProtoMember(12, IsRequired=false, Name="commonchat_menuid", DataFormat=DataFormat.TwosComplement)]
        public int? commonchat_menuid
        {
            get
            {
                return this._commonchat_menuid;
            }
            set
            {
                this._commonchat_menuid = value;
            }
        }

        [XmlIgnore, Browsable(false)]
        public bool commonchat_menuidSpecified
        {
            get
            {
                return this._commonchat_menuid.HasValue;
            }
            set
            {
                if (value == !this._commonchat_menuid.HasValue)
                {
                    this.commonchat_menuid = value ? this.commonchat_menuid : null;
                }
            }
        }

        private bool ShouldSerializecommonchat_menuid()
        {
            return this.commonchat_menuidSpecified;
        }

        private void Resetcommonchat_menuid()
        {
            this.commonchat_menuidSpecified = false;
        }

        /// <summary>
        /// Field 13, key byte 106; the array reference is stored as given, not copied.
        /// </summary>
        [ProtoMember(13, IsRequired=false, Name="t_buffer", DataFormat=DataFormat.Default)]
        public byte[] t_buffer
        {
            get
            {
                return this._t_buffer;
            }
            set
            {
                this._t_buffer = value;
            }
        }

        [Browsable(false), XmlIgnore]
        public bool t_bufferSpecified
        {
            get
            {
                return (this._t_buffer != null);
            }
            set
            {
                // Runs only on a state change; false drops a set array, and true on a null array
                // reassigns null, so no buffer is created here.
                if (value == (this._t_buffer == null))
                {
                    this._t_buffer = value ? this.t_buffer : null;
                }
            }
        }

        private bool ShouldSerializet_buffer()
        {
            return this.t_bufferSpecified;
        }

        /// <summary>
        /// Clears t_buffer to null through the Specified setter, so field 13 is left out of the
        /// next serialization.
        /// </summary>
        private void Resett_buffer()
        {
            this.t_bufferSpecified = false;
        }
    }
}
