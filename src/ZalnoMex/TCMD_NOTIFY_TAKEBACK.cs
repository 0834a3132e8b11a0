/*
 * Converts a take-back notification message to and from a byte stream, and into indented text,
 * using the TDR buffer types. pack writes a nested sync header, a 16-bit message type, five 32-bit
 * values, a 16-bit count and then that many of the TLV units. unpack reads the same fields in the
 * same order and range-checks the count. load reads the same leading fields after switching the
 * buffer's endian mode, then always reads all eight TLV units, so its layout has a fixed size.
 * Each method stops at the first code other than TDR_NO_ERROR from a nested call and returns that
 * code.
 */
using System;
using tsf4g_tdr_csharp;

namespace  ZalnoMex
{
  /// <summary>
  /// Callers fill the public fields directly before pack and read them after unpack or load.
  /// nTLVNum decides how many entries of astTLVInfo pack, unpack and visualize touch.
  /// </summary>
  public class TCMD_NOTIFY_TAKEBACK : tsf4g_csharp_interface, tsf4g_tdr_csharp.IPackable, tsf4g_tdr_csharp.IUnpackable
  {
    public CheckSyn stCheckSyn;
    public Int16	nMsgType;
    public Int32	iResultID;
    public Int32	iReqPlayerSeatID;
    public Int32	iRspSeatID;
    public Int32	iCurRoundNum;
    public Int32	iWaitTimeOut;
    /// <summary>
    /// pack, unpack and visualize succeed only when this count is between 0 and 8. load stores
    /// whatever value it reads without checking it.
    /// </summary>
    public Int16	nTLVNum;
    public TSOTLVUNIT[]	astTLVInfo;
    public TCMD_NOTIFY_TAKEBACK()
    {
        stCheckSyn = new CheckSyn();
        // Allocates all eight TLV units up front, so every index up to the cap of 8 is non-null
        // before the first pack, unpack or load.
        astTLVInfo = new TSOTLVUNIT[8];
        for( int i = 0; i < 8; ++i ){
            astTLVInfo[i] = new TSOTLVUNIT();
        }
    }
    /// <summary>
    /// Both constants are 1, so the version clamping in pack, unpack and load turns any cutVer into
    /// 1. For example, 0 becomes 1 and 5 becomes 1.
    /// </summary>
    static public readonly uint BASEVERSION = 1;
    static public readonly uint CURRVERSION = 1;
    public TdrError.ErrorType construct() {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      return ret;
    }
    public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer ) {
      // Rejects a null or empty array, or a size larger than the array. A smaller size limits how
      // many bytes the write buffer may use.
      if ( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }
      TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
      TdrError.ErrorType ret =  pack(ref destBuf,cutVer); 
      if (ret == TdrError.ErrorType.TDR_NO_ERROR) {
        // buffer and usedSize are updated only on success. On failure the caller's values stay as
        // they were, even if some bytes were already written.
        buffer = destBuf.getBeginPtr(); 
        usedSize = destBuf.getUsedSize();
      }
      return ret;
    }
    public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer ) {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

      // A cutVer of 0, or one above CURRVERSION, is replaced by CURRVERSION. After that, anything
      // below BASEVERSION is refused before any byte is written.
      if (cutVer == 0||CURRVERSION < cutVer)
      { 
        cutVer = CURRVERSION;
      }
      if (BASEVERSION > cutVer)
      {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }

      // The nested header is written first with the same cutVer, so the byte order is header, then
      // scalars, then TLV units.
      ret = stCheckSyn.pack(ref destBuf, cutVer);
      if( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
        return ret;
      }

      ret = destBuf.writeInt16(nMsgType);
      if( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
        return ret;
      }

      ret = destBuf.writeInt32(iResultID);
      if( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
        return ret;
      }

      ret = destBuf.writeInt32(iReqPlayerSeatID);
      if( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
        return ret;
      }

      ret = destBuf.writeInt32(iRspSeatID);
      if( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
        return ret;
      }

      ret = destBuf.writeInt32(iCurRoundNum);
      if( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
        return ret;
      }

      ret = destBuf.writeInt32(iWaitTimeOut);
      if( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
        return ret;
      }

      // The count is written before it is validated. An out-of-range count therefore fails with
      // its two bytes already in destBuf.
      ret = destBuf.writeInt16(nTLVNum);
      if( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
        return ret;
      }

      if (0 > nTLVNum)
      {
        return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
      }
      if (8 < nTLVNum)
      {
        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
      }
      // With the constructor's 8-entry array, this check fires only if a caller assigned a shorter
      // array. pack does not grow the array; it fails instead.
      if (astTLVInfo.Length < (nTLVNum)) 
      {
        return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
      }
      // Only the first nTLVNum units are written. For example, a count of 3 writes astTLVInfo[0]
      // to [2] and ignores the other five.
      for (int i=0;i<nTLVNum;++i)
      {
        ret = astTLVInfo[i].pack(ref destBuf, cutVer);
        if( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
          return ret;
        }
      } 

      return ret;
    }
    /// <summary>
    /// The bound is a fixed constant, not computed from the fields, so changing the field layout
    /// does not change it.
    /// </summary>
    public uint getMaxNetSize() {
      return 578;
    }
    public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer ) {
      if ( buffer == null ||  buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }
      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
      TdrError.ErrorType ret =  unpack(ref srcBuf,cutVer); 
      // usedSize is set even when unpacking fails, so it shows how far reading got.
      usedSize = srcBuf.getUsedSize();
      return ret;
    }
    public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer ) {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

      if (cutVer == 0||CURRVERSION < cutVer)
      { 
        cutVer = CURRVERSION;
      }
      if (BASEVERSION > cutVer)
      {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }

      ret = stCheckSyn.unpack( ref srcBuf, cutVer );
      if( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
        return ret;
      }

      ret = srcBuf.readInt16(ref nMsgType);
      if( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
        return ret;
      }

      ret = srcBuf.readInt32(ref iResultID);
      if( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
        return ret;
      }

      ret = srcBuf.readInt32(ref iReqPlayerSeatID);
      if( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
        return ret;
      }

      ret = srcBuf.readInt32(ref iRspSeatID);
      if( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
        return ret;
      }

      ret = srcBuf.readInt32(ref iCurRoundNum);
      if( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
        return ret;
      }

      ret = srcBuf.readInt32(ref iWaitTimeOut);
      if( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
        return ret;
      }

      ret = srcBuf.readInt16(ref nTLVNum);
      if( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
        return ret;
      }

      // The checks run after the read. A bad count has already consumed two bytes, and nTLVNum
      // keeps the bad value when the error is returned.
      if (0 > nTLVNum)
      {
        return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
      }
      if (8 < nTLVNum)
      {
        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
      }
      // The array is grown only when a caller replaced it with a shorter one. Entries past nTLVNum
      // keep their earlier contents: a count of 2 read after a count of 5 leaves indices 2 to 4
      // stale.
      if (astTLVInfo.Length < (nTLVNum)) 
      {
        astTLVInfo = new TSOTLVUNIT[nTLVNum];
        for( int i = 0; i < nTLVNum; ++i ){
            astTLVInfo[i] = new TSOTLVUNIT();
        }
      }
      for (int i=0;i<nTLVNum;++i)
      {
        ret = astTLVInfo[i].unpack(ref srcBuf, cutVer);
        if( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
          return ret;
        }
      } 

      return ret;
    }
    public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer ) {
      if ( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }
      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
      TdrError.ErrorType ret =  load(ref srcBuf,cutVer); 
      usedSize = srcBuf.getUsedSize();
      return ret;
    }
    public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer ) {
      // Switches the shared read buffer's mode before anything is read. The nested load calls on
      // stCheckSyn and the TLV units receive the same buffer, so they read in that mode too.
      srcBuf.disableEndian();

      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

      if (cutVer == 0||CURRVERSION < cutVer)
      { 
        cutVer = CURRVERSION;
      }
      if (BASEVERSION > cutVer)
      {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }

      ret = stCheckSyn.load( ref srcBuf, cutVer );
      if( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
        return ret;
      }

      ret = srcBuf.readInt16(ref nMsgType);
      if( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
        return ret;
      }

      ret = srcBuf.readInt32(ref iResultID);
      if( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
        return ret;
      }

      ret = srcBuf.readInt32(ref iReqPlayerSeatID);
      if( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
        return ret;
      }

      ret = srcBuf.readInt32(ref iRspSeatID);
      if( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
        return ret;
      }

      ret = srcBuf.readInt32(ref iCurRoundNum);
      if( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
        return ret;
      }

      ret = srcBuf.readInt32(ref iWaitTimeOut);
      if( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
        return ret;
      }

      // The count is stored as read and is not range-checked here. It does not limit the TLV loop
      // below.
      ret = srcBuf.readInt16(ref nTLVNum);
      if( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
        return ret;
      }

      // Makes sure eight entries exist, because the loop below always loads all eight.
      if (astTLVInfo.Length < (8)) 
      {
        astTLVInfo = new TSOTLVUNIT[8];
        for( int i = 0; i < 8; ++i ){
            astTLVInfo[i] = new TSOTLVUNIT();
        }
      }
      // Reads all eight units whatever nTLVNum says. For example, a count of 2 still consumes
      // eight units from srcBuf.
      for (int i=0;i<8;++i)
      {
        ret = astTLVInfo[i].load(ref srcBuf, cutVer);
        if( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
          return ret;
        }
      } 
      return ret;
    }
    public TdrError.ErrorType visualize( ref string buffer,int indent, char separator) {
      TdrVisualBuf destBuf = new TdrVisualBuf();
      TdrError.ErrorType ret = visualize(ref destBuf, indent, separator); 
      // The string is assigned even on error, so it may hold partial text.
      buffer = destBuf.getVisualBuf();
      return ret;
    }
    public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator) {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


      ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCheckSyn]", true);
      if( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
        return ret;
      }
      // A negative indent is passed to the nested struct unchanged. Otherwise the nested fields
      // are printed one level deeper than this struct's own fields.
      if (0 > indent)
      {
        ret = stCheckSyn.visualize(ref destBuf, indent, separator);
      }
      else
      {
        ret = stCheckSyn.visualize(ref destBuf, indent+1, separator);
      }
      if( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
        return ret;
      }

      ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nMsgType]", "{0:d}", nMsgType);
      if( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
        return ret;
      }

      ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResultID]", "{0:d}", iResultID);
      if( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
        return ret;
      }

      ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iReqPlayerSeatID]", "{0:d}", iReqPlayerSeatID);
      if( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
        return ret;
      }

      ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRspSeatID]", "{0:d}", iRspSeatID);
      if( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
        return ret;
      }

      ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCurRoundNum]", "{0:d}", iCurRoundNum);
      if( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
        return ret;
      }

      ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWaitTimeOut]", "{0:d}", iWaitTimeOut);
      if( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
        return ret;
      }

      ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nTLVNum]", "{0:d}", nTLVNum);
      if( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
        return ret;
      }

      // These are the same count checks as in pack. When they fail, the text up to and including
      // nTLVNum is already in destBuf.
      if (0 > nTLVNum)
      {
        return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
      }
      if (8 < nTLVNum)
      {
        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
      }
      for (int i=0; i<nTLVNum; ++i)
      {
      // Null entries are skipped without output, so the printed index labels can have gaps.
      if (null == astTLVInfo[i])  continue;

      ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astTLVInfo]", i, true); 
      if( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
        return ret;
      }
      if (0 > indent)
      {
         ret = astTLVInfo[i].visualize(ref destBuf, indent, separator); 
      }
      else
      {
         ret = astTLVInfo[i].visualize(ref destBuf, indent+1, separator); 
      }
      if( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
        return ret;
      }}

      return ret;
    }
    public TdrError.ErrorType getSizeInfo( byte[] buffer,int size,ref uint sizeInfo) {
      // Checks only the array length and size against each other, then hands a read buffer to the
      // overload below.
      if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }
      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
      TdrError.ErrorType ret =  getSizeInfo(srcBuf,ref sizeInfo); 
      return ret;
    }
    public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf,ref uint sizeInfo) {
      // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged. The byte-array
      // overload therefore returns either this code or the buffer-parameter error.
      return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
  }
}
