/*
 * Holds a message record with a nested CheckSyn, a 16-bit message type, a result code, two seat
 * IDs, a wait timeout and up to eight TLV units, and converts it between these fields and bytes
 * through the tsf4g_tdr_csharp buffers. pack and unpack use a variable-length layout that carries
 * only the first nTLVNum TLV units. load reads a fixed layout that always holds all eight units.
 * Every byte-array overload checks the buffer, wraps it and calls the buffer-based overload. The
 * public fields are the only shared state, and unpack and load overwrite them in place as they
 * read. visualize renders the fields as text, and size lookup through getSizeInfo is not
 * supported.
 */
using System;
using System.Runtime.CompilerServices;

namespace ZalnoMex
{
    /// <summary>
    /// 询问是否和棋
    /// </summary>
    public class TCMD_NOTIFY_DRAW: tsf4g_csharp_interface, tsf4g_tdr_csharp.IPackable, tsf4g_tdr_csharp.IUnpackable
    {
        /// <summary>
        /// Nested record that is always packed, read and printed before any other field; the
        /// constructor creates it, so the serializers call into it without a null check.
        /// </summary>
        public CheckSyn stCheckSyn;
        /// <summary>
        /// 16-bit value that sits directly after stCheckSyn in every layout, so its width fixes the
        /// offset of every later field.
        /// </summary>
        public Int16 nMsgType;
        /// <summary>
        /// 不同情况下的返回码
        /// </summary>
        public Int32 iResultID;
        /// <summary>
        /// The two seat values are written and read in this order, after iResultID; changing the
        /// order in one serializer but not in the others would shift every later value.
        /// </summary>
        public Int32 iReqPlayerSeatID;
        public Int32 iRspSeatID;
        /// <summary>
        /// 等待时间
        /// </summary>
        public Int32 iWaitTimeOut;
        /// <summary>
        /// 额外信息的个数
        /// </summary>
        public Int16 nTLVNum;
        /// <summary>
        /// 额外信息
        /// </summary>
        public TSOTLVUNIT[] astTLVInfo;

        /// <summary>
        /// Creates all eight TLV slots up front, so pack can index up to nTLVNum = 8 and load can
        /// fill every slot without growing the array first.
        /// </summary>
        public TCMD_NOTIFY_DRAW()
        {
            stCheckSyn = new CheckSyn();
            astTLVInfo = new TSOTLVUNIT[8];
            for (int i = 0; i < 8; i++)
            {
                astTLVInfo[i] = new TSOTLVUNIT();
            }
        }

        /// <summary>
        /// Both limits are 1, so the version normalization in each serializer turns a cutVer of 0
        /// or 7 into 1 before it is passed to nested records.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Returns success without touching any field; the defaults come only from the constructor.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType result = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return result;
        }

        /// <summary>
        /// Rejects a null or empty buffer, or a size larger than the array. buffer and usedSize are
        /// reassigned only on success, so after a failure usedSize keeps the value the caller
        /// passed in.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// Writes stCheckSyn, nMsgType (2 bytes), iResultID, iReqPlayerSeatID, iRspSeatID,
        /// iWaitTimeOut (4 bytes each), nTLVNum (2 bytes), then the TLV units. It stops at the
        /// first write that fails and returns that error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType result = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (cutVer > CURRVERSION))
            {
                cutVer = CURRVERSION;
            }

            if (cutVer < BASEVERSION)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            result = stCheckSyn.pack(ref destBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
            {
                return result;
            }

            result = destBuf.writeInt16(nMsgType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
            {
                return result;
            }

            result = destBuf.writeInt32(iResultID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
            {
                return result;
            }

            result = destBuf.writeInt32(iReqPlayerSeatID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
            {
                return result;
            }

            result = destBuf.writeInt32(iRspSeatID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
            {
                return result;
            }

            result = destBuf.writeInt32(iWaitTimeOut);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
            {
                return result;
            }

            // The count is written before its range is checked, so a rejected count has already
            // gone into destBuf when the error is returned.
            result = destBuf.writeInt16(nTLVNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
            {
                return result;
            }

            // The count must be between 0 and 8 and no larger than the array. For example, nTLVNum
            // = 3 writes units 0 to 2, and slots 3 to 7 are never sent.
            if (0 > nTLVNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (8 < nTLVNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            if (astTLVInfo.Length < nTLVNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            for(int i = 0; i < nTLVNum; i++)
            {
                result = astTLVInfo[i].pack(ref destBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
                {
                    return result;
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the constant 574, which is not computed from the current field values or
        /// nTLVNum.
        /// </summary>
        public uint getMaxNetSize()
        {
            return 556 + 8 + 10;
        }

        /// <summary>
        /// usedSize is set even when the inner unpack fails, so it reports how far reading got
        /// before the error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads the same sequence that pack writes. Each field is overwritten as soon as it is
        /// read, so a failure midway leaves the earlier fields updated and the later ones
        /// unchanged.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType result = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (cutVer > CURRVERSION))
            {
                cutVer = CURRVERSION;
            }

            if (cutVer < BASEVERSION)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            result = stCheckSyn.unpack(ref srcBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
            {
                return result;
            }

            result = srcBuf.readInt16(ref nMsgType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
            {
                return result;
            }

            result = srcBuf.readInt32(ref iResultID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
            {
                return result;
            }

            result = srcBuf.readInt32(ref iReqPlayerSeatID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
            {
                return result;
            }

            result = srcBuf.readInt32(ref iRspSeatID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
            {
                return result;
            }

            result = srcBuf.readInt32(ref iWaitTimeOut);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
            {
                return result;
            }

            result = srcBuf.readInt16(ref nTLVNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
            {
                return result;
            }

            if (0 > nTLVNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (8 < nTLVNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // The array is replaced only when it is too short, and then with exactly nTLVNum fresh
            // units. With the default eight-slot array and a count of 2, slots 2 to 7 keep
            // whatever they held before.
            if (astTLVInfo.Length < nTLVNum)
            {
                astTLVInfo = new TSOTLVUNIT[nTLVNum];
                for (int i = 0; i < nTLVNum; i++)
                {
                    astTLVInfo[i] = new TSOTLVUNIT();
                }
            }
            for(int i = 0; i < nTLVNum; i++)
            {
                result = astTLVInfo[i].unpack(ref srcBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
                {
                    return result;
                }
            }

            return result;
        }

        /// <summary>
        /// Applies the same buffer checks as unpack and always reports usedSize, including after an
        /// error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Fixed-layout reader: it reads the same scalar fields as unpack, but the number of TLV
        /// units read does not depend on the count.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // The buffer's endian setting is switched off before any field is read, and the nested
            // loads receive this same buffer.
            srcBuf.disableEndian();

            tsf4g_tdr_csharp.TdrError.ErrorType result = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (cutVer > CURRVERSION))
            {
                cutVer = CURRVERSION;
            }

            if (cutVer < BASEVERSION)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            result = stCheckSyn.load(ref srcBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
            {
                return result;
            }

            result = srcBuf.readInt16(ref nMsgType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
            {
                return result;
            }

            result = srcBuf.readInt32(ref iResultID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
            {
                return result;
            }

            result = srcBuf.readInt32(ref iReqPlayerSeatID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
            {
                return result;
            }

            result = srcBuf.readInt32(ref iRspSeatID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
            {
                return result;
            }

            result = srcBuf.readInt32(ref iWaitTimeOut);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
            {
                return result;
            }

            // The count is read here but not range-checked, and it does not decide how many units
            // follow.
            result = srcBuf.readInt16(ref nTLVNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
            {
                return result;
            }

            // Makes sure eight slots exist, then reads all eight. For example, a stored count of 3
            // still consumes eight units from srcBuf.
            if (astTLVInfo.Length < 8)
            {
                astTLVInfo = new TSOTLVUNIT[8];
                for (int i = 0; i < 8; i++)
                {
                    astTLVInfo[i] = new TSOTLVUNIT();
                }
            }
            for(int i = 0; i < 8; i++)
            {
                result = astTLVInfo[i].load(ref srcBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
                {
                    return result;
                }
            }

            return result;
        }

        /// <summary>
        /// buffer is assigned even when rendering fails, so the caller gets the text produced up to
        /// the error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType result = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return result;
        }

        /// <summary>
        /// Prints one labeled line per field. Nested records go one indent level deeper, but a
        /// negative indent is passed on unchanged.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType result = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            result = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCheckSyn]", true);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
            {
                return result;
            }
            if (0 > indent)
            {
                result = stCheckSyn.visualize(ref destBuf, indent, separator);
            }
            else
            {
                result = stCheckSyn.visualize(ref destBuf, indent + 1, separator);
            }
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
            {
                return result;
            }
            result = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nMsgType]", "{0:d}", nMsgType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
            {
                return result;
            }
            result = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResultID]", "{0:d}", iResultID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
            {
                return result;
            }
            result = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iReqPlayerSeatID]", "{0:d}", iReqPlayerSeatID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
            {
                return result;
            }
            result = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRspSeatID]", "{0:d}", iRspSeatID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
            {
                return result;
            }
            result = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWaitTimeOut]", "{0:d}", iWaitTimeOut);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
            {
                return result;
            }
            result = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nTLVNum]", "{0:d}", nTLVNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
            {
                return result;
            }

            // The range check runs after nTLVNum has been printed, so an out-of-range count
            // produces text up to the count line and then returns an error.
            if (0 > nTLVNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (8 < nTLVNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for(int i = 0; i < nTLVNum; i++)
            {
                // Empty slots are skipped. Each printed unit carries its index, so a gap in the
                // numbering shows where a slot was null.
                if (astTLVInfo[i] == null)
                continue;
                result = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astTLVInfo]", i, true);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
                {
                    return result;
                }
                if (0 > indent)
                {
                    result = astTLVInfo[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    result = astTLVInfo[i].visualize(ref destBuf, indent + 1, separator);
                }
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
                {
                    return result;
                }
            }

            return result;
        }

        /// <summary>
        /// Validates the array length and size, then calls the buffer overload. The result is
        /// therefore either the invalid-buffer error or the size-info error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType result = this.getSizeInfo(srcBuf, ref sizeInfo);
            return result;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo as it was passed in.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
