/*
 * Declares a protobuf reply holding an error code, an optional uid and a repeated list of
 * MyRoomBetInfo entries.
 */
namespace proto
{
    /// <summary>
    /// The player's bets in the current room.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"MyRoomBetInfoResponse")]
    [global::System.Serializable]
    public class MyRoomBetInfoResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Required, so error_code is written even when it is zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int error_code { get; set; }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long? uid { get; set; }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool uidSpecified { get { return uid != null; } set { if (!value) uid = null; } }
        /// <summary>
        /// bet_info is get-only and starts as an empty list, so it is never null. Deserializing
        /// appends each nested entry to it in wire order. An empty list writes nothing and reads
        /// back as empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"bet_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MyRoomBetInfo> bet_info { get; } = new global::System.Collections.Generic.List<MyRoomBetInfo>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
