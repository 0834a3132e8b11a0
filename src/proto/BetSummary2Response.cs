/*
 * A protobuf-net contract for a betting summary reply. error_code is required; the scalar fields
 * are nullable and stay null when absent, and bet_summary is a repeated list that is never null.
 * Each *Specified property reports presence, and setting it to false clears the value. Undeclared
 * fields go to extensionObject.
 */
namespace proto
{
    /// <summary>
    /// The betting summary of a range, with the player's own bet on it.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"BetSummary2Response")]
    [global::System.Serializable]
    public class BetSummary2Response : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int error_code { get; set; }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long? uid { get; set; }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool uidSpecified { get { return uid != null; } set { if (!value) uid = null; } }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"room_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? room_no { get; set; }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool room_noSpecified { get { return room_no != null; } set { if (!value) room_no = null; } }
        /// <summary>
        /// Repeated field with no setter: the list exists from construction, protobuf-net fills it
        /// by adding items, and an empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"bet_summary", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RoomBetSummary> bet_summary { get; } = new global::System.Collections.Generic.List<RoomBetSummary>();
        /// <summary>
        /// A 64-bit amount; null means the server left it out, which is different from 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long? amount { get; set; }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool amountSpecified { get { return amount != null; } set { if (!value) amount = null; } }
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"expecting_amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long? expecting_amount { get; set; }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool expecting_amountSpecified { get { return expecting_amount != null; } set { if (!value) expecting_amount = null; } }
        /// <summary>
        /// A protobuf bool held as bool?, so null, true and false are three distinct states.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"bet_black", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool? bet_black { get; set; }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool bet_blackSpecified { get { return bet_black != null; } set { if (!value) bet_black = null; } }
        /// <summary>
        /// Also a long?; check remainder_timesSpecified before reading, since .Value on null
        /// throws.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"remainder_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long? remainder_times { get; set; }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool remainder_timesSpecified { get { return remainder_times != null; } set { if (!value) remainder_times = null; } }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
