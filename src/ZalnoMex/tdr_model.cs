/*
 * Defines two request messages, TCMD_REQUEST_TAKEBACK and TCMD_REQUEST_DRAW, which have the same
 * fields and the same method bodies and convert to and from bytes through the tsf4g TDR buffer
 * classes. Each message holds a CheckSyn block, a 16-bit message type, a count, and an array that
 * starts with 8 TSOTLVUNIT slots. pack writes these in field order. unpack reads them back in the
 * same order. load reads the same fields after calling disableEndian on the reader, and it reads
 * all 8 units whatever the count. visualize writes a labelled text dump. The byte-array overloads
 * wrap the array in a TdrWriteBuf or TdrReadBuf and pass it to the buffer-based overloads.
 */
using System;
using System.Xml.Serialization;
using tsf4g_tdr_csharp;

namespace ZalnoMex
{
/// <summary>
/// Wire order is the CheckSyn block, nMsgType, nTLVNum, then the TLV units.
/// </summary>
public class TCMD_REQUEST_TAKEBACK : tsf4g_csharp_interface, IPackable, IUnpackable
{
	public CheckSyn stCheckSyn;
	public Int16 nMsgType;
	/// <summary>
	/// Number of leading astTLVInfo entries that pack, unpack and visualize handle. These methods
	/// accept only values from 0 to 8.
	/// </summary>
	public Int16 nTLVNum;
	public TSOTLVUNIT[] astTLVInfo;

	public TCMD_REQUEST_TAKEBACK()
	{
		stCheckSyn = new CheckSyn();
		nMsgType = (Int16)(0);
		nTLVNum = (Int16)(0);
		// Fills all 8 slots with fresh units, so pack and load find an object at each index they
		// use.
		astTLVInfo = new TSOTLVUNIT[8];
		for ( int i = 0; i < 8; i++ )
		{
			astTLVInfo[i] = new TSOTLVUNIT();
		}
	}
	/// <summary>
	/// Both bounds are 1. A cutVer of 0 or above 1 is replaced by 1, so every call runs at version
	/// 1 and the too-small branch is never reached.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// Rejects a null array, an empty array, or a size larger than the array. In these cases
		// buffer and usedSize are left unchanged.
		if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
		TdrError.ErrorType iRet = this.pack( ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			// The buffer is reassigned from the writer, and usedSize is set, only on success. On
			// failure usedSize keeps the caller's value.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return iRet;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// For example, cutVer 0 becomes 1, cutVer 5 becomes 1, and cutVer 1 stays 1.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = stCheckSyn.pack( ref destBuf, cutVer );
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = destBuf.writeInt16( nMsgType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// The count is written before its range checks. A count of 9 therefore puts its bytes into
		// destBuf and then returns TDR_ERR_REFER_SURPASS_COUNT.
		iRet = destBuf.writeInt16( nTLVNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		if (0 > nTLVNum)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if (8 < nTLVNum)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// A caller may have replaced astTLVInfo with a shorter array. pack reports a conflict here
		// instead of growing the array the way unpack does.
		if (astTLVInfo.Length < nTLVNum)
		{
			return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		}
		// Only the first nTLVNum units are written. With nTLVNum = 3, units 0 to 2 follow the
		// header, and units 3 to 7 are not written.
		for (int i1 = 0;i1 < nTLVNum; i1++)
		{
			iRet = astTLVInfo[i1].pack( ref destBuf, cutVer );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		return iRet;

	}

	/// <summary>
	/// Returns the fixed value 558; it is not computed from the fields.
	/// </summary>
	public uint getMaxNetSize()
	{
		return 558;
	}


	public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType iRet = this.unpack( ref srcBuf, cutVer);
		// usedSize is set even when unpacking fails, so it shows how far the reader got.
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = stCheckSyn.unpack( ref srcBuf, cutVer );
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt16( ref nMsgType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt16( ref nTLVNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// The checks run after both shorts are read. On a bad count, nMsgType and nTLVNum already
		// hold the new values when the error returns.
		if (0 > nTLVNum)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if (8 < nTLVNum)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// Grows the array to exactly nTLVNum fresh units when it is too short. A longer array is
		// kept, so slots past nTLVNum keep their earlier contents.
		if (astTLVInfo.Length < nTLVNum)
		{
			astTLVInfo = new TSOTLVUNIT[nTLVNum];
			for ( int i = 0; i < nTLVNum; i++ )
			{
				astTLVInfo[i] = new TSOTLVUNIT();
			}
		}
		for (int i1 = 0;i1 < nTLVNum; i1++)
		{
			iRet = astTLVInfo[i1].unpack( ref srcBuf, cutVer );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		return iRet;

	}

	public TdrError.ErrorType load(ref byte[]buffer, int size, ref int usedSize, uint cutVer)
	{
		if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType iRet = this.load( ref srcBuf, cutVer);
		// As with unpack, usedSize is set whether or not load succeeds.
		usedSize = srcBuf.getUsedSize();

		return iRet;

	}

	public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer)
	{
		// load turns off endian handling on the reader before reading, which is a different mode
		// from unpack. It does not range-check nTLVNum.
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = stCheckSyn.load( ref srcBuf, cutVer );
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt16( ref nMsgType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt16( ref nTLVNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// An array with fewer than 8 slots is replaced by 8 fresh units, and its old contents are
		// dropped.
		if (astTLVInfo.Length < 8)
		{
			astTLVInfo = new TSOTLVUNIT[8];
			for ( int i = 0; i < 8; i++ )
			{
				astTLVInfo[i] = new TSOTLVUNIT();
			}
		}
		// Always reads 8 units, even when nTLVNum is 0. The load layout is therefore fixed-length,
		// unlike the count-driven unpack layout.
		for (int i1 = 0; i1 < 8; i1++)
		{
			iRet = astTLVInfo[i1].load( ref srcBuf, cutVer );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		return iRet;

	}

	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
		// The text built so far is returned even when an error stops the dump partway.
		buffer = destBuf.getVisualBuf();
		return iRet;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// Each nested struct gets a header line with its label, and then its own fields.
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[stCheckSyn]", true);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// A negative indent is passed to children unchanged. Zero or a positive indent goes one
		// level deeper, for example 2 becomes 3.
		if (0 > indent)
		{
			iRet = stCheckSyn.visualize( ref destBuf, indent, separator );
		}
		else
		{
			iRet = stCheckSyn.visualize( ref destBuf, indent + 1, separator );
		}
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[nMsgType]", "{0:d}", nMsgType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[nTLVNum]", "{0:d}", nTLVNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// These checks come after the count is printed, so an out-of-range count still appears in
		// the text before the error returns.
		if (0 > nTLVNum)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if (8 < nTLVNum)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		for (int i1 = 0; i1 < nTLVNum; i1++)
		{
			// A null slot is skipped without a label. A dump can therefore show fewer entries than
			// nTLVNum.
			if (null == astTLVInfo[i1])
			{
				continue;
			}
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[astTLVInfo]", i1, true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (0 > indent)
			{
				iRet = astTLVInfo[i1].visualize( ref destBuf, indent, separator );
			}
			else
			{
				iRet = astTLVInfo[i1].visualize( ref destBuf, indent + 1, separator );
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(byte[]buffer, int size, ref uint sizeInfo)
	{
		// Checks the array length and size, but not null. It then builds a reader over the buffer
		// and passes it to the other overload.
		if (0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never sets sizeInfo, so no size
		// information is available from this type.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}

/// <summary>
/// Field for field and method for method this class matches TCMD_REQUEST_TAKEBACK. The notes there
/// on version clamping, count checks, array growth and load's fixed 8-unit read apply here too.
/// </summary>
public class TCMD_REQUEST_DRAW : tsf4g_csharp_interface, IPackable, IUnpackable
{
	public CheckSyn stCheckSyn;
	public Int16 nMsgType;
	public Int16 nTLVNum;
	public TSOTLVUNIT[] astTLVInfo;

	public TCMD_REQUEST_DRAW()
	{
		stCheckSyn = new CheckSyn();
		nMsgType = (Int16)(0);
		nTLVNum = (Int16)(0);
		// Starts with 8 ready units, which is the upper bound enforced on nTLVNum and the fixed
		// count that load reads.
		astTLVInfo = new TSOTLVUNIT[8];
		for ( int i = 0; i < 8; i++ )
		{
			astTLVInfo[i] = new TSOTLVUNIT();
		}
	}
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// Same validation as the other byte-array overloads. A size equal to the array length is
		// accepted.
		if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
		TdrError.ErrorType iRet = this.pack( ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return iRet;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// Since CURRVERSION and BASEVERSION are both 1, the version passed to CheckSyn and to each
		// unit is always 1.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = stCheckSyn.pack( ref destBuf, cutVer );
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = destBuf.writeInt16( nMsgType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// The count goes out before the checks, so an error here leaves partial bytes in destBuf.
		iRet = destBuf.writeInt16( nTLVNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		if (0 > nTLVNum)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if (8 < nTLVNum)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// The array is not resized when packing. The caller must keep at least nTLVNum entries.
		if (astTLVInfo.Length < nTLVNum)
		{
			return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		}
		for (int i1 = 0;i1 < nTLVNum; i1++)
		{
			iRet = astTLVInfo[i1].pack( ref destBuf, cutVer );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		return iRet;

	}

	public uint getMaxNetSize()
	{
		return 558;
	}


	public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType iRet = this.unpack( ref srcBuf, cutVer);
		// usedSize reports the reader's position even on failure.
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = stCheckSyn.unpack( ref srcBuf, cutVer );
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt16( ref nMsgType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt16( ref nTLVNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		if (0 > nTLVNum)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if (8 < nTLVNum)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// For example, if the array holds 2 units and nTLVNum is 5, it is replaced by 5 fresh
		// units before reading.
		if (astTLVInfo.Length < nTLVNum)
		{
			astTLVInfo = new TSOTLVUNIT[nTLVNum];
			for ( int i = 0; i < nTLVNum; i++ )
			{
				astTLVInfo[i] = new TSOTLVUNIT();
			}
		}
		for (int i1 = 0;i1 < nTLVNum; i1++)
		{
			iRet = astTLVInfo[i1].unpack( ref srcBuf, cutVer );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		return iRet;

	}

	public TdrError.ErrorType load(ref byte[]buffer, int size, ref int usedSize, uint cutVer)
	{
		if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType iRet = this.load( ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

		return iRet;

	}

	public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer)
	{
		// Endian handling is disabled on the reader first. The version clamp and CheckSyn load
		// then follow the same order as unpack.
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = stCheckSyn.load( ref srcBuf, cutVer );
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt16( ref nMsgType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt16( ref nTLVNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// Guarantees 8 slots before the fixed-length read. An array grown larger by unpack is kept
		// as it is.
		if (astTLVInfo.Length < 8)
		{
			astTLVInfo = new TSOTLVUNIT[8];
			for ( int i = 0; i < 8; i++ )
			{
				astTLVInfo[i] = new TSOTLVUNIT();
			}
		}
		// Reads exactly 8 units, whatever value nTLVNum just read.
		for (int i1 = 0; i1 < 8; i1++)
		{
			iRet = astTLVInfo[i1].load( ref srcBuf, cutVer );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		return iRet;

	}

	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return iRet;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[stCheckSyn]", true);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// Negative indent is passed through unchanged, while other values grow by one for nested
		// output.
		if (0 > indent)
		{
			iRet = stCheckSyn.visualize( ref destBuf, indent, separator );
		}
		else
		{
			iRet = stCheckSyn.visualize( ref destBuf, indent + 1, separator );
		}
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[nMsgType]", "{0:d}", nMsgType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[nTLVNum]", "{0:d}", nTLVNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		if (0 > nTLVNum)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if (8 < nTLVNum)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// Prints only the first nTLVNum units, skipping null slots. Out-of-range counts were
		// rejected just above.
		for (int i1 = 0; i1 < nTLVNum; i1++)
		{
			if (null == astTLVInfo[i1])
			{
				continue;
			}
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[astTLVInfo]", i1, true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (0 > indent)
			{
				iRet = astTLVInfo[i1].visualize( ref destBuf, indent, separator );
			}
			else
			{
				iRet = astTLVInfo[i1].visualize( ref destBuf, indent + 1, separator );
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(byte[]buffer, int size, ref uint sizeInfo)
	{
		if (0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	}

	/// <summary>
	/// No size information is defined for this message, so this call always reports it as not set.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}

}
