using ApolloTdr;

namespace apollo_http_object
{
    /// <summary>
    /// Request and response codes are adjacent values, 257 and 258; both ends of the transport must
    /// agree on them.
    /// </summary>
    public enum AC_CMD
    {
         /// <summary>
         /// Changing this value changes the command id on the wire.
         /// </summary>
         AC_CMD_HTTP_REQ = 257
        ,AC_CMD_HTTP_RSP = 258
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

        /// <summary>
        /// interface for visualization
        /// </summary>
        TdrError.ErrorType visualize(ref string buffer, int indent, char separator );

        /// <summary>
        /// interface for visualization
        /// </summary>
        
        TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator);

    }


}
