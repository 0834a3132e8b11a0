/*
 * Declares two pack and unpack interface pairs: the TLV pair, whose packing can opt into varints,
 * and the NonTlv pair, which takes a cutVer argument instead. Each returns a TdrError.ErrorType
 * and reports bytes through a ref counter.
 */
namespace ApolloTdr
{
    public interface IPackable
    {
        TdrError.ErrorType packTLV(ref byte[] buffer, int size, ref int used, bool useVarInt);
    }
    public interface IUnpackable
    {
        TdrError.ErrorType unpackTLV(ref byte[] buffer, int size, ref int used);
    }

}



namespace ApolloTdr.NonTlv
{
	/// <summary>
	/// tdr生成的数据是符合此接口的
	/// </summary>
	public interface IPackable
	{
		TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer);
	}
	
	/// <summary>
	/// tdr生成的数据是符合此接口的
	/// </summary>
	public interface IUnpackable
	{
		TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer);
	}
}
