/*
 * Declares a protobuf-net message with one required int, serverid, as field 1, which is written
 * even when it is 0. An extension object keeps any undeclared fields across a read and rewrite.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace proto
{
    [Serializable, ProtoContract(Name = @"LobbyOption")]
    public class LobbyOption : IExtensible
    {
        private int _serverid;
        [ProtoMember(1, IsRequired = true, Name = @"serverid", DataFormat = DataFormat.TwosComplement)]
        public int serverid
        {
            get { return _serverid; }
            set { _serverid = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
