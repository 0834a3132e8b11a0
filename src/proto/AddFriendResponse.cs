/*
 * A protobuf-net contract for a friend-change reply: error_code is always present, and the two ids
 * are nullable so a missing id can be told apart from 0. Unknown fields are kept in
 * extensionObject for round-tripping.
 */
namespace proto
{
    /// <summary>
    /// Answer to adding (or deleting) a friend.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"AddFriendResponse")]
    [global::System.Serializable]
    public class AddFriendResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int error_code { get; set; }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long? uid { get; set; }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool uidSpecified { get { return uid != null; } set { if (!value) uid = null; } }
        /// <summary>
        /// Nullable, so a reply without other_id reads as null rather than as id 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"other_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long? other_id { get; set; }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool other_idSpecified { get { return other_id != null; } set { if (!value) other_id = null; } }
        /// <summary>
        /// Holds the fields received but not declared here, so they survive a re-serialize.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
