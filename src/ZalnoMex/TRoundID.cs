/*
 * Converts a fixed 64-byte identifier between its field and TDR byte buffers, and prints it as
 * text. Each byte-array overload checks the array, wraps it in a TdrWriteBuf or TdrReadBuf and
 * calls the buffer overload of the same name. Those overloads normalise cutVer and then copy the
 * 64 bytes one at a time, stopping at the first error. load reads exactly as unpack does, except
 * that it first calls disableEndian on the read buffer. getSizeInfo only reports that no size info
 * is set.
 */
using System;
using tsf4g_tdr_csharp;
namespace ZalnoMex{
public class TRoundID : tsf4g_csharp_interface, IPackable, IUnpackable
{
	/// <summary>
	/// Allocated with exactly 64 bytes; every loop indexes 0 to 63, so assigning a shorter array
	/// makes pack, unpack and load throw an index exception.
	/// </summary>
	public byte[] szRoundID;
	public TRoundID()
	{
			szRoundID = new byte[64];
	}

	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		return iRet;
	}
	public TdrError.ErrorType pack(ref byte[] buffer , int size , ref int usedSize, uint cutVer)
	{
		// Rejects a null or empty array, or a size larger than the array; a size smaller than the
		// array is accepted and bounds the write.
		if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)){
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;		
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);	
		TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
		if(iRet == TdrError.ErrorType.TDR_NO_ERROR){
			// buffer and usedSize are updated only on success, so after a failure usedSize keeps
			// the caller's value.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		
		return iRet;
	}
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
 	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		int i = 0;
 		// A cutVer of 0 or above CURRVERSION becomes CURRVERSION; for example, 5 becomes 1. With
 		// both constants at 1, every input ends as 1.
 		if (cutVer == 0 || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		}
		
 		if (BASEVERSION > cutVer) {
 			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// A write error returns at once, so earlier bytes may already be in the buffer.
		for(i = 0; i < 64; i++)
		{
			iRet = destBuf.writeUInt8(szRoundID[i]);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		}

		return iRet;
	}
	public UInt32 getMaxNetSize()
	{
		int maxNetSize = 0;
		// Always 64, because the array is written with no length prefix.
		maxNetSize += 64;
		return (UInt32)maxNetSize;
	}

 	public TdrError.ErrorType unpack(ref byte[] buffer , int size , ref int usedSize, uint cutVer)
 	{
		if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)){
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;		
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);
		// Unlike pack, usedSize is set even when unpack fails, so it shows how many bytes were
		// read before the error.
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	 
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
 	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		int i = 0;
 		if (cutVer == 0 || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		}
		
 		if (BASEVERSION > cutVer) {
 			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		for(i = 0; i < 64; i++)
		{
			iRet = srcBuf.readUInt8(ref szRoundID[i]);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		}

		return iRet;
	}
	public TdrError.ErrorType load(ref byte[] buffer , int size , ref int usedSize, uint cutVer)
	{
		if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)){
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;		
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		int i = 0;
 		if (cutVer == 0 || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		}
		
 		if (BASEVERSION > cutVer) {
 			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		for(i = 0; i < 64; i++)
		{
			iRet = srcBuf.readUInt8(ref szRoundID[i]);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		}

		return iRet;
	}
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf srcBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = this.visualize(ref srcBuf,indent,separator);
		buffer =  srcBuf.getVisualBuf();	
		return iRet;
	}
	
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		int i = 0;

		// Writes the field header, then each byte as two-digit hex with no gap between them (10
		// prints as 0x0a), then one separator.
		iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[szRoundID]", 64);
		if(iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		for(i = 0; i < 64; i++)
		{
			iRet = destBuf.sprintf("0x{0:x2}",szRoundID[i]);
			if(iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		}
	
		iRet = destBuf.sprintf("{0}",separator);
		if(iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)){
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;		
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType iRet = getSizeInfo(srcBuf , ref sizeInfo);
		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// Always returns this error code and leaves sizeInfo unchanged.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

};
}
