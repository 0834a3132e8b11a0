/*
 * Serializes a resource header made of two parts, stResHead followed by stResHeadExt, through the
 * TDR packing interfaces. Each buffer-based entry point checks the array, wraps it in a
 * TdrWriteBuf or TdrReadBuf and calls the stream overload. That overload clamps cutVer to the
 * supported version range, then handles the two parts in that fixed order and returns the first
 * error. pack, unpack and load therefore agree on the order, and visualize prints the parts under
 * labels with one extra indent level.
 */
using System;
using ApolloTdr.NonTlv;
using System.Runtime.InteropServices;

namespace ResConv
{
    //定义Tdr元结构 Struct
    [StructLayout(LayoutKind.Sequential, Pack=1), Serializable]
    public class TResHeadAll: ApolloTdr.NonTlv.IPackable, IUnpackable, ApolloTdr.NonTlv.tsf4g_csharp_interface
    {
        /// <summary>
        /// Together these bound cutVer: a value of 0 or above 7 is replaced by 7, so a call with
        /// cutVer 3 works at version 3 and one with 9 works at version 7.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 7;
        /// <summary>
        /// Both parts are created here, and every method below calls into them without a null
        /// check.
        /// </summary>
        public TResHeadAll()
        {
            stResHead = new TResHead();
            stResHeadExt = new TResHeadExt();
        }
        public TResHead stResHead;

        public TResHeadExt stResHeadExt;

        /// <summary>
        /// Runs construct on the head and then the extension, returning at the first error, so the
        /// extension is not touched if the head fails.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType __pstRet = TdrError.ErrorType.TDR_NO_ERROR;

            __pstRet = stResHead.construct();
            if (__pstRet != TdrError.ErrorType.TDR_NO_ERROR)
                return __pstRet;

            __pstRet = stResHeadExt.construct();
            if (__pstRet != TdrError.ErrorType.TDR_NO_ERROR)
                return __pstRet;

            return __pstRet;
        }

        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array, before writing. buffer
        /// and usedSize are overwritten only on success, from the write buffer's start and used
        /// count. After a failure both keep the caller's values.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType __pstRet = pack(ref destBuf, cutVer);
            if (__pstRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return __pstRet;
        }

        /// <summary>
        /// The extension is packed only after the head succeeds, so the output holds the head bytes
        /// first, and unpack and load read them back in the same order.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType __pstRet = TdrError.ErrorType.TDR_NO_ERROR;
            if(cutVer == 0 ||CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if(BASEVERSION > cutVer)
            {
                return  TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            __pstRet = stResHead.pack(ref destBuf,cutVer);
            if(__pstRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return  __pstRet;
            }

            __pstRet = stResHeadExt.pack(ref destBuf,cutVer);
            if(__pstRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return  __pstRet;
            }

            return __pstRet;
        }

        /// <summary>
        /// Unlike pack, this sets usedSize even when unpacking fails, reporting the read buffer's
        /// used count at the point it stopped.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
           TdrError.ErrorType __pstRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

           return __pstRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType __pstRet = TdrError.ErrorType.TDR_NO_ERROR;
            if(cutVer == 0 ||CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if(BASEVERSION > cutVer)
            {
                return  TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            __pstRet = stResHead.unpack(ref srcBuf,cutVer);
            if(__pstRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return  __pstRet;
            }

            __pstRet = stResHeadExt.unpack(ref srcBuf,cutVer);
            if(__pstRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return  __pstRet;
            }

            return __pstRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType __pstRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

           return __pstRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // disableEndian is the one step that sets load apart from unpack in this class; the
            // rest mirrors unpack, version clamping included.
            srcBuf.disableEndian();
            TdrError.ErrorType __pstRet = TdrError.ErrorType.TDR_NO_ERROR;
            if(cutVer == 0 ||CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if(BASEVERSION > cutVer)
            {
                return  TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            __pstRet = stResHead.load(ref srcBuf,cutVer);
            if(__pstRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return  __pstRet;
            }

            __pstRet = stResHeadExt.load(ref srcBuf,cutVer);
            if(__pstRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return  __pstRet;
            }

            return __pstRet;
        }

        /// <summary>
        /// Builds the text in a fresh TdrVisualBuf and copies it into buffer even when an error is
        /// returned, so buffer may hold partial output.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType retValue = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return retValue;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType __pstRet = TdrError.ErrorType.TDR_NO_ERROR;
            __pstRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stResHead]", true);
            if(__pstRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return  __pstRet;
            }
            // A negative indent is passed through unchanged. Otherwise the nested part is printed
            // one level deeper than its label: with indent 2, the label is at 2 and the fields are
            // at 3.
            if(indent < 0)
            {
                __pstRet = stResHead.visualize(ref destBuf, indent, separator);
            }
            else
            {
                __pstRet = stResHead.visualize(ref destBuf, indent+1, separator);
            }
            if(__pstRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return  __pstRet;
            }

            __pstRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stResHeadExt]", true);
            if(__pstRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return  __pstRet;
            }
            if(indent < 0)
            {
                __pstRet = stResHeadExt.visualize(ref destBuf, indent, separator);
            }
            else
            {
                __pstRet = stResHeadExt.visualize(ref destBuf, indent+1, separator);
            }
            if(__pstRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return  __pstRet;
            }

            return __pstRet;

        }

        /// <summary>
        /// Returns the invalid-buffer error for an empty array or a size beyond its length;
        /// otherwise the answer comes from the overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType retValue = getSizeInfo(srcBuf, ref sizeInfo);
            return retValue;
        }

        /// <summary>
        /// Ignores the buffer: every call returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo
        /// untouched.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
