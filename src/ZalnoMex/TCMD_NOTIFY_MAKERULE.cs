/*
 * Holds one message record and converts it between its fields and a TDR byte stream, and can also
 * render it as indented text. The byte-array overloads of pack, unpack and load check the array,
 * wrap it in a TdrWriteBuf or TdrReadBuf and hand off to the buffer overloads. Those clamp the
 * version and then process fields in one fixed order: stCheckSyn, iSeatID, stRule, iBlackSeatID,
 * iWhosTurn, iPlayType, nTLVNum, then the TLV entries. Nested structures handle their own bytes
 * through the same calls. pack and unpack move only nTLVNum entries, while load always reads
 * eight, and every step returns the first error code it meets.
 */
namespace ZalnoMex
{
    using tsf4g_tdr_csharp;
    
    
    /// <summary>
    /// Implements IPackable and IUnpackable, so callers can serialize it through those interfaces
    /// as well as directly.
    /// </summary>
    public class TCMD_NOTIFY_MAKERULE : tsf4g_csharp_interface, IPackable, IUnpackable
    {
        
        /// <summary>
        /// Lowest version the pack, unpack and load paths accept after the requested version has
        /// been clamped.
        /// </summary>
        public static readonly uint BASEVERSION = 1u;
        
        /// <summary>
        /// Version used whenever the caller passes 0 or a version newer than this one.
        /// </summary>
        public static readonly uint CURRVERSION = 1u;
        
        public CheckSyn stCheckSyn;
        
        public int iSeatID;
        
        public GORULE stRule;
        
        public int iBlackSeatID;
        
        public int iWhosTurn;
        
        public int iPlayType;
        
        /// <summary>
        /// Number of astTLVInfo entries that pack, unpack and visualize process; those paths reject
        /// values below 0 or above 8.
        /// </summary>
        public short nTLVNum;
        
        /// <summary>
        /// Fixed pool of entries of which only the first nTLVNum count for pack and unpack; load
        /// reads all eight.
        /// </summary>
        public TSOTLVUNIT[] astTLVInfo;
        
        /// <summary>
        /// Pre-fills all eight entries so pack, unpack, load and visualize can index them without
        /// creating objects first, as long as the array is not replaced.
        /// </summary>
        public TCMD_NOTIFY_MAKERULE()
        {
            this.stCheckSyn = new CheckSyn();
            this.stRule = new GORULE();
            this.astTLVInfo = new TSOTLVUNIT[8];
            for (int i=0; (i < 8); i = (i + 1))
            {
                this.astTLVInfo[i] = new TSOTLVUNIT();
            }
        }
        
        /// <summary>
        /// Returns no error and leaves every field as it is.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        /// <summary>
        /// Fails before any writing if the array is null, empty, or smaller than size; for example,
        /// a 10-byte array with size 20 gives TDR_ERR_INVALID_BUFFER_PARAMETER.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref hostBuf, cutVer);
            // buffer and usedSize change only on success, so on error the caller keeps its
            // original array reference and usedSize value.
            if ((iRet == TdrError.ErrorType.TDR_NO_ERROR))
            {
                // Replaces the caller's array reference with the write buffer's own array.
                buffer = hostBuf.getBeginPtr();
                usedSize = hostBuf.getUsedSize();
            }
            return iRet;
        }
        
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // With both versions at 1, cutVer 0 becomes 1 and cutVer 5 becomes 1, so a packed
            // record always uses version 1 here.
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The write order here must match unpack and load field by field, or the reader would
            // misread every later field.
            iRet = this.stCheckSyn.pack(ref destBuf, cutVer);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(this.iSeatID);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            iRet = this.stRule.pack(ref destBuf, cutVer);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(this.iBlackSeatID);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(this.iWhosTurn);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(this.iPlayType);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            // The count is written before it is range-checked, so an out-of-range count returns an
            // error after its bytes are already in destBuf.
            iRet = destBuf.writeInt16(this.nTLVNum);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            if ((0 > this.nTLVNum))
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if ((8 < this.nTLVNum))
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // With the constructor's eight entries and a count of at most 8, this fires only when
            // astTLVInfo was replaced by a shorter array.
            if ((this.astTLVInfo.Length < this.nTLVNum))
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            // Entries past nTLVNum are not written, so a count of 3 sends only astTLVInfo[0] to
            // [2].
            for (int i=0; (i < this.nTLVNum); i = (i + 1))
            {
                iRet = this.astTLVInfo[i].pack(ref destBuf, cutVer);
                if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return iRet;
                }
            }
            return iRet;
        }
        
        /// <summary>
        /// Fixed upper bound that does not depend on nTLVNum or on what the fields contain.
        /// </summary>
        public uint getMaxNetSize()
        {
            return 728u;
        }
        
        /// <summary>
        /// Same array checks as pack; usedSize is set even on failure and then shows how far
        /// reading got before the error.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref hostBuf, cutVer);
            usedSize = hostBuf.getUsedSize();
            return iRet;
        }
        
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Fields are overwritten in place as they are read, so after a failure the earlier
            // fields hold new values and the later ones keep their old ones.
            iRet = this.stCheckSyn.unpack(ref srcBuf, cutVer);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iSeatID);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            iRet = this.stRule.unpack(ref srcBuf, cutVer);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iBlackSeatID);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iWhosTurn);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iPlayType);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            // The count is stored into the field before the range checks, so a rejected count
            // still remains in nTLVNum.
            iRet = srcBuf.readInt16(ref this.nTLVNum);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            if ((0 > this.nTLVNum))
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if ((8 < this.nTLVNum))
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // A longer array is kept and its entries past nTLVNum stay untouched. A shorter one is
            // replaced; for example, length 3 with count 5 gives a new array of five fresh
            // entries, and the old three are dropped.
            if ((this.astTLVInfo.Length < this.nTLVNum))
            {
                this.astTLVInfo = new TSOTLVUNIT[this.nTLVNum];
                for (int i=0; (i < this.nTLVNum); i = (i + 1))
                {
                    this.astTLVInfo[i] = new TSOTLVUNIT();
                }
            }
            // Reads exactly nTLVNum entries, matching what pack writes.
            for (int i=0; (i < this.nTLVNum); i = (i + 1))
            {
                iRet = this.astTLVInfo[i].unpack(ref srcBuf, cutVer);
                if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return iRet;
                }
            }
            return iRet;
        }
        
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref hostBuf, cutVer);
            usedSize = hostBuf.getUsedSize();
            return iRet;
        }
        
        /// <summary>
        /// Calls disableEndian on srcBuf before reading, which the unpack path does not do; the
        /// field order is the same as in unpack.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = this.stCheckSyn.load(ref srcBuf, cutVer);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iSeatID);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            iRet = this.stRule.load(ref srcBuf, cutVer);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iBlackSeatID);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iWhosTurn);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iPlayType);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            // Unlike unpack, no range check follows, so any int16 value read is kept in nTLVNum.
            iRet = srcBuf.readInt16(ref this.nTLVNum);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            // Only grows the array to eight entries; a longer array keeps its extra entries, and
            // they are not read.
            if ((this.astTLVInfo.Length < 8))
            {
                this.astTLVInfo = new TSOTLVUNIT[8];
                for (int i=0; (i < 8); i = (i + 1))
                {
                    this.astTLVInfo[i] = new TSOTLVUNIT();
                }
            }
            // Always consumes eight entries whatever nTLVNum holds; with nTLVNum 2, all eight are
            // still loaded from srcBuf.
            for (int i=0; (i < 8); i = (i + 1))
            {
                iRet = this.astTLVInfo[i].load(ref srcBuf, cutVer);
                if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return iRet;
                }
            }
            return iRet;
        }
        
        /// <summary>
        /// The output string is assigned even when an error occurs, and then holds the text
        /// produced up to that point.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf hostBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref hostBuf, indent, separator);
            buffer = hostBuf.getVisualBuf();
            return iRet;
        }
        
        /// <summary>
        /// Plain fields print as their bracketed name with a decimal value. Nested structures print
        /// a header line and then their own fields one indent level deeper.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCheckSyn]", true);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            // A negative indent is passed down unchanged instead of being incremented, so nesting
            // is not deepened in that mode.
            if ((0 > indent))
            {
                iRet = this.stCheckSyn.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = this.stCheckSyn.visualize(ref destBuf, (indent + 1), separator);
            }
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSeatID]", "{0:d}", this.iSeatID);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stRule]", true);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            if ((0 > indent))
            {
                iRet = this.stRule.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = this.stRule.visualize(ref destBuf, (indent + 1), separator);
            }
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBlackSeatID]", "{0:d}", this.iBlackSeatID);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWhosTurn]", "{0:d}", this.iWhosTurn);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPlayType]", "{0:d}", this.iPlayType);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nTLVNum]", "{0:d}", this.nTLVNum);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            // The count has already been printed when these checks run, so a rejected count still
            // leaves text for every field before it.
            if ((0 > this.nTLVNum))
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if ((8 < this.nTLVNum))
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i=0; (i < this.nTLVNum); i = (i + 1))
            {
                // Null entries are skipped without a header, while later entries still print with
                // their own index i.
                if ((this.astTLVInfo[i] == null))
                {
                    continue;
                }
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astTLVInfo]", i, true);
                if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return iRet;
                }
                if ((0 > indent))
                {
                    iRet = this.astTLVInfo[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = this.astTLVInfo[i].visualize(ref destBuf, (indent + 1), separator);
                }
                if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return iRet;
                }
            }
            return iRet;
        }
        
        /// <summary>
        /// Rejects an empty array or a size beyond the array length, then wraps the bytes and hands
        /// off to the buffer overload.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(hostBuf, ref sizeInfo);
            return iRet;
        }
        
        /// <summary>
        /// Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or changing
        /// sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
