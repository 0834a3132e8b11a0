/*
 * Holds one message record and converts it between its fields and a binary buffer through the TDR
 * read and write buffers, with a text dump for inspection. Fields go out and come back in one
 * fixed order: a CheckSyn block, two seat ids, a GORULE block, three ints, a two-slot LeftTimes
 * array, a MakeRulesOptions block, then a 16-bit count followed by that many TSOTLVUNIT entries.
 * pack and unpack treat the count as a variable-length prefix, while load reads all eight TLV
 * slots whatever the count says. Each step returns a TdrError code, and the first code other than
 * TDR_NO_ERROR stops the walk and is returned unchanged.
 */
using tsf4g_tdr_csharp;
using UnityEngine;


namespace ZalnoMex
{
   /// <summary>
   /// Nested CheckSyn, GORULE, MakeRulesOptions and TSOTLVUNIT objects handle their own bytes
   /// through their own construct, pack, unpack, load and visualize calls; this class only orders
   /// them and writes its own scalar fields between them.
   /// </summary>
   public class TCMD_NOTIFY_MAKECURRULE : tsf4g_csharp_interface, IPackable, IUnpackable
   {
        /// <summary>
        /// Both versions are 1, so every cutVer accepted by the pack, unpack and load paths is
        /// brought to exactly 1 before nested objects see it.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public CheckSyn stCheckSyn;
        public int iReqSeatID;
        public int iAckSeatID;
        public GORULE stRule;
        public int iBlackSeatID;
        public int iPlayType;
        public int iTimeOut;
        /// <summary>
        /// Always two entries; pack, unpack, load and visualize loop over exactly two slots, so the
        /// array must keep at least that length.
        /// </summary>
        public int[] LeftTimes;
        public MakeRulesOptions stOptions;
        /// <summary>
        /// Count of used astTLVInfo entries, written as a 16-bit value; pack, unpack and visualize
        /// reject it below 0 or above 8, while load does not check it.
        /// </summary>
        public short nTLVNum;
        /// <summary>
        /// Pool of eight entries from the constructor; only the first nTLVNum are packed or
        /// unpacked, but load reads into all eight.
        /// </summary>
        public TSOTLVUNIT[] astTLVInfo;
        
        /// <summary>
        /// Allocates every nested object and array so the fields are non-null before any pack or
        /// unpack; it does not set the default values, which construct does.
        /// </summary>
        public TCMD_NOTIFY_MAKECURRULE()
        {
                    stCheckSyn = new CheckSyn();
        	    stRule = new GORULE();
        	    LeftTimes = new int[2];
        	    stOptions = new MakeRulesOptions();
        		astTLVInfo = new TSOTLVUNIT[8];
                    for(int i=0; i<8;i++)
                    {
                        astTLVInfo[i] = new TSOTLVUNIT();
                    }
        }
        /// <summary>
        /// Sets field defaults and calls construct on each nested object in field order, returning
        /// at the first failing code; when all succeed the result is TDR_NO_ERROR.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
                    tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
                    iRet = stCheckSyn.construct();
                    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                            return iRet;
                    }

                    // Seat and timeout fields start at -1 or 0 here and both LeftTimes slots at
                    // -1; nTLVNum starts at 0, so a freshly constructed object packs no TLV
                    // entries.
                    this.iReqSeatID = -1;
                    this.iAckSeatID = 0;
                    iRet = stRule.construct();
                    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                            return iRet;
                    }

                    this.iBlackSeatID = 0;
                    this.iPlayType = 0;
                    this.iTimeOut = -1;
                    for (int i = 0; i < 2; i++)
                    {
                        this.LeftTimes[i] = -1;
                    }
                    iRet = stOptions.construct();
                    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                            return iRet;
                    }

                    this.nTLVNum = 0;
                    for (int i = 0; i < 8; i++)
                    {
                        iRet = this.astTLVInfo[i].construct();
                        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                        {
                                return iRet;
                        }
                    }
                return iRet;
        }


        /// <summary>
        /// Byte-array entry point: validates the array, wraps the first size bytes in a TdrWriteBuf
        /// and delegates to the TdrWriteBuf overload. Example: a 10-byte array with size 20 is
        /// rejected before any write.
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
			// buffer and usedSize are left unchanged on any failure, so callers read usedSize only
			// after TDR_NO_ERROR.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return iRet;
        }


        /// <summary>
        /// Writes the fields in the declared order; unpack and load must read in the same order, so
        /// moving a field here changes the layout they expect.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
                tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		// 参数检查，仅当CutVer == 0 或者 CutVer > 当前版本时，取CUR_VERSION这个最大值为CutVer
		if ((cutVer == 0) || CURRVERSION < cutVer)
		{
			// Example: cutVer 0 becomes 1, cutVer 5 becomes 1 and cutVer 1 stays 1; the same
			// normalized value is passed to every nested pack.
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

                iRet = destBuf.writeInt32(this.iReqSeatID);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                        return iRet;
                }

                iRet = destBuf.writeInt32(this.iAckSeatID);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                        return iRet;
                }

                iRet = stRule.pack(ref destBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                        return iRet;
                }

                iRet = destBuf.writeInt32(this.iBlackSeatID);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                        return iRet;
                }

                iRet = destBuf.writeInt32(this.iPlayType);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                        return iRet;
                }

                iRet = destBuf.writeInt32(this.iTimeOut);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                        return iRet;
                }

                for (int i = 0; i < 2; i++)
                {
                    iRet = destBuf.writeInt32(this.LeftTimes[i]);
                    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                            return iRet;
                    }
                }
                iRet = stOptions.pack(ref destBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                        return iRet;
                }

                // The count is written before it is range-checked, so on a rejected count the
                // buffer already holds it when the error is returned, and the byte-array overload
                // then does not report usedSize.
                iRet = destBuf.writeInt16(this.nTLVNum);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
		// 对依赖计数器的引用合法性检查：小于0返回非法引用值
		if (0 > this.nTLVNum)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		else if (8 < this.nTLVNum)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		// 检查CntInfo的值不能大于实际的数组大小，防止访问越界异常
		if (astTLVInfo.Length < this.nTLVNum)
		{
			return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		}

                // Example: nTLVNum 3 writes astTLVInfo[0] to [2]; entries 3 to 7 are not written,
                // so the packed size varies with the count.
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
        /// Returns the constant 896 regardless of nTLVNum or the field contents.
        /// </summary>
        public uint getMaxNetSize()
        {
                    return 896;
        }


        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
		// 参数检查，仅当Buffer为null或者Buffer Trunk小于size时返回参数错误
		if ((null == buffer) ||
			(0 == buffer.GetLength(0)) ||
			(size > buffer.GetLength(0))
		)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
		TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
		// Unlike the pack wrapper, usedSize is set even when unpack fails, giving the bytes
		// consumed up to the point where reading stopped.
		usedSize = srcBuf.getUsedSize();
		return iRet;
        }


        /// <summary>
        /// Reads fields in the same order pack writes them; on a read error the earlier fields are
        /// already overwritten and the later ones keep their old values.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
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

                iRet = stCheckSyn.unpack(ref srcBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                        return iRet;
                }

                iRet = srcBuf.readInt32(ref this.iReqSeatID);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                        return iRet;
                }

                iRet = srcBuf.readInt32(ref this.iAckSeatID);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                        return iRet;
                }

                iRet = stRule.unpack(ref srcBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                        return iRet;
                }

                iRet = srcBuf.readInt32(ref this.iBlackSeatID);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                        return iRet;
                }

                iRet = srcBuf.readInt32(ref this.iPlayType);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                        return iRet;
                }

                iRet = srcBuf.readInt32(ref this.iTimeOut);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                        return iRet;
                }

                for (int i = 0; i < 2; i++)
                {
                    iRet = srcBuf.readInt32(ref this.LeftTimes[i]);
                    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                            return iRet;
                    }
                }
                iRet = stOptions.unpack(ref srcBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                        return iRet;
                }

                iRet = srcBuf.readInt16(ref this.nTLVNum);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
		// 对依赖计数器的引用合法性检查：小于0返回非法引用值
		if (0 > this.nTLVNum)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		else if (8 < this.nTLVNum)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		// 检查CntInfo的值不能大于实际的数组大小，防止访问越界异常
		if (astTLVInfo.Length < this.nTLVNum)
		{
			// Only reached when the array was replaced with one shorter than the count; the new
			// array is exactly nTLVNum long and filled with fresh entries before they are read
			// into.
			astTLVInfo = new TSOTLVUNIT[this.nTLVNum];
		for(int i=0; i<this.nTLVNum;i++)
		{
		   	astTLVInfo[i] = new TSOTLVUNIT();

		}
		}

                // Entries at or past nTLVNum are not read and keep whatever they held before, so a
                // reused object can still carry old TLV data beyond the count.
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
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
		TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

        /// <summary>
        /// Same field order as unpack, but nested objects go through load rather than unpack and
        /// the TLV tail is fixed: all eight entries are loaded whatever nTLVNum holds.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
		// Switches the read buffer's endian handling off before any field is read; unpack does not
		// make this call.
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

                iRet = srcBuf.readInt32(ref this.iReqSeatID);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                        return iRet;
                }

                iRet = srcBuf.readInt32(ref this.iAckSeatID);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                        return iRet;
                }

                iRet = stRule.load(ref srcBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                        return iRet;
                }

                iRet = srcBuf.readInt32(ref this.iBlackSeatID);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                        return iRet;
                }

                iRet = srcBuf.readInt32(ref this.iPlayType);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                        return iRet;
                }

                iRet = srcBuf.readInt32(ref this.iTimeOut);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                        return iRet;
                }

                for (int i = 0; i < 2; i++)
                {
                    iRet = srcBuf.readInt32(ref this.LeftTimes[i]);
                    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                            return iRet;
                    }
                }
                iRet = stOptions.load(ref srcBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                        return iRet;
                }

                // No range check on the count here; a negative or oversize nTLVNum is stored as
                // read and does not change how many entries follow.
                iRet = srcBuf.readInt16(ref this.nTLVNum);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }

            // Guarantees at least eight entries so the fixed eight-entry loop below cannot index
            // past the array.
            if(astTLVInfo.Length < 8)            {
                astTLVInfo = new TSOTLVUNIT[8];
                for(int i=0; i<8;i++)
                {
                   	astTLVInfo[i] = new TSOTLVUNIT();

                }
            }

            // Example: with nTLVNum 2 the loop still loads eight entries, so the input must hold
            // all eight TLV blocks.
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
        /// Builds the text in a fresh TdrVisualBuf and copies it into buffer even when an error
        /// stopped the dump partway.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
                TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return iRet;
        }
        /// <summary>
        /// Prints each field as a labeled entry in wire order, nesting struct fields one indent
        /// level deeper, and stops at the first error code from the print helpers or nested
        /// visualize calls.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
                tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCheckSyn]", true);
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
                // A negative indent is passed down unchanged rather than incremented; otherwise
                // children print at indent+1.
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
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iReqSeatID]", "{0:d}", this.iReqSeatID);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                        return iRet;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAckSeatID]", "{0:d}", this.iAckSeatID);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                        return iRet;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stRule]", true);
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
                if ( 0 > indent )
                {
                    iRet = stRule.visualize(ref destBuf, indent, separator);
		}
		else
		{
                    iRet = stRule.visualize(ref destBuf, indent+1, separator);
		}
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBlackSeatID]", "{0:d}", this.iBlackSeatID);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                        return iRet;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPlayType]", "{0:d}", this.iPlayType);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                        return iRet;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTimeOut]", "{0:d}", this.iTimeOut);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                        return iRet;
                }

                // The array header is printed with a fixed length of 2, then each value is
                // appended with the {0:d} format, and a single separator ends the array.
                iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[LeftTimes]", 2);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                        return iRet;
                }
                
                
                for (int i = 0; i < 2; i++)
                {
                    iRet = destBuf.sprintf("{0:d}", this.LeftTimes[i]);
                    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                            return iRet;
                    }
                }
               iRet = destBuf.sprintf("{0}" , separator);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                        return iRet;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stOptions]", true);
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
                if ( 0 > indent )
                {
                    iRet = stOptions.visualize(ref destBuf, indent, separator);
		}
		else
		{
                    iRet = stOptions.visualize(ref destBuf, indent+1, separator);
		}
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

                // The count is printed before it is checked, so an out-of-range nTLVNum leaves its
                // label in the output and the early return then skips every TLV entry.
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nTLVNum]", "{0:d}", this.nTLVNum);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                        return iRet;
                }
		// 对依赖计数器的引用合法性检查：小于0返回非法引用值
		if (0 > this.nTLVNum)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		else if (8 < this.nTLVNum)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}


                for (int i = 0; i < this.nTLVNum; i++)
                {
                    // Null slots are skipped without output, so the printed indices can have gaps.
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
        /// Checks the array length against size, wraps the array in a TdrReadBuf and delegates;
        /// sizeInfo is not set by either overload.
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
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input and leaves sizeInfo untouched, so
		/// no size is ever read from the buffer.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
   }

}
