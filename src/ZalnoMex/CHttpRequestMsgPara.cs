/*
 * Serializes one request record (a uint32 id, two one-byte flags and five byte arrays, each with
 * its own length field) to and from a binary buffer through the tsf4g_tdr_csharp buffer types, and
 * can print it as text. Encode calls pack on a scratch array and adds a two-byte total-length
 * prefix; Decode drops that prefix and calls unpack, which writes straight into this object's
 * public fields. pack and unpack both walk the fields in one fixed order, stop at the first
 * non-success error code and return it. load reads a separate fixed-width layout in which each
 * array fills its whole capacity. visualize prints the fields in the same order as pack.
 */
using System;

using tsf4g_tdr_csharp;

namespace ZalnoMex
{
/// <summary>
/// One instance is both the source for encoding and the target for decoding, so a Decode or unpack
/// call overwrites whatever the fields held before.
/// </summary>
public class CHttpRequestMsgPara : frame_encode_decode_interface, tsf4g_csharp_interface, IPackable, IUnpackable
{
  

  /// <summary>
  /// BASEVERSION and CURRVERSION are both 1, so every cutVer passed to pack, unpack or load ends up
  /// as 1: 0 and anything above 1 are replaced by CURRVERSION, and nothing is left below
  /// BASEVERSION.
  /// </summary>
  public static readonly uint BASEVERSION = 1;
  public static readonly uint CURRVERSION = 1;
   
  public uint		dwUin;   // 用户UIN号

  /// <summary>
  /// Only stored and sent; no method here branches on this value.
  /// </summary>
  public sbyte		chIsNoNeedRsp;   // 1 -- 该请求只是传递到后台并不需要返回

  public sbyte		chIsHTTPS;   // 是否HTTPS协议

  /// <summary>
  /// Count of bytes of szDomainName that pack, unpack and visualize use. It must be 0 to 64, and
  /// for pack it must not exceed the array's length. The same rule holds for the other four length
  /// fields with their own caps of 256, 1024, 10240 and 10240.
  /// </summary>
  public short		nDomainNameLen;   // 访问的域名长度

  public sbyte []	szDomainName;   // 访问的域名
  public short		nCGIPathNameLen;   // 访问的CGI得路径名长度

  public sbyte []	szCGIPathName;   // 访问的CGI得路径名
  public short		nCGIQueryParaLen;   // 访问的CGI得Query String参数长度

  public sbyte []	szCGIQueryPara;   // 访问的CGI得Query String参数
  public short		nCGIPostParaLen;   // 访问的CGI得POST参数长度

  public sbyte []	szCGIPostPara;   // 访问的CGI得POST参数
  public short		nCookieLen;   // COOKIE长度

  public sbyte []	szCookie;   // COOKIE


  /// <summary>
  /// Each array is allocated at exactly its field's cap, so after construction the
  /// array-shorter-than-length error in pack cannot occur. It can occur only if a caller replaces
  /// an array with a shorter one.
  /// </summary>
  public CHttpRequestMsgPara ()
  {
      szDomainName = new sbyte[(int)64];

      szCGIPathName = new sbyte[(int)256];

      szCGIQueryPara = new sbyte[(int)1024];

      szCGIPostPara = new sbyte[(int)10240];

      szCookie = new sbyte[(int)10240];

      construct();
  }

    /// <summary>
    /// Resets nothing and always returns TDR_NO_ERROR; the field values set by the constructor stay
    /// as they are.
    /// </summary>
    public TdrError.ErrorType construct()
    {
    	TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    	return iRet;
    }

    /// <summary>
    /// Output is a two-byte big-endian total length, then the packed body. The total counts the
    /// prefix itself. Example: a 100-byte body gives usedSize 102 and prefix bytes 0x00 0x66. The
    /// caller's buffer must already hold at least usedSize bytes, because it is written by index
    /// and never reallocated.
    /// </summary>
    public TdrError.ErrorType Encode(ref byte[] buffer, ref int usedSize)
    {
        int usedSizeEx = 0;
        byte[] pbBodyBuf = new byte[32766];
        TdrError.ErrorType ret = pack(ref pbBodyBuf, 32766, ref usedSizeEx, (uint)0);
        if (ret == TdrError.ErrorType.TDR_NO_ERROR)
        {
            usedSize = usedSizeEx + 2;
            short sBuffer = (short)usedSize;
            // HostToNetworkOrder swaps the bytes on a little-endian host, so GetBytes then puts
            // the high byte first in element 0.
            sBuffer = System.Net.IPAddress.HostToNetworkOrder(sBuffer);
            byte[] sBufferSizeByte = System.BitConverter.GetBytes(sBuffer);
            buffer[0] = sBufferSizeByte[0];
            buffer[1] = sBufferSizeByte[1];
            for (int i = 2; i < usedSize; i++)
            {
                buffer[i] = pbBodyBuf[i - 2];
            }
        }
        else
        {
            // On failure the caller's buffer is left untouched, and usedSize is set to 0 so the
            // caller has no length to send.
            usedSize = 0;
        }
        return ret;
    }

    /// <summary>
    /// Expects the Encode format. The first two bytes are skipped without being read or checked
    /// against size, and the remaining size - 2 bytes are unpacked into this object. The ref
    /// usedSize from unpack is discarded, so trailing bytes after the body are not reported.
    /// </summary>
    public TdrError.ErrorType Decode(ref byte[] buffer, int size)
    {
        // This copy is size bytes long, but only the first size - 2 are filled and passed on.
        byte[] pbCtx = new byte[size];
        for (int i = 2; i < size; i++)
        {
            pbCtx[i - 2] = buffer[i];
        }
        int usedSize = 0;
        TdrError.ErrorType ret = unpack(ref pbCtx, size - 2, ref usedSize, (uint)0);
        return ret;
    }

   
    // -------------------------------------------------------------------
   public TdrError.ErrorType pack (ref byte[]buffer,int size,ref int usedSize, uint cutVer)
    {
        // Rejects a null or empty array, and a size larger than the array; size may be smaller,
        // which limits how much of the array can be written.
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
        {
            // The write buffer may hand back a different array from the one it was given, so
            // buffer is reassigned. Both buffer and usedSize change only on success.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return iRet;
    }

    // -------------------------------------------------------------------

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // The version handling is identical in pack, unpack and load; with both constants at 1 the
        // rejection branch below is never taken.
        if (0 == cutVer || CHttpRequestMsgPara.CURRVERSION < cutVer)
        {
            cutVer = CHttpRequestMsgPara.CURRVERSION;
        }
        if (CHttpRequestMsgPara.BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        iRet = destBuf.writeUInt32(dwUin);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
        	return iRet;
        }
        
        iRet = destBuf.writeInt8(chIsNoNeedRsp);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
        	return iRet;
        }
        
        iRet = destBuf.writeInt8(chIsHTTPS);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
        	return iRet;
        }
        
        // Each length is written before it is range-checked. If a check then fails, destBuf
        // already holds the record up to and including that length, and the error code is
        // returned.
        iRet = destBuf.writeInt16(nDomainNameLen);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
        	return iRet;
        }
        
        // The checks run in order: a negative value, then a value over the cap (64 here), then an
        // array shorter than the value. The first one that fails decides the error code.
        if (0 > nDomainNameLen)
        {
	    	return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        
        if (64 < nDomainNameLen)
        {
	    	return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        
        if (szDomainName.Length < nDomainNameLen)
        {
	    	return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
        }
        // Only the first nDomainNameLen bytes go to the wire; anything after them in the array is
        // ignored. A length of 0 writes only the two length bytes.
        for (int i = 0; i < nDomainNameLen; i++)
        {
            iRet = destBuf.writeInt8(szDomainName[i]);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
            	return iRet;
            }
            
        }
        
        // Same layout as the domain block: an int16 count, then that many int8 bytes, with a cap
        // of 256.
        iRet = destBuf.writeInt16(nCGIPathNameLen);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
        	return iRet;
        }
        
        if (0 > nCGIPathNameLen)
        {
	    	return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        
        if (256 < nCGIPathNameLen)
        {
	    	return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        
        if (szCGIPathName.Length < nCGIPathNameLen)
        {
	    	return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
        }
        for (int i = 0; i < nCGIPathNameLen; i++)
        {
            iRet = destBuf.writeInt8(szCGIPathName[i]);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
            	return iRet;
            }
            
        }
        
        // Same count-then-bytes block, with a cap of 1024.
        iRet = destBuf.writeInt16(nCGIQueryParaLen);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
        	return iRet;
        }
        
        if (0 > nCGIQueryParaLen)
        {
	    	return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        
        if (1024 < nCGIQueryParaLen)
        {
	    	return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        
        if (szCGIQueryPara.Length < nCGIQueryParaLen)
        {
	    	return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
        }
        for (int i = 0; i < nCGIQueryParaLen; i++)
        {
            iRet = destBuf.writeInt8(szCGIQueryPara[i]);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
            	return iRet;
            }
            
        }
        
        // Same count-then-bytes block, with a cap of 10240.
        iRet = destBuf.writeInt16(nCGIPostParaLen);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
        	return iRet;
        }
        
        if (0 > nCGIPostParaLen)
        {
	    	return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        
        if (10240 < nCGIPostParaLen)
        {
	    	return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        
        if (szCGIPostPara.Length < nCGIPostParaLen)
        {
	    	return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
        }
        for (int i = 0; i < nCGIPostParaLen; i++)
        {
            iRet = destBuf.writeInt8(szCGIPostPara[i]);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
            	return iRet;
            }
            
        }
        
        // Last block, with a cap of 10240; on success the method returns TDR_NO_ERROR from the
        // final write.
        iRet = destBuf.writeInt16(nCookieLen);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
        	return iRet;
        }
        
        if (0 > nCookieLen)
        {
	    	return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        
        if (10240 < nCookieLen)
        {
	    	return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        
        if (szCookie.Length < nCookieLen)
        {
	    	return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
        }
        for (int i = 0; i < nCookieLen; i++)
        {
            iRet = destBuf.writeInt8(szCookie[i]);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
            	return iRet;
            }
            
        }
      
        return iRet;
    }
   
    /// <summary>
    /// The largest body pack can produce: 4 + 1 + 1 for the scalars, plus 2 + 64, 2 + 256, 2 +
    /// 1024, 2 + 10240 and 2 + 10240 for the arrays, which adds up to 21840. It is also exactly how
    /// many bytes a successful load consumes.
    /// </summary>
    public uint getMaxNetSize()
    {
  		return 21840;   	
    }
    
    // -------------------------------------------------------------------
    public TdrError.ErrorType unpack (ref byte[]buffer,int size,ref int usedSize, uint cutVer)
    {
        // Same argument checks as pack. Unlike pack, usedSize is set even when unpacking fails, so
        // it then reports how far reading got.
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }
    // -------------------------------------------------------------------

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (0 == cutVer || CHttpRequestMsgPara.CURRVERSION < cutVer)
        {
            cutVer = CHttpRequestMsgPara.CURRVERSION;
        }
        if (CHttpRequestMsgPara.BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        // Fields are read in the same order that pack writes them, so a pack followed by an unpack
        // with the same cutVer gives back equal scalar and length values.
        iRet = srcBuf.readUInt32(ref dwUin);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
        	return iRet;
        }
        
        iRet = srcBuf.readInt8(ref chIsNoNeedRsp);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
        	return iRet;
        }
        
        iRet = srcBuf.readInt8(ref chIsHTTPS);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
        	return iRet;
        }
        
        iRet = srcBuf.readInt16(ref nDomainNameLen);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
        	return iRet;
        }
        
        // A length read from the buffer gets the same negative and cap checks as in pack. On
        // failure the length field already holds the rejected value, and the arrays after it keep
        // their old contents.
        if (0 > nDomainNameLen)
        {
	    	return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        
        if (64 < nDomainNameLen)
        {
	    	return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        
        // The array is only ever grown, never shrunk, so the length-versus-array check in a later
        // pack still passes. With the constructor's arrays this never triggers, because each
        // already matches its cap.
        if (szDomainName.Length < nDomainNameLen)
        {
            szDomainName = new sbyte[(int)(nDomainNameLen)];
        }
        // Only the first nDomainNameLen bytes are overwritten; bytes beyond that keep whatever an
        // earlier call left there. The same holds for each array below.
        for (int i = 0; i < nDomainNameLen; i++)
        {
            iRet = srcBuf.readInt8(ref szDomainName[i]);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
            	return iRet;
            }
            
        }
        
        // Same read-check-grow-fill pattern, with a cap of 256.
        iRet = srcBuf.readInt16(ref nCGIPathNameLen);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
        	return iRet;
        }
        
        if (0 > nCGIPathNameLen)
        {
	    	return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        
        if (256 < nCGIPathNameLen)
        {
	    	return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        
        if (szCGIPathName.Length < nCGIPathNameLen)
        {
            szCGIPathName = new sbyte[(int)(nCGIPathNameLen)];
        }
        for (int i = 0; i < nCGIPathNameLen; i++)
        {
            iRet = srcBuf.readInt8(ref szCGIPathName[i]);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
            	return iRet;
            }
            
        }
        
        // Same pattern, with a cap of 1024.
        iRet = srcBuf.readInt16(ref nCGIQueryParaLen);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
        	return iRet;
        }
        
        if (0 > nCGIQueryParaLen)
        {
	    	return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        
        if (1024 < nCGIQueryParaLen)
        {
	    	return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        
        if (szCGIQueryPara.Length < nCGIQueryParaLen)
        {
            szCGIQueryPara = new sbyte[(int)(nCGIQueryParaLen)];
        }
        for (int i = 0; i < nCGIQueryParaLen; i++)
        {
            iRet = srcBuf.readInt8(ref szCGIQueryPara[i]);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
            	return iRet;
            }
            
        }
        
        // Same pattern, with a cap of 10240.
        iRet = srcBuf.readInt16(ref nCGIPostParaLen);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
        	return iRet;
        }
        
        if (0 > nCGIPostParaLen)
        {
	    	return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        
        if (10240 < nCGIPostParaLen)
        {
	    	return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        
        if (szCGIPostPara.Length < nCGIPostParaLen)
        {
            szCGIPostPara = new sbyte[(int)(nCGIPostParaLen)];
        }
        for (int i = 0; i < nCGIPostParaLen; i++)
        {
            iRet = srcBuf.readInt8(ref szCGIPostPara[i]);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
            	return iRet;
            }
            
        }
        
        // Same pattern for the final block, with a cap of 10240.
        iRet = srcBuf.readInt16(ref nCookieLen);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
        	return iRet;
        }
        
        if (0 > nCookieLen)
        {
	    	return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        
        if (10240 < nCookieLen)
        {
	    	return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        
        if (szCookie.Length < nCookieLen)
        {
            szCookie = new sbyte[(int)(nCookieLen)];
        }
        for (int i = 0; i < nCookieLen; i++)
        {
            iRet = srcBuf.readInt8(ref szCookie[i]);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
            	return iRet;
            }
            
        }
      
        return iRet;
    }

    // -------------------------------------------------------------------

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // Wraps the array like unpack does and reports the consumed byte count even on failure.
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
       
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

   
    // -------------------------------------------------------------------

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // Turns off the read buffer's endian handling before any field is read; nothing here turns
        // it back on, so it stays off for srcBuf.
        srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if ((0 == cutVer || (CHttpRequestMsgPara.CURRVERSION < cutVer)))
        {
            cutVer = CHttpRequestMsgPara.CURRVERSION;
        }

        if (CHttpRequestMsgPara.BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
  
        iRet = srcBuf.readUInt32(ref dwUin);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
        	return iRet;
        }
        
        iRet = srcBuf.readInt8(ref chIsNoNeedRsp);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
        	return iRet;
        }
        
        iRet = srcBuf.readInt8(ref chIsHTTPS);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
        	return iRet;
        }
        
        // In this layout the length fields are read but never range-checked, and they do not
        // control how many bytes follow.
        iRet = srcBuf.readInt16(ref nDomainNameLen);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
        	return iRet;
        }
        
        // Arrays shorter than their fixed capacity are replaced so that the full-width read below
        // has room.
        if (szDomainName.Length < 64)
        {
            szDomainName = new sbyte[64];
        }
        // Always reads 64 bytes, whatever nDomainNameLen holds, so each array occupies its full
        // capacity in the source. Example: with nDomainNameLen 10, bytes 10 to 63 are still read
        // into the array.
        for (int i = 0; i < 64; i++)
        {
            iRet = srcBuf.readInt8(ref szDomainName[i]);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
            	return iRet;
            }
            
        }
        
        iRet = srcBuf.readInt16(ref nCGIPathNameLen);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
        	return iRet;
        }
        
        if (szCGIPathName.Length < 256)
        {
            szCGIPathName = new sbyte[256];
        }
        // Fixed read of 256 bytes for the path array.
        for (int i = 0; i < 256; i++)
        {
            iRet = srcBuf.readInt8(ref szCGIPathName[i]);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
            	return iRet;
            }
            
        }
        
        iRet = srcBuf.readInt16(ref nCGIQueryParaLen);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
        	return iRet;
        }
        
        if (szCGIQueryPara.Length < 1024)
        {
            szCGIQueryPara = new sbyte[1024];
        }
        // Fixed read of 1024 bytes for the query array.
        for (int i = 0; i < 1024; i++)
        {
            iRet = srcBuf.readInt8(ref szCGIQueryPara[i]);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
            	return iRet;
            }
            
        }
        
        iRet = srcBuf.readInt16(ref nCGIPostParaLen);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
        	return iRet;
        }
        
        if (szCGIPostPara.Length < 10240)
        {
            szCGIPostPara = new sbyte[10240];
        }
        // Fixed read of 10240 bytes for the POST array.
        for (int i = 0; i < 10240; i++)
        {
            iRet = srcBuf.readInt8(ref szCGIPostPara[i]);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
            	return iRet;
            }
            
        }
        
        iRet = srcBuf.readInt16(ref nCookieLen);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
        	return iRet;
        }
        
        if (szCookie.Length < 10240)
        {
            szCookie = new sbyte[10240];
        }
        // Fixed read of 10240 bytes for the cookie array, which brings the total consumed to 21840
        // bytes when every read succeeds.
        for (int i = 0; i < 10240; i++)
        {
            iRet = srcBuf.readInt8(ref szCookie[i]);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
            	return iRet;
            }
            
        }
      
        return iRet;
    }

    
    // -------------------------------------------------------------------

    public TdrError.ErrorType visualize(ref String buffer, int indent, char separator)
    {
        // Builds the text in a fresh TdrVisualBuf and returns it through buffer, even when an
        // error cut the dump short.
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return ret;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // Each scalar is printed with its bracketed name. The id is printed in decimal, and the
        // two flags as two-digit hex with a 0x prefix.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwUin]", "{0:d}", dwUin);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
        	return iRet;
        }
        
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chIsNoNeedRsp]", "0x{0:x2}", chIsNoNeedRsp);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
        	return iRet;
        }
        
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chIsHTTPS]", "0x{0:x2}", chIsHTTPS);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
        	return iRet;
        }
        
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nDomainNameLen]", "{0:d}", nDomainNameLen);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
        	return iRet;
        }
        
        // visualize repeats the range checks from pack, so an out-of-range length stops the dump
        // at this point, after the length itself has been printed.
        if (0 > nDomainNameLen)
        {
	    	return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        
        if (64 < nDomainNameLen)
        {
	    	return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        
        // Each array prints as a header with its element count, then each used byte as 0x-prefixed
        // hex with no separator between bytes, then one separator character.
        iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[szDomainName]", nDomainNameLen);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
        	return iRet;
        }
        
        for (int i = 0; i < nDomainNameLen; i++)
        {
	    	iRet = destBuf.sprintf("0x{0:x2}",szDomainName[i]);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
            	return iRet;
            }
             
        }
        
	    iRet = destBuf.sprintf("{0}",separator);

        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
        	return iRet;
        }
         
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nCGIPathNameLen]", "{0:d}", nCGIPathNameLen);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
        	return iRet;
        }
        
        if (0 > nCGIPathNameLen)
        {
	    	return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        
        if (256 < nCGIPathNameLen)
        {
	    	return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        
        // Same array format for the path bytes.
        iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[szCGIPathName]", nCGIPathNameLen);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
        	return iRet;
        }
        
        for (int i = 0; i < nCGIPathNameLen; i++)
        {
	    	iRet = destBuf.sprintf("0x{0:x2}",szCGIPathName[i]);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
            	return iRet;
            }
             
        }
        
	    iRet = destBuf.sprintf("{0}",separator);

        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
        	return iRet;
        }
         
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nCGIQueryParaLen]", "{0:d}", nCGIQueryParaLen);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
        	return iRet;
        }
        
        if (0 > nCGIQueryParaLen)
        {
	    	return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        
        if (1024 < nCGIQueryParaLen)
        {
	    	return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        
        // Same array format for the query bytes.
        iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[szCGIQueryPara]", nCGIQueryParaLen);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
        	return iRet;
        }
        
        for (int i = 0; i < nCGIQueryParaLen; i++)
        {
	    	iRet = destBuf.sprintf("0x{0:x2}",szCGIQueryPara[i]);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
            	return iRet;
            }
             
        }
        
	    iRet = destBuf.sprintf("{0}",separator);

        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
        	return iRet;
        }
         
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nCGIPostParaLen]", "{0:d}", nCGIPostParaLen);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
        	return iRet;
        }
        
        if (0 > nCGIPostParaLen)
        {
	    	return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        
        if (10240 < nCGIPostParaLen)
        {
	    	return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        
        // Same array format for the POST bytes.
        iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[szCGIPostPara]", nCGIPostParaLen);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
        	return iRet;
        }
        
        for (int i = 0; i < nCGIPostParaLen; i++)
        {
	    	iRet = destBuf.sprintf("0x{0:x2}",szCGIPostPara[i]);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
            	return iRet;
            }
             
        }
        
	    iRet = destBuf.sprintf("{0}",separator);

        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
        	return iRet;
        }
         
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nCookieLen]", "{0:d}", nCookieLen);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
        	return iRet;
        }
        
        if (0 > nCookieLen)
        {
	    	return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        
        if (10240 < nCookieLen)
        {
	    	return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        
        // Same array format for the cookie bytes; this is the last item in the dump.
        iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[szCookie]", nCookieLen);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
        	return iRet;
        }
        
        for (int i = 0; i < nCookieLen; i++)
        {
	    	iRet = destBuf.sprintf("0x{0:x2}",szCookie[i]);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
            	return iRet;
            }
             
        }
        
	    iRet = destBuf.sprintf("{0}",separator);

        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
        	return iRet;
        }
         
       
        return iRet;
    }

      // -------------------------------------------------------------------

    public TdrError.ErrorType getSizeInfo(byte []buffer, int size, ref uint sizeInfo)
    {
        // Checks only for an empty array or a size larger than the array; the result comes from
        // the overload below.
        if ( buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);
        return iRet;
    }

    // -------------------------------------------------------------------
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
    {
        // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never assigns sizeInfo, so callers get
        // no size from this record.
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }

}
}
