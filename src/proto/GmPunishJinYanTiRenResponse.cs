/*
 * Declares a protobuf message that names a punished player by a required punish type, an optional
 * name and a required 64-bit uid. Fields read from the wire that are not declared here are kept in
 * the extension object, so they are written back on re-serialization.
 */
namespace proto
{
    /// <summary>
    /// A GM punishment (mute or kick) of a player.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GmPunishJinYanTiRenResponse")]
    [global::System.Serializable]
    public class GmPunishJinYanTiRenResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"punish_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int punish_type { get; set; }
        /// <summary>
        /// punish_name has no Specified flag; a null string is simply left off the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"punish_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string punish_name { get; set; }
        /// <summary>
        /// Being required, punish_uid is written even when it is zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"punish_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long punish_uid { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
