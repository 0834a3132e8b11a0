/*
 * Defines a protobuf-net message in which all eighteen fields are required, covering an id,
 * rp_type, user identity and profile values, a time, room and server values, and the bt_money and
 * at_money amounts. With no optional fields, there are no Specified flags or ShouldSerialize
 * methods, so every member is written on each serialization even when it holds 0. Unknown fields
 * met while reading go to an extension object.
 */
using System;
using ProtoBuf;
namespace proto
{
    /// <summary>
    /// Field numbers, not the contract name or property order, identify each member on the wire.
    /// </summary>
    [Serializable, ProtoContract(Name=@"RTD_RedPacketWaterBill")]
    public class RTD_RedPacketWaterBill : IExtensible
    {
        public RTD_RedPacketWaterBill() {}
        
        private long _redid;
        /// <summary>
        /// Written as a plain varint; any negative redid costs ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"redid", DataFormat = DataFormat.TwosComplement)]
        public long redid
        {
            get { return _redid; }
            set { _redid = value; }
        }
        private int _rp_type;
        /// <summary>
        /// A plain int with no nullable wrapper, so an unset rp_type and one set to 0 serialize
        /// identically.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name=@"rp_type", DataFormat = DataFormat.TwosComplement)]
        public int rp_type
        {
            get { return _rp_type; }
            set { _rp_type = value; }
        }
        private long _userid;
        [ProtoMember(3, IsRequired = true, Name=@"userid", DataFormat = DataFormat.TwosComplement)]
        public long userid
        {
            get { return _userid; }
            set { _userid = value; }
        }
        private string _username;
        /// <summary>
        /// A required string using length-delimited UTF-8 encoding, with tag byte (4 &lt;&lt; 3) |
        /// 2 = 34.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name=@"username", DataFormat = DataFormat.Default)]
        public string username
        {
            get { return _username; }
            set { _username = value; }
        }
        private long _ctime;
        /// <summary>
        /// Stored and sent as a raw long; this class applies no unit or conversion.
        /// </summary>
        [ProtoMember(5, IsRequired = true, Name=@"ctime", DataFormat = DataFormat.TwosComplement)]
        public long ctime
        {
            get { return _ctime; }
            set { _ctime = value; }
        }
        private int _client_type;
        [ProtoMember(6, IsRequired = true, Name=@"client_type", DataFormat = DataFormat.TwosComplement)]
        public int client_type
        {
            get { return _client_type; }
            set { _client_type = value; }
        }
        private long _roomid;
        [ProtoMember(7, IsRequired = true, Name=@"roomid", DataFormat = DataFormat.TwosComplement)]
        public long roomid
        {
            get { return _roomid; }
            set { _roomid = value; }
        }
        private long _bt_money;
        /// <summary>
        /// Both amounts are separate required longs with no relationship enforced between them
        /// here.
        /// </summary>
        [ProtoMember(8, IsRequired = true, Name=@"bt_money", DataFormat = DataFormat.TwosComplement)]
        public long bt_money
        {
            get { return _bt_money; }
            set { _bt_money = value; }
        }
        private long _at_money;
        [ProtoMember(9, IsRequired = true, Name=@"at_money", DataFormat = DataFormat.TwosComplement)]
        public long at_money
        {
            get { return _at_money; }
            set { _at_money = value; }
        }
        private int _user_occ;
        [ProtoMember(10, IsRequired = true, Name=@"user_occ", DataFormat = DataFormat.TwosComplement)]
        public int user_occ
        {
            get { return _user_occ; }
            set { _user_occ = value; }
        }
        private int _user_vip_level;
        [ProtoMember(11, IsRequired = true, Name=@"user_vip_level", DataFormat = DataFormat.TwosComplement)]
        public int user_vip_level
        {
            get { return _user_vip_level; }
            set { _user_vip_level = value; }
        }
        private int _user_grade;
        [ProtoMember(12, IsRequired = true, Name=@"user_grade", DataFormat = DataFormat.TwosComplement)]
        public int user_grade
        {
            get { return _user_grade; }
            set { _user_grade = value; }
        }
        private int _serverid;
        /// <summary>
        /// Unlike the int? serverid in LTR_SendRedPacketReq, this is non-nullable, so 0 is always
        /// sent.
        /// </summary>
        [ProtoMember(13, IsRequired = true, Name=@"serverid", DataFormat = DataFormat.TwosComplement)]
        public int serverid
        {
            get { return _serverid; }
            set { _serverid = value; }
        }
        private int _cal_type;
        [ProtoMember(14, IsRequired = true, Name=@"cal_type", DataFormat = DataFormat.TwosComplement)]
        public int cal_type
        {
            get { return _cal_type; }
            set { _cal_type = value; }
        }
        private string _nick_name;
        [ProtoMember(15, IsRequired = true, Name=@"nick_name", DataFormat = DataFormat.Default)]
        public string nick_name
        {
            get { return _nick_name; }
            set { _nick_name = value; }
        }
        private int _country;
        [ProtoMember(16, IsRequired = true, Name=@"country", DataFormat = DataFormat.TwosComplement)]
        public int country
        {
            get { return _country; }
            set { _country = value; }
        }
        private int _system_avatar_id;
        /// <summary>
        /// Field 16 is the first here whose tag needs two bytes, written as 0x80 0x01.
        /// </summary>
        [ProtoMember(17, IsRequired = true, Name=@"system_avatar_id", DataFormat = DataFormat.TwosComplement)]
        public int system_avatar_id
        {
            get { return _system_avatar_id; }
            set { _system_avatar_id = value; }
        }
        private string _custom_avatar_md5;
        /// <summary>
        /// Field 18 is written with tag bytes 0x92 0x01, since (18 &lt;&lt; 3) | 2 = 146.
        /// </summary>
        [ProtoMember(18, IsRequired = true, Name=@"custom_avatar_md5", DataFormat = DataFormat.Default)]
        public string custom_avatar_md5
        {
            get { return _custom_avatar_md5; }
            set { _custom_avatar_md5 = value; }
        }
        private IExtension extensionObject;
        /// <summary>
        /// Creates the unknown-field store lazily when createIfMissing is true, and otherwise
        /// returns the current value, which may be null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
