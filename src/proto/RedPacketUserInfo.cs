/*
 * Defines a protobuf-net message describing a user. It has a required uid and nick_name, then
 * eight optional fields for user_name, country, occupation, avatar, grade, client type and VIP
 * level. Each optional member keeps absence as a null backing field. Its Specified flag and
 * private ShouldSerialize method let the serializer skip that member when it is null, and its
 * Reset method clears it. Fields the contract does not know go into an extension object.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace proto
{
    /// <summary>
    /// The wire identity of each member is the number in its ProtoMember attribute.
    /// </summary>
    [Serializable, ProtoContract(Name=@"RedPacketUserInfo")]
    public class RedPacketUserInfo : IExtensible
    {
        public RedPacketUserInfo() {}
        
        private long _uid;
        /// <summary>
        /// Required, so uid 0 is still written, as 0x08 0x00.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = DataFormat.TwosComplement)]
        public long uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private string _nick_name;
        /// <summary>
        /// Required string, written length-delimited with tag byte 18.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name=@"nick_name", DataFormat = DataFormat.Default)]
        public string nick_name
        {
            get { return _nick_name; }
            set { _nick_name = value; }
        }
        private string _user_name;
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool user_nameSpecified
        {
            // Reports presence purely from the backing field; an empty user_name counts as
            // present.
            get { return _user_name != null; }
            set 
            { 
                // Only a change of state is acted on. Setting false on a present name nulls it,
                // and setting true on an absent one writes back the null read from user_name, so
                // presence comes only from assigning the property.
                if (value == (_user_name == null)) 
                {
                _user_name = value ? this.user_name : (string) null;
            }
            }
        }
        /// <summary>
        /// Found by the serializer through its name despite being private; returning false omits
        /// field 3.
        /// </summary>
        private bool ShouldSerializeuser_name() { return user_nameSpecified; }
        private void Resetuser_name() { user_nameSpecified = false; }

        [ProtoMember(3, IsRequired = false, Name=@"user_name", DataFormat = DataFormat.Default)]
        public string user_name
        {
            // Yields null when unset, since default(string) is null.
            get { return _user_name ?? default(string); }
            set { _user_name = value; }
        }
        private int? _country;
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool countrySpecified
        {
            get { return _country != null; }
            // False drops a present country to null; true on an absent one leaves it null.
            set { if (value == (_country == null)) _country = value ? this.country : (int?)null; }
        }
        private bool ShouldSerializecountry() { return countrySpecified; }
        private void Resetcountry() { countrySpecified = false; }
        
        [ProtoMember(4, IsRequired = false, Name=@"country", DataFormat = DataFormat.TwosComplement)]
        public int? country
        {
            get { return _country; }
            set { _country = value; }
        }
        /// <summary>
        /// Nullable so that occupation 0 remains distinct from no occupation at all.
        /// </summary>
        private int? _occupation;
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool occupationSpecified
        {
            get { return _occupation != null; }
            set 
            { 
                if (value == (_occupation == null)) 
                {
                _occupation = value ? this.occupation : (int?) null;
            }
            }
        }
        private bool ShouldSerializeoccupation() { return occupationSpecified; }
        private void Resetoccupation() { occupationSpecified = false; }

        /// <summary>
        /// Written as a varint with tag (5 &lt;&lt; 3) | 0 = 40 when present.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name=@"occupation", DataFormat = DataFormat.TwosComplement)]
        public int? occupation
        {
            get { return _occupation; }
            set { _occupation = value; }
        }
        private int? _system_avatar_id;
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool system_avatar_idSpecified
        {
            get { return _system_avatar_id != null; }
            // Same toggle rule as the other flags: only clearing a present value has an effect.
            set { if (value == (_system_avatar_id == null)) _system_avatar_id = value ? this.system_avatar_id : (int?)null; }
        }
        private bool ShouldSerializesystem_avatar_id() { return system_avatar_idSpecified; }
        private void Resetsystem_avatar_id() { system_avatar_idSpecified = false; }
        
        [ProtoMember(6, IsRequired = false, Name=@"system_avatar_id", DataFormat = DataFormat.TwosComplement)]
        public int? system_avatar_id
        {
            get { return _system_avatar_id; }
            set { _system_avatar_id = value; }
        }
        /// <summary>
        /// A null value means absent; any non-null string, including an empty one, is serialized.
        /// </summary>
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

        [ProtoMember(7, IsRequired = false, Name=@"custom_avatar_md5", DataFormat = DataFormat.Default)]
        public string custom_avatar_md5
        {
            get { return _custom_avatar_md5 ?? default(string); }
            set { _custom_avatar_md5 = value; }
        }
        /// <summary>
        /// A null grade is not written; an explicit 0 is.
        /// </summary>
        private int? _grade;
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool gradeSpecified
        {
            get { return _grade != null; }
            set { if (value == (_grade == null)) _grade = value ? this.grade : (int?)null; }
        }
        private bool ShouldSerializegrade() { return gradeSpecified; }
        private void Resetgrade() { gradeSpecified = false; }
        
        /// <summary>
        /// Tag byte 64, from (8 &lt;&lt; 3) | 0.
        /// </summary>
        [ProtoMember(8, IsRequired = false, Name=@"grade", DataFormat = DataFormat.TwosComplement)]
        public int? grade
        {
            get { return _grade; }
            set { _grade = value; }
        }
        private int? _client_type;
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool client_typeSpecified
        {
            get { return _client_type != null; }
            set 
            { 
                if (value == (_client_type == null)) 
                {
                // Reached only when the requested presence differs from the actual one; the true
                // branch reassigns the null it reads.
                _client_type = value ? this.client_type : (int?) null;
            }
            }
        }
        private bool ShouldSerializeclient_type() { return client_typeSpecified; }
        private void Resetclient_type() { client_typeSpecified = false; }

        /// <summary>
        /// Setting this property to null removes field 9 from the next serialization.
        /// </summary>
        [ProtoMember(9, IsRequired = false, Name=@"client_type", DataFormat = DataFormat.TwosComplement)]
        public int? client_type
        {
            get { return _client_type; }
            set { _client_type = value; }
        }
        private int? _user_vip_level;
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool user_vip_levelSpecified
        {
            get { return _user_vip_level != null; }
            set 
            { 
                // Setting false clears a present VIP level; setting true while it is null has no
                // effect.
                if (value == (_user_vip_level == null)) 
                {
                _user_vip_level = value ? this.user_vip_level : (int?) null;
            }
            }
        }
        private bool ShouldSerializeuser_vip_level() { return user_vip_levelSpecified; }
        private void Resetuser_vip_level() { user_vip_levelSpecified = false; }

        /// <summary>
        /// Field 10 is the last numbered member of this contract and is written only when it holds
        /// a value.
        /// </summary>
        [ProtoMember(10, IsRequired = false, Name=@"user_vip_level", DataFormat = DataFormat.TwosComplement)]
        public int? user_vip_level
        {
            get { return _user_vip_level; }
            set { _user_vip_level = value; }
        }
        /// <summary>
        /// Kept null until the serializer needs somewhere to store unrecognized fields read from
        /// input.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Reachable only through IExtensible. With createIfMissing true it allocates the store on
        /// first use; otherwise it returns the field as it stands.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
