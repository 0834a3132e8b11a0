/*
 * Encodes and decodes a request message made of two 32-bit integers, iType and iEno, followed by a
 * variant payload stValue whose content is chosen by iType. Each of pack, unpack and load has a
 * byte-array wrapper that checks the array and builds a TDR buffer, and a buffer overload that
 * normalizes the version and then handles the fields in the fixed order iType, iEno, stValue.
 * Because stValue takes iType as its selector, iType must be set before packing, and it is always
 * read before stValue when decoding. visualize prints the same fields as indented text, and
 * getSizeInfo reports that no size field is defined.
 */
using System;
using tsf4g_tdr_csharp;
namespace ZalnoMex
{
    public class ReqMsgTV : tsf4g_csharp_interface, tsf4g_tdr_csharp.IPackable, tsf4g_tdr_csharp.IUnpackable
    {
        
        /// <summary>
        /// Lowest and highest accepted versions. Both are 1, so every cutVer given to pack, unpack
        /// or load ends up as 1 after normalization.
        /// </summary>
        public static readonly uint BASEVERSION = (uint)(1);
        
        public static readonly uint CURRVERSION = (uint)(1);
        
        // # Struct Define
        public int iType;
        
        /// <summary>
        /// Written and read as a plain 32-bit integer right after iType. It plays no part in
        /// choosing the stValue variant.
        /// </summary>
        public int iEno;
        
        /// <summary>
        /// Variant payload whose layout depends on iType. The constructor creates it, so the pack,
        /// unpack, load and visualize paths can call into it without a null check.
        /// </summary>
        public UWQReqMsgTVValue stValue;
        
        // ####################################################
        // # Start to definition of member functions of MsgTV #
        // ####################################################
        
        public ReqMsgTV()
        {
            stValue = new UWQReqMsgTVValue();
        }
        
        /// <summary>
        /// Returns success without touching any field, so a reused object keeps its previous iType,
        /// iEno and stValue contents.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array and a size larger than the array. For example, size
            // 120 on a 100-byte array fails here before any byte is written.
            if((null == buffer)
                || (0 == buffer.GetLength(0))
                || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // The buffer reference and usedSize are updated only on success. On any error
                // usedSize keeps the caller's value.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        
        
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            // A cutVer of 0 or above CURRVERSION means use the current version, so 0 and 7 both
            // become 1.
            if((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            
            if(BASEVERSION  > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            {
                iRet = destBuf.writeInt32(this.iType);
                if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            {
                iRet = destBuf.writeInt32(this.iEno);
                if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            {
                // The variant is packed after the two integers, with iType widened to long as its
                // selector, so the bytes written here depend on which case iType names.
                iRet = this.stValue.pack(System.Convert.ToInt64(this.iType), ref destBuf, cutVer);
                if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            
            return iRet;
        }
        
        public uint getMaxNetSize()
        {
            // Fixed constant, not computed from the current field values or from iType.
            return (uint)(726);
        }
        
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if((null == buffer)
                || (0 == buffer.GetLength(0))
                || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            // usedSize is taken from the read buffer whether or not decoding succeeded, unlike
            // pack, which leaves it unchanged on error.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            {
                // iType must be decoded first because the stValue read below uses it as the
                // selector. A read error returns at once and leaves stValue unread.
                iRet = srcBuf.readInt32(ref this.iType);
                if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            {
                iRet = srcBuf.readInt32(ref this.iEno);
                if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            {
                iRet = this.stValue.unpack(System.Convert.ToInt64(this.iType), ref srcBuf, cutVer);
                if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            
            return iRet;
        }
        
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if((null == buffer)
                || (0 == buffer.GetLength(0))
                || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            
            // Unlike unpack, load switches the read buffer with disableEndian before reading any
            // field. The same buffer, in that mode, is then passed on to stValue.load.
            srcBuf.disableEndian();
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            
            if(BASEVERSION  > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            {
                iRet = srcBuf.readInt32(ref this.iType);
                if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            {
                iRet = srcBuf.readInt32(ref this.iEno);
                if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            {
                iRet = this.stValue.load(System.Convert.ToInt64(this.iType), ref srcBuf, cutVer);
                if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            
            return iRet;
        }
        
        
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iType]", "{0:d}", this.iType);
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEno]", "{0:d}", this.iEno);
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stValue]", true);
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            // A negative indent is passed through unchanged, while a non-negative one is raised by
            // one for the nested variant. For example, indent 2 prints stValue at 3, and indent -1
            // stays -1.
            if(0 > indent)
            {
                iRet = this.stValue.visualize(System.Convert.ToInt64(this.iType), ref destBuf, indent, separator);
            }
            else
            {
                iRet = this.stValue.visualize(System.Convert.ToInt64(this.iType), ref destBuf, indent+1, separator);
            }
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Only emptiness and size are checked here. The buffer overload returns the same error
            // on every call, so sizeInfo is never written by either method.
            if((0 == buffer.GetLength(0))
                || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // No size field is defined for this struct, so every call reports
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
