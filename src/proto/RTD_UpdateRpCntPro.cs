/*
 * Defines a protobuf-net message holding a single required long, rpcnt, plus an extension store
 * for unrecognized fields.
 */
using System;
using ProtoBuf;
namespace proto
{
    [Serializable, ProtoContract(Name=@"RTD_UpdateRpCntPro")]
    public class RTD_UpdateRpCntPro : IExtensible
    {
        public RTD_UpdateRpCntPro() {}
        
        private long _rpcnt;
        /// <summary>
        /// Always written, so an rpcnt of 0 still yields the two bytes 0x08 0x00.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"rpcnt", DataFormat = DataFormat.TwosComplement)]
        public long rpcnt
        {
            get { return _rpcnt; }
            set { _rpcnt = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
