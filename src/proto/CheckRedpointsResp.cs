/*
 * A protobuf-net contract for the red-point flags. errcode is required, and each flag is an int?
 * that stays null when the reply omits it. Setting a *Specified property to false clears its flag.
 */
namespace proto
{
    /// <summary>
    /// The red points of the AI review panel: task, score to fetch, exchange (1 shows the point).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"CheckRedpointsResp")]
    [global::System.Serializable]
    public class CheckRedpointsResp : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Named errcode rather than error_code; the Name attribute must match the field name in
        /// the schema.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"errcode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int errcode { get; set; }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long? uid { get; set; }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool uidSpecified { get { return uid != null; } set { if (!value) uid = null; } }
        /// <summary>
        /// An int? rather than a bool: a missing flag stays null, which differs from an explicit 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"isTask", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? isTask { get; set; }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool isTaskSpecified { get { return isTask != null; } set { if (!value) isTask = null; } }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"isFetchScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? isFetchScore { get; set; }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool isFetchScoreSpecified { get { return isFetchScore != null; } set { if (!value) isFetchScore = null; } }
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"isExchange", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? isExchange { get; set; }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool isExchangeSpecified { get { return isExchange != null; } set { if (!value) isExchange = null; } }
        /// <summary>
        /// Keeps undeclared fields for round-tripping.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
