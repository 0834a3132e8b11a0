/*
 * Reads and writes a type-length-value record: a 16-bit type tag, a 16-bit length and a union
 * value whose active member is chosen by the tag. pack writes the tag and the current nLen, packs
 * the value, then overwrites the length with the number of bytes the value actually took. unpack
 * reads that length back, uses it to bound the value, and then skips to its end, so trailing bytes
 * it did not read are passed over. load reads the same header with endian handling disabled and
 * never uses the length to skip. Each byte-array overload wraps the array in a TDR buffer and
 * hands off to the buffer overload.
 */
namespace ZalnoMex
{
    using System;
    
    
    /// <summary>
    /// The tag nType must be set before packing, because it alone decides which stValue member is
    /// written or read.
    /// </summary>
    public class TSOTLVUNIT : tsf4g_csharp_interface, tsf4g_tdr_csharp.IPackable, tsf4g_tdr_csharp.IUnpackable
    {
        
        public static readonly uint BASEVERSION = 1;
        
        public static readonly uint CURRVERSION = 1;
        
        public short nType;
        
        /// <summary>
        /// On the wire this holds the value's packed byte count. pack patches that count into the
        /// buffer only, so this field keeps whatever it held before packing.
        /// </summary>
        public short nLen;
        
        public USOTLVValue stValue = new USOTLVValue();
        
        /// <summary>
        /// Does no work and always reports no error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        /// <summary>
        /// On success the caller's buffer is replaced by destBuf.getBeginPtr() and usedSize is set.
        /// On any failure both are left as they were.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if ((iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Both version constants are 1, so every cutVer ends up as 1: a cutVer of 0 and any
            // cutVer above 1 are both clamped down to 1.
            if ((cutVer == 0) 
                        || (TSOTLVUNIT.CURRVERSION < cutVer))
            {
                cutVer = TSOTLVUNIT.CURRVERSION;
            }
            if ((TSOTLVUNIT.BASEVERSION > cutVer))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Records where the record starts, because the length field sits two bytes after it
            // and is rewritten once the value's size is known.
            int __pos = destBuf.getUsedSize();
            iRet = destBuf.writeInt16(this.nType);
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            // Writes the current nLen only to reserve its two bytes. The value written here is
            // replaced below.
            iRet = destBuf.writeInt16(this.nLen);
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            System.Int64 hostNType = this.nType;
            // Example: a record starting at offset 10 has its tag at 10 to 11, its length at 12 to
            // 13, and its value from 14.
            System.Int32 usedSize_nLen = (__pos + 2);
            int usedSize_stValue = destBuf.getUsedSize();
            // The tag is widened to Int64 and passed as the selector, so the union packs only the
            // member matching nType.
            iRet = this.stValue.pack(hostNType, ref destBuf, cutVer);
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            
			#region PACKED_SIZE var nLen
			// The value's byte count is the buffer growth since the value began. If a value takes
			// 6 bytes, 6 is written at offset 12 in the example above, without moving the write
			// position.
			int usedSize_EFLAG = destBuf.getUsedSize() - usedSize_stValue;
			iRet = destBuf.writeUInt16((UInt16)usedSize_EFLAG, usedSize_nLen);
			if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
				return iRet;
			}
			#endregion
            return iRet;
        }
        
        public uint getMaxNetSize()
        {
            return 54;
        }
        
        /// <summary>
        /// Unlike pack, this sets usedSize even when unpacking fails.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) 
                        || (TSOTLVUNIT.CURRVERSION < cutVer))
            {
                cutVer = TSOTLVUNIT.CURRVERSION;
            }
            if ((TSOTLVUNIT.BASEVERSION > cutVer))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            int __pos = srcBuf.getUsedSize();
            iRet = srcBuf.readInt16(ref this.nType);
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            // This read fills nLen and moves past it. The read below fetches the same two bytes
            // again by absolute position, as an unsigned count.
            iRet = srcBuf.readInt16(ref this.nLen);
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            System.Int64 hostNType = this.nType;
            ushort sizeNLen = 0;
            System.Int32 indentifierPos_nLen = (__pos + 2);
            iRet = srcBuf.readUInt16(ref sizeNLen, indentifierPos_nLen);
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            int usedSize_nLen = srcBuf.getUsedSize();
            // The value must end at this offset. In the example, a value starting at 14 with
            // length 6 ends at 20.
            int moveForwardSize_stValue = (usedSize_nLen + sizeNLen);
            // Stops early if the declared length runs past the bytes left in the buffer.
            if ((sizeNLen > srcBuf.getLeftSize()))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            int usedSize = 0;
            iRet = this.stValue.unpack(hostNType, ref srcBuf, cutVer);
            usedSize = (srcBuf.getUsedSize() - usedSize_nLen);
            // A short-read error is treated as success only when exactly the declared length was
            // consumed. The value ended inside the record, so the missing fields are taken to lie
            // beyond this message.
            if (((iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ) 
                        && (usedSize == sizeNLen)))
            {
                // ignore these version's fields in the end of message
                iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            }
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
			// Skips whatever the value left unread. If the value read 4 of its 6 bytes, the
			// position is 18 and it moves forward 2, to 20.
			int forwardSize_stValue = (moveForwardSize_stValue - srcBuf.getUsedSize());
			srcBuf.MoveForward(forwardSize_stValue);
            return iRet;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        /// <summary>
        /// Unlike unpack, this does not check the value against nLen or skip trailing bytes. The
        /// position after the call is wherever the value's own load stopped.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // Turns off the read buffer's endian handling for every read that follows, including
            // those inside stValue.load.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) 
                        || (TSOTLVUNIT.CURRVERSION < cutVer))
            {
                cutVer = TSOTLVUNIT.CURRVERSION;
            }
            if ((TSOTLVUNIT.BASEVERSION > cutVer))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            int __pos = srcBuf.getUsedSize();
            iRet = srcBuf.readInt16(ref this.nType);
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            iRet = srcBuf.readInt16(ref this.nLen);
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            System.Int64 hostNType = this.nType;
            iRet = this.stValue.load(hostNType, ref srcBuf, cutVer);
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            return iRet;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        /// <summary>
        /// Prints nType and nLen as decimal, then a heading for stValue, then the value's members
        /// selected by nType. The first failing print stops the output and returns its error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nType]", "{0:d}", new object[] {
                        this.nType});
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nLen]", "{0:d}", new object[] {
                        this.nLen});
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stValue]", true);
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            System.Int64 hostNType = this.nType;
            // A negative indent marks inline output and is passed on unchanged. Otherwise the
            // value's lines are indented one level deeper than its heading.
            if ((0 > indent))
            {
                // inline struct does not have indent
                iRet = this.stValue.visualize(hostNType, ref destBuf, indent, separator);
            }
            else
            {
                iRet = this.stValue.visualize(hostNType, ref destBuf, (indent + 1), separator);
            }
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            return iRet;
        }
        
        /// <summary>
        /// Invalid for embedded struct
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Only checks the bounds of the buffer. The result always comes from the overload
            // below.
            if ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        
        /// <summary>
        /// Invalid for embedded struct
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Always reports that no size info has been set, so this type cannot report a record's
            // size from the raw bytes.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
