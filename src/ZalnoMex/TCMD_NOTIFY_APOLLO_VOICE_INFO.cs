/*
 * Holds one record (room id, member id, room key, extra data, up to 16 NUL-terminated access
 * strings and up to 8 TSOTLVUNIT entries) and converts it to and from TDR byte buffers. The
 * byte-array overloads of pack, unpack and load only check the buffer, wrap it in a TdrWriteBuf or
 * TdrReadBuf and call the stream overloads that do the work. pack and unpack use a counted layout:
 * only nAccess_ip_count strings, each with a 4-byte length prefix, and nTLVNum units are sent.
 * load instead reads a fixed layout of all 16 strings at 128 bytes each and all 8 units. visualize
 * renders the same fields as text.
 */
using System;

namespace ZalnoMex
{
    /// <summary>
    /// The serializers read and write the public fields directly, so callers fill them in before
    /// pack and read them after unpack or load.
    /// </summary>
    public class TCMD_NOTIFY_APOLLO_VOICE_INFO : tsf4g_csharp_interface, tsf4g_tdr_csharp.IPackable, tsf4g_tdr_csharp.IUnpackable
    {
        /// <summary>
        /// Preallocates the full capacity: 16 buffers of 128 bytes and 8 empty units, matching the
        /// limits the counts are checked against. A fresh object can therefore be filled in place
        /// and packed without resizing.
        /// </summary>
        public TCMD_NOTIFY_APOLLO_VOICE_INFO()
        {
            aszAccess_ip_list = new byte[16][];
            for (int i = 0; i < this.aszAccess_ip_list.Length; i++)
            {
                aszAccess_ip_list[i] = new byte[128];
            }
            astTLVInfo = new TSOTLVUNIT[8];
            for (int i = 0; i < this.astTLVInfo.Length; i++)
            {
                astTLVInfo[i] = new TSOTLVUNIT();
            }
        }

        public UInt64 ullRoomid;
        public UInt32 dwMember_id;
        public UInt64 ullRoom_key;
        public UInt64 ullExtra_data;
        /// <summary>
        /// Number of leading aszAccess_ip_list entries in use. pack, unpack and visualize reject
        /// values below 0 or above 16, while load reads it without checking it.
        /// </summary>
        public Int16 nAccess_ip_count;
        /// <summary>
        /// Each entry is a NUL-terminated byte string, and pack accepts at most 127 bytes before
        /// the terminator so that it fits in LENGTH_aszAccess_ip_list.
        /// </summary>
        public byte[][] aszAccess_ip_list;
        /// <summary>
        /// Number of astTLVInfo units in use, limited to 0..8 by the same methods that check
        /// nAccess_ip_count.
        /// </summary>
        public Int16 nTLVNum;
        public TSOTLVUNIT[] astTLVInfo;
        /// <summary>
        /// Both versions are 1, so any cutVer ends as 1 after normalization and the too-small check
        /// cannot fire while both stay 1.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        /// <summary>
        /// Capacity of one access string including its terminator. unpack refuses a length prefix
        /// larger than this, and load reads exactly this many bytes per entry.
        /// </summary>
        public static readonly UInt32 LENGTH_aszAccess_ip_list = 128;
        /// <summary>
        /// Performs no setup and always reports success, because the constructor has already
        /// allocated the arrays.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            return ret;
        }


        /// <summary>
        /// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for a null or empty buffer or a size past its
        /// end. buffer and usedSize are updated only on success, so after an error usedSize keeps
        /// the caller's value.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null ||  buffer.GetLength(0) == 0 ||  size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf =  new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref   destBuf, cutVer);
            if (ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }


            return ret;
        }
        /// <summary>
        /// Writes the fields in declaration order; unpack must read them in exactly this order.
        /// Returns at the first failing step, leaving whatever was already written in destBuf.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 means the current version, and a newer request is clamped down: 0
            // becomes 1, 5 becomes 1, and 1 stays 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            Int32 i = 0;

            ret = destBuf.writeUInt64(ullRoomid);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = destBuf.writeUInt32(dwMember_id);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = destBuf.writeUInt64(ullRoom_key);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = destBuf.writeUInt64(ullExtra_data);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // The count is written before the checks below, so a rejected count is already in
            // destBuf when the error returns.
            ret = destBuf.writeInt16(nAccess_ip_count);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if (0 > (nAccess_ip_count))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (16 < (nAccess_ip_count))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Guards against a caller-supplied shorter array: for example, a count of 5 with a
            // 3-entry array returns TDR_ERR_VAR_ARRAY_CONFLICT instead of indexing past the end.
            if (aszAccess_ip_list.Length < nAccess_ip_count)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }

            for (i = 0; i < nAccess_ip_count; i++)
            {
                // Each string is sent as a 4-byte length slot followed by its bytes and a 0
                // terminator. The slot is reserved first and filled in afterwards, once the
                // written length is known.
                Int32 iSizePos3 = destBuf.getUsedSize();
               ret = destBuf.reserve(4);
               if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
               {
                   return ret;
               }
               Int32 iObjPos4 = destBuf.getUsedSize();

               Int32  iCount11 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(aszAccess_ip_list[i]);
               // A string of 128 or more bytes would not fit LENGTH_aszAccess_ip_list together
               // with its terminator, and unpack would refuse its prefix.
               if (iCount11 >= 128)
               {
                   return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
               }

               ret = destBuf.writeCString(aszAccess_ip_list[i], iCount11);
               if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
               {
                   return ret;
               }

                ret = destBuf.writeUInt8((byte)0);
                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
               Int32 iObjSize5 = destBuf.getUsedSize() - iObjPos4;
               // Writes at the saved slot position rather than at the end, back-patching the
               // length reserved above.
               ret = destBuf.writeUInt32((UInt32)iObjSize5, iSizePos3);
               if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
               {
                   return ret;
               }

            }

            ret = destBuf.writeInt16(nTLVNum);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if (0 > (nTLVNum))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (8 < (nTLVNum))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            if (astTLVInfo.Length < nTLVNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }

            for (i = 0; i < nTLVNum; i++)
            {
                // Each unit packs itself into the same stream with the cutVer already normalized
                // above.
                ret = this.astTLVInfo[i].pack( ref destBuf,  cutVer);
                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            }

            return ret;
        }

        /// <summary>
        /// Worst case for the counted layout: 30 bytes of scalars, 16 strings of a 4-byte prefix
        /// plus 128 bytes (2112), 2 bytes for nTLVNum and 8 × 68 (544) for the units, 2688 bytes in
        /// all.
        /// </summary>
        public UInt32 getMaxNetSize()
        {
            UInt32 size = 0;
            size += 8;
            size += 4;
            size += 8;
            size += 8;
            size += 2;
            size += 16 * 132;
            size += 2;
            size += 8 * 68;
            return size;
        }


        /// <summary>
        /// Same buffer checks as pack, but usedSize is set even when decoding fails, reporting how
        /// far the read got.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null|| buffer.GetLength(0) == 0 ||  size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf =  new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return ret;
        }
        /// <summary>
        /// Mirrors pack field for field and overwrites this object in place. After an error, the
        /// fields read so far hold new values and the rest keep old ones.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if ( 0 == cutVer ||  CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if( BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            Int32 i = 0;
            ret = srcBuf.readUInt64(ref ullRoomid);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readUInt32(ref dwMember_id);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readUInt64(ref ullRoom_key);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readUInt64(ref ullExtra_data);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt16(ref nAccess_ip_count);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if (0 > (nAccess_ip_count))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (16 < (nAccess_ip_count))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Grows the array only when it is too short, using 1-byte placeholders that the loop
            // below replaces. A longer array is kept, and entries past the count keep their old
            // contents.
            if (aszAccess_ip_list.Length < nAccess_ip_count)
            {
                aszAccess_ip_list = new byte[nAccess_ip_count][];
                for (int i_aszAccess_ip_list = 0; i_aszAccess_ip_list < nAccess_ip_count; i_aszAccess_ip_list++)
                {
                    aszAccess_ip_list[i_aszAccess_ip_list] = new byte[1];
                }
            }
            for (i = 0; i < nAccess_ip_count; i++)
            {
                 UInt32  iObjSize10 = 0;
                ret = srcBuf.readUInt32(ref iObjSize10);
                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                // A length prefix larger than the unread bytes is rejected before anything is
                // allocated for it.
                if (iObjSize10 >  srcBuf.getLeftSize())
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                }

                // Entries are grown to exactly the prefix length, never past 128, and never
                // shrunk. A 128-byte entry from the constructor is reused as is for a 9-byte
                // string.
                if (iObjSize10 > aszAccess_ip_list[i].GetLength(0))
                {
                    if (iObjSize10 <= LENGTH_aszAccess_ip_list)
                    {
                        aszAccess_ip_list[i] = new byte[iObjSize10];
                    }
                    else
                    {
                        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                    }
                }
                // A prefix of 0 cannot hold even the terminator. This check comes after the growth
                // step, which a 0 never triggers, and before any bytes are read.
                if (1 > iObjSize10)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                }
                ret = srcBuf.readCString(ref aszAccess_ip_list[i], (Int32)iObjSize10);
                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
                // The last byte read must be the terminator that pack appends.
                if (0 !=(aszAccess_ip_list[i][iObjSize10-1]))
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
                Int32 iCount12 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(aszAccess_ip_list[i]) + 1;
                if (iObjSize10 != iCount12)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
            }


            ret = srcBuf.readInt16(ref nTLVNum);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if (0 > (nTLVNum))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (8 < (nTLVNum))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Same growth rule as the strings: a short array is replaced by exactly nTLVNum fresh
            // units, and a longer one is kept with its extra units untouched.
            if (astTLVInfo.Length < nTLVNum)
            {
                astTLVInfo = new TSOTLVUNIT[nTLVNum];
                for (int i_astTLVInfo = 0; i_astTLVInfo < nTLVNum; i_astTLVInfo++)
                {
                    astTLVInfo[i_astTLVInfo] = new TSOTLVUNIT();
                }
            }
            for (i = 0; i < nTLVNum; i++)
            {
                ret = this.astTLVInfo[i].unpack(ref srcBuf,  cutVer);
                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            }

            return ret;
        }




        /// <summary>
        /// Buffer checks and usedSize reporting match unpack; only the layout read by the stream
        /// overload differs.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref  byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null|| buffer.GetLength(0) == 0 ||  size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf =  new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref   srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return ret;
        }
        /// <summary>
        /// Reads the fixed layout. Both counts are read as plain values, are not range-checked and
        /// do not bound the loops, so all 16 strings and all 8 units are read. disableEndian is
        /// called on srcBuf before the first read, so every read below, including the nested unit
        /// loads, uses that setting.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == (cutVer)) ||  (CURRVERSION < (cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION >  (cutVer)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            Int32 i = 0;
            ret = srcBuf.readUInt64(ref ullRoomid);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readUInt32(ref dwMember_id);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readUInt64(ref ullRoom_key);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readUInt64(ref ullExtra_data);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt16(ref nAccess_ip_count);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // Ensures 16 slots exist. Each slot shorter than 128 bytes is then replaced by a full
            // 128-byte buffer before reading.
            if (aszAccess_ip_list.Length < 16)
            {
                aszAccess_ip_list = new byte[16][];
                for (int i_aszAccess_ip_list = 0; i_aszAccess_ip_list < 16; i_aszAccess_ip_list++)
                {
                    aszAccess_ip_list[i_aszAccess_ip_list] = new byte[1];
                }
            }
            for (i = 0; i < 16; i++)
            {
                // Each string occupies exactly 128 bytes in this layout, whatever its text length,
                // so the 16 entries take 2048 bytes of the stream.
                Int32 iObjSize11 = 128;
                if (aszAccess_ip_list[i].GetLength(0) < iObjSize11)
                {
                    aszAccess_ip_list[i] = new byte[LENGTH_aszAccess_ip_list];
                }
                 {
                      ret = srcBuf.readCString(ref aszAccess_ip_list[i], iObjSize11);
                    if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return ret;
                    }

                 }
            }
            ret = srcBuf.readInt16(ref nTLVNum);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // All 8 units are loaded regardless of nTLVNum, which this layout carries but does not
            // use as a bound.
            if (astTLVInfo.Length < 8)
            {
                astTLVInfo = new TSOTLVUNIT[8];
                for (int i_astTLVInfo = 0; i_astTLVInfo < 8; i_astTLVInfo++)
                {
                    astTLVInfo[i_astTLVInfo] = new TSOTLVUNIT();
                }
            }
            for (i = 0; i < 8; i++)
            {
             ret = astTLVInfo[i].load(ref srcBuf,  cutVer);
                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            }

            return ret;
        }
        /// <summary>
        /// The text is copied to buffer even when rendering fails, so it then holds only the fields
        /// printed before the error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, Int32 indent,char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf =  new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
 

            return ret;
        }


        /// <summary>
        /// Prints the fields in declaration order through TdrBufUtil. The counts are range-checked
        /// as in pack, and an out-of-range count stops output right after the count itself has been
        /// printed.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, Int32 indent,char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf,indent, separator, "[ullRoomid]", "{0:d}",ullRoomid);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf,indent, separator, "[dwMember_id]", "{0:d}",dwMember_id);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf,indent, separator, "[ullRoom_key]", "{0:d}",ullRoom_key);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf,indent, separator, "[ullExtra_data]", "{0:d}",ullExtra_data);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf,indent, separator, "[nAccess_ip_count]", "{0:d}",nAccess_ip_count);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if (0 > (nAccess_ip_count))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (16 < (nAccess_ip_count))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for (int i = 0; i < nAccess_ip_count; i++)
            {
                //! 几个特殊变长字符串做一下特殊处理。
                ret = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[aszAccess_ip_list]", i,
                                                              aszAccess_ip_list[i]);
                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf,indent, separator, "[nTLVNum]", "{0:d}",nTLVNum);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if (0 > (nTLVNum))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (8 < (nTLVNum))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for (int i = 0; i < nTLVNum; i++)
            {
                // Null units are skipped, so the printed indices can have gaps.
                if (null == astTLVInfo[i])
                {
                    continue;
                }
                // Prints an indexed header line for the unit before the unit prints its own
                // fields.
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[astTLVInfo]", i,true);
                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
                // A negative indent is passed to the unit unchanged. Otherwise nested fields go
                // one level deeper; for example, indent 2 gives the unit's fields indent 3.
                if (0 > (indent))
                {
                    ret = astTLVInfo[i].visualize( ref destBuf,  indent,  separator);
                }
                else
                {
                    ret = astTLVInfo[i].visualize( ref destBuf,  indent + 1,  separator);
                }
                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            return ret;
        }

        
        /// <summary>
        /// Builds a read buffer and delegates. Because the stream overload never sets sizeInfo, the
        /// result is always either TDR_ERR_INVALID_BUFFER_PARAMETER or
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or changing
        /// sizeInfo.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }
}
