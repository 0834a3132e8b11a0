/*
 * Holds a message record with a nested CheckSyn, a result code, one seat ID and up to eight TLV
 * units, and converts it to and from bytes with the tsf4g_tdr_csharp buffers. pack writes, and
 * unpack reads, a variable-length stream carrying only the first nTLVNum units. load reads a fixed
 * stream that always holds eight units. The byte-array overloads validate the buffer, wrap it and
 * call the buffer-based versions. visualize turns the same fields into text, and getSizeInfo
 * reports that size lookup is not available.
 */
using System;
using System.Runtime.CompilerServices;

namespace ZalnoMex
{
    /// <summary>
    /// 跳过一轮
    /// </summary>
    public class TCMD_NOTIFY_SKIPONEROUND: tsf4g_csharp_interface, tsf4g_tdr_csharp.IPackable, tsf4g_tdr_csharp.IUnpackable
    {
        /// <summary>
        /// Nested record that comes first in every layout and in the text output; it is created in
        /// the constructor and never checked for null.
        /// </summary>
        public CheckSyn stCheckSyn;
        /// <summary>
        /// 结果ID
        /// </summary>
        public Int32 iResultID;
        /// <summary>
        /// 跳过
        /// </summary>
        public Int32 iSeatID;
        /// <summary>
        /// Number of valid entries in astTLVInfo. pack, unpack and visualize accept only 0 to 8,
        /// while load reads this value without checking it.
        /// </summary>
        public Int16 nTLVNum;
        /// <summary>
        /// Holds up to eight units. Only the first nTLVNum units are packed or unpacked, but load
        /// always fills all eight.
        /// </summary>
        public TSOTLVUNIT[] astTLVInfo;

        /// <summary>
        /// Preallocates eight TLV units, so the arrays start large enough for both the variable
        /// layout and the fixed layout.
        /// </summary>
        public TCMD_NOTIFY_SKIPONEROUND()
        {
            stCheckSyn = new CheckSyn();
            astTLVInfo = new TSOTLVUNIT[8];
            for (int i = 0; i < 8; i++)
            {
                astTLVInfo[i] = new TSOTLVUNIT();
            }
        }

        /// <summary>
        /// With both values at 1, every cutVer ends up as 1: for example, 0 becomes 1 and 3 becomes
        /// 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType result = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return result;
        }

        /// <summary>
        /// Only on success are buffer and usedSize taken from the write buffer; a failed pack
        /// leaves them as the caller passed them.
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
        /// Stream order is stCheckSyn, iResultID and iSeatID (4 bytes each), nTLVNum (2 bytes),
        /// then nTLVNum TLV units. It returns at the first failing write.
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

            result = destBuf.writeInt32(iResultID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
            {
                return result;
            }

            result = destBuf.writeInt32(iSeatID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
            {
                return result;
            }

            // The count reaches destBuf before it is validated, so an invalid count is already
            // written when pack returns its error.
            result = destBuf.writeInt16(nTLVNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
            {
                return result;
            }

            // Rejects a count below 0 or above 8, or one larger than the array. A count of 0
            // writes no units and returns success.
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
        /// Returns the fixed value 564, independent of the field contents.
        /// </summary>
        public uint getMaxNetSize()
        {
            return 546 + 8 + 10;
        }

        /// <summary>
        /// Reports usedSize whether or not the inner read succeeds.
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
        /// Mirrors pack's order and updates each field as soon as it is read. If a read fails, the
        /// fields read before it already hold the new data.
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

            result = srcBuf.readInt32(ref iResultID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
            {
                return result;
            }

            result = srcBuf.readInt32(ref iSeatID);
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

            // Replaces the array only when it is shorter than the count, sizing it to exactly
            // nTLVNum. A longer array is kept, and its slots beyond the count keep their old
            // units.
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
        /// Reads the fixed layout: the same scalar fields as unpack, followed by exactly eight TLV
        /// units.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // Endian handling is switched off on srcBuf before the first read, and the nested
            // loads share this same buffer.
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

            result = srcBuf.readInt32(ref iResultID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
            {
                return result;
            }

            result = srcBuf.readInt32(ref iSeatID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
            {
                return result;
            }

            // Unlike unpack, this path neither range-checks the count nor uses it to limit the
            // loop that follows.
            result = srcBuf.readInt16(ref nTLVNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
            {
                return result;
            }

            // Grows a short array to eight fresh slots, then loads every slot, so eight units are
            // consumed even when nTLVNum is 0.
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
        /// The caller receives whatever text was produced, even when an error is returned partway
        /// through.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType result = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return result;
        }

        /// <summary>
        /// Writes a labeled line for each field, with nested records one level deeper unless indent
        /// is negative.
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
            result = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResultID]", "{0:d}", iResultID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
            {
                return result;
            }
            result = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSeatID]", "{0:d}", iSeatID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
            {
                return result;
            }
            result = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nTLVNum]", "{0:d}", nTLVNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
            {
                return result;
            }

            // The count is printed before it is checked, so a bad count still appears in the
            // output before the error is returned.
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
                // Null slots produce no output. Printing the index i with each unit keeps the
                // remaining entries identifiable.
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
        /// Checks only the array length against size before delegating, so the possible results are
        /// the invalid-buffer error or the size-info error.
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
        /// Size information is not available: this overload always returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
