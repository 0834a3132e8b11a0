/*
 * Serializes three message records with the tsf4g TDR library: a response record whose content
 * array is variable-length but capped at 20480 bytes, and a stone record that nests a two-byte
 * position record. Each type follows the same pattern. A byte-array overload checks the arguments,
 * wraps the array in a TdrWriteBuf or TdrReadBuf, and hands off to the buffer overload. That
 * overload clamps cutVer and moves the fields in one fixed order, returning the first error it
 * meets. load reads a fixed-size layout with endian handling switched off, and visualize renders
 * fields as text. Only the response record adds Encode and Decode, which frame the packed bytes
 * with a two-byte big-endian length prefix.
 */
using System;
using System.Text;
namespace ZalnoMex
{
    /// <summary>
    /// Response record whose wire layout is dwUin (4 bytes), nResultID (2), nResponseContentLen
    /// (2), that many content bytes, nTotalPkgNum (2) and nCurPkgNo (2). It is the only type here
    /// that also implements frame_encode_decode_interface through Encode and Decode.
    /// </summary>
    public  class CSimpleHttpResponseMsgPara : frame_encode_decode_interface, tsf4g_csharp_interface, tsf4g_tdr_csharp.IPackable, tsf4g_tdr_csharp.IUnpackable
    {
        public uint dwUin;
        public short nResultID;
        /// <summary>
        /// Number of szResponseContent bytes that pack, unpack and visualize handle; they accept it
        /// only in the range 0..20480.
        /// </summary>
        public short nResponseContentLen;
        /// <summary>
        /// Content buffer; only its first nResponseContentLen entries are packed or shown, while
        /// load fills all 20480.
        /// </summary>
        public sbyte[] szResponseContent;
        /// <summary>
        /// Set to 1 by construct; pack and unpack carry it without checking it against nCurPkgNo.
        /// </summary>
        public short nTotalPkgNum;
        public short nCurPkgNo;
        /// <summary>
        /// Allocates the content array at its full 20480-entry capacity before construct resets the
        /// scalars, so pack never sees a null array from a fresh instance.
        /// </summary>
        public CSimpleHttpResponseMsgPara()
        {
            szResponseContent = new sbyte[20480];
            // construct does not touch szResponseContent, so calling it again later keeps whatever
            // bytes the array already holds.
            this.construct();
        }
        #region TdrMeta

        /// <summary>
        /// Both version constants are 1, so every cutVer clamp in this file ends at 1.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1u;
        public static readonly UInt32 CURRVERSION = 1u;
        /// <summary>
        /// Resets the scalar fields to their starting values; nTotalPkgNum starts at 1 and every
        /// other scalar at 0. It always returns TDR_NO_ERROR.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            this.dwUin = 0u;
            this.nResultID = 0;
            this.nResponseContentLen = 0;
            this.nTotalPkgNum = 1;
            this.nCurPkgNo = 0;
            return iRet;
        }
        /// <summary>
        /// Packs the record into a scratch array, then copies it into buffer behind a two-byte
        /// length prefix. The caller's buffer must already hold at least usedSize bytes, because it
        /// is indexed directly and never resized. On failure usedSize is set to 0 and buffer is
        /// left as it was.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType Encode(ref byte[] buffer ,ref int usedSize)
        {
            int usedSizePkg = 0;
            // The scratch size is 32766 bytes, which is larger than the biggest possible packed
            // record of 20492 bytes (see getMaxNetSize).
            byte[] bufferpkg = new byte[32*1024-2];
            // pack may replace bufferpkg with the write buffer's begin pointer, so the copy loop
            // below reads from whatever array pack returns.
            tsf4g_tdr_csharp.TdrError.ErrorType errno = pack(ref bufferpkg, 32 * 1024 - 2, ref usedSizePkg, 0);
            if (errno == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                // The prefix counts itself. For example, 10 content bytes pack to 4+2+2+10+2+2 =
                // 22 bytes, giving usedSize 24.
                usedSize = usedSizePkg + 2;
                // HostToNetworkOrder turns the short into big-endian order, so GetBytes yields the
                // high byte first. For 24 the bytes are 0x00 then 0x18, whatever the host's byte
                // order is.
                short usersizesend = System.Net.IPAddress.HostToNetworkOrder((short)usedSize);
                byte[] usersizearray = BitConverter.GetBytes(usersizesend);
                buffer[0] = usersizearray[0];
                buffer[1] = usersizearray[1];
                // Shifts the packed bytes two places right so that they follow the prefix.
                for (int strlen = 2;strlen < usedSize;strlen++)
                {
                    buffer[strlen] = bufferpkg[strlen-2];
				}
				return errno;
			}
			else
			{
				usedSize = 0;
				return errno;
			}
		}
		/// <summary>
		/// Reverses Encode by dropping the first two bytes and unpacking the rest. The prefix value
		/// itself is never read; only size decides how many bytes unpack may use.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType Decode(ref byte[] buffer ,int size)
		{
			// The copy is size bytes long but only size-2 of them are filled and passed on, so the
			// last two entries stay zero and unpack never reads them.
			byte[] bufferreal=new byte[size];
			for(int strlen=2;strlen<size;strlen++)
			{
				bufferreal[strlen-2] = buffer[strlen];
			}
			int usedSizeReal = 0;
			// usedSizeReal is discarded, so trailing bytes beyond the record inside size-2 are not
			// reported to the caller.
			tsf4g_tdr_csharp.TdrError.ErrorType errno = unpack(ref  bufferreal, size - 2, ref usedSizeReal, 0);
			return errno;
		}
        /// <summary>
        /// Rejects a null or empty array, or a buffersize larger than the array, before any writing
        /// happens. buffer and usedSize are updated only on success, so on an error the caller
        /// keeps its old usedSize.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer,int buffersize, ref int usedSize,UInt32 cutVer)
        {
            if(buffer==null||buffer.GetLength(0)==0||buffersize>buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, buffersize);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				// The buffer is handed back through ref because the write buffer may hold a
				// different array than the one passed in.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

            return iRet;
        }
        /// <summary>
        /// Writes the fields in wire order and stops at the first failing write. Any fields written
        /// before an error remain in destBuf.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf,UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 means "current", and any cutVer above CURRVERSION is clamped down to
            // it. For example, a cutVer of 5 becomes 1.
            if(0==cutVer||CURRVERSION<cutVer )
            {
                cutVer = CURRVERSION;
            }
            if(BASEVERSION>cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            //write [dwUin]
            iRet = destBuf.writeUInt32(this.dwUin);
            if(iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            //write [nResultID]
            iRet = destBuf.writeInt16(this.nResultID);
            if(iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            //write [nResponseContentLen] refer to buffer pBegin is [szResponseContent]
            iRet = destBuf.writeInt16(this.nResponseContentLen);
            if(iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            #region check nResponseContentLen valid or not
                // The length has already been written to destBuf at this point, so a rejected
                // value still leaves its two bytes in the buffer when the error is returned.
                if (0 > this.nResponseContentLen)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                }

                // 20480 is the schema cap and matches the array that the constructor allocates.
                if (20480 < this.nResponseContentLen)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                }

            // A caller may have assigned a shorter array, so writing nResponseContentLen entries
            // from it must be refused. For example, a 100-entry array with a length of 200 returns
            // TDR_ERR_VAR_ARRAY_CONFLICT.
            if ((this.szResponseContent.Length < this.nResponseContentLen))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            #endregion

            //write [szResponseContent] refed by nResponseContentLen
            for (int i0 = 0; i0 < this.nResponseContentLen; i0++)
            {
                iRet = destBuf.writeInt8(this.szResponseContent[i0]);
                if(iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            //write [nTotalPkgNum]
            iRet = destBuf.writeInt16(this.nTotalPkgNum);
            if(iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            //write [nCurPkgNo]
            iRet = destBuf.writeInt16(this.nCurPkgNo);
            if(iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// The worst-case packed size is 4+2+2+20480+2+2 = 20492 bytes, which is the full content
        /// array plus every fixed field.
        /// </summary>
        public UInt32 getMaxNetSize()
        {
            return 20492;
        }
        /// <summary>
        /// Same argument checks as pack. Unlike pack, usedSize is set from the read buffer even
        /// when unpacking fails, so it shows how far reading got.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer,int buffersize, ref int usedSize, UInt32 cutVer)
        {
            if(buffer==null||buffer.GetLength(0)==0||buffersize>buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, buffersize);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;

        }
        /// <summary>
        /// Reads fields in the same order that pack writes them, storing each one straight into
        /// this instance. An error partway through leaves the earlier fields overwritten and the
        /// later ones holding their old values.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if(0==cutVer||CURRVERSION<cutVer )
            {
                cutVer = CURRVERSION;
            } 
            if(BASEVERSION>cutVer )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            //read [dwUin]
            iRet = srcBuf.readUInt32(ref this.dwUin);
            if(iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            //read [nResultID]
            iRet = srcBuf.readInt16(ref this.nResultID);
            if(iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            //read [nResponseContentLen] refer to buffer pBegin is [szResponseContent]
            iRet = srcBuf.readInt16(ref this.nResponseContentLen);
            if(iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            #region check nResponseContentLen valid or not
                // The count is checked before any content byte is read, so a negative or oversized
                // length stops reading with only the first three fields updated.
                if (0 > this.nResponseContentLen)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                }

                if (20480 < this.nResponseContentLen)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                }

            // The array only ever grows, to exactly the declared length. If it is already big
            // enough it is reused, so entries past nResponseContentLen keep bytes from earlier
            // use.
            if ((this.szResponseContent.Length < this.nResponseContentLen))
            {
                  this.szResponseContent = new sbyte[this.nResponseContentLen];
            }  
            #endregion
            //read [szResponseContent] refered by nResponseContentLen
            for (int i0 = 0; i0 < this.nResponseContentLen; i0++)
            {
                // Each byte is read straight into the array slot through ref.
                iRet = srcBuf.readInt8(ref this.szResponseContent[i0]);
                if(iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            //read [nTotalPkgNum]
            iRet = srcBuf.readInt16(ref this.nTotalPkgNum);
            if(iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            //read [nCurPkgNo]
            iRet = srcBuf.readInt16(ref this.nCurPkgNo);
            if(iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        #endregion TdrMeta
        #region TdrZeroRead
        /// <summary>
        /// Zero-read entry point with the same argument checks as unpack. usedSize is reported even
        /// on failure.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType     load(  ref byte[] buffer,
        int                    buffersize,
        ref int                   usedSize,
        UInt32                cutVer
)
        {
            if(buffer==null||buffer.GetLength(0)==0||buffersize>buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, buffersize);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
                /// <summary>
                /// Reads the fixed-size layout. The content array is always read in full at 20480
                /// bytes whatever nResponseContentLen says, so a successful load consumes 20492
                /// bytes, the getMaxNetSize value. The length field is stored but not range-checked
                /// here.
                /// </summary>
                public tsf4g_tdr_csharp.TdrError.ErrorType     load(  ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
                                            UInt32                cutVer
)
        {
            // Endian handling is switched off on the passed-in read buffer before the first read.
            // unpack does not make this call, which is the difference between the two read paths.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if(0==cutVer||CURRVERSION<cutVer )
            {
                cutVer = CURRVERSION;
            } 
            if(BASEVERSION>cutVer )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            //read [dwUin]
            iRet = srcBuf.readUInt32(ref this.dwUin);
            if(iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            //read [nResultID]
            iRet = srcBuf.readInt16(ref this.nResultID);
            if(iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            //read [nResponseContentLen] refer to buffer pBegin is [szResponseContent]
            iRet = srcBuf.readInt16(ref this.nResponseContentLen);
            if(iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            // The full-width read needs at least 20480 slots; an array shrunk by an earlier unpack
            // is replaced here.
            if ((this.szResponseContent.Length < 20480))
            {
                  this.szResponseContent = new sbyte[20480];
            }
            //read [szResponseContent] in full
            for (int i0 = 0; i0 < 20480; i0++)
            {
                iRet = srcBuf.readInt8(ref this.szResponseContent[i0]);
                if(iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            //read [nTotalPkgNum]
            iRet = srcBuf.readInt16(ref this.nTotalPkgNum);
            if(iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            //read [nCurPkgNo]
            iRet = srcBuf.readInt16(ref this.nCurPkgNo);
            if(iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        #endregion TdrZeroRead
        #region Visualize
        /// <summary>
        /// Renders the record into a new visual buffer and returns its text through buffer. The
        /// text is assigned even when rendering stops on an error, so it may be partial.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType     visualize(          ref string    buffer,
                                int                     indent,
                                char                    separator
)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf=new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;   
        }
        /// <summary>
        /// Prints each field through TdrBufUtil in wire order. The content is rendered as an array
        /// header followed by one hex item per byte, then a separator. Rendering stops at the first
        /// error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType     visualize(  ref tsf4g_tdr_csharp.TdrVisualBuf    destBuf,
                                int                     indent,
                                char                    separator
)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            //visualize [dwUin]
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwUin]", "{0:d}", this.dwUin);
            if(iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            //visualize [nResultID]
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nResultID]", "{0:d}", this.nResultID);
            if(iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            //visualize [nResponseContentLen] refer to buffer pBegin is [szResponseContent]
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nResponseContentLen]", "{0:d}", this.nResponseContentLen);
            if(iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            #region check nResponseContentLen valid or not
            {
                // The same 0..20480 range check as pack; an out-of-range length ends rendering
                // after the length line.
                if (0 > this.nResponseContentLen)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                }
                if (20480 < this.nResponseContentLen)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                }
            }
            #endregion
            // Only the header for the array is printed here, with the element count; the bytes
            // follow in the loop below.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[szResponseContent]", this.nResponseContentLen);
            if(iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            //visualize [szResponseContent] refered by nResponseContentLen
            for (int i0 = 0; i0 < this.nResponseContentLen; i0++)
            {
                // The x2 format on an sbyte shows negative values in two's complement, so -1 is
                // printed as 0xff.
                iRet = destBuf.sprintf("0x{0:x2}", szResponseContent[i0]);
                if(iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            // Ends the run of byte items, which the loop emits without separators.
            iRet = destBuf.sprintf("{0}", separator);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            //visualize [nTotalPkgNum]
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nTotalPkgNum]", "{0:d}", this.nTotalPkgNum);
            if(iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            //visualize [nCurPkgNo]
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nCurPkgNo]", "{0:d}", this.nCurPkgNo);
            if(iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        #endregion Visualize

        #region GetRefValues
        /// <summary>
        /// Checks the array and then defers to the buffer overload. This overload does not test
        /// buffer for null before calling GetLength.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType     getSizeInfo(   byte[]            buffer ,            
                                    int                     size,                                                                
                        ref    UInt32	     sizeInfo                             )
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;


        }
        public tsf4g_tdr_csharp.TdrError.ErrorType     getSizeInfo(   tsf4g_tdr_csharp.TdrReadBuf     srcBuf,
                                    ref    UInt32	     sizeInfo                             )
        {
            // Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo as the caller
            // passed it.
            return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        #endregion GetRefValues

    }
    /// <summary>
    /// Two-byte position record whose wire layout is X then Y, one unsigned byte each. It is also
    /// packed inline inside StoneInfoForMsg.
    /// </summary>
    public  class PosInfoForMsg : tsf4g_csharp_interface, tsf4g_tdr_csharp.IPackable, tsf4g_tdr_csharp.IUnpackable
    {
        public byte X;
        public byte Y;
        /// <summary>
        /// There is nothing to allocate, and the constructor does not call construct; both fields
        /// start at 0 through default initialization.
        /// </summary>
        public PosInfoForMsg()
        {
        }
        #region TdrMeta

        public static readonly UInt32 BASEVERSION = 1u;
        public static readonly UInt32 CURRVERSION = 1u;
        /// <summary>
        /// Resets nothing and always returns TDR_NO_ERROR.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        /// <summary>
        /// Same argument checks as the response record's pack. buffer and usedSize change only on
        /// success.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer,int buffersize, ref int usedSize,UInt32 cutVer)
        {
            if(buffer==null||buffer.GetLength(0)==0||buffersize>buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, buffersize);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

            return iRet;
        }
        /// <summary>
        /// Writes X then Y. A nested caller passes in a cutVer it has already clamped, and the
        /// clamp here leaves that value unchanged.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf,UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if(0==cutVer||CURRVERSION<cutVer )
            {
                cutVer = CURRVERSION;
            }
            if(BASEVERSION>cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            //write [X]
            iRet = destBuf.writeUInt8(this.X);
            // A failure on X returns before Y is written, so at most one byte of this record is
            // left in destBuf.
            if(iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            //write [Y]
            iRet = destBuf.writeUInt8(this.Y);
            if(iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        public UInt32 getMaxNetSize()
        {
            // The byte counts are 1 for X and 1 for Y, giving a total of 2.
            return 2;
        }
        /// <summary>
        /// usedSize is reported even when unpacking fails.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer,int buffersize, ref int usedSize, UInt32 cutVer)
        {
            if(buffer==null||buffer.GetLength(0)==0||buffersize>buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, buffersize);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;

        }
        /// <summary>
        /// Reads X then Y into this instance. A failure on Y leaves the new X in place.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if(0==cutVer||CURRVERSION<cutVer )
            {
                cutVer = CURRVERSION;
            } 
            if(BASEVERSION>cutVer )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            //read [X]
            iRet = srcBuf.readUInt8(ref this.X);
            if(iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            //read [Y]
            iRet = srcBuf.readUInt8(ref this.Y);
            if(iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        #endregion TdrMeta
        #region TdrZeroRead
        public tsf4g_tdr_csharp.TdrError.ErrorType     load(  ref byte[] buffer,
        int                    buffersize,
        ref int                   usedSize,
        UInt32                cutVer
)
        {
            if(buffer==null||buffer.GetLength(0)==0||buffersize>buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, buffersize);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
                /// <summary>
                /// Same layout as unpack, since both fields are single bytes; this path
                /// additionally switches off endian handling on the passed buffer before reading.
                /// </summary>
                public tsf4g_tdr_csharp.TdrError.ErrorType     load(  ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
                                            UInt32                cutVer
)
        {
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if(0==cutVer||CURRVERSION<cutVer )
            {
                cutVer = CURRVERSION;
            } 
            if(BASEVERSION>cutVer )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            //read [X]
            iRet = srcBuf.readUInt8(ref this.X);
            if(iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            //read [Y]
            iRet = srcBuf.readUInt8(ref this.Y);
            if(iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        #endregion TdrZeroRead
        #region Visualize
        /// <summary>
        /// Builds the text in a fresh visual buffer and returns it even if rendering failed
        /// partway.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType     visualize(          ref string    buffer,
                                int                     indent,
                                char                    separator
)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf=new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;   
        }
        /// <summary>
        /// Prints X and Y as decimal values, stopping at the first error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType     visualize(  ref tsf4g_tdr_csharp.TdrVisualBuf    destBuf,
                                int                     indent,
                                char                    separator
)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            //visualize [X]
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[X]", "{0:d}", this.X);
            if(iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            //visualize [Y]
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[Y]", "{0:d}", this.Y);
            if(iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        #endregion Visualize

        #region GetRefValues
        /// <summary>
        /// Same size-info pattern as the response record. It does not test buffer for null.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType     getSizeInfo(   byte[]            buffer ,            
                                    int                     size,                                                                
                        ref    UInt32	     sizeInfo                             )
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;


        }
        /// <summary>
        /// Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching sizeInfo.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType     getSizeInfo(   tsf4g_tdr_csharp.TdrReadBuf     srcBuf,
                                    ref    UInt32	     sizeInfo                             )
        {
            return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        #endregion GetRefValues

    }
    /// <summary>
    /// Stone record whose wire layout is bColor (1 byte) followed inline by a PosInfoForMsg (2
    /// bytes). Each operation handles bColor first and then delegates to the nested position's
    /// matching operation.
    /// </summary>
    public  class StoneInfoForMsg : tsf4g_csharp_interface, tsf4g_tdr_csharp.IPackable, tsf4g_tdr_csharp.IUnpackable
    {
        public byte bColor;
        /// <summary>
        /// Packed and read in place, with no length or tag of its own ahead of it.
        /// </summary>
        public PosInfoForMsg stPos;
        public StoneInfoForMsg()
        {
            // The nested record is created up front because pack, unpack, load and visualize all
            // dereference stPos without checking it.
            stPos = new PosInfoForMsg();
        }
        #region TdrMeta

        public static readonly UInt32 BASEVERSION = 1u;
        public static readonly UInt32 CURRVERSION = 1u;
        /// <summary>
        /// Does not reset bColor or call stPos.construct; it only returns TDR_NO_ERROR.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        /// <summary>
        /// Same argument checks as the other pack overloads. The result is copied out only on
        /// success.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer,int buffersize, ref int usedSize,UInt32 cutVer)
        {
            if(buffer==null||buffer.GetLength(0)==0||buffersize>buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, buffersize);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

            return iRet;
        }
        /// <summary>
        /// Writes bColor, then lets stPos append its two bytes to the same destBuf. The nested call
        /// receives cutVer after it has been clamped here.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf,UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if(0==cutVer||CURRVERSION<cutVer )
            {
                cutVer = CURRVERSION;
            }
            if(BASEVERSION>cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            //write [bColor]
            iRet = destBuf.writeUInt8(this.bColor);
            if(iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            //write [stPos]
            iRet = this.stPos.pack(ref destBuf, cutVer);
            // An error from the nested position is passed straight back, so bColor's byte may
            // already be in destBuf.
            if(iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        public UInt32 getMaxNetSize()
        {
            // The byte counts are 1 for bColor plus 2 for PosInfoForMsg, giving a total of 3.
            return 3;
        }
        /// <summary>
        /// usedSize reflects the read position even on failure. For a full successful read it is 3.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer,int buffersize, ref int usedSize, UInt32 cutVer)
        {
            if(buffer==null||buffer.GetLength(0)==0||buffersize>buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, buffersize);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;

        }
        /// <summary>
        /// Reads bColor and then has stPos read its two bytes from the same srcBuf position onward.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if(0==cutVer||CURRVERSION<cutVer )
            {
                cutVer = CURRVERSION;
            } 
            if(BASEVERSION>cutVer )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            //read [bColor]
            iRet = srcBuf.readUInt8(ref this.bColor);
            if(iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            //read [stPos]
            iRet = this.stPos.unpack(ref srcBuf, cutVer);
            // A failure inside stPos, such as a buffer holding only 2 bytes, still leaves bColor
            // and possibly X updated.
            if(iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        #endregion TdrMeta
        #region TdrZeroRead
        /// <summary>
        /// Zero-read entry point with the same checks as unpack. usedSize is reported on success
        /// and on failure.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType     load(  ref byte[] buffer,
        int                    buffersize,
        ref int                   usedSize,
        UInt32                cutVer
)
        {
            if(buffer==null||buffer.GetLength(0)==0||buffersize>buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, buffersize);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
                /// <summary>
                /// Switches off endian handling, reads bColor, then calls stPos.load, which
                /// switches it off again on the same buffer before reading X and Y.
                /// </summary>
                public tsf4g_tdr_csharp.TdrError.ErrorType     load(  ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
                                            UInt32                cutVer
)
        {
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if(0==cutVer||CURRVERSION<cutVer )
            {
                cutVer = CURRVERSION;
            } 
            if(BASEVERSION>cutVer )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            //read [bColor]
            iRet = srcBuf.readUInt8(ref this.bColor);
            if(iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            //read [stPos]
            iRet = this.stPos.load(ref srcBuf, cutVer);
            if(iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        #endregion TdrZeroRead
        #region Visualize
        public tsf4g_tdr_csharp.TdrError.ErrorType     visualize(          ref string    buffer,
                                int                     indent,
                                char                    separator
)
        {
            // Builds a fresh visual buffer and returns its text even after an error.
            tsf4g_tdr_csharp.TdrVisualBuf destBuf=new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;   
        }
        /// <summary>
        /// Prints bColor, then a header line for stPos, then stPos's own fields one level deeper.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType     visualize(  ref tsf4g_tdr_csharp.TdrVisualBuf    destBuf,
                                int                     indent,
                                char                    separator
)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            //visualize [bColor]
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bColor]", "{0:d}", this.bColor);
            if(iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            //visualize [stPos]
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stPos]", true);
            // The true argument prints stPos as a struct header rather than as a value; its fields
            // come from the nested visualize call below.
            if(iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            // A negative indent is passed to the nested record unchanged rather than incremented.
            // Otherwise the nesting adds one level, so an indent of 0 becomes 1.
            if(0>indent)
            {
                iRet = this.stPos.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = this.stPos.visualize(ref destBuf, indent + 1, separator);
            }
            if(iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        #endregion Visualize

        #region GetRefValues
        /// <summary>
        /// Same size-info pattern as the other records. It does not test buffer for null.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType     getSizeInfo(   byte[]            buffer ,            
                                    int                     size,                                                                
                        ref    UInt32	     sizeInfo                             )
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;


        }
        /// <summary>
        /// Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO and never sets sizeInfo.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType     getSizeInfo(   tsf4g_tdr_csharp.TdrReadBuf     srcBuf,
                                    ref    UInt32	     sizeInfo                             )
        {
            return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        #endregion GetRefValues

    }
}
