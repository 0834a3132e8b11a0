/*
 * Converts a resource file header between its fields and byte buffers, and renders it as text.
 * pack and unpack use a compact layout in which each of the three byte-string fields is a 4-byte
 * length followed by its bytes and a zero terminator. load reads a fixed-width layout in which
 * those strings fill their whole 36, 32 and 36 bytes. Each path first normalises cutVer and
 * handles a field only when its VERSION_ constant is at most cutVer, so older layouts leave out
 * later fields. The byte[] overloads check the buffer, wrap it and delegate to the buffer-based
 * overloads.
 */
using System;

namespace ResConv
{
	#pragma warning disable 162
    /// <summary>
    /// PackableScriptor
    /// </summary>
	public class TResHead : ApolloTdr.NonTlv.IPackable, ApolloTdr.NonTlv.IUnpackable, ApolloTdr.NonTlv.tsf4g_csharp_interface
	{
	    /// <summary>
	    /// These four ints are present at every version and are always the first 16 bytes in pack,
	    /// unpack and load.
	    /// </summary>
	    public int iMagic;
	    public int iVersion;
	    public int iUnit;
	    public int iCount;
	    /// <summary>
	    /// Fixed 36-byte array holding a zero-terminated byte string. pack accepts at most 35 bytes
	    /// before the first zero, so the terminator fits.
	    /// </summary>
	    public byte[] szMetalibHash;
	    public int iResVersion;
	    /// <summary>
	    /// Serialised as an unsigned 64-bit value from version 4. visualize prints it as a
	    /// date-time rather than a number.
	    /// </summary>
	    public ulong tCreateTime;
	    /// <summary>
	    /// 32-byte zero-terminated byte string that defaults to the ASCII bytes of "GBK" in
	    /// construct, and also whenever the chosen version predates the field.
	    /// </summary>
	    public byte[] szResEncording;
	    /// <summary>
	    /// 36-byte zero-terminated byte string, present only from version 5.
	    /// </summary>
	    public byte[] szContentHash;
		/// <summary>
		/// Default constructor 
		/// </summary>
		public TResHead()
		{
	        // New arrays are zero-filled, so each string field starts as an empty C string. These
	        // sizes are the limits checked in pack and unpack and the fixed widths that load
	        // reads.
	        szMetalibHash = new byte[36];
	        szResEncording = new byte[32];
	        szContentHash = new byte[36];
		}

	    /// <summary>
	    /// A cutVer of 0, or any value above CURRVERSION, is treated as CURRVERSION, which is the
	    /// full layout. BASEVERSION is the lowest accepted value.
	    /// </summary>
	    public static readonly uint BASEVERSION = 1;
	    public static readonly uint CURRVERSION = 5;

	    /// <summary>
	    /// Version from which each field appears in the serialised form; tCreateTime and
	    /// szResEncording both join at version 4. For example, cutVer 3 carries the four ints,
	    /// szMetalibHash and iResVersion, but none of the later fields.
	    /// </summary>
	    public static readonly uint VERSION_szMetalibHash = 2;
	    public static readonly uint VERSION_iResVersion = 3;
	    public static readonly uint VERSION_tCreateTime = 4;
	    public static readonly uint VERSION_szResEncording = 4;
	    public static readonly uint VERSION_szContentHash = 5;

	    #region tsf4g_csharp_interface Members

	    /// <summary>
	    /// Resets the numeric fields to zero and sets szResEncording to "GBK"; the two hash arrays
	    /// are left as they are. Only the three ASCII bytes are copied, so the terminator comes
	    /// from the array byte that follows them, which is zero for a new instance.
	    /// </summary>
	    public ApolloTdr.NonTlv.TdrError.ErrorType construct()
	    {
		    ApolloTdr.NonTlv.TdrError.ErrorType iRet = ApolloTdr.NonTlv.TdrError.ErrorType.TDR_NO_ERROR;

	        iMagic = 0;
	        iVersion = 0;
	        iUnit = 0;
	        iCount = 0;
	        iResVersion = (int)0;
	        tCreateTime = (ulong)0;
	        {
	            string strValue = "GBK";
	            byte[] bytes = System.Text.Encoding.ASCII.GetBytes(strValue);
	            // The "- 1" keeps the last slot free for a terminator. Three bytes against a
	            // 32-byte array (31 usable) passes this check.
	            if (bytes.GetLength(0) > szResEncording.GetLength(0) - 1)
	            {
	                return ApolloTdr.NonTlv.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
	            }
	            for (int i = 0; i < bytes.GetLength(0); ++i)
	            {
	                szResEncording[i] = bytes[i];
	            }
	        }

		    return iRet;
	    }

	    /// <summary>
	    /// Byte-array entry point for the compact layout. It rejects a null, empty or too-small
	    /// buffer and packs through a write buffer. Only on success does it hand back the buffer
	    /// reference and the number of bytes written; on failure usedSize is left unchanged.
	    /// </summary>
	    public ApolloTdr.NonTlv.TdrError.ErrorType pack(ref byte[] buffer,
			    int size,
			    ref int usedSize,
			    uint cutVer)
	    {
	        if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
	        {
			    return ApolloTdr.NonTlv.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }

	        ApolloTdr.NonTlv.TdrWriteBuf destBuf = new ApolloTdr.NonTlv.TdrWriteBuf(ref buffer, size);

		    ApolloTdr.NonTlv.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

		    if (iRet == 0)
		    {
			    // buffer is reassigned from the write buffer, so callers should read the returned
			    // reference after packing.
			    buffer = destBuf.getBeginPtr();
			    usedSize = destBuf.getUsedSize();
		    }

		    return iRet;
	    }

	    /// <summary>
	    /// Writes the fields in fixed order and stops at the first write error, returning its code.
	    /// Example at cutVer 5, with both hashes empty and the encoding "GBK": 16 bytes of ints,
	    /// 4+1 for szMetalibHash, 4 for iResVersion, 8 for tCreateTime, 4+4 for szResEncording and
	    /// 4+1 for szContentHash, 46 bytes in all.
	    /// </summary>
	    public ApolloTdr.NonTlv.TdrError.ErrorType pack(ref ApolloTdr.NonTlv.TdrWriteBuf destBuf,
				    uint cutVer)
	    {
		    ApolloTdr.NonTlv.TdrError.ErrorType iRet = ApolloTdr.NonTlv.TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
		    {
			    cutVer = CURRVERSION;
		    }

		    if (BASEVERSION > cutVer)
		    {
			    return ApolloTdr.NonTlv.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }

	        iRet = destBuf.writeInt32(iMagic);
	        if (iRet != 0)
	        {
	            return iRet;
	        }

	        iRet = destBuf.writeInt32(iVersion);
	        if (iRet != 0)
	        {
	            return iRet;
	        }

	        iRet = destBuf.writeInt32(iUnit);
	        if (iRet != 0)
	        {
	            return iRet;
	        }

	        iRet = destBuf.writeInt32(iCount);
	        if (iRet != 0)
	        {
	            return iRet;
	        }


		    if (VERSION_szMetalibHash <= cutVer)
		    {
	            // Reserves a 4-byte slot for the length and writes the string. It then back-fills
	            // the slot with the byte count measured from iBeginPos, which includes the
	            // terminator, so an empty string gets length 1.
	            int iTopLenPos = destBuf.getUsedSize();
	            iRet = destBuf.reserve(sizeof(Int32));
	            if (iRet != 0)
	            {
	                return iRet;
	            }

	            int iBeginPos = destBuf.getUsedSize();
				// cstrlen counts the bytes before the first zero. A count equal to the array
				// length means there is no zero inside the array, and that case is rejected, so at
				// most 35 bytes go out.
				int iUnitCount = ApolloTdr.NonTlv.TdrTypeUtil.cstrlen(szMetalibHash);
				if (iUnitCount >= szMetalibHash.GetLength(0))
				{
					return ApolloTdr.NonTlv.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}

	            iRet = destBuf.writeCString(szMetalibHash,iUnitCount);
	            if (iRet != 0)
	            {
	                return iRet;
	            }

	            iRet = destBuf.writeUInt8(0);//带上结尾0
	            if (iRet != 0)
	            {
	                return iRet;
	            }

	            int iTailPos = destBuf.getUsedSize();
	            uint strLen = (uint)(iTailPos - iBeginPos);
	            // Writes at the remembered position rather than at the current end, filling the
	            // reserved prefix.
	            iRet = destBuf.writeUInt32(strLen,iTopLenPos);
	            if (iRet != 0)
	            {
	                return iRet;
	            }
		    }


		    if (VERSION_iResVersion <= cutVer)
		    {
	            iRet = destBuf.writeInt32(iResVersion);
	            if (iRet != 0)
	            {
	                return iRet;
	            }
		    }


		    if (VERSION_tCreateTime <= cutVer)
		    {
	            iRet = destBuf.writeUInt64(tCreateTime);
	            if (iRet != 0)
	            {
	                return iRet;
	            }
		    }


		    // Uses the same length-prefixed scheme, bounded by the 32-byte array. With the default
		    // "GBK" it writes the prefix value 4 followed by 4 bytes.
		    if (VERSION_szResEncording <= cutVer)
		    {
	            int iTopLenPos = destBuf.getUsedSize();
	            iRet = destBuf.reserve(sizeof(Int32));
	            if (iRet != 0)
	            {
	                return iRet;
	            }

	            int iBeginPos = destBuf.getUsedSize();
				int iUnitCount = ApolloTdr.NonTlv.TdrTypeUtil.cstrlen(szResEncording);
				if (iUnitCount >= szResEncording.GetLength(0))
				{
					return ApolloTdr.NonTlv.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}

	            iRet = destBuf.writeCString(szResEncording,iUnitCount);
	            if (iRet != 0)
	            {
	                return iRet;
	            }

	            iRet = destBuf.writeUInt8(0);//带上结尾0
	            if (iRet != 0)
	            {
	                return iRet;
	            }

	            int iTailPos = destBuf.getUsedSize();
	            uint strLen = (uint)(iTailPos - iBeginPos);
	            iRet = destBuf.writeUInt32(strLen,iTopLenPos);
	            if (iRet != 0)
	            {
	                return iRet;
	            }
		    }


		    // Uses the same scheme again with the 36-byte limit, allowing at most 35 bytes before
		    // the terminator.
		    if (VERSION_szContentHash <= cutVer)
		    {
	            int iTopLenPos = destBuf.getUsedSize();
	            iRet = destBuf.reserve(sizeof(Int32));
	            if (iRet != 0)
	            {
	                return iRet;
	            }

	            int iBeginPos = destBuf.getUsedSize();
				int iUnitCount = ApolloTdr.NonTlv.TdrTypeUtil.cstrlen(szContentHash);
				if (iUnitCount >= szContentHash.GetLength(0))
				{
					return ApolloTdr.NonTlv.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}

	            iRet = destBuf.writeCString(szContentHash,iUnitCount);
	            if (iRet != 0)
	            {
	                return iRet;
	            }

	            iRet = destBuf.writeUInt8(0);//带上结尾0
	            if (iRet != 0)
	            {
	                return iRet;
	            }

	            int iTailPos = destBuf.getUsedSize();
	            uint strLen = (uint)(iTailPos - iBeginPos);
	            iRet = destBuf.writeUInt32(strLen,iTopLenPos);
	            if (iRet != 0)
	            {
	                return iRet;
	            }
		    }


		    return iRet;
	    }

	    /// <summary>
	    /// Byte-array entry point for the compact layout. Unlike pack, it sets usedSize to the
	    /// bytes consumed even when unpacking fails, which shows how far reading got.
	    /// </summary>
	    public ApolloTdr.NonTlv.TdrError.ErrorType unpack(ref byte[] buffer,
			    int size,
			    ref int usedSize,
			    uint cutVer)
	    {
	        if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
	        {
			    return ApolloTdr.NonTlv.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }

	        ApolloTdr.NonTlv.TdrReadBuf srcBuf = new ApolloTdr.NonTlv.TdrReadBuf(ref buffer, size);

		    ApolloTdr.NonTlv.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

		    usedSize = srcBuf.getUsedSize();

		    return iRet;
	    }

	    /// <summary>
	    /// Reads the fields in the order pack writes them and returns the first error. Fields newer
	    /// than cutVer get defaults: iResVersion and tCreateTime become zero and szResEncording
	    /// becomes "GBK". szMetalibHash and szContentHash keep their previous contents.
	    /// </summary>
	    public ApolloTdr.NonTlv.TdrError.ErrorType unpack(ref ApolloTdr.NonTlv.TdrReadBuf srcBuf,
				    uint cutVer)
	    {
		    ApolloTdr.NonTlv.TdrError.ErrorType iRet = ApolloTdr.NonTlv.TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
		    {
			    cutVer = CURRVERSION;
		    }

		    if (BASEVERSION > cutVer)
		    {
			    return ApolloTdr.NonTlv.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }

	        iRet = srcBuf.readInt32(ref iMagic);
	        if (iRet != 0)
	        {
	            return iRet;
	        }

	        iRet = srcBuf.readInt32(ref iVersion);
	        if (iRet != 0)
	        {
	            return iRet;
	        }

	        iRet = srcBuf.readInt32(ref iUnit);
	        if (iRet != 0)
	        {
	            return iRet;
	        }

	        iRet = srcBuf.readInt32(ref iCount);
	        if (iRet != 0)
	        {
	            return iRet;
	        }


		    if (VERSION_szMetalibHash <= cutVer)
		    {
	            // The length prefix must fit in what remains of srcBuf and must not exceed the
	            // 36-byte array. It must also be at least 1, because it counts the terminator.
	            uint iUnitCount = 0;
	            iRet = srcBuf.readUInt32(ref iUnitCount);
	            if (iRet != 0)
	            {
	                return iRet;
	            }
	            if (iUnitCount > srcBuf.getLeftSize())
	            {
	                return ApolloTdr.NonTlv.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
	            }
	            if (iUnitCount > szMetalibHash.GetLength(0))
	            {
	                return ApolloTdr.NonTlv.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
	            }
	            if (1 > iUnitCount)
	            {
	                return ApolloTdr.NonTlv.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
	            }

	            iRet = srcBuf.readCString(ref szMetalibHash, (int)iUnitCount);
	            if (iRet != 0)
	            {
	                return iRet;
	            }

	            // Two consistency checks follow: the last byte read must be zero, and the first
	            // zero must be that last byte. With a prefix of 4, "GBK\0" passes (cstrlen 3 + 1 =
	            // 4). "G\0K\0" fails, because cstrlen gives 1 and 1 + 1 = 2 differs from 4.
	            if (szMetalibHash[iUnitCount - 1] != 0)
	            {
	                return ApolloTdr.NonTlv.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
	            }

				int iCalcLen = ApolloTdr.NonTlv.TdrTypeUtil.cstrlen(szMetalibHash) + 1;
	            if (iUnitCount != iCalcLen)
	            {
	                return ApolloTdr.NonTlv.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
	            }
	        }


		    if (VERSION_iResVersion <= cutVer)
		    {
	            iRet = srcBuf.readInt32(ref iResVersion);
	            if (iRet != 0)
	            {
	                return iRet;
	            }
		    }
			else
			{
                // The chosen version predates this field, so it is reset rather than kept from an
                // earlier read.
                iResVersion = (int)0;
			}


		    if (VERSION_tCreateTime <= cutVer)
		    {
	            iRet = srcBuf.readUInt64(ref tCreateTime);
	            if (iRet != 0)
	            {
	                return iRet;
	            }
		    }
			else
			{
                tCreateTime = (ulong)0;
			}


		    if (VERSION_szResEncording <= cutVer)
		    {
	            // Applies the same length and terminator checks as szMetalibHash, bounded by the
	            // 32-byte array.
	            uint iUnitCount = 0;
	            iRet = srcBuf.readUInt32(ref iUnitCount);
	            if (iRet != 0)
	            {
	                return iRet;
	            }
	            if (iUnitCount > srcBuf.getLeftSize())
	            {
	                return ApolloTdr.NonTlv.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
	            }
	            if (iUnitCount > szResEncording.GetLength(0))
	            {
	                return ApolloTdr.NonTlv.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
	            }
	            if (1 > iUnitCount)
	            {
	                return ApolloTdr.NonTlv.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
	            }

	            iRet = srcBuf.readCString(ref szResEncording, (int)iUnitCount);
	            if (iRet != 0)
	            {
	                return iRet;
	            }

	            if (szResEncording[iUnitCount - 1] != 0)
	            {
	                return ApolloTdr.NonTlv.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
	            }

				int iCalcLen = ApolloTdr.NonTlv.TdrTypeUtil.cstrlen(szResEncording) + 1;
	            if (iUnitCount != iCalcLen)
	            {
	                return ApolloTdr.NonTlv.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
	            }
	        }
			else
			{
                {
                    // The field is absent from the chosen version, so the default encoding name is
                    // written in, as in construct.
                    string strValue = "GBK";
                    byte[] bytes = System.Text.Encoding.ASCII.GetBytes(strValue);
                    if (bytes.GetLength(0) > szResEncording.GetLength(0) - 1)
                    {
                        return ApolloTdr.NonTlv.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                    }
                    for (int i = 0; i < bytes.GetLength(0); ++i)
                    {
                        szResEncording[i] = bytes[i];
                    }
                }
			}


		    if (VERSION_szContentHash <= cutVer)
		    {
	            // Applies the same checks, bounded by 36 bytes. When the version predates this
	            // field, nothing is read and the array is not touched.
	            uint iUnitCount = 0;
	            iRet = srcBuf.readUInt32(ref iUnitCount);
	            if (iRet != 0)
	            {
	                return iRet;
	            }
	            if (iUnitCount > srcBuf.getLeftSize())
	            {
	                return ApolloTdr.NonTlv.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
	            }
	            if (iUnitCount > szContentHash.GetLength(0))
	            {
	                return ApolloTdr.NonTlv.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
	            }
	            if (1 > iUnitCount)
	            {
	                return ApolloTdr.NonTlv.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
	            }

	            iRet = srcBuf.readCString(ref szContentHash, (int)iUnitCount);
	            if (iRet != 0)
	            {
	                return iRet;
	            }

	            if (szContentHash[iUnitCount - 1] != 0)
	            {
	                return ApolloTdr.NonTlv.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
	            }

				int iCalcLen = ApolloTdr.NonTlv.TdrTypeUtil.cstrlen(szContentHash) + 1;
	            if (iUnitCount != iCalcLen)
	            {
	                return ApolloTdr.NonTlv.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
	            }
	        }


	        return iRet;
	    }

	    /// <summary>
	    /// Byte-array entry point for the fixed-width layout. Like unpack, it reports the bytes
	    /// consumed in usedSize whether or not loading succeeds.
	    /// </summary>
	    public ApolloTdr.NonTlv.TdrError.ErrorType load(ref byte[] buffer,
			    int size,
			    ref int usedSize,
			    uint cutVer)
	    {
	        if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
	        {
			    return ApolloTdr.NonTlv.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }

	        ApolloTdr.NonTlv.TdrReadBuf srcBuf = new ApolloTdr.NonTlv.TdrReadBuf(ref buffer, size);

		    ApolloTdr.NonTlv.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

		    usedSize = srcBuf.getUsedSize();

		    return iRet;
	    }

	    /// <summary>
	    /// Reads the fixed-width form, which has no length prefixes; each string field takes
	    /// exactly its array size. It calls disableEndian on srcBuf before reading, which unpack
	    /// does not. At cutVer 5 a complete header spans 16 + 36 + 4 + 8 + 32 + 36 = 132 bytes.
	    /// Defaults for fields newer than cutVer match unpack.
	    /// </summary>
	    public ApolloTdr.NonTlv.TdrError.ErrorType load(ref ApolloTdr.NonTlv.TdrReadBuf srcBuf,
				    uint cutVer)
	    {
		    srcBuf.disableEndian();

		    ApolloTdr.NonTlv.TdrError.ErrorType iRet = ApolloTdr.NonTlv.TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
		    {
			    cutVer = CURRVERSION;
		    }

		    if (BASEVERSION > cutVer)
		    {
			    return ApolloTdr.NonTlv.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }

	        iRet = srcBuf.readInt32(ref iMagic);
	        if (iRet != 0)
	        {
	            return iRet;
	        }

	        iRet = srcBuf.readInt32(ref iVersion);
	        if (iRet != 0)
	        {
	            return iRet;
	        }

	        iRet = srcBuf.readInt32(ref iUnit);
	        if (iRet != 0)
	        {
	            return iRet;
	        }

	        iRet = srcBuf.readInt32(ref iCount);
	        if (iRet != 0)
	        {
	            return iRet;
	        }


		    if (VERSION_szMetalibHash <= cutVer)
		    {
				// Reads all 36 bytes with no terminator or length-consistency checks, unlike
				// unpack.
				int iUnitCount = 36;
	            iRet = srcBuf.readCString(ref szMetalibHash, (int)iUnitCount);
	            if (iRet != 0)
	            {
	                return iRet;
	            }
	        }


		    if (VERSION_iResVersion <= cutVer)
		    {
	            iRet = srcBuf.readInt32(ref iResVersion);
	            if (iRet != 0)
	            {
	                return iRet;
	            }
		    }
			else
			{
                iResVersion = (int)0;
			}


		    if (VERSION_tCreateTime <= cutVer)
		    {
	            iRet = srcBuf.readUInt64(ref tCreateTime);
	            if (iRet != 0)
	            {
	                return iRet;
	            }
		    }
			else
			{
                tCreateTime = (ulong)0;
			}


		    if (VERSION_szResEncording <= cutVer)
		    {
				// Reads the full 32-byte block with no terminator check.
				int iUnitCount = 32;
	            iRet = srcBuf.readCString(ref szResEncording, (int)iUnitCount);
	            if (iRet != 0)
	            {
	                return iRet;
	            }
	        }
			else
			{
                {
                    string strValue = "GBK";
                    byte[] bytes = System.Text.Encoding.ASCII.GetBytes(strValue);
                    if (bytes.GetLength(0) > szResEncording.GetLength(0) - 1)
                    {
                        return ApolloTdr.NonTlv.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                    }
                    for (int i = 0; i < bytes.GetLength(0); ++i)
                    {
                        szResEncording[i] = bytes[i];
                    }
                }
			}


		    if (VERSION_szContentHash <= cutVer)
		    {
				// Reads the full 36-byte block. This is the last field, so at cutVer 5 reading
				// ends 132 bytes after the start.
				int iUnitCount = 36;
	            iRet = srcBuf.readCString(ref szContentHash, (int)iUnitCount);
	            if (iRet != 0)
	            {
	                return iRet;
	            }
	        }


	        return iRet;
	    }

		/// <summary>
		/// Builds a fresh text buffer, fills it and returns its text through buffer. The text is
		/// assigned even when printing stopped on an error, so it may be partial.
		/// </summary>
		public ApolloTdr.NonTlv.TdrError.ErrorType visualize(ref string buffer,
		                                                     int indent,
		                                                     char separator)
		{
			ApolloTdr.NonTlv.TdrVisualBuf destVisualBuf = new ApolloTdr.NonTlv.TdrVisualBuf();

			ApolloTdr.NonTlv.TdrError.ErrorType iRet = visualize(ref destVisualBuf, indent, separator);

			buffer = destVisualBuf.getVisualBuf();

			return iRet;
		}

		/// <summary>
		/// Prints every field, including those newer than the version used to read it, in
		/// serialisation order with the given indent and separator. It stops at the first print
		/// error.
		/// </summary>
		public ApolloTdr.NonTlv.TdrError.ErrorType visualize(ref ApolloTdr.NonTlv.TdrVisualBuf destBuf,
		                                                     int indent,
		                                                     char separator)
		{
			ApolloTdr.NonTlv.TdrError.ErrorType iRet = ApolloTdr.NonTlv.TdrError.ErrorType.TDR_NO_ERROR;

            iRet = ApolloTdr.NonTlv.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iMagic]","{0:d}",iMagic);
            if (iRet != 0)
            {
                return iRet;
            }

            iRet = ApolloTdr.NonTlv.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iVersion]","{0:d}",iVersion);
            if (iRet != 0)
            {
                return iRet;
            }

            iRet = ApolloTdr.NonTlv.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iUnit]","{0:d}",iUnit);
            if (iRet != 0)
            {
                return iRet;
            }

            iRet = ApolloTdr.NonTlv.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iCount]","{0:d}",iCount);
            if (iRet != 0)
            {
                return iRet;
            }


			iRet = ApolloTdr.NonTlv.TdrBufUtil.printString(ref destBuf, indent, separator, "[szMetalibHash]", szMetalibHash);
			if (iRet != 0)
			{
			    return iRet;
			}


            iRet = ApolloTdr.NonTlv.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iResVersion]","{0:d}",iResVersion);
            if (iRet != 0)
            {
                return iRet;
            }


            // tCreateTime goes through the date-time printer instead of the numeric format used
            // for the integer fields.
            iRet = ApolloTdr.NonTlv.TdrBufUtil.printTdrDateTime(ref destBuf,indent,separator,"[tCreateTime]", tCreateTime);
            if (iRet != 0)
            {
                return iRet;
            }


			iRet = ApolloTdr.NonTlv.TdrBufUtil.printString(ref destBuf, indent, separator, "[szResEncording]", szResEncording);
			if (iRet != 0)
			{
			    return iRet;
			}


			iRet = ApolloTdr.NonTlv.TdrBufUtil.printString(ref destBuf, indent, separator, "[szContentHash]", szContentHash);
			if (iRet != 0)
			{
			    return iRet;
			}


		    return iRet;
		}

	    /// <summary>
	    /// Checks the buffer length against size and wraps the buffer, but the overload it calls
	    /// reports that no size information is defined.
	    /// </summary>
	    public ApolloTdr.NonTlv.TdrError.ErrorType getSizeInfo(byte[] buffer,
			    int size,
			    ref uint sizeInfo)
	    {
	        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
	        {
			    return ApolloTdr.NonTlv.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }

	        ApolloTdr.NonTlv.TdrReadBuf srcBuf = new ApolloTdr.NonTlv.TdrReadBuf(ref buffer, size);

		    ApolloTdr.NonTlv.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

		    return iRet;
	    }

	    /// <summary>
	    /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input and leaves sizeInfo unchanged.
	    /// </summary>
	    public ApolloTdr.NonTlv.TdrError.ErrorType getSizeInfo(ApolloTdr.NonTlv.TdrReadBuf srcBuf,
			    ref uint sizeInfo)
	    {
		    return ApolloTdr.NonTlv.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	    }

	    #endregion
	}
	#pragma warning restore 162
}
