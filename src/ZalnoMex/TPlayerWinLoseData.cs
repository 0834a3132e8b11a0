/*
 * Carries six signed values (two 32-bit, two 64-bit and two 16-bit), serializes them to and from
 * TDR buffers in declaration order, and prints them as text. The byte-array overloads of pack,
 * unpack and load validate the array and size, wrap it in a TdrWriteBuf or TdrReadBuf, and hand
 * off to the overload taking that buffer. That overload clamps the version and moves the fields
 * one by one, stopping at the first error. pack, unpack and load share one fixed 28-byte layout,
 * so the field order in all three must stay identical. load differs only by first calling
 * disableEndian on the reader.
 */
namespace ZalnoMex
{
    // PlayerWinLoseData
    public class TPlayerWinLoseData : tsf4g_csharp_interface, tsf4g_tdr_csharp.IPackable, tsf4g_tdr_csharp.IUnpackable
    {
        /// <summary>
        /// Fields are written and read in this order: iDeltaQiLi, iCurQiLi, llDeltaMoney,
        /// llCurMoney, nDeltaDan, nCurDan. Reordering or retyping any of them changes the wire
        /// layout and must be mirrored in pack, unpack, load and getMaxNetSize.
        /// </summary>
        public int iDeltaQiLi;
        public int iCurQiLi;
        public long llDeltaMoney;
        public long llCurMoney;
        public short nDeltaDan;
        public short nCurDan;

        public TPlayerWinLoseData()
        {
        }


        /// <summary>
        /// Both versions are 1, so every requested cutVer ends up as 1 and all six fields are
        /// always present.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Does no setup; it returns TDR_NO_ERROR and leaves all fields as they are, which after
        /// the constructor means zero.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }


        //TLV打包接口
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or empty array, or a size beyond the array's length, fails here before
            // anything is written, and usedSize is left unchanged.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            // The writer is built over the caller's array limited to size bytes. So a size of 20
            // with a 64-byte array still fails once packing needs its 28 bytes.
            tsf4g_tdr_csharp.TdrWriteBuf dest = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref dest, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // buffer and usedSize are updated only on success; after a full pack usedSize is
                // 4+4+8+8+2+2 = 28.
                buffer = dest.getBeginPtr();
                usedSize = dest.getUsedSize();
            }

            return iRet;
        }


        //平坦内存块打包接口
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            //选取版本
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                // Reached for cutVer 0 or any value above 1; for example, cutVer 3 is lowered to
                // 1, the newest layout.
                cutVer = CURRVERSION;
            }

            //检查是否支持要求的版本号
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            // Each write ends the method on its first error. A destination too small for all 28
            // bytes returns the error of the first field that did not fit, with the earlier fields
            // already written.
            iRet = destBuf.writeInt32(this.iDeltaQiLi);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            iRet = destBuf.writeInt32(this.iCurQiLi);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            iRet = destBuf.writeInt64(this.llDeltaMoney);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            iRet = destBuf.writeInt64(this.llCurMoney);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            iRet = destBuf.writeInt16(this.nDeltaDan);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            iRet = destBuf.writeInt16(this.nCurDan);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            return iRet;
        }


        public uint getMaxNetSize()
        {
            // Sum of the fixed field widths: 4+4+8+8+2+2 = 28 bytes. With no variable-length
            // field, this is both the maximum and the exact packed size.
            uint maxNetSize = 0;

            maxNetSize += 4;    //iDeltaQiLi

            maxNetSize += 4;    //iCurQiLi

            maxNetSize += 8;    //llDeltaMoney

            maxNetSize += 8;    //llCurMoney

            maxNetSize += 2;    //nDeltaDan

            maxNetSize += 2;    //nCurDan






            return maxNetSize;
        }


        /*
         * Tlv协议相关操作
         */
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Same checks as pack; a failure here leaves usedSize untouched, unlike a failure
            // during reading.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf src = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref src, cutVer);
            // Set whether or not unpacking succeeded, so after a failed read it shows how far the
            // reader got.
            usedSize = src.getUsedSize();
            return iRet;
        }



        /*
         * 平坦内存块相关操作
         */
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            //选取版本
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            //检查是否支持要求的版本号
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            // Reads mirror the write order in pack. A source shorter than 28 bytes returns the
            // first failing read: fields read before it already hold new values, while later ones
            // keep their old ones.
            iRet = srcBuf.readInt32(ref this.iDeltaQiLi);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iCurQiLi);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt64(ref this.llDeltaMoney);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt64(ref this.llCurMoney);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt16(ref this.nDeltaDan);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt16(ref this.nCurDan);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            return iRet;
        }


        /*
         * 以load方式解包，数据按照平台相关数据解包，不进行大小字节序转换
         */
         public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
         {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                }

            tsf4g_tdr_csharp.TdrReadBuf src = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref src, cutVer);
            usedSize = src.getUsedSize();
                return iRet;

            }


        /*
         * 以load方式解包，数据按照平台相关数据解包，不进行大小字节序转换
         */
         public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
         {
             // This is called on the caller's reader before the version check. The reads below are
             // the same sequence as in unpack, so the loaded layout is the same 28 bytes.
             srcBuf.disableEndian();
             tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            //选取版本
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            //检查是否支持要求的版本号
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            iRet = srcBuf.readInt32(ref this.iDeltaQiLi);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iCurQiLi);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt64(ref this.llDeltaMoney);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt64(ref this.llCurMoney);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt16(ref this.nDeltaDan);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt16(ref this.nCurDan);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            return iRet;
         }


        /*
         * 以可视化的方式输出到str缓冲区
         */
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf iVisualBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet =
                visualize(ref iVisualBuf, indent, separator);

            // The string is assigned even when a field fails to print, giving the lines produced
            // up to that point.
            buffer = iVisualBuf.getVisualBuf();
            return iRet;
         }


        /*
         * 以可视化的方式输出到str缓冲区
         */
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            // Prints each field with its bracketed name and a decimal {0:d} format, in wire-layout
            // order, and returns on the first print error.
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            //输出字段值
            

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDeltaQiLi]", "{0:d}", this.iDeltaQiLi);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCurQiLi]", "{0:d}", this.iCurQiLi);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llDeltaMoney]", "{0:d}", this.llDeltaMoney);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llCurMoney]", "{0:d}", this.llCurMoney);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nDeltaDan]", "{0:d}", this.nDeltaDan);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nCurDan]", "{0:d}", this.nCurDan);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            return iRet;
        }

       public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Checks only the length and the size. Valid input is passed to the overload below,
            // which returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, so size lookup never succeeds for this
            // type.
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Ignores srcBuf and leaves sizeInfo unchanged.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

       // DECLARE_CLASS_END

    }





}
