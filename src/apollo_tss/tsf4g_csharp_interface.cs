using ApolloTdr;

namespace apollo_tss
{
	/// <summary>
	/// These types pack and unpack through Tdr buffers, with an extra TLV form whose varint use is
	/// chosen on each call.
	/// </summary>
	public interface tsf4g_csharp_interface: IPackable, IUnpackable
	{
 		TdrError.ErrorType construct ();
		TdrError.ErrorType packTLV(ref TdrWriteBuf destBuf, bool useVarInt);
		TdrError.ErrorType unpackTLV(ref TdrReadBuf srcBuf, int length, bool useVarInt);
	} // end of interface tsf4g_csharp_interface
} // end of namespace apollo_tss
