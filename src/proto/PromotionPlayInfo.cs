/*
 * Holds a two-field protobuf message pairing a 64-bit uid with an int play_count, each nullable so
 * that null marks the field as absent and keeps protobuf-net from writing it.
 */
using ProtoBuf;
using System;
namespace proto{
    [global::System.Serializable, ProtoContract(Name=@"PromotionPlayInfo")]
    public class PromotionPlayInfo : IExtensible
    {


        private long? _uid;
        private int? _play_count;
        /// <summary>
        /// Stores unknown tags from a read so that a rewrite keeps them.
        /// </summary>
        private IExtension extensionObject;
        public PromotionPlayInfo() { }


        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        [ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = DataFormat.TwosComplement)]
        public long? uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        public bool uidSpecified
        {
            get { return _uid != null; }
            // This setter only clears: false on a set uid nulls it, while true on a null uid
            // copies null back and leaves it absent.
            set { if (value == (_uid == null)) _uid = value ? uid : (long?)null; }
        }
        private bool ShouldSerializeuid() => uidSpecified;
        private void Resetuid() => uidSpecified = false;

        [ProtoMember(2, IsRequired = false, Name=@"play_count", DataFormat = DataFormat.TwosComplement)]
        public int? play_count
        {
            get { return _play_count; }
            set { _play_count = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        public bool play_countSpecified
        {
            get { return _play_count != null; }
            // A play_count of 0 is non-null, so it is treated as present and written, unlike null.
            set { if (value == (_play_count == null)) _play_count = value ? play_count : (int?)null; }
        }
        private bool ShouldSerializeplay_count() => play_countSpecified;
        private void Resetplay_count() => play_countSpecified = false;

    }

}
