/*
 * Declares a protobuf notice with a required 64-bit player_id and an optional room number, using
 * the same layout as RoomPlayerOfflineNotification.
 */
namespace proto
{
    /// <summary>
    /// A player of the room came back online.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"RoomPlayerOnlineNotification")]
    [global::System.Serializable]
    public class RoomPlayerOnlineNotification : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// player_id is marked required, so protobuf-net always writes it, including a zero value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long player_id { get; set; }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"room_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? room_no { get; set; }
        /// <summary>
        /// Setting room_noSpecified to false drops room_no; the notice then carries no room and
        /// reads back with room_no null.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        public bool room_noSpecified { get { return room_no != null; } set { if (!value) room_no = null; } }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
