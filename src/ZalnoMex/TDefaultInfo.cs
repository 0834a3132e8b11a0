/*
 * Serializes a single signed 16-bit value, nDefault, to and from TDR byte buffers and renders it
 * as text. Each byte-array entry point checks the array and the size, wraps the array in a
 * TdrWriteBuf or TdrReadBuf, and hands off to the overload that takes that buffer. That overload
 * clamps the requested version and then writes or reads the field. unpack and load read the same
 * two bytes; load differs only by first calling disableEndian on the reader. Size lookup by header
 * never succeeds for this type.
 */
namespace ZalnoMex
{
    // defaultInfo
    public class TDefaultInfo : tsf4g_csharp_interface, tsf4g_tdr_csharp.IPackable, tsf4g_tdr_csharp.IUnpackable
    {
        /// <summary>
        /// Only data member, so it is the whole wire image: two bytes, exactly what getMaxNetSize
        /// reports.
        /// </summary>
        public short nDefault;

        public TDefaultInfo()
        {
        }


        /// <summary>
        /// The oldest and newest supported versions are both 1, so pack, unpack and load all turn
        /// any requested cutVer into 1 before the version check.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Does no setup and returns TDR_NO_ERROR; nDefault keeps whatever value it already has.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }


        //TLV打包接口
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array, or a size larger than the array. For example, size 4
            // with a 2-byte array fails here before any buffer object is made.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrWriteBuf dest = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref dest, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // The caller's array and usedSize are replaced only on success, so on failure
                // usedSize keeps its previous value; on success it is 2.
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


            // The version is not consulted after the check, so the field is written at every
            // accepted version.
            iRet = destBuf.writeInt16(this.nDefault);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            return iRet;
        }


        public uint getMaxNetSize()
        {
            return 2;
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

            // Unlike pack, usedSize is set even when unpacking fails, showing how far the reader
            // got.
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref src, cutVer);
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


            iRet = srcBuf.readInt16(ref this.nDefault);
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
             // This runs before the version check, so the reader's setting is changed even if
             // TOO_SMALL is returned. The field is then read exactly as unpack reads it.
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


            iRet = srcBuf.readInt16(ref this.nDefault);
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

            // The text is copied out whatever iRet is, so a failing print still yields whatever
            // was written before it.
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
            

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nDefault]", "{0:d}", this.nDefault);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            return iRet;
        }

       public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Validates only the array length and the size. When they pass, the overload below
            // answers, and it reports TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading anything.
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
