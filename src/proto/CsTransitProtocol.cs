/*
 * Defines protobuf-net message contracts for relayed traffic. TransitProtocol can tag a
 * LogicalMessageWrap with a socket id, and the wrap carries an int msgid with a raw byte payload.
 * ClientDisconnectMsg names a socket by id, and RegisterTransitServer carries a transitsvrid. The
 * types only store properties: protobuf-net reads and writes them by the field numbers in their
 * ProtoMember attributes, and each type keeps fields it does not declare in its own extension
 * object.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace proto
{
    [Serializable, ProtoContract(Name = @"ClientDisconnectMsg")]
    public class ClientDisconnectMsg : IExtensible
    {

        /// <summary>
        /// Created only when asked for, this store holds fields the contract does not declare, so
        /// protobuf-net can keep them on read and write them back out.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        private long _socketid;
        /// <summary>
        /// Required, so the id is written even when it is 0. TwosComplement encodes it as a plain
        /// varint, so a negative id takes ten bytes on the wire.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"socketid", DataFormat = DataFormat.TwosComplement)]
        public long socketid
        {
            get { return _socketid; }
            set { _socketid = value; }
        }
    }
    [Serializable, ProtoContract(Name = @"TransitProtocol")]
    public class TransitProtocol : IExtensible
    {


        private System.Nullable<long> _socketid;
        [ProtoMember(1, IsRequired = false, Name = @"socketid", DataFormat = DataFormat.TwosComplement)]
        public System.Nullable<long> socketid
        {
            get { return _socketid; }
            set { _socketid = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [XmlIgnore]
        public bool socketidSpecified
        {
            get { return _socketid != null; }
            // Acts only when the requested state differs from the current one. Passing false
            // clears the id; passing true on a null id assigns null again, so it stays unset.
            set { if (value == (_socketid == null))_socketid = value ? socketid : (System.Nullable<long>)null; }
        }
        /// <summary>
        /// Serializers that follow the ShouldSerialize naming pattern call this and skip field 1
        /// while the id is null.
        /// </summary>
        private bool ShouldSerializesocketid() { return socketidSpecified; }
        private void Resetsocketid() { socketidSpecified = false; }

        private LogicalMessageWrap _main_buffer;
        /// <summary>
        /// Nested message stored as field 2; a null wrap is left out of the output.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"main_buffer", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public LogicalMessageWrap main_buffer
        {
            get { return _main_buffer; }
            set { _main_buffer = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"LogicalMessageWrap")]
    public class LogicalMessageWrap : IExtensible
    {


        private int _msgid;
        [ProtoMember(1, IsRequired = true, Name = @"msgid", DataFormat = DataFormat.TwosComplement)]
        public int msgid
        {
            get { return _msgid; }
            set { _msgid = value; }
        }

        private byte[] _protocol;
        [ProtoMember(2, IsRequired = false, Name = @"protocol", DataFormat = DataFormat.Default)]
        public byte[] protocol
        {
            get { return _protocol; }
            set { _protocol = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [XmlIgnore]
        public bool protocolSpecified
        {
            get { return _protocol != null; }
            // Follows the same rule as socketidSpecified: false clears the payload, and true
            // cannot create one.
            set { if (value == (_protocol == null))_protocol = value ? protocol : (byte[])null; }
        }
        private bool ShouldSerializeprotocol() { return protocolSpecified; }
        private void Resetprotocol() { protocolSpecified = false; }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"RegisterTransitServer")]
    public class RegisterTransitServer : IExtensible
    {


        private int _transitsvrid;
        [ProtoMember(1, IsRequired = true, Name = @"transitsvrid", DataFormat = DataFormat.TwosComplement)]
        public int transitsvrid
        {
            get { return _transitsvrid; }
            set { _transitsvrid = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
