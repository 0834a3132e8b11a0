/*
 * Packs, unpacks, loads and dumps a message made of one signed byte, an Int16 count and up to 8
 * nested TSOTLVUNIT records. Each record is handled by that type's own methods on the same buffer.
 * pack and unpack handle only the first nTLVNum records, after checking that the count is between
 * 0 and 8. load always reads all 8 slots and does not check the count. The byte[] overloads wrap
 * the caller's array and call the buffer overloads.
 */
using System;

namespace ZalnoMex
{
	public class TCMD_DEFAULT : tsf4g_csharp_interface, tsf4g_tdr_csharp.IPackable, tsf4g_tdr_csharp.IUnpackable
	{
		/// <summary>
		/// cutVer is set to CURRVERSION when it is 0 or above CURRVERSION, and only then compared
		/// with BASEVERSION.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public SByte chDefaultValue;
		/// <summary>
		/// Number of leading astTLVInfo records in use; pack, unpack and visualize accept 0 to 8.
		/// </summary>
		public Int16 nTLVNum;
		public TSOTLVUNIT[] astTLVInfo;

		/// <summary>
		/// Fills all 8 slots with new records, so neither load nor the count-bounded loops meet a
		/// null entry in the default array.
		/// </summary>
		public TCMD_DEFAULT()
		{
			astTLVInfo = new TSOTLVUNIT[(8)];
			for (int i = 0; i < (8); i++)
			{
				astTLVInfo[i] = new TSOTLVUNIT();
			}
		} 

		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			} 

			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType error = pack(ref destBuf, cutVer);

			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == error)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			} 

			return error;
		}

		/// <summary>
		/// Writes chDefaultValue as one byte, then nTLVNum, then each in-use record through its own
		/// pack. Each record gets the same destBuf by ref and the normalized cutVer, so the nested
		/// writes continue in the shared buffer.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer  ||  cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION  >  cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			} 


			error = destBuf.writeInt8(chDefaultValue);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR !=  error )
			{
				return error;
			}
			// The count goes out before its checks, so a failed range or length check leaves it in
			// destBuf.
			error = destBuf.writeInt16(nTLVNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR !=  error )
			{
				return error;
			}

			if ((int)0 > nTLVNum )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if ((int)8 <  nTLVNum)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			if (astTLVInfo.Length <  nTLVNum)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			
			for( int i0=0; i0<nTLVNum; ++i0)
			{
				error = astTLVInfo[i0].pack(ref destBuf, cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR !=  error )
				{
					return error;
				}
			}

			return error;
		}

		/// <summary>
		/// Returned as a constant; pack does not compare the bytes it writes against it.
		/// </summary>
		public uint getMaxNetSize()
		{
			return 547;
		}

		/// <summary>
		/// usedSize is set from the read buffer even when unpacking fails.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((buffer == null) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType error = unpack(ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();

			return error;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer  ||  cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION  >  cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			error = srcBuf.readInt8(ref chDefaultValue);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR !=  error)
			{
				return error;
			}

			error = srcBuf.readInt16(ref nTLVNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR !=  error)
			{
				return error;
			}


			if ((int)0 > nTLVNum )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if ((int)8 <  nTLVNum)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// When the array is too short, it is replaced by exactly nTLVNum fresh records, so
			// each slot is non-null before its unpack. An array that is long enough keeps its
			// record objects, which are overwritten in place.
			if (astTLVInfo.Length <  nTLVNum)
			{
				astTLVInfo = new TSOTLVUNIT[nTLVNum];
				for( int i1=0; i1<nTLVNum; ++i1)
				{
					astTLVInfo[i1] = new TSOTLVUNIT();
				}
			}
			
			for( int i2=0; i2<nTLVNum; ++i2)
			{
				error = astTLVInfo[i2].unpack(ref srcBuf, cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR !=  error)
				{
					return error;
				}
			}

			return error;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			} 

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType error = load(ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();

			return error;
		}
		 
		/// <summary>
		/// Reads the byte, the count and then all 8 records through their load, ignoring nTLVNum
		/// for the loop; disableEndian is called first so every read follows the mode it sets.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();

			tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;


			if (0 == cutVer  ||  cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			} 

			if (BASEVERSION  >  cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			error = srcBuf.readInt8(ref chDefaultValue);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR  != error)
			{
				return error;
			}

			error = srcBuf.readInt16(ref nTLVNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR  != error)
			{
				return error;
			}


			// Recreates all 8 records if an earlier unpack left a shorter array, since the loop
			// below loads every slot.
			if (astTLVInfo.Length <  8)
			{
				astTLVInfo = new TSOTLVUNIT[8];
				for( int i3=0; i3<8; ++i3)
				{
					astTLVInfo[i3] = new TSOTLVUNIT();
				}
			}
			
			for( int i4=0; i4<8; ++i4)
			{
				error = astTLVInfo[i4].load(ref srcBuf, cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
				{
					return error;
				}
			}

			return error;
		}
		 
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
		 
			tsf4g_tdr_csharp.TdrError.ErrorType error = visualize(ref destBuf, indent, separator);
		 
			buffer = destBuf.getVisualBuf();
		 
			return error;
		 }
		 
		/// <summary>
		/// Prints chDefaultValue in hex with at least two digits and nTLVNum in decimal, then
		/// checks the count. For each in-use record it prints a header carrying its index, then the
		/// record's own dump.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chDefaultValue]", "0x{0:x2}", chDefaultValue);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}

			error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nTLVNum]", "{0:d}", nTLVNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}

			if ((int)0 > nTLVNum )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if ((int)8 <  nTLVNum)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for( int i5=0; i5<nTLVNum; ++i5)
			{
				// Null slots are skipped, so a record set to null is left out of the dump instead
				// of causing a failure.
				if (null == astTLVInfo[i5])
				{
					continue;
				}

				error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astTLVInfo]", i5, true);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
				{
					return error;
				}

				// A negative indent is passed through unchanged; otherwise nested records go one
				// level deeper, so indent 2 becomes 3.
				if (0 > indent)
				{
					error = astTLVInfo[i5].visualize(ref destBuf, indent, separator);
				}
				else
				{
					error = astTLVInfo[i5].visualize(ref destBuf, indent + 1, separator);
				}
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
				{
					return error;
				}
			}

			return error;
		}

		/// <summary>
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every array that passes the length checks,
		/// because the buffer overload always does, and sizeInfo is never written.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if((buffer.GetLength(0)==0) || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
			} 

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType error = getSizeInfo(srcBuf, ref sizeInfo);

			return error;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType 	getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	} 
}
