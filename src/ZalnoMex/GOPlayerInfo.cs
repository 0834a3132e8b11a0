/*
 * Serializes a player-state record through TDR buffers: seven fixed-width integers, then a 16-bit
 * count, then up to 512 bytes of extra data. pack writes the fields to a TdrWriteBuf in a fixed
 * order, and unpack reads them back in that same order. load reads the same header with byte-order
 * conversion switched off, then always reads a full 512-byte block whatever the count says. Each
 * byte-array overload wraps the caller's array, hands it to the buffer overload and reports the
 * bytes used. visualize renders the fields as text, and getSizeInfo always returns an error.
 */
using System;

namespace ZalnoMex
{
	public class GOPlayerInfo:  tsf4g_csharp_interface, tsf4g_tdr_csharp.IPackable, tsf4g_tdr_csharp.IUnpackable
	{
		/// <summary>
		/// BASEVERSION and CURRVERSION are both 1, so every cutVer is normalized to 1 and the
		/// TDR_ERR_CUTVER_TOO_SMALL branches never fire.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public int iQiLi;
		public Int16 nDan;
		public Int64 llMoney;
		public Int16 nLeftTakeBackTimes;
		public Int16 nLeftDrawTimes;
		public Int16 nIsOffLine;
		public int iLetfOffLineTime;
		/// <summary>
		/// Number of leading bytes of szMorePlayerInfoBuffer that are meaningful; pack, unpack and
		/// visualize reject values below 0 or above 512.
		/// </summary>
		public Int16 nMorePlayerInfoLen;
		public byte[] szMorePlayerInfoBuffer;

		public GOPlayerInfo()
		{
			// Allocated at the 512-byte maximum, so pack's length check passes for any in-range
			// count unless a caller assigns a shorter array.
			szMorePlayerInfoBuffer = new byte[512];
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
		    tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		    return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array, and any size larger than the array, before it is
			// wrapped.
			if(buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
			    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = (tsf4g_tdr_csharp.TdrError.ErrorType)this.pack(ref destBuf,cutVer);
			if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    // buffer and usedSize are updated only on success; after a failed pack the
			    // caller's usedSize keeps its old value.
			    buffer = destBuf.getBeginPtr();			    
			    usedSize = destBuf.getUsedSize();
		    }
		    
		    return iRet;

		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{

			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 or above CURRVERSION becomes CURRVERSION, e.g. 0 → 1 and 5 → 1.
			if(0==cutVer || CURRVERSION < cutVer)
			{
			    cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
			    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			// Wire order is 4+2+8+2+2+2+4+2 = 26 header bytes followed by the counted bytes;
			// unpack and load read in exactly this order.
			iRet = destBuf.writeInt32(iQiLi);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}

	
			iRet = destBuf.writeInt16(nDan);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}

	
			iRet = destBuf.writeInt64(llMoney);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}

	
			iRet = destBuf.writeInt16(nLeftTakeBackTimes);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}

	
			iRet = destBuf.writeInt16(nLeftDrawTimes);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}

	
			iRet = destBuf.writeInt16(nIsOffLine);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}

	
			iRet = destBuf.writeInt32(iLetfOffLineTime);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}

	
			// The count is written before its range is checked, so a rejected count still leaves
			// the 26 header bytes in destBuf.
			iRet = destBuf.writeInt16(nMorePlayerInfoLen);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}


			if (0 > nMorePlayerInfoLen)
			{
			    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (512 < nMorePlayerInfoLen)
			{
			    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			// Guards against a caller-assigned array shorter than the count, which would otherwise
			// overrun in the loop below.
			if (szMorePlayerInfoBuffer.Length < nMorePlayerInfoLen)
			{
			    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			
			// Only the counted prefix goes out, e.g. a count of 10 produces 26 + 10 = 36 bytes in
			// total.
			for (int i = 0; i < nMorePlayerInfoLen; ++i)
			{
				iRet = destBuf.writeUInt8(szMorePlayerInfoBuffer[i]);
				if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
		
			}


			return iRet;

		}
		public uint getMaxNetSize()
		{
			// 26 header bytes plus the 512-byte maximum of the extra block gives 538.
			return 538;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
			    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = (tsf4g_tdr_csharp.TdrError.ErrorType)this.unpack(ref srcBuf, cutVer);
			
			// Unlike the pack wrapper, usedSize is set even when unpacking fails, reporting how
			// far the read got.
			usedSize = srcBuf.getUsedSize();
			
			return iRet;

		}

		/// <summary>
		/// Fields are overwritten one by one as they are read, so an error partway through leaves
		/// this object holding a mix of new and old values.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			
			if(0 == cutVer || CURRVERSION < cutVer)
			{
			    cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
			    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			iRet = srcBuf.readInt32( ref iQiLi);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
	
			iRet = srcBuf.readInt16( ref nDan);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
	
			iRet = srcBuf.readInt64( ref llMoney);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
	
			iRet = srcBuf.readInt16( ref nLeftTakeBackTimes);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
	
			iRet = srcBuf.readInt16( ref nLeftDrawTimes);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
	
			iRet = srcBuf.readInt16( ref nIsOffLine);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
	
			iRet = srcBuf.readInt32( ref iLetfOffLineTime);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
	
			iRet = srcBuf.readInt16( ref nMorePlayerInfoLen);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
		
			// A count read from the wire is validated before it is used to size or index the
			// array.
			if (0 > nMorePlayerInfoLen)
			{
			    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (512 < nMorePlayerInfoLen)
			{
			    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			if (szMorePlayerInfoBuffer.Length < nMorePlayerInfoLen)
			{
			    // The array only ever grows; bytes beyond the new count keep whatever they held
			    // before.
			    szMorePlayerInfoBuffer = new byte[nMorePlayerInfoLen];
			}
			
			for (int i = 0; i < nMorePlayerInfoLen; ++i)
			{
				iRet = srcBuf.readUInt8(ref szMorePlayerInfoBuffer[i]);
				if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			
			}


			return iRet;

		}		

		
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			
			if(buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
			    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = (tsf4g_tdr_csharp.TdrError.ErrorType)this.load(ref srcBuf, cutVer);
			
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
							    
		}


		/// <summary>
		/// Unlike unpack, no range check is applied to the count, and exactly 512 data bytes are
		/// always consumed, so the source must hold the full 538-byte layout.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			// Switches off byte-order conversion on srcBuf before any field is read, which is how
			// load differs from unpack for the header integers.
			srcBuf.disableEndian();

			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			
			if(0 == cutVer || CURRVERSION < cutVer)
			{
			    cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
			    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			iRet = srcBuf.readInt32( ref iQiLi);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
	
			iRet = srcBuf.readInt16( ref nDan);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
	
			iRet = srcBuf.readInt64( ref llMoney);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
	
			iRet = srcBuf.readInt16( ref nLeftTakeBackTimes);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
	
			iRet = srcBuf.readInt16( ref nLeftDrawTimes);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
	
			iRet = srcBuf.readInt16( ref nIsOffLine);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
	
			iRet = srcBuf.readInt32( ref iLetfOffLineTime);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
	
			iRet = srcBuf.readInt16( ref nMorePlayerInfoLen);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			
			// Guarantees 512 slots, because the loop below indexes all of them whatever
			// nMorePlayerInfoLen holds.
			if (szMorePlayerInfoBuffer.Length < 512)
			{
			    szMorePlayerInfoBuffer = new byte[512];
			}
			
			for (int i = 0; i < 512; ++i)
			{
				// A source shorter than 538 bytes makes one of these reads return an error,
				// leaving the earlier bytes already filled.
				iRet = srcBuf.readUInt8(ref szMorePlayerInfoBuffer[i]);
				if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			
			}



			return iRet;

		}

		/// <summary>
		/// Builds the text in a fresh TdrVisualBuf and copies it to buffer even when an error
		/// stopped it partway.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			
			buffer = destBuf.getVisualBuf();
			
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;


			// Each field is printed under its bracketed name with decimal formatting, using the
			// given indent and separator.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iQiLi]", "{0:d}", iQiLi);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}
	
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nDan]", "{0:d}", nDan);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}
	
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llMoney]", "{0:d}", llMoney);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}
	
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nLeftTakeBackTimes]", "{0:d}", nLeftTakeBackTimes);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}
	
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nLeftDrawTimes]", "{0:d}", nLeftDrawTimes);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}
	
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nIsOffLine]", "{0:d}", nIsOffLine);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}
	
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLetfOffLineTime]", "{0:d}", iLetfOffLineTime);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}
	
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nMorePlayerInfoLen]", "{0:d}", nMorePlayerInfoLen);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}

			// The count has already been printed at this point, so an out-of-range value appears
			// in the text before the error is returned.
			if (0 > nMorePlayerInfoLen)
			{
			    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (512 < nMorePlayerInfoLen)
			{
			    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			// printArray writes the array header with the count; the loop then appends each
			// counted byte in decimal, and a single separator ends the array.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[szMorePlayerInfoBuffer]", nMorePlayerInfoLen);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}
			for (int i = 0; i < nMorePlayerInfoLen; ++i)
			{
				iRet = destBuf.sprintf("{0:d}", szMorePlayerInfoBuffer[i]);
				if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			iRet = destBuf.sprintf("{0}", separator);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			return iRet;

		}

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
			    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
			// The buffer checks here only guard the wrap; the result is whatever the TdrReadBuf
			// overload returns.
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			
			// Reads nothing and leaves sizeInfo unchanged, returning TDR_ERR_HAVE_NOT_SET_SIZEINFO
			// for every input.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
} 
