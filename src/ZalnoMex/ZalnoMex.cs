/*
 * Converts two message records to and from byte buffers using the TDR read, write and visual
 * buffers. One record holds response content with package counters; the other holds a request with
 * three length-controlled byte arrays. In each class, Encode and Decode add or strip a 2-byte
 * big-endian frame length around pack and unpack. pack and unpack move the scalar fields and only
 * the used prefix of each array, while load reads every slot of each array at full capacity. The
 * public fields are the only state: pack reads them, and unpack and load overwrite them in wire
 * order.
 */
namespace ZalnoMex
{
    using System;
    using System.Net;
    using System.Text;
    using tsf4g_tdr_csharp;

    /// <summary>
    /// Response record. On the wire it is dwUin (4 bytes), nResultID (2), nResponseContentLen (2),
    /// then that many content bytes, nTotalPkgNum (2) and nCurPkgNo (2). pack, unpack and load all
    /// keep this field order.
    /// </summary>
    public class CHttpResponseMsgPara : frame_encode_decode_interface, tsf4g_csharp_interface, IPackable, IUnpackable
    {
        /// <summary>
        /// Both version constants are 1, so the cutVer normalisation in load, pack and unpack
        /// always ends at 1, and the CUTVER_TOO_SMALL branch cannot be reached with these values.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public uint dwUin;
        public short nCurPkgNo;
        public short nResultID;
        /// <summary>
        /// Sets how many bytes of szResponseContent pack writes and unpack reads. pack, unpack and
        /// visualize all reject values below 0 or above 0x5000.
        /// </summary>
        public short nResponseContentLen;
        /// <summary>
        /// construct starts this at 1, while nCurPkgNo starts at 0.
        /// </summary>
        public short nTotalPkgNum;
        /// <summary>
        /// Capacity is 0x5000 bytes. Only the first nResponseContentLen entries are meaningful
        /// after unpack; bytes past that keep whatever an earlier message left.
        /// </summary>
        public sbyte[] szResponseContent;

        public CHttpResponseMsgPara()
        {
            // The array is allocated here and not in construct, so a later call to construct
            // resets the scalars but leaves the buffer and its old contents in place.
            this.szResponseContent = new sbyte[0x5000];
            this.construct();
        }

        /// <summary>
        /// Resets the scalar fields to a single-package state (nTotalPkgNum 1, the rest 0) and
        /// always returns TDR_NO_ERROR. szResponseContent is not cleared.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType tDR_NO_ERROR = TdrError.ErrorType.TDR_NO_ERROR;
            this.dwUin = 0;
            this.nResultID = 0;
            this.nResponseContentLen = 0;
            this.nTotalPkgNum = 1;
            this.nCurPkgNo = 0;
            return tDR_NO_ERROR;
        }

        /// <summary>
        /// Strips the 2-byte frame length that Encode prepends and unpacks the rest. The prefix
        /// value is not read or checked; only size decides how many bytes are taken. For example, a
        /// 102-byte frame gives a 100-byte body.
        /// </summary>
        public TdrError.ErrorType Decode(ref byte[] buffer, int size)
        {
            // buffer2 is sized to the whole frame, but only the first size-2 bytes are filled and
            // passed on. Copying shifts each byte down by two, so body byte 0 comes from
            // buffer[2].
            byte[] buffer2 = new byte[size];
            for (int i = 2; i < size; i++)
            {
                buffer2[i - 2] = buffer[i];
            }
            int usedSize = 0;
            // cutVer 0 lets unpack choose CURRVERSION. The consumed byte count is dropped, and
            // only the error code reaches the caller.
            return this.unpack(ref buffer2, size - 2, ref usedSize, 0);
        }

        /// <summary>
        /// Packs into a scratch buffer, then writes a frame into the caller's buffer: a 2-byte
        /// big-endian total length, followed by the packed body. The caller's buffer must hold at
        /// least usedSize bytes, because no bounds check is made here.
        /// </summary>
        public TdrError.ErrorType Encode(ref byte[] buffer, ref int usedSize)
        {
            int num = 0;
            // The 0x7ffe scratch size leaves room for the 2-byte prefix within 0x8000 bytes. It
            // comfortably exceeds this record's 0x500c maximum.
            byte[] buffer2 = new byte[0x7ffe];
            TdrError.ErrorType errorType = this.pack(ref buffer2, 0x7ffe, ref num, 0);
            if (errorType == TdrError.ErrorType.TDR_NO_ERROR)
            {
                // The prefix counts itself. For example, a 100-byte body gives usedSize 102, which
                // is encoded as 0x0066 and written as bytes 0x00, 0x66.
                usedSize = num + 2;
                short num2 = (short)usedSize;
                // HostToNetworkOrder puts the value in big-endian order. BitConverter.GetBytes
                // then emits it in memory order, so bytes[0] is the high byte on little-endian
                // hosts too.
                num2 = IPAddress.HostToNetworkOrder(num2);
                byte[] bytes = BitConverter.GetBytes(num2);
                buffer[0] = bytes[0];
                buffer[1] = bytes[1];
                // Starts at index 2 so the body lands just after the prefix. It copies exactly num
                // bytes.
                for (int i = 2; i < usedSize; i++)
                {
                    buffer[i] = buffer2[i - 2];
                }
                return errorType;
            }
            // On failure nothing is written to the caller's buffer, and usedSize is reset so a
            // stale length cannot be mistaken for a frame.
            usedSize = 0;
            return errorType;
        }

        /// <summary>
        /// The largest body pack can produce: 4+2+2+2+2 bytes of scalars plus the full 0x5000-byte
        /// array, giving 0x500c. It excludes the 2-byte prefix that Encode adds.
        /// </summary>
        public uint getMaxNetSize()
        {
            return 0x500c;
        }

        /// <summary>
        /// Checks that the buffer is non-empty and that size fits within it, then defers to the
        /// TdrReadBuf overload.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            return this.getSizeInfo(srcBuf, ref sizeInfo);
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Always reports that no size information is set. sizeInfo is never assigned, so
            // callers must not rely on it being updated.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        /// <summary>
        /// Wraps load over a raw array. usedSize is set from the read buffer whether or not load
        /// succeeded, so on error it shows how far reading got.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType errorType = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return errorType;
        }

        /// <summary>
        /// Reads the fixed-capacity layout. Unlike unpack, it always reads all 0x5000 content bytes
        /// whatever nResponseContentLen says, and it never range-checks that length. A full read
        /// consumes 0x500c bytes.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // disableEndian is called on the read buffer before any field is read. unpack makes no
            // such call, so the two paths can treat multi-byte fields differently depending on
            // TdrReadBuf.
            srcBuf.disableEndian();
            TdrError.ErrorType tDR_NO_ERROR = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 means use the current version. Values above CURRVERSION are clamped
            // down to it; cutVer is not used after this check.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            tDR_NO_ERROR = srcBuf.readUInt32(ref this.dwUin);
            if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = srcBuf.readInt16(ref this.nResultID);
            if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = srcBuf.readInt16(ref this.nResponseContentLen);
            if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            // Reallocates only if a caller replaced the array with a shorter one, since every one
            // of the 0x5000 slots is written below.
            if (this.szResponseContent.Length < 0x5000)
            {
                this.szResponseContent = new sbyte[0x5000];
            }
            // Reads a fixed count, so a source shorter than 0x500c bytes fails here with the read
            // buffer's error, after the earlier fields have already been overwritten.
            for (int i = 0; i < 0x5000; i++)
            {
                tDR_NO_ERROR = srcBuf.readInt8(ref this.szResponseContent[i]);
                if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return tDR_NO_ERROR;
                }
            }
            // Fields read before an error keep their new values, because each read stores directly
            // into the field and there is no rollback.
            tDR_NO_ERROR = srcBuf.readInt16(ref this.nTotalPkgNum);
            if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = srcBuf.readInt16(ref this.nCurPkgNo);
            if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            return tDR_NO_ERROR;
        }

        /// <summary>
        /// Wraps pack over a raw array of at least size bytes. buffer and usedSize are updated only
        /// on success, so a failed pack leaves usedSize as the caller had it.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType errorType = this.pack(ref destBuf, cutVer);
            if (errorType == TdrError.ErrorType.TDR_NO_ERROR)
            {
                // Rebinds the caller's reference to the write buffer's start array, which is how
                // the ref parameter reflects what was written.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return errorType;
        }

        /// <summary>
        /// Writes fields in wire order and stops at the first error. Anything already written stays
        /// in destBuf.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType tDR_NO_ERROR = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            tDR_NO_ERROR = destBuf.writeUInt32(this.dwUin);
            if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = destBuf.writeInt16(this.nResultID);
            if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = destBuf.writeInt16(this.nResponseContentLen);
            if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            // These checks run after the length has been written. An out-of-range length therefore
            // leaves its 2 bytes in destBuf before the error is returned.
            if (0 > this.nResponseContentLen)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (0x5000 < this.nResponseContentLen)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Fails when the array was replaced by one shorter than the declared length. It does
            // not write past the array.
            if (this.szResponseContent.Length < this.nResponseContentLen)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            // Writes only the used prefix. For example, a length of 3 writes three bytes and then
            // goes straight to nTotalPkgNum.
            for (int i = 0; i < this.nResponseContentLen; i++)
            {
                tDR_NO_ERROR = destBuf.writeInt8(this.szResponseContent[i]);
                if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return tDR_NO_ERROR;
                }
            }
            tDR_NO_ERROR = destBuf.writeInt16(this.nTotalPkgNum);
            if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = destBuf.writeInt16(this.nCurPkgNo);
            if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            return tDR_NO_ERROR;
        }

        /// <summary>
        /// Wraps unpack over a raw array. usedSize is taken from the read buffer even on error, so
        /// it reports the bytes consumed up to the failure.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType errorType = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return errorType;
        }

        /// <summary>
        /// Mirror of pack: reads the scalars, checks the content length, reads that many bytes,
        /// then reads the two package counters. It fails at the first short read or invalid length.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tDR_NO_ERROR = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            tDR_NO_ERROR = srcBuf.readUInt32(ref this.dwUin);
            if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = srcBuf.readInt16(ref this.nResultID);
            if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = srcBuf.readInt16(ref this.nResponseContentLen);
            if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            // A negative length read from the wire is rejected before it can be used as a loop
            // bound or array size.
            if (0 > this.nResponseContentLen)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (0x5000 < this.nResponseContentLen)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // The array only grows, and never shrinks. With the default 0x5000 capacity and the
            // range check above, this branch only runs if a caller installed a shorter array.
            if (this.szResponseContent.Length < this.nResponseContentLen)
            {
                this.szResponseContent = new sbyte[this.nResponseContentLen];
            }
            // Overwrites just the first nResponseContentLen bytes. Higher slots keep data from
            // earlier messages or loads.
            for (int i = 0; i < this.nResponseContentLen; i++)
            {
                tDR_NO_ERROR = srcBuf.readInt8(ref this.szResponseContent[i]);
                if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return tDR_NO_ERROR;
                }
            }
            tDR_NO_ERROR = srcBuf.readInt16(ref this.nTotalPkgNum);
            if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = srcBuf.readInt16(ref this.nCurPkgNo);
            if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            return tDR_NO_ERROR;
        }

        /// <summary>
        /// Renders the record into a fresh TdrVisualBuf and hands back its text. The text is
        /// returned even if rendering stopped early on an error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType errorType = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return errorType;
        }

        /// <summary>
        /// Prints each scalar through printVariable. The content array gets a header from
        /// printArray, then one 0x-prefixed two-digit hex item per used byte, then a single
        /// separator.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType tDR_NO_ERROR = TdrError.ErrorType.TDR_NO_ERROR;
            tDR_NO_ERROR = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwUin]", "{0:d}", new object[] { this.dwUin });
            if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nResultID]", "{0:d}", new object[] { this.nResultID });
            if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nResponseContentLen]", "{0:d}", new object[] { this.nResponseContentLen });
            if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            // The same range rule as pack, so an out-of-range length ends the text after the
            // nResponseContentLen line.
            if (0 > this.nResponseContentLen)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (0x5000 < this.nResponseContentLen)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            tDR_NO_ERROR = TdrBufUtil.printArray(ref destBuf, indent, separator, "[szResponseContent]", this.nResponseContentLen);
            if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            for (int i = 0; i < this.nResponseContentLen; i++)
            {
                tDR_NO_ERROR = destBuf.sprintf("0x{0:x2}", new object[] { this.szResponseContent[i] });
                if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return tDR_NO_ERROR;
                }
            }
            // The per-byte items carry no separator of their own. This one separator closes the
            // whole array line.
            tDR_NO_ERROR = destBuf.sprintf("{0}", new object[] { separator });
            if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nTotalPkgNum]", "{0:d}", new object[] { this.nTotalPkgNum });
            if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nCurPkgNo]", "{0:d}", new object[] { this.nCurPkgNo });
            if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            return tDR_NO_ERROR;
        }
    }

    /// <summary>
    /// Request record. The wire order is dwUin (4 bytes), chIsNoNeedRsp (1), chIsHTTPS (1), then
    /// three groups of a 2-byte length followed by that many bytes: szURL, szCGIPostPara and
    /// szCookie.
    /// </summary>
    public class CSimpleHttpRequestMsgPara : frame_encode_decode_interface, tsf4g_csharp_interface, IPackable, IUnpackable
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public uint dwUin;
        /// <summary>
        /// This one-byte field and the next are written and read as raw signed bytes, and visualize
        /// prints them in hex.
        /// </summary>
        public sbyte chIsNoNeedRsp;
        public sbyte chIsHTTPS;
        /// <summary>
        /// Each length field sets the byte count for the array after it. The valid range is
        /// 0..0x1000 for the URL and 0..0x2800 for the other two.
        /// </summary>
        public short nURLLen;
        public sbyte[] szURL;
        public short nCGIPostParaLen;
        public sbyte[] szCGIPostPara;
        public short nCookieLen;
        public sbyte[] szCookie;

        /// <summary>
        /// Capacities are 0x1000, 0x2800 and 0x2800 bytes. These match the upper bounds that pack
        /// and unpack enforce on the matching length fields.
        /// </summary>
        public CSimpleHttpRequestMsgPara()
        {
            this.szURL = new sbyte[0x1000];
            this.szCGIPostPara = new sbyte[0x2800];
            this.szCookie = new sbyte[0x2800];
            this.construct();
        }

        /// <summary>
        /// Sets nothing and always returns TDR_NO_ERROR. Fields keep the language defaults of zero
        /// from construction.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType tDR_NO_ERROR = TdrError.ErrorType.TDR_NO_ERROR;
            return tDR_NO_ERROR;
        }

        /// <summary>
        /// Same framing as the response Decode: it skips 2 bytes and unpacks size-2 bytes.
        /// </summary>
        public TdrError.ErrorType Decode(ref byte[] buffer, int size)
        {
            byte[] buffer2 = new byte[size];
            for (int i = 2; i < size; i++)
            {
                buffer2[i - 2] = buffer[i];
            }
            int usedSize = 0;
            return this.unpack(ref buffer2, size - 2, ref usedSize, 0);
        }

        /// <summary>
        /// Same framing as the response Encode. The largest body is 0x600c bytes, so a full frame
        /// needs a caller buffer of at least 0x600e bytes.
        /// </summary>
        public TdrError.ErrorType Encode(ref byte[] buffer, ref int usedSize)
        {
            int num = 0;
            byte[] buffer2 = new byte[0x7ffe];
            TdrError.ErrorType errorType = this.pack(ref buffer2, 0x7ffe, ref num, 0);
            if (errorType == TdrError.ErrorType.TDR_NO_ERROR)
            {
                usedSize = num + 2;
                short num2 = (short)usedSize;
                num2 = IPAddress.HostToNetworkOrder(num2);
                byte[] bytes = BitConverter.GetBytes(num2);
                buffer[0] = bytes[0];
                buffer[1] = bytes[1];
                for (int i = 2; i < usedSize; i++)
                {
                    buffer[i] = buffer2[i - 2];
                }
                return errorType;
            }
            usedSize = 0;
            return errorType;
        }

        /// <summary>
        /// 4+1+1 bytes of scalars plus three 2-byte lengths gives 12 (0xc), and the array
        /// capacities add 0x1000+0x2800+0x2800 = 0x6000. The total is 0x600c, without the frame
        /// prefix.
        /// </summary>
        public uint getMaxNetSize()
        {
            return 0x600c;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            return this.getSizeInfo(srcBuf, ref sizeInfo);
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType errorType = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return errorType;
        }

        /// <summary>
        /// Fixed-capacity read. Each array is read at full capacity regardless of its length field,
        /// and no length is range-checked, so a complete read consumes 0x600c bytes.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType tDR_NO_ERROR = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            tDR_NO_ERROR = srcBuf.readUInt32(ref this.dwUin);
            if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = srcBuf.readInt8(ref this.chIsNoNeedRsp);
            if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = srcBuf.readInt8(ref this.chIsHTTPS);
            if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = srcBuf.readInt16(ref this.nURLLen);
            if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            if (this.szURL.Length < 0x1000)
            {
                this.szURL = new sbyte[0x1000];
            }
            // All 0x1000 URL slots are read before nCGIPostParaLen. Because of this, the position
            // of every later field depends on the array's capacity, not on nURLLen.
            for (int i = 0; i < 0x1000; i++)
            {
                tDR_NO_ERROR = srcBuf.readInt8(ref this.szURL[i]);
                if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return tDR_NO_ERROR;
                }
            }
            tDR_NO_ERROR = srcBuf.readInt16(ref this.nCGIPostParaLen);
            if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            if (this.szCGIPostPara.Length < 0x2800)
            {
                this.szCGIPostPara = new sbyte[0x2800];
            }
            for (int j = 0; j < 0x2800; j++)
            {
                tDR_NO_ERROR = srcBuf.readInt8(ref this.szCGIPostPara[j]);
                if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return tDR_NO_ERROR;
                }
            }
            tDR_NO_ERROR = srcBuf.readInt16(ref this.nCookieLen);
            if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            if (this.szCookie.Length < 0x2800)
            {
                this.szCookie = new sbyte[0x2800];
            }
            for (int k = 0; k < 0x2800; k++)
            {
                tDR_NO_ERROR = srcBuf.readInt8(ref this.szCookie[k]);
                if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return tDR_NO_ERROR;
                }
            }
            return tDR_NO_ERROR;
        }

        /// <summary>
        /// Same contract as the response pack wrapper. buffer and usedSize change only when packing
        /// succeeds.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType errorType = this.pack(ref destBuf, cutVer);
            if (errorType == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return errorType;
        }

        /// <summary>
        /// Each array is preceded by its length. A length is written before it is validated, so on
        /// failure the stream ends just after the offending length field.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType tDR_NO_ERROR = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            tDR_NO_ERROR = destBuf.writeUInt32(this.dwUin);
            if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = destBuf.writeInt8(this.chIsNoNeedRsp);
            if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = destBuf.writeInt8(this.chIsHTTPS);
            if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = destBuf.writeInt16(this.nURLLen);
            if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            // The same three checks guard each array: not negative, not above capacity, and not
            // longer than the array currently held.
            if (0 > this.nURLLen)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (0x1000 < this.nURLLen)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            if (this.szURL.Length < this.nURLLen)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            // For example, nURLLen 5 writes bytes 0 to 4 of szURL, and the next 2 bytes are
            // nCGIPostParaLen.
            for (int i = 0; i < this.nURLLen; i++)
            {
                tDR_NO_ERROR = destBuf.writeInt8(this.szURL[i]);
                if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return tDR_NO_ERROR;
                }
            }
            tDR_NO_ERROR = destBuf.writeInt16(this.nCGIPostParaLen);
            if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            if (0 > this.nCGIPostParaLen)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (0x2800 < this.nCGIPostParaLen)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            if (this.szCGIPostPara.Length < this.nCGIPostParaLen)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            for (int j = 0; j < this.nCGIPostParaLen; j++)
            {
                tDR_NO_ERROR = destBuf.writeInt8(this.szCGIPostPara[j]);
                if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return tDR_NO_ERROR;
                }
            }
            tDR_NO_ERROR = destBuf.writeInt16(this.nCookieLen);
            if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            if (0 > this.nCookieLen)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (0x2800 < this.nCookieLen)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            if (this.szCookie.Length < this.nCookieLen)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            for (int k = 0; k < this.nCookieLen; k++)
            {
                tDR_NO_ERROR = destBuf.writeInt8(this.szCookie[k]);
                if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return tDR_NO_ERROR;
                }
            }
            return tDR_NO_ERROR;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType errorType = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return errorType;
        }

        /// <summary>
        /// Reads each length, validates it, then reads exactly that many bytes. The three arrays
        /// therefore sit back to back without padding.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tDR_NO_ERROR = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            tDR_NO_ERROR = srcBuf.readUInt32(ref this.dwUin);
            if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = srcBuf.readInt8(ref this.chIsNoNeedRsp);
            if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = srcBuf.readInt8(ref this.chIsHTTPS);
            if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = srcBuf.readInt16(ref this.nURLLen);
            if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            if (0 > this.nURLLen)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (0x1000 < this.nURLLen)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Grow-only reallocation, as in the response unpack. Bytes beyond the new length
            // remain from earlier use.
            if (this.szURL.Length < this.nURLLen)
            {
                this.szURL = new sbyte[this.nURLLen];
            }
            for (int i = 0; i < this.nURLLen; i++)
            {
                tDR_NO_ERROR = srcBuf.readInt8(ref this.szURL[i]);
                if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return tDR_NO_ERROR;
                }
            }
            tDR_NO_ERROR = srcBuf.readInt16(ref this.nCGIPostParaLen);
            if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            if (0 > this.nCGIPostParaLen)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (0x2800 < this.nCGIPostParaLen)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            if (this.szCGIPostPara.Length < this.nCGIPostParaLen)
            {
                this.szCGIPostPara = new sbyte[this.nCGIPostParaLen];
            }
            for (int j = 0; j < this.nCGIPostParaLen; j++)
            {
                tDR_NO_ERROR = srcBuf.readInt8(ref this.szCGIPostPara[j]);
                if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return tDR_NO_ERROR;
                }
            }
            // A failure here leaves the URL and post data already replaced, while szCookie still
            // holds the previous message's bytes.
            tDR_NO_ERROR = srcBuf.readInt16(ref this.nCookieLen);
            if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            if (0 > this.nCookieLen)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (0x2800 < this.nCookieLen)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            if (this.szCookie.Length < this.nCookieLen)
            {
                this.szCookie = new sbyte[this.nCookieLen];
            }
            for (int k = 0; k < this.nCookieLen; k++)
            {
                tDR_NO_ERROR = srcBuf.readInt8(ref this.szCookie[k]);
                if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return tDR_NO_ERROR;
                }
            }
            return tDR_NO_ERROR;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType errorType = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return errorType;
        }

        /// <summary>
        /// Prints dwUin and the lengths in decimal, and the two single-byte fields as 0x-prefixed
        /// hex. Each array is printed as a header from printArray, one hex item per used byte, and
        /// a closing separator.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType tDR_NO_ERROR = TdrError.ErrorType.TDR_NO_ERROR;
            tDR_NO_ERROR = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwUin]", "{0:d}", new object[] { this.dwUin });
            if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chIsNoNeedRsp]", "0x{0:x2}", new object[] { this.chIsNoNeedRsp });
            if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chIsHTTPS]", "0x{0:x2}", new object[] { this.chIsHTTPS });
            if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nURLLen]", "{0:d}", new object[] { this.nURLLen });
            if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            if (0 > this.nURLLen)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (0x1000 < this.nURLLen)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            tDR_NO_ERROR = TdrBufUtil.printArray(ref destBuf, indent, separator, "[szURL]", this.nURLLen);
            if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            for (int i = 0; i < this.nURLLen; i++)
            {
                tDR_NO_ERROR = destBuf.sprintf("0x{0:x2}", new object[] { this.szURL[i] });
                if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return tDR_NO_ERROR;
                }
            }
            tDR_NO_ERROR = destBuf.sprintf("{0}", new object[] { separator });
            if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nCGIPostParaLen]", "{0:d}", new object[] { this.nCGIPostParaLen });
            if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            if (0 > this.nCGIPostParaLen)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (0x2800 < this.nCGIPostParaLen)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            tDR_NO_ERROR = TdrBufUtil.printArray(ref destBuf, indent, separator, "[szCGIPostPara]", this.nCGIPostParaLen);
            if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            for (int j = 0; j < this.nCGIPostParaLen; j++)
            {
                tDR_NO_ERROR = destBuf.sprintf("0x{0:x2}", new object[] { this.szCGIPostPara[j] });
                if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return tDR_NO_ERROR;
                }
            }
            tDR_NO_ERROR = destBuf.sprintf("{0}", new object[] { separator });
            if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nCookieLen]", "{0:d}", new object[] { this.nCookieLen });
            if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            if (0 > this.nCookieLen)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (0x2800 < this.nCookieLen)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            tDR_NO_ERROR = TdrBufUtil.printArray(ref destBuf, indent, separator, "[szCookie]", this.nCookieLen);
            if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            for (int k = 0; k < this.nCookieLen; k++)
            {
                tDR_NO_ERROR = destBuf.sprintf("0x{0:x2}", new object[] { this.szCookie[k] });
                if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return tDR_NO_ERROR;
                }
            }
            // Closes the cookie array line, in the same way the URL and post-data lines are
            // closed.
            tDR_NO_ERROR = destBuf.sprintf("{0}", new object[] { separator });
            if (tDR_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            return tDR_NO_ERROR;
        }
    }
}
