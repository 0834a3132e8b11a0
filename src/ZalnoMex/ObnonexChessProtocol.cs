/*
 * Defines two message types that convert between in-memory fields and a byte stream through the
 * tsf4g TDR read, write and visual buffers. The first carries a sync record, a sync type, up to
 * two game-time entries, a rule, a status and up to eight TSOTLVUNIT entries; the second carries
 * only the sync record and up to eight TSOTLVUNIT entries. Each class writes with pack, reads back
 * with unpack or load, renders text with visualize, and reports a fixed bound through
 * getMaxNetSize. The byte[] overloads check the caller's array, wrap it in a TDR buffer and
 * delegate to the buffer overloads, which walk the fields in one fixed order and return the first
 * non-success code they meet.
 */
using System;

namespace ZalnoMex
{
    /// <summary>
    /// Holds one game-status sync message; each nested member type encodes its own bytes, and this
    /// class only sequences them and writes the two count fields that bound the variable-length
    /// arrays.
    /// </summary>
    public class TCMD_NOTIFY_SYNGAMESTATUS : tsf4g_csharp_interface, tsf4g_tdr_csharp.IPackable, tsf4g_tdr_csharp.IUnpackable
    {
        /// <summary>
        /// Both versions are 1, so whatever cutVer reaches pack, unpack or load is normalized to 1
        /// before any field is touched.
        /// </summary>
        public static readonly System.UInt32 BASEVERSION = 1;
        public static readonly System.UInt32 CURRVERSION = 1;
        /// <summary>
        /// Always the first item on the wire in every read and write path.
        /// </summary>
        public CheckSyn stCheckSyn;
        public Int32 iSynType;
        /// <summary>
        /// Tells pack, unpack and visualize how many leading astGameTime slots are in use; those
        /// methods accept 0 to 2 and return an error for anything outside that range.
        /// </summary>
        public Int32 iGameTimeNum;
        public PLAYERGAMETIME[] astGameTime;	/* count by iGameTimeNum */
        public GORULE stRule;
        public GOChessStatus stStatus;
        /// <summary>
        /// Written as Int16, unlike iGameTimeNum which is Int32; its valid range is 0 to 8 and it
        /// is checked the same way.
        /// </summary>
        public Int16 nTLVNum;
        public TSOTLVUNIT[] astTLVInfo;	/* count by nTLVNum */
        /// <summary>
        /// Preallocates both arrays at their maximum sizes, 2 and 8, with every slot filled, so
        /// pack can index any legal count and unpack only reallocates if a caller has replaced an
        /// array with a shorter one.
        /// </summary>
        public TCMD_NOTIFY_SYNGAMESTATUS()
        {
            int i;
            stCheckSyn = new CheckSyn();
            astGameTime = new PLAYERGAMETIME[2];
            for (i = 0; i < 2; i++)
            {
                astGameTime[i] = new PLAYERGAMETIME();
            }
            stRule = new GORULE();
            stStatus = new GOChessStatus();
            astTLVInfo = new TSOTLVUNIT[8];
            for (i = 0; i < 8; i++)
            {
                astTLVInfo[i] = new TSOTLVUNIT();
            }
        }

        /// <summary>
        /// Does no work and returns success; all field setup happens in the constructor.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array, before wrapping it.
        /// buffer and usedSize are assigned only when packing succeeds, so after any error usedSize
        /// still holds whatever value the caller passed in.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;

        }
        /// <summary>
        /// Field order here is the wire layout and must match unpack and load: sync record,
        /// iSynType, iGameTimeNum, game-time entries, rule, status, nTLVNum, then the TSOTLVUNIT
        /// entries.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Treats 0 as "use the current version" and clamps anything newer down; for example 0
            // becomes 1, 7 becomes 1, and 1 stays 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Nested packs append to the same destBuf, so each must finish before the next field
            // is written.
            iRet = stCheckSyn.pack(ref destBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iSynType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iGameTimeNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The count is range-checked only after it has been emitted; a bad count makes the
            // method return an error, and the byte[] overload then reports no usedSize.
            if (0 > iGameTimeNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (2 < iGameTimeNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Catches an array that was replaced with a shorter one; for example iGameTimeNum 2
            // with a length-1 array returns TDR_ERR_VAR_ARRAY_CONFLICT rather than indexing past
            // the end.
            if (astGameTime.Length < iGameTimeNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            // Only the first iGameTimeNum entries are emitted; with a count of 1, astGameTime[1]
            // is ignored entirely.
            for (int i1 = 0; i1 < iGameTimeNum; i1++)
            {
                iRet = astGameTime[i1].pack(ref destBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            iRet = stRule.pack(ref destBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = stStatus.pack(ref destBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The two-byte count sits between the status block and the TSOTLVUNIT entries;
            // changing its width shifts every offset that follows it.
            iRet = destBuf.writeInt16(nTLVNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Same three checks as the game-time count, with 8 as the upper limit.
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
            // With nTLVNum 0 no entries are written and the message ends right after the count.
            for (int i4 = 0; i4 < nTLVNum; i4++)
            {
                iRet = astTLVInfo[i4].pack(ref destBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }




        /// <summary>
        /// A constant bound, not computed from the current counts, so it stays the same however few
        /// entries are in use.
        /// </summary>
        public uint getMaxNetSize()
        {
            return 7036;
        }

        /// <summary>
        /// usedSize is assigned from srcBuf after unpack returns, on failure as well as success, so
        /// the caller always gets the position the reader reached.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads fields in exactly the order pack writes them; each nested unpack advances the
        /// shared srcBuf.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Same version normalization as pack, so a cutVer of 0 or above 1 is read as version
            // 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = stCheckSyn.unpack(ref srcBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iSynType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iGameTimeNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Counts taken from the stream are range-checked before any array access; a corrupt
            // count of 5 returns TDR_ERR_REFER_SURPASS_COUNT instead of reading five entries.
            if (0 > iGameTimeNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (2 < iGameTimeNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Grows the array to exactly the count when it is too short; otherwise the existing
            // array and element objects are reused. Slots at or beyond the count keep their
            // earlier values: after unpacking a message with count 2 and then one with count 1,
            // astGameTime[1] still holds data from the first message.
            if ( astGameTime.Length < iGameTimeNum)
            {
                astGameTime = new PLAYERGAMETIME[iGameTimeNum];
                for (int j1 = 0; j1 < iGameTimeNum; j1++)
                {
                    astGameTime[j1] = new PLAYERGAMETIME();
                }
            }
            for (int i1 = 0; i1 < iGameTimeNum; i1++)
            {
                iRet = astGameTime[i1].unpack(ref srcBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            // Rule and status follow the game-time entries directly, so their position depends on
            // how many entries the count said to read.
            iRet = stRule.unpack(ref srcBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = stStatus.unpack(ref srcBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Read as Int16 to match the two-byte write in pack.
            iRet = srcBuf.readInt16(ref nTLVNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > nTLVNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (8 < nTLVNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Same grow-or-reuse rule as astGameTime; entries past nTLVNum keep earlier contents.
            if ( astTLVInfo.Length < nTLVNum)
            {
                astTLVInfo = new TSOTLVUNIT[nTLVNum];
                for (int j4 = 0; j4 < nTLVNum; j4++)
                {
                    astTLVInfo[j4] = new TSOTLVUNIT();
                }
            }
            for (int i4 = 0; i4 < nTLVNum; i4++)
            {
                iRet = astTLVInfo[i4].unpack(ref srcBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        /// <summary>
        /// Same buffer checks and usedSize reporting as the byte[] unpack, but delegates to the
        /// fixed-layout load.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Unlike unpack, reads a fixed-capacity layout: the counts are stored in their fields but
        /// neither bounds the loops nor is range-checked, so all 2 game-time slots and all 8
        /// TSOTLVUNIT slots are read whatever the counts say, and each nested member is read
        /// through its own load.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Called before the first read so every field below, including the nested loads that
            // share srcBuf, is read with the buffer's endian handling disabled.
            srcBuf.disableEndian();
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = stCheckSyn.load(ref srcBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iSynType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iGameTimeNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Ensures 2 slots exist before the fixed loop; with the constructor's array no
            // reallocation happens.
            if ( astGameTime.Length < 2)
            {
                astGameTime = new PLAYERGAMETIME[2];
                for (int i1 = 0; i1 < 2; i1++)
                {
                    astGameTime[i1] = new PLAYERGAMETIME();
                }
            }
            // Iterates both slots, not iGameTimeNum; a stored count of 0 still consumes both
            // entries from the stream.
            for (int i1 = 0; i1 < 2; i1++)
            {
                iRet = astGameTime[i1].load(ref srcBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            iRet = stRule.load(ref srcBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = stStatus.load(ref srcBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The count read here does not bound the loop below.
            iRet = srcBuf.readInt16(ref nTLVNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Ensures 8 slots exist; a shorter array is replaced by 8 fresh entries.
            if ( astTLVInfo.Length < 8)
            {
                astTLVInfo = new TSOTLVUNIT[8];
                for (int j4 = 0; j4 < 8; j4++)
                {
                    astTLVInfo[j4] = new TSOTLVUNIT();
                }
            }
            // Always reads 8 entries, so for example a count of 3 still consumes 8 TSOTLVUNIT
            // blocks.
            for (int i4 = 0; i4 < 8; i4++)
            {
                iRet = astTLVInfo[i4].load(ref srcBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        /// <summary>
        /// Renders into a fresh TdrVisualBuf and returns its text even when the structured overload
        /// reports an error, so the caller gets whatever was produced before the failure together
        /// with the error code.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref String buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Prints each field as a bracketed label followed by its value or nested block. Nested
        /// structures get indent + 1 so they appear one level deeper, but a negative indent is
        /// passed through unchanged to every nested call.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCheckSyn]", true);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (0 > indent)
            {
                iRet = stCheckSyn.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = stCheckSyn.visualize(ref destBuf, indent + 1, separator);
            }
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSynType]", "{0:d}", iSynType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGameTimeNum]", "{0:d}", iGameTimeNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Count checks mirror pack, so an out-of-range count stops output right after the
            // count line.
            if (0 > iGameTimeNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (2 < iGameTimeNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i1 = 0; i1 < iGameTimeNum; i1++)
            {
                // A null slot is skipped without error, leaving a gap in the printed indices.
                if (null != astGameTime[i1])
                {
                    iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astGameTime]", i1, true);
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                    if (0 > indent)
                    {
                        iRet = astGameTime[i1].visualize(ref destBuf, indent, separator);
                    }
                    else
                    {
                        iRet = astGameTime[i1].visualize(ref destBuf, indent + 1, separator);
                    }
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stRule]", true);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (0 > indent)
            {
                iRet = stRule.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = stRule.visualize(ref destBuf, indent + 1, separator);
            }
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stStatus]", true);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (0 > indent)
            {
                iRet = stStatus.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = stStatus.visualize(ref destBuf, indent + 1, separator);
            }
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nTLVNum]", "{0:d}", nTLVNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Same range checks for the TSOTLVUNIT count, with 8 as the limit.
            if (0 > nTLVNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (8 < nTLVNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i4 = 0; i4 < nTLVNum; i4++)
            {
                // Null TSOTLVUNIT slots are skipped the same way as null game-time slots.
                if (null != astTLVInfo[i4])
                {
                    iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astTLVInfo]", i4, true);
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                    if (0 > indent)
                    {
                        iRet = astTLVInfo[i4].visualize(ref destBuf, indent, separator);
                    }
                    else
                    {
                        iRet = astTLVInfo[i4].visualize(ref destBuf, indent + 1, separator);
                    }
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
            }
            return iRet;
        }

        /// <summary>
        /// Checks for an empty array and a size larger than the array, then delegates to the buffer
        /// overload.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or assigning sizeInfo, so
        /// no size value is produced for this message.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }


    }
    /// <summary>
    /// Holds only the sync record and up to 8 TSOTLVUNIT entries, with nTLVNum as its single count;
    /// it follows the same pack, unpack, load and visualize conventions as
    /// TCMD_NOTIFY_SYNGAMESTATUS.
    /// </summary>
    public class TCMD_NOTIFY_GAME_START : tsf4g_csharp_interface, tsf4g_tdr_csharp.IPackable, tsf4g_tdr_csharp.IUnpackable
    {
        /// <summary>
        /// Both versions are 1, so every incoming cutVer is normalized to 1.
        /// </summary>
        public static readonly System.UInt32 BASEVERSION = 1;
        public static readonly System.UInt32 CURRVERSION = 1;
        public CheckSyn stCheckSyn;
        /// <summary>
        /// Two-byte count of leading astTLVInfo slots used by pack, unpack and visualize; the
        /// accepted range is 0 to 8.
        /// </summary>
        public Int16 nTLVNum;
        public TSOTLVUNIT[] astTLVInfo;	/* count by nTLVNum */
        /// <summary>
        /// Fills all 8 slots up front so any legal count can be packed without further allocation.
        /// </summary>
        public TCMD_NOTIFY_GAME_START()
        {
            int i;
            stCheckSyn = new CheckSyn();
            astTLVInfo = new TSOTLVUNIT[8];
            for (i = 0; i < 8; i++)
            {
                astTLVInfo[i] = new TSOTLVUNIT();
            }
        }

        /// <summary>
        /// Does no work and returns success; the constructor already builds every member.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Buffer checks and success-only assignment of buffer and usedSize match the first class's
        /// byte[] pack.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;

        }
        /// <summary>
        /// Wire layout is the sync record, the Int16 count, then exactly nTLVNum entries; unpack
        /// and load depend on this order.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // 0 and values above 1 are treated as version 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = stCheckSyn.pack(ref destBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt16(nTLVNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The count has already been written when these checks run; a count of -1 or 9 returns
            // an error code.
            if (0 > nTLVNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (8 < nTLVNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Returns a conflict error rather than indexing past an array that was replaced with a
            // shorter one.
            if (astTLVInfo.Length < nTLVNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            // Only the first nTLVNum entries are emitted.
            for (int i2 = 0; i2 < nTLVNum; i2++)
            {
                iRet = astTLVInfo[i2].pack(ref destBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }




        /// <summary>
        /// A fixed constant independent of the current count.
        /// </summary>
        public uint getMaxNetSize()
        {
            return 556;
        }

        /// <summary>
        /// usedSize reflects srcBuf's position after unpack returns, whether or not it succeeded.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads in pack's order: sync record, Int16 count, then that many entries.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = stCheckSyn.unpack(ref srcBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt16(ref nTLVNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Range checks run before any entry is read, so a corrupt count stops decoding
            // immediately.
            if (0 > nTLVNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (8 < nTLVNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Grows to exactly nTLVNum when too short; otherwise entries past the count keep
            // earlier contents.
            if ( astTLVInfo.Length < nTLVNum)
            {
                astTLVInfo = new TSOTLVUNIT[nTLVNum];
                for (int j2 = 0; j2 < nTLVNum; j2++)
                {
                    astTLVInfo[j2] = new TSOTLVUNIT();
                }
            }
            // Each entry's unpack advances srcBuf; the first failure ends the read.
            for (int i2 = 0; i2 < nTLVNum; i2++)
            {
                iRet = astTLVInfo[i2].unpack(ref srcBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        /// <summary>
        /// Same checks as the byte[] unpack, delegating to load.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads the fixed layout: after the sync record and count, all 8 TSOTLVUNIT slots are
        /// loaded regardless of nTLVNum, and the count is not range-checked.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Applied before the first read so every field below, nested loads included, is read
            // with endian handling disabled on srcBuf.
            srcBuf.disableEndian();
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = stCheckSyn.load(ref srcBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt16(ref nTLVNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Ensures all 8 slots exist before the fixed loop.
            if ( astTLVInfo.Length < 8)
            {
                astTLVInfo = new TSOTLVUNIT[8];
                for (int j2 = 0; j2 < 8; j2++)
                {
                    astTLVInfo[j2] = new TSOTLVUNIT();
                }
            }
            // Iterates 8 times, so a count of 0 still consumes 8 entries from the stream.
            for (int i2 = 0; i2 < 8; i2++)
            {
                iRet = astTLVInfo[i2].load(ref srcBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        /// <summary>
        /// Returns the rendered text even when the structured overload reports an error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref String buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Output order matches the wire order; the nested sync record and each entry are indented
        /// one level deeper unless indent is negative.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCheckSyn]", true);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (0 > indent)
            {
                iRet = stCheckSyn.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = stCheckSyn.visualize(ref destBuf, indent + 1, separator);
            }
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nTLVNum]", "{0:d}", nTLVNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Out-of-range counts end output after the count line is printed.
            if (0 > nTLVNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (8 < nTLVNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i4 = 0; i4 < nTLVNum; i4++)
            {
                // Null slots are skipped rather than reported.
                if (null != astTLVInfo[i4])
                {
                    iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astTLVInfo]", i4, true);
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                    if (0 > indent)
                    {
                        iRet = astTLVInfo[i4].visualize(ref destBuf, indent, separator);
                    }
                    else
                    {
                        iRet = astTLVInfo[i4].visualize(ref destBuf, indent + 1, separator);
                    }
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
            }
            return iRet;
        }

        /// <summary>
        /// Rejects an empty array or a size larger than the array, otherwise delegates.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unassigned, so this message
        /// provides no size value either.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }


    }


}
