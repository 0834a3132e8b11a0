/*
 * Serializes a message of a check header and up to 8 TLV units, to and from TDR byte buffers, and
 * renders it as readable text. Each byte-array overload checks the buffer, wraps it in a read or
 * write buffer, and hands it to the matching buffer overload. The pack, unpack and visualize paths
 * handle only the first nTLVNum units. The load path reads all 8 slots with endian conversion
 * turned off. Field order is stCheckSyn, then nTLVNum, then the units.
 */
namespace ZalnoMex
{
	using System;
	using tsf4g_tdr_csharp;

/// <summary>
/// Every TDR method returns a TdrError.ErrorType and returns at the first failing field, so fields
/// after it keep their earlier values.
/// </summary>
public class TCMD_REQUEST_POSITIONALJUDGEMENT : tsf4g_csharp_interface, IPackable, IUnpackable
{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public CheckSyn stCheckSyn;
		public Int16 nTLVNum;
		/// <summary>
		/// Holds at most 8 entries; only the first nTLVNum are serialized or shown.
		/// </summary>
		public TSOTLVUNIT[] astTLVInfo;
		/// <summary>
		/// Creates all 8 entries so later indexing never hits a null slot that was never set.
		/// </summary>
		public TCMD_REQUEST_POSITIONALJUDGEMENT()
		{
			stCheckSyn = new CheckSyn();
			astTLVInfo = new TSOTLVUNIT[8];
			for (int i=0; i<8; ++i)
			{
				astTLVInfo[i] = new TSOTLVUNIT();
			}
		}

		/// <summary>
		/// Returns success and changes nothing.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		/// <summary>
		/// The caller's buffer and usedSize are updated only when packing succeeds.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.pack(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = srcBuf.getBeginPtr();
				usedSize = srcBuf.getUsedSize();
			}
			return iRet;
		}

		/// <summary>
		/// A cutVer of 0, or one above CURRVERSION, becomes CURRVERSION; for example 3 becomes 1.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
				cutVer = CURRVERSION;

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// stCheckSyn
			iRet = stCheckSyn.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// nTLVNum
			iRet = destBuf.writeInt16(nTLVNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Valid counts are 0 through 8; a negative value gives TDR_ERR_MINUS_REFER_VALUE.
			if (0 > nTLVNum)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if (8 < nTLVNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// astTLVInfo
			if (astTLVInfo.Length < nTLVNum)
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;

			for (int i = 0; i < nTLVNum; i++)
			{
				iRet = astTLVInfo[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;
		}

		/// <summary>
		/// Fixed maximum encoded size; callers can use it to size a pack buffer.
		/// </summary>
		public uint getMaxNetSize()
		{
			return 556;
		}

		/// <summary>
		/// usedSize is written even on failure, showing how many bytes were read.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
				cutVer = CURRVERSION;

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// stCheckSyn
			iRet = stCheckSyn.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// nTLVNum
			iRet = srcBuf.readInt16(ref nTLVNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The wire count is checked before it can size or index the array.
			if (0 > nTLVNum)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if (8 < nTLVNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Only grows the array; a longer existing array keeps any stale entries beyond the
			// count.
			if (astTLVInfo.Length < nTLVNum)
			{
				astTLVInfo = new TSOTLVUNIT[nTLVNum];
				for (int i=0; i < nTLVNum; i++)
				{
					astTLVInfo[i] = new TSOTLVUNIT();
				}
			}

			// astTLVInfo
			for (int i = 0; i < nTLVNum; i++)
			{
				iRet = astTLVInfo[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}


		/// <summary>
		/// Skips byte-order conversion, and reads all 8 units whatever nTLVNum holds.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
				cutVer = CURRVERSION;

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// stCheckSyn
			iRet = stCheckSyn.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// nTLVNum
			iRet = srcBuf.readInt16(ref nTLVNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Ensures 8 slots exist, because the loop below reads each of them.
			if (astTLVInfo.Length < 8)
			{
				astTLVInfo = new TSOTLVUNIT[8];
				for (int i=0; i < 8; i++)
				{
					astTLVInfo[i] = new TSOTLVUNIT();
				}
			}

			// astTLVInfo
			for (int i = 0; i < 8; i++)
			{
				iRet = astTLVInfo[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;
		}

		/// <summary>
		/// The text gathered so far is returned even when visualizing fails partway.
		/// </summary>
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
			// stCheckSyn
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCheckSyn]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// A negative indent stays the same for nested output; otherwise it increases by one.
			if (0 > indent)
			{
				iRet = stCheckSyn.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = stCheckSyn.visualize(ref destBuf, indent + 1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// nTLVNum
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nTLVNum]", "{0:d}", nTLVNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The count is printed first, and an out-of-range value then stops the output with an
			// error.
			if (0 > nTLVNum)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if (8 < nTLVNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// astTLVInfo
			for (int i = 0; i < nTLVNum; i++)
			{
				// Null entries are skipped without printing their index.
				if (astTLVInfo[i] == null)
				{
					continue;
				}
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astTLVInfo]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				if (0 > indent)
				{
					iRet = astTLVInfo[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = astTLVInfo[i].visualize(ref destBuf, indent + 1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;
		}

		/// <summary>
		/// Validates the length and forwards to the TdrReadBuf overload.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		/// <summary>
		/// Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{

			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	
}
}
