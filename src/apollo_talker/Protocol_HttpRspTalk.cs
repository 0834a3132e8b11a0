using ApolloTdr;

namespace apollo_talker
{
    public enum CMD_FMT
    {
         CMD_FMT_NIL = 0
        ,CMD_FMT_STR = 1
        ,CMD_FMT_INT = 2
    }


    /// <summary>
    /// Values 0 and 8 are distinct bits, apparently combinable with DATA_FMT (0 or 16) without
    /// overlap, e.g. DOWN | BIN = 24.
    /// </summary>
    public enum DATA_FLOW
    {
         DATA_FLOW_UP = 0
        ,DATA_FLOW_DOWN = 8
    }


    /// <summary>
    /// 16 sits in a different bit from DATA_FLOW_DOWN, so the two fields stay separable.
    /// </summary>
    public enum DATA_FMT
    {
         DATA_FMT_MSG = 0
        ,DATA_FMT_BIN = 16
    }


    public enum DATA_TYPE
    {
         DATA_TYPE_NOTICE = 0
        ,DATA_TYPE_REQUEST = 1
        ,DATA_TYPE_RESPONSE = 2
    }


    /// <summary>
    /// Values are sent on the wire; renumbering breaks peers.
    /// </summary>
    public enum DOMAIN
    {
         DOMAIN_APP = 1
        ,DOMAIN_TSS = 255
    }


    /// <summary>
    /// Provide interface for tdr classes.
    /// </summary>
    public interface tsf4g_csharp_interface : ApolloTdr.IPackable, ApolloTdr.IUnpackable
    {
        /// <summary>
        /// Construct data instance (fill-in default values).
        /// </summary>
        TdrError.ErrorType construct();

        /// <summary>
        /// Pack into TLV buffer.
        /// </summary>
        TdrError.ErrorType packTLV(ref TdrWriteBuf destBuf, bool useVarInt);

        /// <summary>
        /// Unpack from TLV buffer.
        /// </summary>
        TdrError.ErrorType unpackTLV(ref TdrReadBuf srcBuf, int length, bool useVarInt);

    }


}
