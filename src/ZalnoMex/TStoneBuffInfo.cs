/*
 * Carries a length-prefixed block of up to 1024 signed bytes, serializes it to and from TDR
 * buffers, and prints it as hex text. pack and unpack move a 16-bit length, nBuffLen, followed by
 * exactly that many bytes of szBuff, rejecting lengths below 0 or above 1024. load reads the
 * length and then always a full 1024 bytes. The byte-array overloads validate the array, wrap it
 * in a TdrWriteBuf or TdrReadBuf, and call the buffer overloads, which clamp the version before
 * touching data.
 */
namespace ZalnoMex
{
    // StoneBuffInfo
    public class TStoneBuffInfo : tsf4g_csharp_interface, tsf4g_tdr_csharp.IPackable, tsf4g_tdr_csharp.IUnpackable
    {
        /// <summary>
        /// Count of meaningful bytes in szBuff, accepted range 0 to 1024; bytes past this count are
        /// neither packed nor printed.
        /// </summary>
        public short nBuffLen;
        public sbyte[] szBuff;

        public TStoneBuffInfo()
        {
        // 1024 matches the upper bound checked in pack, unpack and visualize, and the fixed count
        // read by load.
        szBuff = new sbyte[1024];

        }


        /// <summary>
        /// Both are 1, so any requested cutVer becomes 1 and the length and data are always
        /// handled.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }


        //TLV打包接口
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrWriteBuf dest = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref dest, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // Updated only on success; for nBuffLen 3, usedSize becomes 2 + 3 = 5.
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
                cutVer = CURRVERSION;
            }

            //检查是否支持要求的版本号
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            // The length is written before it is range-checked. So a negative or over-1024 value
            // returns an error with these two bytes already in destBuf.
            iRet = destBuf.writeInt16(this.nBuffLen);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            if (0 > this.nBuffLen )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;

            }


            if (1024 < this.nBuffLen )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Covers a szBuff replaced with a shorter array: with nBuffLen 10 and a 4-element
            // szBuff, this returns TDR_ERR_VAR_ARRAY_CONFLICT before any byte is indexed.
            if (this.szBuff.Length < this.nBuffLen)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }

            // Writes only the first nBuffLen bytes, one writeInt8 each; nBuffLen 0 writes nothing
            // after the length.
            for (int i0=0; i0 < this.nBuffLen; ++i0)
            {
                iRet = destBuf.writeInt8(this.szBuff[i0]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
            }


            return iRet;
        }


        public uint getMaxNetSize()
        {
            // Worst case is 2 + 1024 = 1026 bytes. pack writes 2 + nBuffLen, while load always
            // consumes the full 1026.
            uint maxNetSize = 0;

            maxNetSize += 2;    //nBuffLen


            maxNetSize += 1 * 1024;    // szBuff






            return maxNetSize;
        }


        /*
         * Tlv协议相关操作
         */
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf src = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref src, cutVer);
            // Set even on failure, showing how far reading went.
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


            iRet = srcBuf.readInt16(ref this.nBuffLen);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            // Both bounds are checked before any data byte is read, so a bad length leaves
            // szBuff's contents unchanged. nBuffLen itself already holds the rejected value.
            if (0 > this.nBuffLen )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;

            }

            if (1024 < this.nBuffLen )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Grows the array to exactly nBuffLen only when it is too short. With a 1024-element
            // szBuff this does not trigger, and a longer array is kept as is.
            if (this.nBuffLen > this.szBuff.Length)
            {
                this.szBuff = new sbyte[this.nBuffLen];
            }

            // Bytes beyond nBuffLen keep their earlier contents. For example, unpacking length 3
            // over a previous length 10 leaves bytes 3 to 9 as they were.
            for (int i0=0; i0 < this.nBuffLen; ++i0)
            {
                iRet = srcBuf.readInt8(ref this.szBuff[i0]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
            }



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


            // load stores nBuffLen as read, with no range test, and the byte count below does not
            // depend on it.
            iRet = srcBuf.readInt16(ref this.nBuffLen);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            if (this.szBuff.Length < 1024)
            {
                this.szBuff = new sbyte[1024];
            }

            // Always reads 1024 bytes, so the source must supply 2 + 1024 = 1026 bytes; otherwise
            // the first short read ends the load with its error.
            for (int i0=0; i0 < 1024; ++i0)
            {
                iRet = srcBuf.readInt8(ref this.szBuff[i0]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
            }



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

            // Assigned even on failure, so a rejected length still yields the nBuffLen line
            // already printed.
            buffer = iVisualBuf.getVisualBuf();
            return iRet;
         }


        /*
         * 以可视化的方式输出到str缓冲区
         */
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            //输出字段值
            

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nBuffLen]", "{0:d}", this.nBuffLen);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            // Checked after nBuffLen is printed but before szBuff is touched, so an out-of-range
            // length never indexes the array here.
            if (0 > this.nBuffLen )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;

            }

            if (1024 < this.nBuffLen )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[szBuff]", this.nBuffLen);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            for (int i0=0; i0 < this.nBuffLen; ++i0)
            {
                // Each byte becomes 0x plus two hex digits, with no separator between bytes and
                // one separator after the last. So nBuffLen 2 with bytes 1 and 16 gives 0x010x10
                // followed by the separator.
                iRet = destBuf.sprintf("0x{0:x2}",this.szBuff[i0]);
                     if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                         return iRet;
            }
            iRet = destBuf.sprintf("{0}",separator);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;



            return iRet;
        }

       public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Validates only the length and the size; the overload below returns
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading.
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
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

       // DECLARE_CLASS_END

    }





}
