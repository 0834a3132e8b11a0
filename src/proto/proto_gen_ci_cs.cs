/*
 * Defines protobuf-net message contracts that travel as binary protocol buffers. Each class keeps
 * its values in private fields behind plain properties, and the ProtoMember attributes give each
 * property a wire tag, a required or optional flag, and an encoding; protobuf-net reads and writes
 * the properties by those tags. Every optional member is a nullable field with three helpers: a
 * Specified property driven by HasValue, a ShouldSerialize method and a Reset method. Because of
 * them, a null value is left off the wire. Each class also holds an extension object, so fields
 * with tags it does not declare are kept and written back out.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace proto
{
    /// <summary>
    /// Tags 1 to 5 are required scalars and a string; tags 6 to 9 are optional nullables. The wire
    /// layout depends only on these tag numbers, never on property names or declaration order, so
    /// changing a number breaks compatibility with existing peers.
    /// </summary>
    [ProtoContract(Name = "RTL_ModifyHuBiToLobby")]
    [Serializable]
    public class RTL_ModifyHuBiToLobby : IExtensible
    {
        /// <summary>
        /// Required backing fields start at 0 or null. An instance whose required members are never
        /// assigned still writes tags 1 to 4 as zeros, because IsRequired makes protobuf-net emit a
        /// value even when it is the default.
        /// </summary>
        private int _m_type;
        private long _uid;
        private long _red_id;
        private long _money;
        private string _name;
        /// <summary>
        /// In these nullable fields, null means the member is absent. The matching Specified
        /// property reads HasValue directly and keeps no separate flag.
        /// </summary>
        private long? _room_id;
        private long? _sender_uid;
        private int? _uid_client_type;
        private int? _senduid_client_type;
        /// <summary>
        /// Extensible.GetExtensionObject creates this lazily. It holds fields from incoming data
        /// whose tags this class does not declare, so they survive a deserialize-then-serialize
        /// round trip.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// protobuf-net uses this parameterless constructor to create an empty instance before it
        /// fills the properties during deserialization.
        /// </summary>
        public RTL_ModifyHuBiToLobby()
        {
        }

        /// <summary>
        /// This explicit interface implementation passes the field by ref, so the shared helper can
        /// assign it in place. When createIfMissing is false and nothing has been stored, the field
        /// is left unset.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
            Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);

        /// <summary>
        /// TwosComplement is the standard varint encoding. A negative m_type takes ten bytes on the
        /// wire, unlike ZigZag encoding.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "m_type", DataFormat = DataFormat.TwosComplement)]
        public int m_type
        {
            get => this._m_type;

            set => this._m_type = value;
        }

        [ProtoMember(2, IsRequired = true, Name = "uid", DataFormat = DataFormat.TwosComplement)]
        public long uid
        {
            get => this._uid;

            set => this._uid = value;
        }

        [ProtoMember(3, IsRequired = true, Name = "red_id", DataFormat = DataFormat.TwosComplement)]
        public long red_id
        {
            get => this._red_id;

            set => this._red_id = value;
        }

        [ProtoMember(4, IsRequired = true, Name = "money", DataFormat = DataFormat.TwosComplement)]
        public long money
        {
            get => this._money;

            set => this._money = value;
        }

        /// <summary>
        /// DataFormat.Default on a string means a length-prefixed UTF-8 payload under tag 5.
        /// </summary>
        [ProtoMember(5, IsRequired = true, Name = "name", DataFormat = DataFormat.Default)]
        public string name
        {
            get => this._name;

            set => this._name = value;
        }

        /// <summary>
        /// protobuf-net calls ShouldSerializeroom_id before writing tag 6, so a null room_id is
        /// omitted. A stored 0 is still written, because presence is decided by HasValue and not by
        /// the value being non-zero.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name = "room_id", DataFormat = DataFormat.TwosComplement)]
        public long? room_id
        {
            get => this._room_id;

            set => this._room_id = value;
        }

        [ProtoMember(7, IsRequired = false, Name = "sender_uid", DataFormat = DataFormat.TwosComplement)]
        public long? sender_uid
        {
            get => this._sender_uid;

            set => this._sender_uid = value;
        }

        [ProtoMember(8, IsRequired = false, Name = "uid_client_type", DataFormat = DataFormat.TwosComplement)]
        public int? uid_client_type
        {
            get => this._uid_client_type;

            set => this._uid_client_type = value;
        }

        [ProtoMember(9, IsRequired = false, Name = "senduid_client_type", DataFormat = DataFormat.TwosComplement)]
        public int? senduid_client_type
        {
            get => this._senduid_client_type;

            set => this._senduid_client_type = value;
        }

        /// <summary>
        /// XmlIgnore keeps this helper out of XML output, and Browsable(false) hides it from
        /// property grids, so only room_id itself appears as data.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public bool room_idSpecified
        {
            get => this._room_id.HasValue;

            set
            {
                // The body runs only when value equals !HasValue. For example, with room_id = 5,
                // setting false passes the check and clears the field to null. With room_id null,
                // setting true passes the check but assigns room_id's own null back, so the field
                // stays empty. Both other combinations return at once.
                if (value != !this._room_id.HasValue)
                    return;
                this._room_id = value ? this.room_id : new long?();
            }
        }

        /// <summary>
        /// protobuf-net finds this method and Resetroom_id by name. Renaming room_id without
        /// renaming them disconnects the omit-when-null behaviour.
        /// </summary>
        private bool ShouldSerializeroom_id() => this.room_idSpecified;

        /// <summary>
        /// Reset goes through the Specified setter, whose false branch is the one that clears the
        /// value.
        /// </summary>
        private void Resetroom_id() => this.room_idSpecified = false;

        [XmlIgnore, Browsable(false)]
        public bool sender_uidSpecified
        {
            get => this._sender_uid.HasValue;

            set
            {
                // This follows the same rule as room_idSpecified. Only a false assignment on a
                // filled sender_uid changes anything, and it clears the field.
                if (value != !this._sender_uid.HasValue)
                    return;
                this._sender_uid = value ? this.sender_uid : new long?();
            }
        }

        private bool ShouldSerializesender_uid() => this.sender_uidSpecified;

        private void Resetsender_uid() => this.sender_uidSpecified = false;

        [XmlIgnore, Browsable(false)]
        public bool uid_client_typeSpecified
        {
            get => this._uid_client_type.HasValue;

            set
            {
                // A true assignment cannot supply a value here. The branch copies uid_client_type,
                // which is null whenever the guard lets it through.
                if (value != !this._uid_client_type.HasValue)
                    return;
                this._uid_client_type = value ? this.uid_client_type : new int?();
            }
        }

        private bool ShouldSerializeuid_client_type() => this.uid_client_typeSpecified;

        private void Resetuid_client_type() => this.uid_client_typeSpecified = false;

        [XmlIgnore, Browsable(false)]
        public bool senduid_client_typeSpecified
        {
            get => this._senduid_client_type.HasValue;

            set
            {
                if (value != !this._senduid_client_type.HasValue)
                    return;
                this._senduid_client_type = value ? this.senduid_client_type : new int?();
            }
        }

        /// <summary>
        /// This keeps tag 9 off the wire whenever senduid_client_type is null.
        /// </summary>
        private bool ShouldSerializesenduid_client_type() => this.senduid_client_typeSpecified;

        private void Resetsenduid_client_type() => this.senduid_client_typeSpecified = false;
    }

    /// <summary>
    /// All five members are optional ints. An instance with nothing set and no extension data
    /// writes no fields at all, and a reader cannot tell an unset member from one it never
    /// received.
    /// </summary>
    [ProtoContract(Name = "EVRINOR_RedPacketSomeConfig"), Serializable]
    public class EVRINOR_RedPacketSomeConfig : IExtensible
    {
        private int? _red_packet_valid_time_insec_;
        private int? _red_packet_destory_time_insec_;
        private int? _vip_normal_fee_per_;
        private int? _vip_huangjin_fee_per_;
        private int? _vip_baijin_fee_per_;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
            Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);

        /// <summary>
        /// Tag 1 follows the same presence rule as the other optional members. Setting the property
        /// to 0 still emits it, while null omits it.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = "red_packet_valid_time_insec_", DataFormat = DataFormat.TwosComplement)]
        public int? red_packet_valid_time_insec_
        {
            get => this._red_packet_valid_time_insec_;

            set => this._red_packet_valid_time_insec_ = value;
        }

        [XmlIgnore, Browsable(false)]
        public bool red_packet_valid_time_insec_Specified
        {
            get => this._red_packet_valid_time_insec_.HasValue;

            set
            {
                if (value != !this._red_packet_valid_time_insec_.HasValue)
                    return;
                // The conditional re-reads the field itself. When it is reached with value true
                // the field is null, so the result stays null; only the false branch has an
                // effect.
                this._red_packet_valid_time_insec_ = value
                    ? this.red_packet_valid_time_insec_
                    : new int?();
            }
        }

        private bool ShouldSerializered_packet_valid_time_insec_() => this.red_packet_valid_time_insec_Specified;

        private void Resetred_packet_valid_time_insec_() => this.red_packet_valid_time_insec_Specified = false;

        /// <summary>
        /// The binary encoding uses only tag 2. The Name string matters only where protobuf-net
        /// produces schema text, so it must stay as written to match the peer's definition.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = "red_packet_destory_time_insec_",
            DataFormat = DataFormat.TwosComplement)]
        public int? red_packet_destory_time_insec_
        {
            get => this._red_packet_destory_time_insec_;

            set => this._red_packet_destory_time_insec_ = value;
        }

        [XmlIgnore, Browsable(false)]
        public bool red_packet_destory_time_insec_Specified
        {
            get => this._red_packet_destory_time_insec_.HasValue;

            set
            {
                if (value != !this._red_packet_destory_time_insec_.HasValue)
                    return;
                this._red_packet_destory_time_insec_ = value
                    ? this.red_packet_destory_time_insec_
                    : new int?();
            }
        }

        /// <summary>
        /// This is matched to red_packet_destory_time_insec_ by name, so both spellings must change
        /// together.
        /// </summary>
        private bool ShouldSerializered_packet_destory_time_insec_() =>
            this.red_packet_destory_time_insec_Specified;

        private void Resetred_packet_destory_time_insec_() => this.red_packet_destory_time_insec_Specified = false;

        /// <summary>
        /// Tags 3 to 5 are three independent optional ints. Any of them can be present without the
        /// others.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = "vip_normal_fee_per_", DataFormat = DataFormat.TwosComplement)]
        public int? vip_normal_fee_per_
        {
            get => this._vip_normal_fee_per_;

            set => this._vip_normal_fee_per_ = value;
        }

        [XmlIgnore, Browsable(false)]
        public bool vip_normal_fee_per_Specified
        {
            get => this._vip_normal_fee_per_.HasValue;

            set
            {
                if (value != !this._vip_normal_fee_per_.HasValue)
                    return;
                // Clearing through vip_normal_fee_per_Specified = false is the same as assigning
                // null to vip_normal_fee_per_ directly.
                this._vip_normal_fee_per_ = value ? this.vip_normal_fee_per_ : new int?();
            }
        }

        private bool ShouldSerializevip_normal_fee_per_() => this.vip_normal_fee_per_Specified;

        private void Resetvip_normal_fee_per_() => this.vip_normal_fee_per_Specified = false;

        [ProtoMember(4, IsRequired = false, Name = "vip_huangjin_fee_per_", DataFormat = DataFormat.TwosComplement)]
        public int? vip_huangjin_fee_per_
        {
            get => this._vip_huangjin_fee_per_;

            set => this._vip_huangjin_fee_per_ = value;
        }

        [Browsable(false), XmlIgnore]
        public bool vip_huangjin_fee_per_Specified
        {
            get => this._vip_huangjin_fee_per_.HasValue;

            set
            {
                if (value != !this._vip_huangjin_fee_per_.HasValue)
                    return;
                this._vip_huangjin_fee_per_ = value ? this.vip_huangjin_fee_per_ : new int?();
            }
        }

        private bool ShouldSerializevip_huangjin_fee_per_() => this.vip_huangjin_fee_per_Specified;

        /// <summary>
        /// Resetvip_huangjin_fee_per_ drops tag 4, so a following serialization omits it.
        /// </summary>
        private void Resetvip_huangjin_fee_per_() => this.vip_huangjin_fee_per_Specified = false;

        [ProtoMember(5, IsRequired = false, Name = "vip_baijin_fee_per_", DataFormat = DataFormat.TwosComplement)]
        public int? vip_baijin_fee_per_
        {
            get => this._vip_baijin_fee_per_;

            set => this._vip_baijin_fee_per_ = value;
        }

        [XmlIgnore, Browsable(false)]
        public bool vip_baijin_fee_per_Specified
        {
            get => this._vip_baijin_fee_per_.HasValue;

            set
            {
                if (value != !this._vip_baijin_fee_per_.HasValue)
                    return;
                this._vip_baijin_fee_per_ = value ? this.vip_baijin_fee_per_ : new int?();
            }
        }

        /// <summary>
        /// This keeps tag 5 off the wire whenever vip_baijin_fee_per_ is null.
        /// </summary>
        private bool ShouldSerializevip_baijin_fee_per_() => this.vip_baijin_fee_per_Specified;

        private void Resetvip_baijin_fee_per_() => this.vip_baijin_fee_per_Specified = false;
    }
    
    /// <summary>
    /// Tags 1, 2, 3, 5 and 6 are required and always written. Tags 4 and 7 are optional nullables
    /// with Specified helpers.
    /// </summary>
    [ProtoContract(Name = "SendRedPacketRequest")]
    [Serializable]
    public class SendRedPacketRequest : IExtensible
    {
        private long _uid;
        private int _type;
        private long _amount;
        private int? _clientType;
        /// <summary>
        /// count is required tag 5 and sits between the optional tags 4 and 7. protobuf-net writes
        /// fields in ascending tag order, whatever order the properties are declared in.
        /// </summary>
        private int _count;
        private string _tips;
        private int? _room_no;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
            Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);

        [ProtoMember(1, IsRequired = true, Name = "uid", DataFormat = DataFormat.TwosComplement)]
        public long uid
        {
            get => this._uid;

            set => this._uid = value;
        }

        [ProtoMember(2, IsRequired = true, Name = "type", DataFormat = DataFormat.TwosComplement)]
        public int type
        {
            get => this._type;

            set => this._type = value;
        }

        /// <summary>
        /// amount is a long varint. Negative values cost ten bytes on the wire.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = "amount", DataFormat = DataFormat.TwosComplement)]
        public long amount
        {
            get => this._amount;

            set => this._amount = value;
        }

        [ProtoMember(4, IsRequired = false, Name = "clientType", DataFormat = DataFormat.TwosComplement)]
        public int? clientType
        {
            get => this._clientType;

            set => this._clientType = value;
        }

        [ProtoMember(5, IsRequired = true, Name = "count", DataFormat = DataFormat.TwosComplement)]
        public int count
        {
            get => this._count;

            set => this._count = value;
        }

        /// <summary>
        /// tips is a required string at tag 6, written length-prefixed like the other strings here.
        /// </summary>
        [ProtoMember(6, IsRequired = true, Name = "tips", DataFormat = DataFormat.Default)]
        public string tips
        {
            get => this._tips;

            set => this._tips = value;
        }

        [ProtoMember(7, IsRequired = false, Name = "room_no", DataFormat = DataFormat.TwosComplement)]
        public int? room_no
        {
            get => this._room_no;

            set => this._room_no = value;
        }

        [Browsable(false), XmlIgnore]
        public bool clientTypeSpecified
        {
            get => this._clientType.HasValue;

            set
            {
                if (value != !this._clientType.HasValue)
                    return;
                // Only a false assignment changes clientType, setting it to null. A true
                // assignment leaves a null clientType null.
                this._clientType = value ? this.clientType : new int?();
            }
        }

        private bool ShouldSerializeclientType() => this.clientTypeSpecified;

        private void ResetclientType() => this.clientTypeSpecified = false;

        [Browsable(false), XmlIgnore]
        public bool room_noSpecified
        {
            get => this._room_no.HasValue;

            set
            {
                if (value != !this._room_no.HasValue)
                    return;
                // Same rule as clientTypeSpecified. room_no can only be removed here, never filled
                // in.
                this._room_no = value ? this.room_no : new int?();
            }
        }

        /// <summary>
        /// This keeps tag 7 off the wire whenever room_no is null.
        /// </summary>
        private bool ShouldSerializeroom_no() => this.room_noSpecified;

        private void Resetroom_no() => this.room_noSpecified = false;
    }

    /// <summary>
    /// errcode and id are required and are always emitted, zeros included. uid is the only optional
    /// member.
    /// </summary>
    [ProtoContract(Name = "SendRedPacketResponse"), Serializable]
    public class SendRedPacketResponse : IExtensible
    {
        private int _errcode;
        private long _id;
        private long? _uid;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
            Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);

        [ProtoMember(1, IsRequired = true, Name = "errcode",
            DataFormat = DataFormat.TwosComplement)]
        public int errcode
        {
            get => this._errcode;

            set => this._errcode = value;
        }

        [ProtoMember(2, IsRequired = true, Name = "id",
            DataFormat = DataFormat.TwosComplement)]
        public long id
        {
            get => this._id;

            set => this._id = value;
        }

        /// <summary>
        /// uid is nullable here but a plain long in PostRedPacketResponse. Callers must check
        /// HasValue before reading Value.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = "uid", DataFormat = DataFormat.TwosComplement)]
        public long? uid
        {
            get => this._uid;

            set => this._uid = value;
        }

        [XmlIgnore, Browsable(false)]
        public bool uidSpecified
        {
            get => this._uid.HasValue;

            set
            {
                // With uid = 42, assigning false clears it to null. With uid null, assigning true
                // keeps it null, because the branch copies the field's own empty value.
                if (value != !this._uid.HasValue)
                    return;
                this._uid = value ? this.uid : new long?();
            }
        }

        private bool ShouldSerializeuid() => this.uidSpecified;

        private void Resetuid() => this.uidSpecified = false;
    }

    /// <summary>
    /// All ten members are required, so there are no Specified, ShouldSerialize or Reset members.
    /// Every tag is written on every serialization, zeros included.
    /// </summary>
    [ProtoContract(Name = "PostRedPacketResponse"), Serializable]
    public class PostRedPacketResponse : IExtensible
    {
        private int _errcode;
        private long _id;
        private long _uid;
        private string _tips;
        private int _room_no;
        private long _total_money;
        /// <summary>
        /// sender_info holds a reference to another contract type. DataFormat.Default encodes it
        /// under tag 7 as a length-delimited nested message.
        /// </summary>
        private RedPacketUserInfo _sender_info;
        private int _total_count;
        private int _type;
        /// <summary>
        /// birth_time is a required long varint at tag 10. An unassigned instance writes 0.
        /// </summary>
        private long _birth_time;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
            Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);

        [ProtoMember(1, IsRequired = true, Name = "errcode", DataFormat = DataFormat.TwosComplement)]
        public int errcode
        {
            get => this._errcode;

            set => this._errcode = value;
        }

        [ProtoMember(2, IsRequired = true, Name = "id", DataFormat = DataFormat.TwosComplement)]
        public long id
        {
            get => this._id;

            set => this._id = value;
        }

        [ProtoMember(3, IsRequired = true, Name = "uid", DataFormat = DataFormat.TwosComplement)]
        public long uid
        {
            get => this._uid;

            set => this._uid = value;
        }

        [ProtoMember(4, IsRequired = true, Name = "tips", DataFormat = DataFormat.Default)]
        public string tips
        {
            get => this._tips;

            set => this._tips = value;
        }

        [ProtoMember(5, IsRequired = true, Name = "room_no", DataFormat = DataFormat.TwosComplement)]
        public int room_no
        {
            get => this._room_no;

            set => this._room_no = value;
        }

        [ProtoMember(6, IsRequired = true, Name = "total_money", DataFormat = DataFormat.TwosComplement)]
        public long total_money
        {
            get => this._total_money;

            set => this._total_money = value;
        }

        [ProtoMember(7, IsRequired = true, Name = "sender_info", DataFormat = DataFormat.Default)]
        public RedPacketUserInfo sender_info
        {
            get => this._sender_info;

            set => this._sender_info = value;
        }

        [ProtoMember(8, IsRequired = true, Name = "total_count", DataFormat = DataFormat.TwosComplement)]
        public int total_count
        {
            get => this._total_count;

            set => this._total_count = value;
        }

        [ProtoMember(9, IsRequired = true, Name = "type", DataFormat = DataFormat.TwosComplement)]
        public int type
        {
            get => this._type;

            set => this._type = value;
        }

        [ProtoMember(10, IsRequired = true, Name = "birth_time", DataFormat = DataFormat.TwosComplement)]
        public long birth_time
        {
            get => this._birth_time;

            set => this._birth_time = value;
        }
    }
}
