/*
 * Encodes and decodes a notification message holding iType, iEno and a union payload,
 * UWQMsgTVValue. The union keeps one field per known selector. Its select method creates the
 * matching object on first use and hands every construct, pack, unpack, load and visualize call to
 * it. Selectors 0 to 14, 99 and 100 are mapped, and any other value yields null, which turns each
 * union operation into a successful no-op. SoNotifyMsgTV writes and reads iType and iEno as 32-bit
 * integers, then passes iType to the union as the selector, so each call touches only the member
 * that iType names.
 */
using System;
using tsf4g_tdr_csharp;
namespace ZalnoMex
{
    /// <summary>
    /// Union of notification payloads. Members stay null until select first asks for them, and each
    /// operation reaches at most the one member matching its selector.
    /// </summary>
    public class UWQMsgTVValue
    {
        
        /// <summary>
        /// Version bounds for all union operations. Both are 1, so any cutVer normalizes to 1 and
        /// the too-small check cannot trigger.
        /// </summary>
        public static readonly uint BASEVERSION = (uint)(1);
        
        public static readonly uint CURRVERSION = (uint)(1);

        /// <summary>
        /// The selector must equal a member's case number in select, not its position in this list.
        /// For example, stNOTIFY_SYNGAMESTATUS is case 100 and stNOTIFY_FROCECLIENTSYNGAMESTATUS is
        /// case 99.
        /// </summary>
        public TCMD_DEFAULT stNOTIFY_DEFAULT;
        public TCMD_NOTIFY_GAME_START stNOTIFY_GAME_START;
        public TCMD_NOTIFY_USER_READY stNOTIFY_USER_READY;
        public TCMD_NOTIFY_MAKERULE stNOTIFY_MAKERULE;
        public TCMD_NOTIFY_PLAYING stNOTIFY_PLAYING;
        public TCMD_NOTIFY_TAKEBACK stNOTIFY_TAKEBACK;
        public TCMD_NOTIFY_DRAW stNOTIFY_DRAW;
        public TCMD_NOTIFY_SKIPONEROUND stNOTIFY_SKIPONEROUND;
        public TCMD_NOTIFY_RESIGN stNOTIFY_RESIGN;
        public TCMD_NOTIFY_POSITIONALJUDGEMENT stNOTIFY_POSITIONALJUDGEMENT;
        public TCMD_NOTIFY_COUNTING stNOTIFY_COUNTING;
        public TCMD_NOTIFY_OVERTIME stNOTIFY_OVERTIME;
        public TCMD_NOTIFY_SETTLEMENT stNOTIFY_SETTLEMENT;
        public TCMD_NOTIFY_MAKECURRULE stNOTIFY_MAKECURRULE;
        public TCMD_NOTIFY_APOLLO_VOICE_INFO stNOTIFY_APOLLO_VOICE_INFO;
        public TCMD_NOTIFY_FROCECLIENTSYNGAMESTATUS stNOTIFY_FROCECLIENTSYNGAMESTATUS;
        public TCMD_NOTIFY_SYNGAMESTATUS stNOTIFY_SYNGAMESTATUS;
        
        /// <summary>
        /// Maps a selector to its member, creating it if still null and reusing it afterwards, so
        /// repeated calls with 4 return the same stNOTIFY_PLAYING instance. Cases jump from 14 to
        /// 99, so a selector such as 15 or 50 falls to default.
        /// </summary>
        public tsf4g_csharp_interface select(long selector)
        {
            switch(selector)
            {
                case 0:
                    if(null == stNOTIFY_DEFAULT)
                    {
                        stNOTIFY_DEFAULT = new TCMD_DEFAULT();
                    }
                    return stNOTIFY_DEFAULT;
                case 1:
                    if(null == stNOTIFY_GAME_START)
                    {
                        stNOTIFY_GAME_START = new TCMD_NOTIFY_GAME_START();
                    }
                    return stNOTIFY_GAME_START;
                case 2:
                    if(null == stNOTIFY_USER_READY)
                    {
                        stNOTIFY_USER_READY = new TCMD_NOTIFY_USER_READY();
                    }
                    return stNOTIFY_USER_READY;
                case 3:
                    if(null == stNOTIFY_MAKERULE)
                    {
                        stNOTIFY_MAKERULE = new TCMD_NOTIFY_MAKERULE();
                    }
                    return stNOTIFY_MAKERULE;
                case 4:
                    if(null == stNOTIFY_PLAYING)
                    {
                        stNOTIFY_PLAYING = new TCMD_NOTIFY_PLAYING();
                    }
                    return stNOTIFY_PLAYING;
                case 5:
                    if(null == stNOTIFY_TAKEBACK)
                    {
                        stNOTIFY_TAKEBACK = new TCMD_NOTIFY_TAKEBACK();
                    }
                    return stNOTIFY_TAKEBACK;
                case 6:
                    if(null == stNOTIFY_DRAW)
                    {
                        stNOTIFY_DRAW = new TCMD_NOTIFY_DRAW();
                    }
                    return stNOTIFY_DRAW;
                case 7:
                    if(null == stNOTIFY_SKIPONEROUND)
                    {
                        stNOTIFY_SKIPONEROUND = new TCMD_NOTIFY_SKIPONEROUND();
                    }
                    return stNOTIFY_SKIPONEROUND;
                case 8:
                    if(null == stNOTIFY_RESIGN)
                    {
                        stNOTIFY_RESIGN = new TCMD_NOTIFY_RESIGN();
                    }
                    return stNOTIFY_RESIGN;
                case 9:
                    if(null == stNOTIFY_POSITIONALJUDGEMENT)
                    {
                        stNOTIFY_POSITIONALJUDGEMENT = new TCMD_NOTIFY_POSITIONALJUDGEMENT();
                    }
                    return stNOTIFY_POSITIONALJUDGEMENT;
                case 10:
                    if(null == stNOTIFY_COUNTING)
                    {
                        stNOTIFY_COUNTING = new TCMD_NOTIFY_COUNTING();
                    }
                    return stNOTIFY_COUNTING;
                case 11:
                    if(null == stNOTIFY_OVERTIME)
                    {
                        stNOTIFY_OVERTIME = new TCMD_NOTIFY_OVERTIME();
                    }
                    return stNOTIFY_OVERTIME;
                case 12:
                    if(null == stNOTIFY_SETTLEMENT)
                    {
                        stNOTIFY_SETTLEMENT = new TCMD_NOTIFY_SETTLEMENT();
                    }
                    return stNOTIFY_SETTLEMENT;
                case 13:
                    if(null == stNOTIFY_MAKECURRULE)
                    {
                        stNOTIFY_MAKECURRULE = new TCMD_NOTIFY_MAKECURRULE();
                    }
                    return stNOTIFY_MAKECURRULE;
                case 14:
                    if(null == stNOTIFY_APOLLO_VOICE_INFO)
                    {
                        stNOTIFY_APOLLO_VOICE_INFO = new TCMD_NOTIFY_APOLLO_VOICE_INFO();
                    }
                    return stNOTIFY_APOLLO_VOICE_INFO;
                case 99:
                    if(null == stNOTIFY_FROCECLIENTSYNGAMESTATUS)
                    {
                        stNOTIFY_FROCECLIENTSYNGAMESTATUS = new TCMD_NOTIFY_FROCECLIENTSYNGAMESTATUS();
                    }
                    return stNOTIFY_FROCECLIENTSYNGAMESTATUS;
                case 100:
                    if(null == stNOTIFY_SYNGAMESTATUS)
                    {
                        stNOTIFY_SYNGAMESTATUS = new TCMD_NOTIFY_SYNGAMESTATUS();
                    }
                    return stNOTIFY_SYNGAMESTATUS;
                // Callers below treat null as nothing to do and return TDR_NO_ERROR.
                default: return null;
            }
        }
        
        public TdrError.ErrorType construct(long selector)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // For an unmapped selector nothing is created and success is returned. For a mapped
            // one the member is created if needed and its own construct result is returned.
            tsf4g_csharp_interface o = this.select(selector);
            if(null != o)
            {
                return o.construct();
            }
            return iRet;
        }
        
        public TdrError.ErrorType pack(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects an empty array or a size larger than the array before building the write
            // buffer.
            if((0 == buffer.GetLength(0))
                || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(selector, ref destBuf, cutVer);
            // buffer and usedSize change only when packing succeeded.
            if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        
        public TdrError.ErrorType pack(long selector, ref TdrWriteBuf destBuf, uint cutVer)
        {
            // cutVer 0 or anything above 1 is treated as version 1.
            if((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            
            if(BASEVERSION  > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // select may allocate the member here, so packing a case that was never filled writes
            // a freshly created object. An unknown selector writes no bytes and still returns
            // success.
            tsf4g_csharp_interface o = this.select(selector);
            if(null != o)
            {
                return o.pack(ref destBuf, cutVer);
            }
            return iRet;
        }
        
        public TdrError.ErrorType unpack(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if((0 == buffer.GetLength(0))
                || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(selector, ref srcBuf, cutVer);
            // usedSize is assigned from the read buffer even when decoding failed.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }		
        
        public TdrError.ErrorType unpack(long selector, ref TdrReadBuf srcBuf, uint cutVer)
        {
            if((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // An unknown selector consumes no bytes and returns success, so in SoNotifyMsgTV an
            // unmapped iType decodes as just the two integers.
            tsf4g_csharp_interface o = this.select(selector);
            if(null != o)
            {
                return o.unpack(ref srcBuf, cutVer);
            }
            return iRet;
        }
        
        public TdrError.ErrorType load(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if((0 == buffer.GetLength(0))
                || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(selector, ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        public TdrError.ErrorType load(long selector, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Puts the read buffer into its disableEndian mode before delegating to the member's
            // load. SoNotifyMsgTV.load has already done the same on this buffer.
            srcBuf.disableEndian();
            
            if((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            
            if(BASEVERSION  > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            tsf4g_csharp_interface o = this.select(selector);
            if(null != o)
            {
                return o.load(ref srcBuf, cutVer);
            }
            return iRet;
        }
        
        /// <summary>
        /// Private text form: builds a fresh visual buffer, prints the selected member into it, and
        /// hands back the text even if printing stopped with an error.
        /// </summary>
        private TdrError.ErrorType visualize(long selector, ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(selector, ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        public TdrError.ErrorType visualize(long selector, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // An unmapped selector prints nothing and returns success.
            tsf4g_csharp_interface o = this.select(selector);
            if(null != o)
            {
                return o.visualize(ref destBuf, indent, separator);
            }
            return iRet;
        }
    }
    
    // ####################################################
    // # Start to definition of member functions of MsgTV #
    // ####################################################
    public class SoNotifyMsgTV : tsf4g_csharp_interface, tsf4g_tdr_csharp.IPackable, tsf4g_tdr_csharp.IUnpackable
    {
        
        /// <summary>
        /// Version bounds for the outer message. Both are 1, matching the union's bounds.
        /// </summary>
        public static readonly uint BASEVERSION = (uint)(1);
        
        public static readonly uint CURRVERSION = (uint)(1);
        
        // # Struct Define
        public int iType;
        
        /// <summary>
        /// Written and read right after iType as a 32-bit integer. It is not used to select the
        /// payload.
        /// </summary>
        public int iEno;
        
        /// <summary>
        /// Union payload chosen by iType. The constructor creates it so every method can call into
        /// it directly.
        /// </summary>
        public UWQMsgTVValue stValue;
        
        public SoNotifyMsgTV()
        {
            stValue = new UWQMsgTVValue();
        }
        
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Resets both integers to 0 and then constructs union case 0. After construct,
            // stNOTIFY_DEFAULT exists and is what pack writes until iType is changed.
            this.iType = 0;
            this.iEno = 0;
            iRet = this.stValue.construct(System.Convert.ToInt64(this.iType));
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array or a size beyond the array's length before building
            // the write buffer.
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
                // The caller's buffer reference and usedSize change only on success.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }		
        
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            // For example, cutVer 0 or 3 becomes 1 here before it reaches the union.
            if((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            
            if(BASEVERSION  > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            {
                // Field order on the wire is iType, iEno, then the selected payload. The decoders
                // read in the same order, so changing it breaks both sides.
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
                // iType, widened to long, picks which union member is packed. An iType outside the
                // mapped cases writes only the two integers.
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
            // Fixed constant, not derived from the fields or from iType.
            return (uint)(7044);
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
            // usedSize is set from the read buffer even when unpacking returned an error.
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
                // iType is read first because the payload read below uses it as its selector. Any
                // read failure returns at once, leaving later fields as they were.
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
                // The decoded iType chooses the union member to fill, creating it through select
                // if it does not exist yet.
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
            
            // load differs from unpack only by this disableEndian call on the read buffer, which
            // the union's load repeats before the payload is read.
            srcBuf.disableEndian();
            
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
            
            // Each printVariable result is checked and the first failure is returned, leaving the
            // text produced so far in destBuf.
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
            // Prints the stValue header line before the nested payload, which is then printed
            // under the selector taken from iType.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stValue]", true);
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            // A non-negative indent is raised by one for the payload, so indent 0 prints the union
            // member at 1. A negative indent is passed through unchanged.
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
            // Checks only emptiness and size. The buffer overload always returns an error, so
            // sizeInfo is never written.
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
            // No size field exists for this message, so every call reports
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
