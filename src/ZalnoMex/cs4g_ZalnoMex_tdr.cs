/*
 * Defines three serializable records built on the tsf4g_tdr_csharp library, each able to pack
 * itself into a TdrWriteBuf, read itself back through unpack or load, and render a text dump
 * through visualize. Every byte[] overload checks the array, wraps it in a library buffer and
 * delegates to the buffer overload. That overload writes or reads fields in declaration order and
 * stops at the first result other than TDR_NO_ERROR. TCMD_REQUEST_SYNGAMESTATUS nests a CheckSyn
 * and forwards the same version to it. It and PLAYERGAMETIME both carry a counted array of up to
 * eight TSOTLVUNIT entries, with the count field ahead of the entries on the wire.
 */
using System;
using tsf4g_tdr_csharp;


namespace ZalnoMex
{
    /// <summary>
    /// Fixed-size record of one Int16 and two Int32 values, with no arrays or nested records, so
    /// every successful pack writes the same three-field sequence.
    /// </summary>
    public class CheckSyn : tsf4g_csharp_interface, IPackable, IUnpackable
    {
        /// <summary>
        /// Wire order is nSynStatus, then iSynSeqID, then iCheckSum. pack, unpack, load and
        /// visualize all follow it, so reordering fields means changing every one of them together.
        /// </summary>
        public Int16 nSynStatus;
        public Int32 iSynSeqID;
        public Int32 iCheckSum;

        /// <summary>
        /// Version bounds used by the cutVer checks. A requested version of 0 or above CURRVERSION
        /// is lowered to CURRVERSION, and anything still below BASEVERSION is refused. With both
        /// set to 1, cutVer 0 and cutVer 7 both become 1.
        /// </summary>
        static public readonly UInt32 BASEVERSION = 1;
        static public readonly UInt32 CURRVERSION = 1;

        /// <summary>
        /// Returns TDR_NO_ERROR without touching any field; values stay at their C# defaults or
        /// whatever was last assigned.
        /// </summary>
        public TdrError.ErrorType construct() 
        {
            TdrError.ErrorType nErrorType = TdrError.ErrorType.TDR_NO_ERROR;

            return nErrorType;
         }
        /// <summary>
        /// Checks that the array exists, is non-empty and is at least size bytes long, then writes
        /// through a TdrWriteBuf built from it. buffer and usedSize are reassigned only on success,
        /// so a failed pack leaves the caller's usedSize as it was.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrError.ErrorType nRet;
            TdrWriteBuf hWriteBuf = new TdrWriteBuf(ref buffer,size );
            nRet = pack(ref hWriteBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == nRet) 
            {
                // Hands back the array the writer reports as its start, then the count of bytes it
                // wrote.
                buffer = hWriteBuf.getBeginPtr();
                usedSize = hWriteBuf.getUsedSize();
            }
            return nRet;
        }
        /// <summary>
        /// Writes the three fields in order. A failing write returns at once, so part of the record
        /// may already sit in destBuf.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

            // cutVer is a by-value UInt32, so normalizing it here does not change the caller's
            // variable.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            nRet = destBuf.writeInt16(nSynStatus);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }
            nRet = destBuf.writeInt32(iSynSeqID);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }
            nRet = destBuf.writeInt32(iCheckSum);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }
			return nRet;
        }

        /// <summary>
        /// 10 equals the 2 + 4 + 4 bytes of the three fields pack writes.
        /// </summary>
        public UInt32 getMaxNetSize()
        {
            return 10;
        }

        /// <summary>
        /// Unlike pack, this assigns usedSize even when reading fails, reporting whatever the
        /// reader consumed before it stopped.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrError.ErrorType nRet;
            TdrReadBuf hReadBuf = new TdrReadBuf(ref buffer, size);
            nRet = unpack(ref hReadBuf, cutVer);
            usedSize =   hReadBuf.getUsedSize(); 
            return nRet;
        }
        /// <summary>
        /// Reads the fields in the order pack wrote them. On a failed read, fields read earlier
        /// keep their new values and later ones keep their old ones.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            nRet = srcBuf.readInt16(ref nSynStatus);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }
            nRet = srcBuf.readInt32(ref iSynSeqID);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }
            nRet = srcBuf.readInt32(ref iCheckSum);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

			return nRet;
        }

        /// <summary>
        /// Same validation and usedSize handling as unpack, but routed to load.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
            {
                return  TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrError.ErrorType nRet;
            TdrReadBuf hReadBuf = new TdrReadBuf(ref buffer, size);
            nRet = load(ref hReadBuf, cutVer);
            usedSize = hReadBuf.getUsedSize(); 
            return nRet;
        }

        /// <summary>
        /// Reads the same three fields as unpack. The only difference is the disableEndian call on
        /// srcBuf before any read.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            nRet = srcBuf.readInt16(ref nSynStatus);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }
            nRet = srcBuf.readInt32(ref iSynSeqID);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }
            nRet = srcBuf.readInt32(ref iCheckSum);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

			return nRet;
        }

		/// <summary>
		/// Builds a fresh TdrVisualBuf and fills it through the overload below. Its text is
		/// returned in buffer even when an error stopped the dump part-way.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf hVisualBuf = new TdrVisualBuf();
			TdrError.ErrorType errorType = visualize(ref hVisualBuf, indent, separator);

			buffer = hVisualBuf.getVisualBuf();

			return errorType;
		}

		/// <summary>
		/// Emits one entry per field through TdrBufUtil.printVariable, using the bracketed field
		/// name and the decimal format {0:d}. indent and separator are passed straight through.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nSynStatus]", "{0:d}",nSynStatus);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}

			nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSynSeqID]", "{0:d}",iSynSeqID);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}

			nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCheckSum]", "{0:d}",iCheckSum);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}

			return nRet;
		}

        /// <summary>
        /// Checks the array length against size, then defers to the overload below; sizeInfo is
        /// written by neither.
        /// </summary>
        public  TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrError.ErrorType iRet;
            TdrReadBuf hReadBuf = new TdrReadBuf(ref buffer, size);
            iRet = getSizeInfo(hReadBuf, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf.
        /// </summary>
        public  TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }

    /// <summary>
    /// Record of two Int32 and three Int16 scalars followed by TSOTLVUNIT entries. nTLVNum decides
    /// how many entries pack, unpack and visualize handle, while load always handles eight.
    /// </summary>
    public class PLAYERGAMETIME : tsf4g_csharp_interface, IPackable, IUnpackable
    {
        public Int32 iSeatID;
        public Int32 iBasicSecondLeft;
        public Int16 nByoyomiLeft;
        public Int16 nOverTimes;
        /// <summary>
        /// Live count for astTLVInfo. Its valid range is 0..8, and it is serialized just before the
        /// entries it counts.
        /// </summary>
        public Int16 nTLVNum;
        /// <summary>
        /// Capacity and count are separate: the array may be longer than nTLVNum, and pack, unpack
        /// and visualize ignore entries past the count.
        /// </summary>
        public TSOTLVUNIT[] astTLVInfo;

        /// <summary>
        /// Pre-fills all eight slots, so pack, load and visualize can call methods on any entry up
        /// to the maximum count without hitting a null.
        /// </summary>
        public PLAYERGAMETIME()
        {
            astTLVInfo = new TSOTLVUNIT[8] ;
        	for (int i = 0; i < 8 ; i ++)
	        {
		        this.astTLVInfo[i] = new TSOTLVUNIT();
	        }
        }

        static public readonly UInt32 BASEVERSION = 1;
        static public readonly UInt32 CURRVERSION = 1;

        public TdrError.ErrorType construct() 
        {
            TdrError.ErrorType nErrorType = TdrError.ErrorType.TDR_NO_ERROR;

            return nErrorType;
         }
        /// <summary>
        /// Same wrapper contract as CheckSyn.pack: validate the array, delegate, and update buffer
        /// and usedSize only on success.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrError.ErrorType nRet;
            TdrWriteBuf hWriteBuf = new TdrWriteBuf(ref buffer,size );
            nRet = pack(ref hWriteBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == nRet) 
            {
                buffer = hWriteBuf.getBeginPtr();
                usedSize = hWriteBuf.getUsedSize();
            }
            return nRet;
        }
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            nRet = destBuf.writeInt32(iSeatID);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }
            nRet = destBuf.writeInt32(iBasicSecondLeft);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }
            nRet = destBuf.writeInt16(nByoyomiLeft);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }
            nRet = destBuf.writeInt16(nOverTimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }
            // The count is written before its range is checked. When a bad count is refused below,
            // the writer already holds the scalars and the count, and the byte[] wrapper leaves
            // usedSize unchanged.
            nRet = destBuf.writeInt16(nTLVNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }
            // Range rule is 0 <= nTLVNum <= 8. For example, nTLVNum = -1 fails with
            // TDR_ERR_MINUS_REFER_VALUE and 9 fails with TDR_ERR_REFER_SURPASS_COUNT.
            if (0 > nTLVNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (8 < nTLVNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Catches an array that was replaced with one shorter than the count. A 2-element
            // array with nTLVNum = 3 gives TDR_ERR_VAR_ARRAY_CONFLICT instead of an index
            // exception.
            if (astTLVInfo.Length < nTLVNum)  
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            // Only the first nTLVNum entries are written, each with the already-normalized cutVer;
            // with nTLVNum = 0 nothing follows the count.
            for (int i = 0; i < nTLVNum; ++ i)
            {
                nRet = astTLVInfo[i].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
                {
                    return nRet;
                }
            }
			return nRet;
        }

        /// <summary>
        /// Of 558, the five scalar fields account for 4 + 4 + 2 + 2 + 2 = 14 bytes, leaving 544 for
        /// the entries.
        /// </summary>
        public UInt32 getMaxNetSize()
        {
            return 558;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrError.ErrorType nRet;
            TdrReadBuf hReadBuf = new TdrReadBuf(ref buffer, size);
            nRet = unpack(ref hReadBuf, cutVer);
            usedSize =   hReadBuf.getUsedSize(); 
            return nRet;
        }
        /// <summary>
        /// Reads the scalars and the count, applies the same 0..8 rule as pack, then reads exactly
        /// nTLVNum entries.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            nRet = srcBuf.readInt32(ref iSeatID);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }
            nRet = srcBuf.readInt32(ref iBasicSecondLeft);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }
            nRet = srcBuf.readInt16(ref nByoyomiLeft);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }
            nRet = srcBuf.readInt16(ref nOverTimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }
            nRet = srcBuf.readInt16(ref nTLVNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }
            if (0 > nTLVNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (8 < nTLVNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

			// The array is replaced only when it is too short, and then with exactly nTLVNum fresh
			// entries. Otherwise existing entries are reused: with the default 8-slot array and
			// nTLVNum = 3, slots 0..2 are overwritten and slots 3..7 keep their earlier contents.
			if (astTLVInfo.Length < nTLVNum)
            {
                this.astTLVInfo = new TSOTLVUNIT[nTLVNum] ;
				for (int i = 0; i < nTLVNum ; i ++)
				{
					this.astTLVInfo[i] = new TSOTLVUNIT();
				}
            }
            for (int i = 0; i < nTLVNum; ++ i)
            {
                // Each entry reads from the shared srcBuf, so the next entry starts where the
                // previous one stopped.
                nRet = astTLVInfo[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
                {
                    return nRet;
                }
            }
			return nRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
            {
                return  TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrError.ErrorType nRet;
            TdrReadBuf hReadBuf = new TdrReadBuf(ref buffer, size);
            nRet = load(ref hReadBuf, cutVer);
            usedSize = hReadBuf.getUsedSize(); 
            return nRet;
        }

        /// <summary>
        /// Fixed-layout counterpart of unpack. After the scalars and nTLVNum it always reads eight
        /// entries, whatever the count says, and does not range-check nTLVNum.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            nRet = srcBuf.readInt32(ref iSeatID);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }
            nRet = srcBuf.readInt32(ref iBasicSecondLeft);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }
            nRet = srcBuf.readInt16(ref nByoyomiLeft);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }
            nRet = srcBuf.readInt16(ref nOverTimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }
            nRet = srcBuf.readInt16(ref nTLVNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

			// Guarantees eight slots before the fixed-count loop. A shorter array, such as one of
			// nTLVNum entries created by unpack, is replaced by eight fresh entries.
			if(this.astTLVInfo.Length < 8)
			{
                this.astTLVInfo = new TSOTLVUNIT[8] ;
				for (int j = 0; j < 8 ; j ++)
				{
					this.astTLVInfo[j] = new TSOTLVUNIT();
				}
			}
            // Example: with nTLVNum = 2, entries 2..7 are still read from srcBuf, right after
            // entries 0 and 1.
            for (int i = 0; i < 8; ++ i)
            {
                nRet = astTLVInfo[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
                {
                    return nRet;
                }
            }
			return nRet;
        }

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf hVisualBuf = new TdrVisualBuf();
			TdrError.ErrorType errorType = visualize(ref hVisualBuf, indent, separator);

			buffer = hVisualBuf.getVisualBuf();

			return errorType;
		}

		/// <summary>
		/// Prints the five scalars, then an indexed header followed by the entry's own dump for
		/// each counted entry.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSeatID]", "{0:d}",iSeatID);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}

			nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBasicSecondLeft]", "{0:d}",iBasicSecondLeft);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}

			nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nByoyomiLeft]", "{0:d}",nByoyomiLeft);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}

			nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nOverTimes]", "{0:d}",nOverTimes);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}

			// The count is printed before it is range-checked, so an out-of-range value still
			// appears in the output before the error is returned.
			nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nTLVNum]", "{0:d}",nTLVNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}

			if (0 > nTLVNum)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (8 < nTLVNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int i = 0; i < nTLVNum; i++)
			{
				// Null slots are skipped, producing no header for that index.
				if (astTLVInfo[i] == null)
				{
					continue;
				}
				nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astTLVInfo]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
				{
					return nRet;
				}

				// A negative indent is passed to the entry unchanged. Otherwise entries are
				// indented one level deeper than this record; for example, indent 2 gives entries
				// indent 3.
				if(0 > indent)
				{
					nRet = astTLVInfo[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					nRet = astTLVInfo[i].visualize(ref destBuf, indent + 1, separator);
				}

				if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
				{
					return nRet;
				}
			}
			return nRet;
		}

        /// <summary>
        /// Same as CheckSyn.getSizeInfo: after the length check the result is always
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public  TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrError.ErrorType iRet;
            TdrReadBuf hReadBuf = new TdrReadBuf(ref buffer, size);
            iRet = getSizeInfo(hReadBuf, ref sizeInfo);
            return iRet;
        }

        public  TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }

    /// <summary>
    /// Request record combining a nested CheckSyn, an Int32 iSynType and the same counted
    /// TSOTLVUNIT array scheme as PLAYERGAMETIME.
    /// </summary>
    public class TCMD_REQUEST_SYNGAMESTATUS : tsf4g_csharp_interface, IPackable, IUnpackable
    {
        /// <summary>
        /// Initialized inline, so it is non-null before the first pack, unpack or load. Its fields
        /// go on the wire first, ahead of iSynType.
        /// </summary>
        public CheckSyn stCheckSyn = new CheckSyn();
        public Int32 iSynType;
        public Int16 nTLVNum;
        public TSOTLVUNIT[] astTLVInfo;

        public TCMD_REQUEST_SYNGAMESTATUS()
        {
			astTLVInfo = new TSOTLVUNIT[8] ;
        	for (int i = 0; i < 8 ; i ++)
	        {
		        this.astTLVInfo[i] = new TSOTLVUNIT();
	        }
        }

        static public readonly UInt32 BASEVERSION = 1;
        static public readonly UInt32 CURRVERSION = 1;

        public TdrError.ErrorType construct() 
        {
            TdrError.ErrorType nErrorType = TdrError.ErrorType.TDR_NO_ERROR;

            return nErrorType;
         }
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrError.ErrorType nRet;
            TdrWriteBuf hWriteBuf = new TdrWriteBuf(ref buffer,size );
            nRet = pack(ref hWriteBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == nRet) 
            {
                buffer = hWriteBuf.getBeginPtr();
                usedSize = hWriteBuf.getUsedSize();
            }
            return nRet;
        }
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The nested record receives the already-normalized cutVer and applies its own version
            // bounds to that value.
            nRet = stCheckSyn.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }
            nRet = destBuf.writeInt32(iSynType);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }
            // As in PLAYERGAMETIME, the count is written first and only then checked against 0..8
            // and the array length.
            nRet = destBuf.writeInt16(nTLVNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }
            if (0 > nTLVNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (8 < nTLVNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            if (astTLVInfo.Length < nTLVNum)  
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            for (int i = 0; i < nTLVNum; ++ i)
            {
                nRet = astTLVInfo[i].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
                {
                    return nRet;
                }
            }
			return nRet;
        }

        /// <summary>
        /// 560 is 10 for stCheckSyn (its getMaxNetSize) plus 4 for iSynType and 2 for nTLVNum. That
        /// leaves the same 544 bytes for entries as in PLAYERGAMETIME.
        /// </summary>
        public UInt32 getMaxNetSize()
        {
            return 560;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrError.ErrorType nRet;
            TdrReadBuf hReadBuf = new TdrReadBuf(ref buffer, size);
            nRet = unpack(ref hReadBuf, cutVer);
            usedSize =   hReadBuf.getUsedSize(); 
            return nRet;
        }
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // stCheckSyn is unpacked in place: the same object is kept and only its fields change.
            nRet = stCheckSyn.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }
            nRet = srcBuf.readInt32(ref iSynType);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }
            nRet = srcBuf.readInt16(ref nTLVNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }
            if (0 > nTLVNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (8 < nTLVNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

			// Same reuse rule as PLAYERGAMETIME.unpack: a new array is created only when the
			// current one has fewer than nTLVNum slots.
			if (astTLVInfo.Length < nTLVNum)
            {
                this.astTLVInfo = new TSOTLVUNIT[nTLVNum] ;
				for (int i = 0; i < nTLVNum ; i ++)
				{
					this.astTLVInfo[i] = new TSOTLVUNIT();
				}
            }
            for (int i = 0; i < nTLVNum; ++ i)
            {
                nRet = astTLVInfo[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
                {
                    return nRet;
                }
            }
			return nRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
            {
                return  TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrError.ErrorType nRet;
            TdrReadBuf hReadBuf = new TdrReadBuf(ref buffer, size);
            nRet = load(ref hReadBuf, cutVer);
            usedSize = hReadBuf.getUsedSize(); 
            return nRet;
        }

        /// <summary>
        /// Calls disableEndian here, and stCheckSyn.load calls it again on the same buffer, before
        /// iSynType, the count and a fixed eight entries are read.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            nRet = stCheckSyn.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }
            nRet = srcBuf.readInt32(ref iSynType);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }
            nRet = srcBuf.readInt16(ref nTLVNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

			// As in PLAYERGAMETIME.load, eight slots are ensured and all eight entries are read
			// whatever nTLVNum holds, with no range check on the count.
			if(this.astTLVInfo.Length < 8)
			{
                this.astTLVInfo = new TSOTLVUNIT[8] ;
				for (int j = 0; j < 8 ; j ++)
				{
					this.astTLVInfo[j] = new TSOTLVUNIT();
				}
			}
            for (int i = 0; i < 8; ++ i)
            {
                nRet = astTLVInfo[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
                {
                    return nRet;
                }
            }
			return nRet;
        }

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf hVisualBuf = new TdrVisualBuf();
			TdrError.ErrorType errorType = visualize(ref hVisualBuf, indent, separator);

			buffer = hVisualBuf.getVisualBuf();

			return errorType;
		}

		/// <summary>
		/// Dumps stCheckSyn under its own header, then the scalars, then the counted entries. Each
		/// nested dump is one indent level deeper unless indent is negative.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			// The nested record's header is printed before its fields, so its values appear
			// grouped beneath it.
			nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCheckSyn]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}
			if(0 > indent)
			{
				nRet = stCheckSyn.visualize(ref destBuf, indent, separator);
			}
			else
			{
				nRet = stCheckSyn.visualize(ref destBuf, indent + 1, separator);
			}

			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}

			nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSynType]", "{0:d}",iSynType);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}

			nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nTLVNum]", "{0:d}",nTLVNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}

			// As in PLAYERGAMETIME.visualize, nTLVNum is already in the output when this check
			// rejects it.
			if (0 > nTLVNum)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (8 < nTLVNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int i = 0; i < nTLVNum; i++)
			{
				if (astTLVInfo[i] == null)
				{
					continue;
				}
				nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astTLVInfo]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
				{
					return nRet;
				}

				if(0 > indent)
				{
					nRet = astTLVInfo[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					nRet = astTLVInfo[i].visualize(ref destBuf, indent + 1, separator);
				}

				if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
				{
					return nRet;
				}
			}
			return nRet;
		}

        /// <summary>
        /// After the length check, the result is always TDR_ERR_HAVE_NOT_SET_SIZEINFO, as for the
        /// other two records.
        /// </summary>
        public  TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrError.ErrorType iRet;
            TdrReadBuf hReadBuf = new TdrReadBuf(ref buffer, size);
            iRet = getSizeInfo(hReadBuf, ref sizeInfo);
            return iRet;
        }

        public  TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }
}
