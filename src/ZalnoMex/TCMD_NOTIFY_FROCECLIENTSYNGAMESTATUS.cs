/*
 * Serializes a message made of a CheckSyn record, a 16-bit count nTLVNum and up to eight
 * TSOTLVUNIT entries, using the tsf4g TDR buffers. pack and unpack handle the CheckSyn, then the
 * count, then only the first nTLVNum entries, and reject counts below zero or above eight. load
 * reads the CheckSyn, the count and then all eight entries whatever the count says. Each
 * byte-array overload checks the buffer, wraps it in a TdrWriteBuf or TdrReadBuf and hands off to
 * the buffer overload, which clamps cutVer and passes it down to every nested record.
 */
using System;

namespace ZalnoMex
{
    public class TCMD_NOTIFY_FROCECLIENTSYNGAMESTATUS : tsf4g_csharp_interface, tsf4g_tdr_csharp.IPackable, tsf4g_tdr_csharp.IUnpackable
    {
        /// <summary>
        /// Fills stCheckSyn and all eight astTLVInfo slots with fresh objects, so pack and
        /// visualize can index any entry below the count without meeting null; nTLVNum starts at 0,
        /// so a new object packs with no TLV entries.
        /// </summary>
        public TCMD_NOTIFY_FROCECLIENTSYNGAMESTATUS()
        {
            this.stCheckSyn = new ZalnoMex.CheckSyn();
            this.astTLVInfo = new ZalnoMex.TSOTLVUNIT[(int)8];
            for (int i = 0;i < 8;i++)
            {
                this.astTLVInfo[i] = new ZalnoMex.TSOTLVUNIT();
            }
        }
        public ZalnoMex.CheckSyn stCheckSyn;
        /// <summary>
        /// Number of leading astTLVInfo entries that pack, unpack and visualize process; those
        /// methods accept only 0 through 8.
        /// </summary>
        public short nTLVNum;
        /// <summary>
        /// Fixed-capacity backing array of eight slots; unpack may replace it with a
        /// shorter-or-equal array sized to the count, and load with a new eight-slot array when it
        /// is shorter than eight.
        /// </summary>
        public ZalnoMex.TSOTLVUNIT[] astTLVInfo;
        public static readonly System.UInt32 BASEVERSION = 1;
        public static readonly System.UInt32 CURRVERSION = 1;
        /// <summary>
        /// Performs no initialization and always reports success.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        #region IPackable 成员

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or empty buffer, or a size larger than the array, is rejected before any
            // writer is created.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
            // Only on success are buffer and usedSize overwritten; on failure the caller's values
            // stay as they were.
            if (ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 or above CURRVERSION means the current layout, e.g. 0 or 5 both become
            // 1; this clamped value is what the nested pack calls receive.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Field order on the wire is CheckSyn, then the 16-bit count, then the entries; unpack
            // reads them in the same order.
            ret = this.stCheckSyn.pack(ref destBuf, cutVer);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt16((System.Int16)this.nTLVNum);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // nTLVNum is a short, so both sides widen to int and any negative count is caught
            // here.
            if ((System.UInt16)0 > this.nTLVNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            // The count may not exceed the eight-entry capacity; e.g. 9 returns
            // TDR_ERR_REFER_SURPASS_COUNT before any entry is written.
            if ((System.UInt32)(8 ) < this.nTLVNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Guards against an astTLVInfo array that was replaced by a shorter one, such as one
            // left by unpack.
            if (this.astTLVInfo.Length < this.nTLVNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            // Only the first nTLVNum entries are written, e.g. a count of 3 writes entries 0 to 2
            // and ignores the remaining five slots.
            for (int i1 = 0;i1 < this.nTLVNum;i1++)
            {
                ret = this.astTLVInfo[i1].pack(ref destBuf, cutVer);
                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns a fixed upper bound that does not depend on nTLVNum or the current contents.
        /// </summary>
        public uint getMaxNetSize()
        {
            return 556;
        }
        
        #endregion

        #region IUnpackable 成员

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);
            // usedSize is set whether or not unpack succeeded, so on error it tells how far
            // reading got.
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = this.stCheckSyn.unpack(ref srcBuf, cutVer);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // The count is stored into nTLVNum before it is range-checked, so a rejected value
            // remains in the field after the error return.
            ret = srcBuf.readInt16(ref this.nTLVNum);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            if ((System.UInt16)0 > this.nTLVNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if ((System.UInt32)(8 ) < this.nTLVNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // An existing array at least as long as the count is reused as is, e.g. a count of 3
            // with an eight-slot array reads into slots 0 to 2 and leaves slots 3 to 7 unchanged;
            // a shorter array is replaced by one of exactly nTLVNum fresh entries.
            if (this.astTLVInfo.Length < this.nTLVNum)
            {
                this.astTLVInfo = new ZalnoMex.TSOTLVUNIT[this.nTLVNum];
                for (int i1 = 0;i1 < this.nTLVNum;i1++)
                {
                    this.astTLVInfo[i1] = new ZalnoMex.TSOTLVUNIT();
                }

            }
            for (int i1 = 0;i1 < this.nTLVNum;i1++)
            {
                ret = this.astTLVInfo[i1].unpack(ref srcBuf, cutVer);
                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            return ret;
        }

        #endregion

        #region IObjectIO 成员

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // Calls disableEndian on srcBuf before reading anything, and the same srcBuf goes to
            // every nested load, so all of them read in that mode.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = this.stCheckSyn.load(ref srcBuf, cutVer);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt16(ref this.nTLVNum);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // Unlike unpack, load does not range-check nTLVNum and always needs eight slots,
            // replacing any shorter array with eight fresh entries.
            if (this.astTLVInfo.Length < 8)
            {
                this.astTLVInfo = new ZalnoMex.TSOTLVUNIT[8];
                for (int i1 = 0;i1 < 8;i1++)
                {
                    this.astTLVInfo[i1] = new ZalnoMex.TSOTLVUNIT();
                }

            }
            // All eight entries are read regardless of nTLVNum, so the layout load expects has a
            // fixed size for the entry section.
            for (int i1 = 0;i1 < 8;i1++)
            {
                ret = this.astTLVInfo[i1].load(ref srcBuf, cutVer);
                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            return ret;
        }

        /// <summary>
        /// Renders the object into a fresh TdrVisualBuf and returns its text in buffer, even when
        /// an error stops output part way.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCheckSyn]", true);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // A negative indent is passed to nested records unchanged, while a non-negative one
            // grows by one level per nesting, e.g. 2 becomes 3 for stCheckSyn.
            if (0 > indent)
            {
                ret = this.stCheckSyn.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = this.stCheckSyn.visualize(ref destBuf, indent + 1, separator);
            }
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nTLVNum]", "{0:d}", this.nTLVNum);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // The same 0 to 8 range as pack is enforced before any entry is printed, so an
            // out-of-range count stops output after the count line.
            if ((System.UInt16)0 > this.nTLVNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if ((System.UInt32)(8 ) < this.nTLVNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i1 = 0;i1 < this.nTLVNum;i1++)
            {
                // Null slots are skipped silently, so the printed indices can have gaps.
                if (this.astTLVInfo[i1] == null)
                {
                    continue;
                }
                // Each entry is labelled with its index i1 before its own fields are printed one
                // level deeper.
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astTLVInfo]", i1, true);
                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
                if (0 > indent)
                {
                    ret = this.astTLVInfo[i1].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = this.astTLVInfo[i1].visualize(ref destBuf, indent + 1, separator);
                }
                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            return ret;
        }

        #endregion

        #region ISizeInfo 成员

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Checks length and size but not null; the result comes entirely from the buffer
            // overload below.
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or changing
            // sizeInfo.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        #endregion
    }
}
