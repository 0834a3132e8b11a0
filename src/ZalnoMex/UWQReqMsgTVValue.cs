/*
 * Acts as a selector-keyed union of request command records. A TMSG request value picks which
 * member field to use, and that member is created on first use and then kept. Each operation
 * (construct, pack, unpack, load and visualize) calls select and forwards to the chosen member, so
 * unpacking needs the same selector that was used for packing to decode the matching type. An
 * unknown selector makes select return null, and each forwarding method then returns TDR_NO_ERROR
 * without encoding or decoding anything.
 */
using System;

namespace ZalnoMex
{
    /// <summary>
    /// Members created for earlier selectors stay in their fields, so one instance can hold several
    /// records at once while each call acts on just one.
    /// </summary>
    public class UWQReqMsgTVValue
    {
        /// <summary>
        /// Both versions are 1, so the cutVer normalization below always ends at 1.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        public TCMD_DEFAULT stREQUEST_DEFAULT ;
        public TCMD_REQUEST_MAKECURRULE stREQUEST_MAKECURRULE ;
        public TCMD_REQUEST_PLAYING stREQUEST_PLAYING ;
        public TCMD_REQUEST_TAKEBACK stREQUEST_TAKEBACK;
        public TCMD_REQUEST_DRAW stREQUEST_DRAW ;
        public TCMD_REQUEST_SKIPONEROUND stREQUEST_SKIPONEROUND ;
        public TCMD_REQUEST_RESIGN stREQUEST_RESIGN;
        public TCMD_REQUEST_POSITIONALJUDGEMENT stREQUEST_POSITIONALJUDGEMENT ;
        public TCMD_REQUEST_COUNTING stREQUEST_COUNTING;
        public TCMD_REQUEST_ADMIN_JUDGE stREQUEST_ADMIN_JUDGE ;
        public TCMD_REQUEST_SYNGAMESTATUS stREQUEST_SYNGAMESTATUS;
        /// <summary>
        /// Because creation is lazy, even unpack or visualize on a selector never used before
        /// allocates a default member. Later calls return that same instance, so its field values
        /// carry over between operations.
        /// </summary>
        public tsf4g_csharp_interface select(long selector)
        {
            switch (selector)
            {
                case (Int64)TMSG.REQUEST_DEFAULT:
                    {
                        if (null == stREQUEST_DEFAULT)
                        {
                           stREQUEST_DEFAULT = new TCMD_DEFAULT();
                        }
                        return stREQUEST_DEFAULT;
                    }
                case (Int64)TMSG.REQUEST_MAKECURRULE:
                    {
                        if (null == stREQUEST_MAKECURRULE)
                        {
                           stREQUEST_MAKECURRULE = new TCMD_REQUEST_MAKECURRULE();
                        }
                        return stREQUEST_MAKECURRULE;
                    }
                case (Int64)TMSG.REQUEST_PLAYING:
                    {
                        if (null == stREQUEST_PLAYING)
                        {
                           stREQUEST_PLAYING = new TCMD_REQUEST_PLAYING();
                        }
                        return stREQUEST_PLAYING;
                    }
                case (Int64)TMSG.REQUEST_TAKEBACK:
                    {
                        if (null == stREQUEST_TAKEBACK)
                        {
                           stREQUEST_TAKEBACK = new TCMD_REQUEST_TAKEBACK();
                        }
                        return stREQUEST_TAKEBACK;
                    }
                case (Int64)TMSG.REQUEST_DRAW:
                    {
                        if (null == stREQUEST_DRAW)
                        {
                           stREQUEST_DRAW = new TCMD_REQUEST_DRAW();
                        }
                        return stREQUEST_DRAW;
                    }
                case (Int64)TMSG.REQUEST_SKIPONEROUND:
                    {
                        if (null == stREQUEST_SKIPONEROUND)
                        {
                           stREQUEST_SKIPONEROUND = new TCMD_REQUEST_SKIPONEROUND();
                        }
                        return stREQUEST_SKIPONEROUND;
                    }
                case (Int64)TMSG.REQUEST_RESIGN:
                    {
                        if (null == stREQUEST_RESIGN)
                        {
                           stREQUEST_RESIGN = new TCMD_REQUEST_RESIGN();
                        }
                        return stREQUEST_RESIGN;
                    }
                case (Int64)TMSG.REQUEST_POSITIONALJUDGEMENT:
                    {
                        if (null == stREQUEST_POSITIONALJUDGEMENT)
                        {
                           stREQUEST_POSITIONALJUDGEMENT = new TCMD_REQUEST_POSITIONALJUDGEMENT();
                        }
                        return stREQUEST_POSITIONALJUDGEMENT;
                    }
                case (Int64)TMSG.REQUEST_COUNTING:
                    {
                        if (null == stREQUEST_COUNTING)
                        {
                           stREQUEST_COUNTING = new TCMD_REQUEST_COUNTING();
                        }
                        return stREQUEST_COUNTING;
                    }
                case (Int64)TMSG.REQUEST_ADMIN_JUDGE:
                    {
                        if (null == stREQUEST_ADMIN_JUDGE)
                        {
                           stREQUEST_ADMIN_JUDGE = new TCMD_REQUEST_ADMIN_JUDGE();
                        }
                        return stREQUEST_ADMIN_JUDGE;
                    }
                case (Int64)TMSG.REQUEST_SYNGAMESTATUS:
                    {
                        if (null == stREQUEST_SYNGAMESTATUS)
                        {
                           stREQUEST_SYNGAMESTATUS = new TCMD_REQUEST_SYNGAMESTATUS();
                        }
                        return stREQUEST_SYNGAMESTATUS;
                    }
                // Unmatched selectors yield null, which every caller below treats as nothing to
                // do.
                default:
                    {
                        return null;
                    }
            }
        }

        /// <summary>
        /// Returns the member's own construct result, or TDR_NO_ERROR when the selector matches
        /// nothing.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct(Int64 selector)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            tsf4g_csharp_interface ptr= this.select(selector);
            if( ptr != null)
            {
                return ptr.construct();
            }
            return ret;
        }
        /// <summary>
        /// buffer and usedSize are updated only on success, and an unknown selector counts as
        /// success even though nothing was written.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(Int64 selector, ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(selector, ref destBuf, cutVer);
            if (ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }
        /// <summary>
        /// The version is checked before select runs, so a rejected cutVer never creates a member.
        /// The member's own pack then normalizes cutVer again.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(Int64 selector, ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)
        {
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            tsf4g_csharp_interface ptr= this.select(selector);
            if( ptr != null)
            {
                return ptr.pack(ref destBuf, cutVer);
            }
            return ret;
        }


        /// <summary>
        /// usedSize is reported whether or not decoding succeeds.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(Int64 selector, ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(selector, ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return ret;
        }

        /// <summary>
        /// The member object is reused and overwritten in place, so after an error it holds a mix
        /// of newly read and earlier values.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(Int64 selector, ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            tsf4g_csharp_interface ptr= this.select(selector);
            if( ptr != null)
            {
                return ptr.unpack(ref srcBuf, cutVer);
            }
            return ret;
        }
        /// <summary>
        /// Same wrapper shape as unpack; any layout difference comes from the member's load.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(Int64 selector, ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = load(selector, ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }
        /// <summary>
        /// disableEndian is applied to srcBuf before the version check, so the setting takes effect
        /// even if the call then fails.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(Int64 selector, ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {
            srcBuf.disableEndian();
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            tsf4g_csharp_interface ptr= this.select(selector);
            if( ptr != null)
            {
                return ptr.load(ref srcBuf, cutVer);
            }
            return ret;
        }
        /// <summary>
        /// Private, so outside code renders through the TdrVisualBuf overload. The text is copied
        /// out even when rendering fails.
        /// </summary>
        private tsf4g_tdr_csharp.TdrError.ErrorType visualize(Int64 selector, ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(selector, ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }
        /// <summary>
        /// Does no version handling. An unknown selector yields success with nothing appended to
        /// destBuf.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(Int64 selector, ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            tsf4g_csharp_interface ptr= this.select(selector);
            if( ptr != null)
            {
                return ptr.visualize(ref destBuf, indent, separator);
            }
            return ret;
        }
   }
}
