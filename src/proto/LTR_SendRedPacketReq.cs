/*
 * Defines a protobuf-net message that carries a send request. Five fields are always written: uid,
 * name, money, packetnum and cal_type. Fourteen optional fields follow, covering message text,
 * server, client, room and profile values and a raw byte buffer. Each optional field pairs a
 * nullable or reference backing field with a Specified flag and private ShouldSerialize and Reset
 * methods, which the serializer finds by naming convention, so a field left null is left out of
 * the output. Fields the contract does not know, met while reading, are stored in an extension
 * object rather than thrown away.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace proto
{
    /// <summary>
    /// The contract name labels the message for schema purposes only. On the wire each member is
    /// identified solely by the number in its ProtoMember attribute, so renumbering a member breaks
    /// compatibility with existing peers while renaming a property does not.
    /// </summary>
    [Serializable, ProtoContract(Name=@"LTR_SendRedPacketReq")]
    public class LTR_SendRedPacketReq : IExtensible
    {
        /// <summary>
        /// The deserializer builds instances through this parameterless constructor and then
        /// assigns members as their tags arrive, so any member absent from the input keeps its CLR
        /// default.
        /// </summary>
        public LTR_SendRedPacketReq() {}
        
        private long _uid;
        /// <summary>
        /// IsRequired makes the serializer write uid even when it is 0. TwosComplement is a plain
        /// varint: a uid of 1 is written as tag byte 0x08 followed by 0x01, while any negative
        /// value takes ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = DataFormat.TwosComplement)]
        public long uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private string _name;
        /// <summary>
        /// Strings use the length-delimited wire type and UTF-8 text; the tag byte is (2 &lt;&lt;
        /// 3) | 2 = 18.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private long _money;
        /// <summary>
        /// Worked example: a money value of 300 is written as tag 0x18 followed by the two varint
        /// bytes 0xAC 0x02.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name=@"money", DataFormat = DataFormat.TwosComplement)]
        public long money
        {
            get { return _money; }
            set { _money = value; }
        }
        private int _packetnum;
        /// <summary>
        /// Being an int under TwosComplement, a negative packetnum is sign-extended and written as
        /// ten bytes, just like a negative long.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name=@"packetnum", DataFormat = DataFormat.TwosComplement)]
        public int packetnum
        {
            get { return _packetnum; }
            set { _packetnum = value; }
        }
        /// <summary>
        /// A null _message is the only marker of absence, and both message and messageSpecified
        /// read this one field.
        /// </summary>
        private string _message;
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool messageSpecified
        {
            // Presence is derived from the backing field, so an empty string counts as specified
            // and is written as a zero-length field.
            get { return _message != null; }
            set 
            { 
                // The setter acts only when the requested state differs from the current one.
                // Setting false on a present value clears it to null. Setting true on an absent
                // one assigns message, which reads back null, so the field stays absent. Presence
                // can therefore only be gained by assigning message itself.
                if (value == (_message == null)) 
                {
                _message = value ? this.message : (string) null;
            }
            }
        }
        /// <summary>
        /// Private, yet the serializer still finds it by its ShouldSerialize name; while this
        /// returns false, field 5 is skipped entirely.
        /// </summary>
        private bool ShouldSerializemessage() { return messageSpecified; }
        /// <summary>
        /// Clears the field by going through the Specified setter, which nulls it when present and
        /// does nothing when already absent.
        /// </summary>
        private void Resetmessage() { messageSpecified = false; }

        /// <summary>
        /// The tag byte here is (5 &lt;&lt; 3) | 2 = 42.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name=@"message", DataFormat = DataFormat.Default)]
        public string message
        {
            // The null-coalesce to default(string) still yields null when absent, so readers must
            // check for null or consult messageSpecified.
            get { return _message ?? default(string); }
            set { _message = value; }
        }
        /// <summary>
        /// A null value marks absence. A value of 0 is present and gets written, unlike a required
        /// int whose 0 cannot be told apart from unset.
        /// </summary>
        private int? _serverid;
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool serveridSpecified
        {
            get { return _serverid != null; }
            // Same toggle rule as messageSpecified: false clears a present value, and true on a
            // null value assigns the null read from serverid, leaving it unset.
            set { if (value == (_serverid == null)) _serverid = value ? this.serverid : (int?)null; }
        }
        /// <summary>
        /// Because this tests HasValue and not the number, a serverid of 0 that was set explicitly
        /// is still serialized.
        /// </summary>
        private bool ShouldSerializeserverid() { return serveridSpecified; }
        private void Resetserverid() { serveridSpecified = false; }
        
        [ProtoMember(6, IsRequired = false, Name=@"serverid", DataFormat = DataFormat.TwosComplement)]
        public int? serverid
        {
            get { return _serverid; }
            set { _serverid = value; }
        }
        private int _cal_type;
        /// <summary>
        /// A required field numbered between optional ones. Its number, not its position in the
        /// class, fixes its identity on the wire.
        /// </summary>
        [ProtoMember(7, IsRequired = true, Name=@"cal_type", DataFormat = DataFormat.TwosComplement)]
        public int cal_type
        {
            get { return _cal_type; }
            set { _cal_type = value; }
        }
        private int? _client_type;
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool client_typeSpecified
        {
            get { return _client_type != null; }
            // Only a false assignment changes state here: it drops a present client_type back to
            // null.
            set { if (value == (_client_type == null)) _client_type = value ? this.client_type : (int?)null; }
        }
        private bool ShouldSerializeclient_type() { return client_typeSpecified; }
        private void Resetclient_type() { client_typeSpecified = false; }
        
        /// <summary>
        /// Assigning null through this property has the same effect as setting client_typeSpecified
        /// to false.
        /// </summary>
        [ProtoMember(8, IsRequired = false, Name=@"client_type", DataFormat = DataFormat.TwosComplement)]
        public int? client_type
        {
            get { return _client_type; }
            set { _client_type = value; }
        }
        /// <summary>
        /// Backed by long? so a room id of 0 can be sent as a real value rather than being read as
        /// unset.
        /// </summary>
        private long? _room_id;
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool room_idSpecified
        {
            get { return _room_id != null; }
            set 
            { 
                if (value == (_room_id == null)) 
                {
                _room_id = value ? this.room_id : (long?)null;
            }
            }
        }
        private bool ShouldSerializeroom_id() { return room_idSpecified; }
        private void Resetroom_id() { room_idSpecified = false; }

        /// <summary>
        /// The tag for field 9 as a varint is (9 &lt;&lt; 3) | 0 = 72, a single byte.
        /// </summary>
        [ProtoMember(9, IsRequired = false, Name=@"room_id", DataFormat = DataFormat.TwosComplement)]
        public long? room_id
        {
            get { return _room_id; }
            set { _room_id = value; }
        }
        private int? _vip_level;
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool vip_levelSpecified
        {
            get { return _vip_level != null; }
            // False removes a present vip_level. True on an absent one reassigns null and changes
            // nothing.
            set { if (value == (_vip_level == null)) _vip_level = value ? this.vip_level : (int?)null; }
        }
        private bool ShouldSerializevip_level() { return vip_levelSpecified; }
        private void Resetvip_level() { vip_levelSpecified = false; }
        
        /// <summary>
        /// When vip_level is null, ShouldSerializevip_level returns false and field 10 does not
        /// appear in the output.
        /// </summary>
        [ProtoMember(10, IsRequired = false, Name=@"vip_level", DataFormat = DataFormat.TwosComplement)]
        public int? vip_level
        {
            get { return _vip_level; }
            set { _vip_level = value; }
        }
        private int? _user_occ;
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool user_occSpecified
        {
            get { return _user_occ != null; }
            set 
            { 
                if (value == (_user_occ == null)) 
                {
                // This is reached only when the requested state and the current state differ; a
                // true request on an absent value writes back the null it reads.
                _user_occ = value ? this.user_occ : (int?)null;
            }
            }
        }
        private bool ShouldSerializeuser_occ() { return user_occSpecified; }
        private void Resetuser_occ() { user_occSpecified = false; }

        /// <summary>
        /// As with the other int? fields, negative values are written as ten-byte varints under
        /// TwosComplement.
        /// </summary>
        [ProtoMember(11, IsRequired = false, Name=@"user_occ", DataFormat = DataFormat.TwosComplement)]
        public int? user_occ
        {
            get { return _user_occ; }
            set { _user_occ = value; }
        }
        private int? _user_grade;
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool user_gradeSpecified
        {
            get { return _user_grade != null; }
            set 
            { 
                if (value == (_user_grade == null)) 
                {
                _user_grade = value ? this.user_grade : (int?) null;
            }
            }
        }
        /// <summary>
        /// Decides whether field 12 is emitted, based solely on whether _user_grade holds a value.
        /// </summary>
        private bool ShouldSerializeuser_grade() { return user_gradeSpecified; }
        private void Resetuser_grade() { user_gradeSpecified = false; }

        [ProtoMember(12, IsRequired = false, Name=@"user_grade", DataFormat = DataFormat.TwosComplement)]
        public int? user_grade
        {
            get { return _user_grade; }
            set { _user_grade = value; }
        }
        private int? _isbetting;
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool isbettingSpecified
        {
            get { return _isbetting != null; }
            set 
            { 
                if (value == (_isbetting == null)) 
                {
                _isbetting = value ? this.isbetting : (int?)null;
            }
            }
        }
        private bool ShouldSerializeisbetting() { return isbettingSpecified; }
        private void Resetisbetting() { isbettingSpecified = false; }

        /// <summary>
        /// Stored as an int? rather than a bool, so any integer survives a round trip as given and
        /// is not limited to 0 or 1.
        /// </summary>
        [ProtoMember(13, IsRequired = false, Name=@"isbetting", DataFormat = DataFormat.TwosComplement)]
        public int? isbetting
        {
            get { return _isbetting; }
            set { _isbetting = value; }
        }
        private int? _isroom23;
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool isroom23Specified
        {
            get { return _isroom23 != null; }
            set { if (value == (_isroom23 == null)) _isroom23 = value ? this.isroom23 : (int?)null; }
        }
        private bool ShouldSerializeisroom23() { return isroom23Specified; }
        private void Resetisroom23() { isroom23Specified = false; }
        
        /// <summary>
        /// Field 14 has a varint tag of 112, which still fits in one byte. Field numbers 1 to 15
        /// need only a one-byte tag.
        /// </summary>
        [ProtoMember(14, IsRequired = false, Name=@"isroom23", DataFormat = DataFormat.TwosComplement)]
        public int? isroom23
        {
            get { return _isroom23; }
            set { _isroom23 = value; }
        }
        private string _username;
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool usernameSpecified
        {
            get { return _username != null; }
            set 
            { 
                if (value == (_username == null)) 
                {
                _username = value ? this.username : (string) null;
            }
            }
        }
        private bool ShouldSerializeusername() { return usernameSpecified; }
        private void Resetusername() { usernameSpecified = false; }

        /// <summary>
        /// The tag (15 &lt;&lt; 3) | 2 = 122 is the last in this message that fits in a single
        /// byte.
        /// </summary>
        [ProtoMember(15, IsRequired = false, Name=@"username", DataFormat = DataFormat.Default)]
        public string username
        {
            // Returns null when no username was set; the coalesce supplies no empty-string
            // fallback.
            get { return _username ?? default(string); }
            set { _username = value; }
        }
        private int? _system_avatar_id;
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool system_avatar_idSpecified
        {
            get { return _system_avatar_id != null; }
            set { if (value == (_system_avatar_id == null)) _system_avatar_id = value ? this.system_avatar_id : (int?)null; }
        }
        private bool ShouldSerializesystem_avatar_id() { return system_avatar_idSpecified; }
        private void Resetsystem_avatar_id() { system_avatar_idSpecified = false; }
        
        /// <summary>
        /// Field 16 needs a two-byte tag: (16 &lt;&lt; 3) | 0 = 128 is written as 0x80 0x01.
        /// </summary>
        [ProtoMember(16, IsRequired = false, Name=@"system_avatar_id", DataFormat = DataFormat.TwosComplement)]
        public int? system_avatar_id
        {
            get { return _system_avatar_id; }
            set { _system_avatar_id = value; }
        }
        private string _custom_avatar_md5;
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool custom_avatar_md5Specified
        {
            get { return _custom_avatar_md5 != null; }
            set 
            { 
                if (value == (_custom_avatar_md5 == null)) 
                {
                _custom_avatar_md5 = value ? this.custom_avatar_md5 : (string) null;
            }
            }
        }
        private bool ShouldSerializecustom_avatar_md5() { return custom_avatar_md5Specified; }
        private void Resetcustom_avatar_md5() { custom_avatar_md5Specified = false; }

        /// <summary>
        /// No length or format check is made; whatever string is assigned is written as-is.
        /// </summary>
        [ProtoMember(17, IsRequired = false, Name=@"custom_avatar_md5", DataFormat = DataFormat.Default)]
        public string custom_avatar_md5
        {
            get { return _custom_avatar_md5 ?? default(string); }
            set { _custom_avatar_md5 = value; }
        }
        private int? _country;
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool countrySpecified
        {
            get { return _country != null; }
            set 
            { 
                if (value == (_country == null)) 
                {
                _country = value ? this.country : (int?) null;
            }
            }
        }
        private bool ShouldSerializecountry() { return countrySpecified; }
        private void Resetcountry() { countrySpecified = false; }

        /// <summary>
        /// The country value is written only when set, so 0 and unset stay distinct.
        /// </summary>
        [ProtoMember(18, IsRequired = false, Name=@"country", DataFormat = DataFormat.TwosComplement)]
        public int? country
        {
            get { return _country; }
            set { _country = value; }
        }
        /// <summary>
        /// A null array means absent. An empty array is non-null, so it counts as present and is
        /// written as a field of length zero.
        /// </summary>
        private byte[] _buffer;
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool bufferSpecified
        {
            get { return _buffer != null; }
            set 
            { 
                if (value == (_buffer == null)) 
                {
                _buffer = value ? this.buffer : (byte[]) null;
            }
            }
        }
        private bool ShouldSerializebuffer() { return bufferSpecified; }
        private void Resetbuffer() { bufferSpecified = false; }

        /// <summary>
        /// Field 19 carries length-delimited raw bytes; its tag (19 &lt;&lt; 3) | 2 = 154 is
        /// written as 0x9A 0x01.
        /// </summary>
        [ProtoMember(19, IsRequired = false, Name=@"buffer", DataFormat = DataFormat.Default)]
        public byte[] buffer
        {
            // Returns the stored array reference itself, so changing its elements changes what
            // this message will serialize.
            get { return _buffer ?? default(byte[]); }
            set { _buffer = value; }
        }
        /// <summary>
        /// Holds fields the contract does not recognize. It stays null until the serializer asks
        /// for it with createIfMissing set.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// An explicit interface implementation, so it is reachable only through IExtensible.
        /// Extensible.GetExtensionObject creates the store on first demand and otherwise returns
        /// what is already held, which may be null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
