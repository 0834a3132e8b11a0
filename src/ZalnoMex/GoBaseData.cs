/*
 * Converts two records to and from TDR byte buffers and renders them as text: GORULE, a set of
 * numeric rule fields followed by a length-counted byte block, and GoMorePlayerInfo, a single
 * Int16. Each class has byte-array entry points (pack, unpack, load) that check the buffer
 * arguments, wrap the array in a TdrWriteBuf or TdrReadBuf, and pass it to the overload that takes
 * the wrapper. That overload handles the fields one at a time in a fixed order and returns at the
 * first result that is not TDR_NO_ERROR. pack and unpack use the same field order, so unpack reads
 * back exactly what pack wrote. load reads the same leading fields after calling disableEndian,
 * and for GORULE it then reads a fixed 128-byte block. visualize writes one labelled line per
 * field through TdrVisualBuf.
 */
using System;
using System.Xml.XPath;

using tsf4g_tdr_csharp;
using ErrorType = tsf4g_tdr_csharp.TdrError.ErrorType;

namespace ZalnoMex
{
    /// <summary>
    /// Public fields are read by pack and visualize and overwritten by unpack and load, so callers
    /// fill them in directly before serializing. The trailing byte array is counted by
    /// nMoreRuleInfoLen, which pack, unpack and visualize limit to 0 through 128.
    /// </summary>
    public class GORULE: tsf4g_csharp_interface, IPackable, IUnpackable
    {
        /// <summary>
        /// BASEVERSION and CURRVERSION are both 1, so the cutVer handling in every method ends with
        /// cutVer equal to 1. A cutVer of 0 or above 1 is replaced by CURRVERSION, and the
        /// TDR_ERR_CUTVER_TOO_SMALL test then passes.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public float fKomi;
        public Int16 nBasicSecond;
        public Int16 nByoyomiSecond;
        public Int16 nHandicapNum;
        public Int16 nAllowOverTimes;
        public Int16 nAllowTakeBack;
        public Int16 nAllowDraw;
        public Int16 nAllowPositionalJudgement;
        public Int16 nBoardSize;
        public Int16 nRule;
        public Int32 iAllowOffLineTime;
        /// <summary>
        /// Number of leading bytes of szMoreRuleInfoBuffer that pack writes, unpack reads and
        /// visualize prints. The bytes after that count are not sent.
        /// </summary>
        public Int16 nMoreRuleInfoLen;
        /// <summary>
        /// The constructor allocates 128 bytes. unpack replaces the array only when it is shorter
        /// than the incoming count, and load only when it is shorter than 128, so a caller-assigned
        /// smaller array can be swapped out on read.
        /// </summary>
        public byte[] szMoreRuleInfoBuffer;
        public GORULE()
        {
            szMoreRuleInfoBuffer = new byte[128];
        }

        public ErrorType construct()
        {
            ErrorType iRet = ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Rejects a null or empty array and any size larger than the array, since TdrWriteBuf may
        /// use only the first size bytes. buffer and usedSize are reassigned only on success, so
        /// after an error usedSize still holds the caller's value.
        /// </summary>
        public ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
            ErrorType iRet = pack(ref destBuf, cutVer);

            if (iRet == ErrorType.TDR_NO_ERROR)
            {
              buffer = destBuf.getBeginPtr();
              usedSize = destBuf.getUsedSize();
            }
            return iRet;

        }

        /// <summary>
        /// Wire layout: a float, nine Int16 fields, an Int32, the Int16 length, then that many
        /// single bytes. For a length of 3 the result is 4 + 18 + 4 + 2 + 3 = 31 bytes.
        /// </summary>
        public ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            ErrorType iRet = ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (cutVer > CURRVERSION))
            {
                cutVer = CURRVERSION;
            }

            if (cutVer < BASEVERSION)
            {
                return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = destBuf.writeFloat(fKomi);
            if (iRet != ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt16(nBasicSecond);
            if (iRet != ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt16(nByoyomiSecond);
            if (iRet != ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt16(nHandicapNum);
            if (iRet != ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt16(nAllowOverTimes);
            if (iRet != ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt16(nAllowTakeBack);
            if (iRet != ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt16(nAllowDraw);
            if (iRet != ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt16(nAllowPositionalJudgement);
            if (iRet != ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt16(nBoardSize);
            if (iRet != ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt16(nRule);
            if (iRet != ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iAllowOffLineTime);
            if (iRet != ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // The length is written before its range checks, so when the checks below fail,
            // destBuf already holds these two bytes and the error is returned without the array.
            iRet = destBuf.writeInt16(nMoreRuleInfoLen);
            if (iRet != ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if (0 > nMoreRuleInfoLen)
            {
                return	ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (128 < nMoreRuleInfoLen)
            {
                return	ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // An array shorter than the declared count is refused, because the loop below indexes
            // up to nMoreRuleInfoLen - 1. For example, a 10-byte array with a count of 12 would go
            // out of bounds.
            if (szMoreRuleInfoBuffer.Length < nMoreRuleInfoLen)
            {
                return	ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }

            int i;
            // Only the counted bytes go out. With nMoreRuleInfoLen = 0 nothing is written after
            // the length, and iRet keeps the length write's TDR_NO_ERROR.
            for (i=0; i<nMoreRuleInfoLen; i++)
            {
                iRet = destBuf.writeUInt8(szMoreRuleInfoBuffer[i]);
                if (iRet != ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }


            return iRet;
        }

        /// <summary>
        /// 156 is the 28 bytes of fixed fields plus the largest allowed array of 128 bytes, so a
        /// destination of this size fits any record that passes pack's checks.
        /// </summary>
        public uint getMaxNetSize()
        {
            return 156;
        }

        /// <summary>
        /// usedSize is set whether or not unpack succeeded, so after an error it shows how many
        /// bytes were consumed before reading stopped.
        /// </summary>
        public ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf =new TdrReadBuf(ref buffer, size);
            ErrorType iRet = unpack(ref srcBuf, cutVer);

            usedSize =  srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Fields are stored as they are read, in the order pack writes them. A read that fails
        /// partway leaves the earlier fields updated and the later ones unchanged.
        /// </summary>
        public  ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            ErrorType iRet = ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (cutVer > CURRVERSION))
            {
                cutVer = CURRVERSION;
            }

            if (cutVer < BASEVERSION)
            {
                return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readFloat(ref fKomi);
            if (iRet != ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt16(ref nBasicSecond);
            if (iRet != ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt16(ref nByoyomiSecond);
            if (iRet != ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt16(ref nHandicapNum);
            if (iRet != ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt16(ref nAllowOverTimes);
            if (iRet != ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt16(ref nAllowTakeBack);
            if (iRet != ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt16(ref nAllowDraw);
            if (iRet != ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt16(ref nAllowPositionalJudgement);
            if (iRet != ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt16(ref nBoardSize);
            if (iRet != ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt16(ref nRule);
            if (iRet != ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iAllowOffLineTime);
            if (iRet != ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt16(ref nMoreRuleInfoLen);
            if (iRet != ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // A count read from the input is checked before it is used to size or index the array.
            // A negative or over-128 count stops here, with nMoreRuleInfoLen already holding the
            // bad value.
            if (0 > nMoreRuleInfoLen)
            {
                return	ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (128 < nMoreRuleInfoLen)
            {
                return	ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // The array grows to exactly the count when it is too short, but it is never shrunk.
            // Bytes past the count keep whatever they held before this call.
            if (szMoreRuleInfoBuffer.Length < nMoreRuleInfoLen)
            {
                szMoreRuleInfoBuffer = new byte[nMoreRuleInfoLen];
            }

            int i;
            for (i=0; i<nMoreRuleInfoLen; i++)
            {
                iRet = srcBuf.readUInt8(ref szMoreRuleInfoBuffer[i]);
                if (iRet != ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }


            return iRet;
        }

        /// <summary>
        /// Same argument checks and usedSize reporting as unpack, but it passes the buffer to the
        /// load overload.
        /// </summary>
        public ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf =new TdrReadBuf(ref buffer, size);
            ErrorType iRet = load(ref srcBuf, cutVer);

            usedSize =  srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Calls disableEndian on the reader before any field is read; unpack does not make this
        /// call. The fields are then read in the same order as in unpack.
        /// </summary>
        public  ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            ErrorType iRet = ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (cutVer > CURRVERSION))
            {
                cutVer = CURRVERSION;
            }

            if (cutVer < BASEVERSION)
            {
                return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readFloat(ref fKomi);
            if (iRet != ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt16(ref nBasicSecond);
            if (iRet != ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt16(ref nByoyomiSecond);
            if (iRet != ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt16(ref nHandicapNum);
            if (iRet != ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt16(ref nAllowOverTimes);
            if (iRet != ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt16(ref nAllowTakeBack);
            if (iRet != ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt16(ref nAllowDraw);
            if (iRet != ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt16(ref nAllowPositionalJudgement);
            if (iRet != ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt16(ref nBoardSize);
            if (iRet != ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt16(ref nRule);
            if (iRet != ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iAllowOffLineTime);
            if (iRet != ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // load does not range-check this count and always reads 128 array bytes whatever its
            // value. So the input must hold at least 28 + 128 = 156 bytes; for example, a count of
            // 3 still consumes 128 array bytes.
            iRet = srcBuf.readInt16(ref nMoreRuleInfoLen);
            if (iRet != ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // This guarantees room for the fixed 128-byte read below, even if a caller assigned a
            // shorter array.
            if (szMoreRuleInfoBuffer.Length < 128)
            {
                szMoreRuleInfoBuffer = new byte[128];
            }

            int i;
            for (i=0; i<128; i++)
            {
                iRet = srcBuf.readUInt8(ref szMoreRuleInfoBuffer[i]);
                if (iRet != ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }


            return iRet;
        }

        /// <summary>
        /// Starts from a new TdrVisualBuf, and buffer receives its text even on failure, so the
        /// string can contain a partial dump up to the failing field.
        /// </summary>
        public ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf stDestBuf = new TdrVisualBuf();
            ErrorType iRet = visualize(ref stDestBuf, indent, separator);
            buffer = stDestBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Prints each field with its bracketed name in the same order as pack. indent and
        /// separator are passed unchanged to every printVariable call.
        /// </summary>
        public ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            ErrorType iRet = ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fKomi]", "{0:g}", fKomi);
            if (iRet != ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nBasicSecond]", "{0:d}", nBasicSecond);
            if (iRet != ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nByoyomiSecond]", "{0:d}", nByoyomiSecond);
            if (iRet != ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nHandicapNum]", "{0:d}", nHandicapNum);
            if (iRet != ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nAllowOverTimes]", "{0:d}", nAllowOverTimes);
            if (iRet != ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nAllowTakeBack]", "{0:d}", nAllowTakeBack);
            if (iRet != ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nAllowDraw]", "{0:d}", nAllowDraw);
            if (iRet != ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nAllowPositionalJudgement]", "{0:d}", nAllowPositionalJudgement);
            if (iRet != ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nBoardSize]", "{0:d}", nBoardSize);
            if (iRet != ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nRule]", "{0:d}", nRule);
            if (iRet != ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAllowOffLineTime]", "{0:d}", iAllowOffLineTime);
            if (iRet != ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nMoreRuleInfoLen]", "{0:d}", nMoreRuleInfoLen);
            if (iRet != ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // The count is range-checked only after its own line has been printed, so a bad count
            // produces the length line and then stops with an error.
            if (0 > nMoreRuleInfoLen)
            {
                return	ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (128 < nMoreRuleInfoLen)
            {
                return	ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // printArray writes the array label with the count. The loop then appends each counted
            // byte in decimal, and the separator is written once after the last byte.
            iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[szMoreRuleInfoBuffer]", nMoreRuleInfoLen);
            if (iRet != ErrorType.TDR_NO_ERROR)
            {
                return	iRet;
            }
            
            int j;
            for (j=0; j<nMoreRuleInfoLen; j++)
            {
                iRet = destBuf.sprintf("{0:d}", szMoreRuleInfoBuffer[j]);
                if (iRet != ErrorType.TDR_NO_ERROR)
                {
                    return	iRet;
                }
            }
            iRet = destBuf.sprintf("{0}", separator);
            if (iRet != ErrorType.TDR_NO_ERROR)
            {
                return	iRet;
            }


            return iRet;
        }

        /// <summary>
        /// There is no null test on buffer here, unlike pack and unpack. A null buffer raises
        /// NullReferenceException at GetLength instead of returning an error code.
        /// </summary>
        public ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {

            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf =new TdrReadBuf(ref buffer, size);
 
            ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;

        }

        /// <summary>
        /// Reads nothing from srcBuf and returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, so sizeInfo keeps
        /// the caller's value.
        /// </summary>
        public ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            ErrorType iRet = ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
            return 	iRet;
        }
    }

    /// <summary>
    /// A one-field record whose serialized form is just nGoChessStatus as an Int16. It has the same
    /// call surface and cutVer handling as GORULE.
    /// </summary>
    public class GoMorePlayerInfo: tsf4g_csharp_interface, IPackable, IUnpackable
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public Int16 nGoChessStatus;
        

        public ErrorType construct()
        {
            ErrorType iRet = ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Same argument checks as GORULE.pack: buffer and usedSize are updated only when the write
        /// succeeds.
        /// </summary>
        public ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
            ErrorType iRet = pack(ref destBuf, cutVer);

            if (iRet == ErrorType.TDR_NO_ERROR)
            {
              buffer = destBuf.getBeginPtr();
              usedSize = destBuf.getUsedSize();
            }
            return iRet;

        }

        /// <summary>
        /// Writes a single Int16, so a successful pack leaves usedSize at 2.
        /// </summary>
        public ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            ErrorType iRet = ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (cutVer > CURRVERSION))
            {
                cutVer = CURRVERSION;
            }

            if (cutVer < BASEVERSION)
            {
                return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = destBuf.writeInt16(nGoChessStatus);
            if (iRet != ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            return iRet;
        }

        /// <summary>
        /// Two bytes, the size of the single Int16 field.
        /// </summary>
        public uint getMaxNetSize()
        {
            return 2;
        }

        /// <summary>
        /// usedSize is reported even when unpack fails, as in GORULE.
        /// </summary>
        public ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf =new TdrReadBuf(ref buffer, size);
            ErrorType iRet = unpack(ref srcBuf, cutVer);

            usedSize =  srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads the single Int16 into nGoChessStatus. A failed read returns before the method's
        /// final return.
        /// </summary>
        public  ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            ErrorType iRet = ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (cutVer > CURRVERSION))
            {
                cutVer = CURRVERSION;
            }

            if (cutVer < BASEVERSION)
            {
                return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt16(ref nGoChessStatus);
            if (iRet != ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            return iRet;
        }

        public ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf =new TdrReadBuf(ref buffer, size);
            ErrorType iRet = load(ref srcBuf, cutVer);

            usedSize =  srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// The only difference from unpack is the disableEndian call on the reader before the field
        /// is read.
        /// </summary>
        public  ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            ErrorType iRet = ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (cutVer > CURRVERSION))
            {
                cutVer = CURRVERSION;
            }

            if (cutVer < BASEVERSION)
            {
                return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt16(ref nGoChessStatus);
            if (iRet != ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            return iRet;
        }

        public ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf stDestBuf = new TdrVisualBuf();
            ErrorType iRet = visualize(ref stDestBuf, indent, separator);
            buffer = stDestBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Emits one labelled line for nGoChessStatus in decimal format.
        /// </summary>
        public ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            ErrorType iRet = ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nGoChessStatus]", "{0:d}", nGoChessStatus);
            if (iRet != ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            return iRet;
        }

        /// <summary>
        /// As in GORULE, there is no null test, so a null buffer throws at GetLength.
        /// </summary>
        public ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {

            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf =new TdrReadBuf(ref buffer, size);
 
            ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;

        }

        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching srcBuf or sizeInfo.
        /// </summary>
        public ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            ErrorType iRet = ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
            return 	iRet;
        }
    }
    
}
