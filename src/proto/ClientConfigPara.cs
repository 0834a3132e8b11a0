/*
 * A protobuf-net contract for one configuration entry: a required para_type and a list of fee
 * ranges that is never null.
 */
namespace proto
{
    /// <summary>
    /// One client configuration value; type 43 carries the betting fee ranges.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ClientConfigPara")]
    [global::System.Serializable]
    public class ClientConfigPara : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"para_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int para_type { get; set; }
        /// <summary>
        /// Get-only list; protobuf-net adds the decoded entries to it, and it stays empty when none
        /// arrive.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"para_betfee_array", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<BetFeeRangePara> para_betfee_array { get; } = new global::System.Collections.Generic.List<BetFeeRangePara>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
