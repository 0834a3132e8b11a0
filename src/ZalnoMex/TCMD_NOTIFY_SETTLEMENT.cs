/*
 * Holds one message record and converts it to and from a binary buffer through the TDR read and
 * write buffers, with a text dump for inspection. The layout is a CheckSyn block, a 16-bit value,
 * a 32-bit seat id, another 16-bit value, a float, two TPlayerWinLoseData blocks, then a 16-bit
 * count and that many TSOTLVUNIT entries. pack and unpack use the count to decide how many TLV
 * entries follow, while load always reads all eight. Each step returns a TdrError code, and the
 * first failure ends the operation with that code.
 */
using tsf4g_tdr_csharp;
using UnityEngine;


namespace ZalnoMex
{
   /// <summary>
   /// Nested CheckSyn, TPlayerWinLoseData and TSOTLVUNIT objects handle their own bytes; this class
   /// only orders them and writes its own scalar fields between them.
   /// </summary>
   public class TCMD_NOTIFY_SETTLEMENT : tsf4g_csharp_interface, IPackable, IUnpackable
   {
        /// <summary>
        /// With both versions at 1, every cutVer reaching pack, unpack or load ends up as 1 before
        /// nested objects receive it.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public CheckSyn stCheckSyn;
        public short nWinColor;
        public int iWinSeatID;
        public short nWinReason;
        public float fWinCount;
        /// <summary>
        /// Exactly two entries, allocated in the constructor and walked by fixed two-step loops in
        /// every path.
        /// </summary>
        public TPlayerWinLoseData[] astPlayerData;
        public short nTLVNum;
        /// <summary>
        /// Pool of eight entries; only the first nTLVNum are packed or unpacked, while load fills
        /// all eight.
        /// </summary>
        public TSOTLVUNIT[] astTLVInfo;
        
       /// <summary>
       /// Allocates all nested objects so pack and unpack can run on a fresh instance; the scalar
       /// fields keep their C# defaults, so nTLVNum starts at 0.
       /// </summary>
       public TCMD_NOTIFY_SETTLEMENT()
       {
            stCheckSyn = new CheckSyn();
            astPlayerData = new TPlayerWinLoseData[2];
            for(int i=0; i<2;i++)
            {
                astPlayerData[i] = new TPlayerWinLoseData();
            }

            astTLVInfo = new TSOTLVUNIT[8];
            for(int i=0; i<8;i++)
            {
                astTLVInfo[i] = new TSOTLVUNIT();
            }
        }

        /// <summary>
        /// Returns TDR_NO_ERROR without assigning fields or calling construct on CheckSyn, the
        /// player data or the TLV entries, so current values are left as they are.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
                TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
                return iRet;
        }


        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array, before wrapping it in a
        /// TdrWriteBuf; buffer and usedSize are updated only when packing succeeds.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
		// 参数检查，仅当Buffer为null或者Buffer Trunk小于size时返回参数错误
		if ((null == buffer) ||
			(0 == buffer.GetLength(0)) ||
			(size > buffer.GetLength(0))
		)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
		// 只有打包成功，才将Buffer、UsedSize传出
		if ( iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return iRet;
        }


        /// <summary>
        /// Write order here is the wire layout and must match unpack and load; the 16-bit and
        /// 32-bit integers and the float are each written at their own width.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
                tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		// 参数检查，仅当CutVer == 0 或者 CutVer > 当前版本时，取CUR_VERSION这个最大值为CutVer
		if ((cutVer == 0) || CURRVERSION < cutVer)
		{
			// Example: cutVer 0 or 3 is replaced by 1, and cutVer 1 is kept.
			cutVer = CURRVERSION;
		}
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = stCheckSyn.pack(ref destBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                    return iRet;
            }

            iRet = destBuf.writeInt16(this.nWinColor);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                    return iRet;
            }

            iRet = destBuf.writeInt32(this.iWinSeatID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                    return iRet;
            }

            iRet = destBuf.writeInt16(this.nWinReason);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                    return iRet;
            }

            iRet = destBuf.writeFloat(this.fWinCount);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                    return iRet;
            }

            for (int i = 0; i < 2; i++)
            {
                // Both player entries are always written, with no count field, so a packed record
                // always carries exactly two.
                iRet = this.astPlayerData[i].pack(ref destBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                        return iRet;
                }
            }


            // The count goes out before the range checks below, so a rejected count has already
            // been written when the error returns.
            iRet = destBuf.writeInt16(this.nTLVNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if (0 > this.nTLVNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            else if(8< this.nTLVNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            if(astTLVInfo.Length < this.nTLVNum)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }

            // Example: nTLVNum 0 writes no TLV data, and nTLVNum 8 writes all eight entries.
            for (int i = 0; i < this.nTLVNum; i++)
            {
                iRet = this.astTLVInfo[i].pack(ref destBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                        return iRet;
                }
            }
                return iRet;
        }


        /// <summary>
        /// Returns the constant 624, independent of nTLVNum and the field contents.
        /// </summary>
        public uint getMaxNetSize()
        {
		return 624;
        }


        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
		// 参数检查，仅当Buffer为null或者Buffer Trunk小于size时返回参数错误
		if ((null == buffer) ||
			(0 == buffer.GetLength(0)) ||
			(size > buffer.GetLength(0))
		)
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
		TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
		// usedSize is assigned whether or not unpack succeeded, unlike the pack wrapper.
		usedSize = srcBuf.getUsedSize();
		return iRet;
        }


        /// <summary>
        /// Mirrors the field order and count checks of pack; values read before a failure stay in
        /// the fields.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
                TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// 参数检查，仅当CutVer == 0 或者 CutVer > 当前版本时，取CUR_VERSION这个最大值为CutVer
		if ((cutVer == 0) || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = stCheckSyn.unpack(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                    return iRet;
            }

            iRet = srcBuf.readInt16(ref this.nWinColor);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                    return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iWinSeatID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                    return iRet;
            }

            iRet = srcBuf.readInt16(ref this.nWinReason);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                    return iRet;
            }

            iRet = srcBuf.readFloat(ref this.fWinCount);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                    return iRet;
            }

            for (int i = 0; i < 2; i++)
            {
                iRet = this.astPlayerData[i].unpack(ref srcBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                        return iRet;
                }
            }


            iRet = srcBuf.readInt16(ref this.nTLVNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if (0 > this.nTLVNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            else if(8< this.nTLVNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            if(astTLVInfo.Length < this.nTLVNum)
            {
                // Reached only if astTLVInfo was replaced by a shorter array; it is reallocated to
                // exactly nTLVNum fresh entries.
                astTLVInfo = new TSOTLVUNIT[this.nTLVNum];
                for(int i=0; i<this.nTLVNum;i++)
                {
                    astTLVInfo[i] = new TSOTLVUNIT();
                }
            }

            // Entries beyond nTLVNum are left as they were, so old TLV data can remain in the
            // higher slots.
            for (int i = 0; i < this.nTLVNum; i++)
            {
                iRet = this.astTLVInfo[i].unpack(ref srcBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                        return iRet;
                }
            }
                return iRet;
        }


      	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// 参数检查，仅当Buffer为null或者Buffer Trunk小于size时返回参数错误
		if ((null == buffer) ||
			(0 == buffer.GetLength(0)) ||
			(size > buffer.GetLength(0))
		)
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
		TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

        /// <summary>
        /// Reads the same leading fields as unpack but through nested load calls, with no check on
        /// nTLVNum and a fixed eight-entry TLV tail.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
		// Endian handling on the read buffer is switched off before the first read; unpack does
		// not do this.
		srcBuf.disableEndian();

                tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		// 参数检查，仅当CutVer == 0 或者 CutVer > 当前版本时，取CUR_VERSION这个最大值为CutVer
		if ((cutVer == 0) || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = stCheckSyn.load(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                    return iRet;
            }

            iRet = srcBuf.readInt16(ref this.nWinColor);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                    return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iWinSeatID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                    return iRet;
            }

            iRet = srcBuf.readInt16(ref this.nWinReason);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                    return iRet;
            }

            iRet = srcBuf.readFloat(ref this.fWinCount);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                    return iRet;
            }

            for (int i = 0; i < 2; i++)
            {
                iRet = this.astPlayerData[i].load(ref srcBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                        return iRet;
                }
            }


            iRet = srcBuf.readInt16(ref this.nTLVNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Makes sure eight slots exist, because the loop below always loads eight entries.
            if(astTLVInfo.Length < 8)            {
                astTLVInfo = new TSOTLVUNIT[8];
                for(int i=0; i<8;i++)
                {
                   	astTLVInfo[i] = new TSOTLVUNIT();
                }
            }

            // Example: nTLVNum 1 still consumes eight TLV entries from the input.
            for (int i = 0; i < 8; i++)
            {
                iRet = this.astTLVInfo[i].load(ref srcBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                        return iRet;
                }
            }
                return iRet;
        }

        /// <summary>
        /// The text is assigned to buffer even when the dump stopped with an error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
                TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return iRet;
        }
        /// <summary>
        /// Writes labeled entries for each field in wire order; struct members are printed one
        /// indent level deeper unless indent is negative, in which case the same indent is passed
        /// down.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
                tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCheckSyn]", true);
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
                if ( 0 > indent )
                {
                    iRet = stCheckSyn.visualize(ref destBuf, indent, separator);
		}
		else
		{
                    iRet = stCheckSyn.visualize(ref destBuf, indent+1, separator);
		}
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nWinColor]", "{0:d}", this.nWinColor);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                        return iRet;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWinSeatID]", "{0:d}", this.iWinSeatID);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                        return iRet;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nWinReason]", "{0:d}", this.nWinReason);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                        return iRet;
                }

                // The float uses the {0:g} format while the integer fields use {0:d}.
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fWinCount]", "{0:g}", this.fWinCount);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                        return iRet;
                }

                for (int i = 0; i < 2; i++)
                {
                    // Null player slots are skipped without output.
                    if( null == this.astPlayerData[i])
                    {
                        continue;
                    }
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astPlayerData]", i, true);
		    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }
                    if ( 0 > indent )
                    {
                        iRet = this.astPlayerData[i].visualize(ref destBuf, indent, separator);
		    }
		    else
		    {
                        iRet = this.astPlayerData[i].visualize(ref destBuf, indent+1, separator);
		    }
		    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nTLVNum]", "{0:d}", this.nTLVNum);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                        return iRet;
                }

                // The range checks come after the count has been printed, so a bad count ends the
                // dump with its label already in the output and no TLV entries.
                if (0 > this.nTLVNum)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                }
                else if(8 < this.nTLVNum)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                }


                for (int i = 0; i < this.nTLVNum; i++)
                {
                    if( null == this.astTLVInfo[i])
                    {
                        continue;
                    }
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astTLVInfo]", i, true);
		    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }
                    if ( 0 > indent )
                    {
                        iRet = this.astTLVInfo[i].visualize(ref destBuf, indent, separator);
		    }
		    else
		    {
                        iRet = this.astTLVInfo[i].visualize(ref destBuf, indent+1, separator);
		    }
		    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }
                }
                    return iRet;
        }


        /// <summary>
        /// Validates the array length against size and delegates to the overload below, which
        /// reports no size.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
		if (0 == buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		if (size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
        }


		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and does not write sizeInfo.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
    }

}
