/*
 * Holds a record of a 16-bit winner value, a float, a fixed 64-byte id and a counted array of up
 * to eight TSOTLVUNIT entries, and moves it to and from TDR byte buffers. Each byte-array entry
 * point wraps the caller's array in a TdrWriteBuf or TdrReadBuf and delegates to its stream
 * overload. That overload writes or reads the fields in one fixed order and passes the same
 * clamped version to every TLV unit it handles. pack and unpack treat nTLVNum as the number of
 * units in the stream, while load always reads all eight slots. visualize walks the same fields
 * into a text buffer.
 */
using System;
using tsf4g_tdr_csharp;

namespace ZalnoMex
{
public class TCMD_REQUEST_ADMIN_JUDGE : tsf4g_csharp_interface, IPackable, IUnpackable
{
    public Int16 nWinner;
    public float fPoint;
    public byte[] szRoundID;
    public Int16 nTLVNum;
    /// <summary>
    /// The constructor fills all eight slots, so the element pack, unpack and load calls below
    /// never meet a null entry unless the array is replaced.
    /// </summary>
    public TSOTLVUNIT[] astTLVInfo;
    public TCMD_REQUEST_ADMIN_JUDGE()
    {
        szRoundID = new byte[64];
        astTLVInfo = new TSOTLVUNIT[8]; for(int i = 0; i < 8; ++i){  astTLVInfo[i] = new TSOTLVUNIT();}
    }
    public static readonly UInt32 BASEVERSION = 1;
    public static readonly UInt32 CURRVERSION = 1;
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        return ret;
    }

    /// <summary>
    /// Rejects a null or empty buffer, or a size larger than the array, before packing into the
    /// first size bytes. buffer and usedSize are updated only on success, so after a failure
    /// usedSize keeps the caller's value.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
             return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType ret = pack(ref destBuf, cutVer);

        if (TdrError.ErrorType.TDR_NO_ERROR == ret)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }

        return ret;
    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        // A cutVer of 0 or above CURRVERSION is clamped to CURRVERSION; with both versions at 1, a
        // cutVer of 0 or 7 becomes 1, and that value is what each TLV unit receives.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            ret = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
             return ret;
        }
        ret = destBuf.writeInt16(nWinner);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret; }

        ret = destBuf.writeFloat(fPoint);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret; }

        for (int iIter0 = 0; iIter0 < 64; ++iIter0) {
        {
            ret = destBuf.writeUInt8(szRoundID[iIter0]);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) {return ret;}
        }
        }
        // nTLVNum is written before it is range-checked, so a count of -1 or 9 returns an error
        // only after the fixed fields are already in destBuf.
        ret = destBuf.writeInt16(nTLVNum);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret; }

        if (0 > nTLVNum)
        {
            ret = TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            return ret;
        }

        if (8 < nTLVNum)
        {
            ret = TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            return ret;
        }

        

        // A count of 5 against a 3-entry array fails here with an error code instead of an index
        // exception in the loop below.
        if (astTLVInfo.Length < nTLVNum)
        {
            ret = TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            return ret;
        }

        for (int iIter0 = 0; iIter0 < nTLVNum; ++iIter0) 
        {
            ret = astTLVInfo[iIter0].pack(ref destBuf,cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret;}
        }

      
        return ret;
    }

    /// <summary>
    /// Returns a constant that does not depend on nTLVNum or any other current field value.
    /// </summary>
    public uint getMaxNetSize()
    {
        return 616;
    }

    /// <summary>
    /// Unlike pack, usedSize is set even when unpacking fails, reporting how many bytes were
    /// consumed before the error.
    /// </summary>
    public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer )
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
        
        usedSize = srcBuf.getUsedSize();

        return ret;
    }

    public  TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            ret = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            return ret;
        }
        ret = srcBuf.readInt16(ref nWinner);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret; }

        ret = srcBuf.readFloat(ref fPoint);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret; }

        for (int iIter0 = 0; iIter0 < 64; ++iIter0) {
        {
            ret = srcBuf.readUInt8(ref szRoundID[iIter0]);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) {return ret;}
        }
        }
        ret = srcBuf.readInt16(ref nTLVNum);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret; }

        // The count is checked only after nWinner, fPoint and szRoundID have been overwritten, so
        // a rejected stream still leaves those fields changed.
        if (0 > nTLVNum)
        {
            ret = TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            return ret;
        }

        if (8 < nTLVNum)
        {
            ret = TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            return ret;
        }

        

        // The array only ever grows here. A count of 3 against the usual eight slots keeps all
        // eight, and entries 3 to 7 retain whatever they held before.
        if (astTLVInfo.Length < nTLVNum)
        {
            astTLVInfo = new TSOTLVUNIT[nTLVNum];
           for(int i = 0; i < nTLVNum; ++i){  astTLVInfo[i] = new TSOTLVUNIT();}
        }

        for (int iIter0 = 0; iIter0 < nTLVNum; ++iIter0) 
        {
            ret = astTLVInfo[iIter0].unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
        }


        return ret;
    }


     public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer )
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = load(ref srcBuf, cutVer);


        usedSize = srcBuf.getUsedSize();

        return ret;
    }

    public  TdrError.ErrorType load(ref TdrReadBuf srcBuf,  UInt32 cutVer)
    {
        // Turns endian handling off on srcBuf before reading. Because srcBuf is passed by ref,
        // that setting remains on the caller's buffer afterwards.
        srcBuf.disableEndian();

        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            ret = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            return ret;
        }
        ret = srcBuf.readInt16(ref nWinner);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret; }

        ret = srcBuf.readFloat(ref fPoint);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret; }

        for (int iIter0 = 0; iIter0 < 64; ++iIter0) {
        {
            ret = srcBuf.readUInt8(ref szRoundID[iIter0]);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) {return ret;}
        }
        }
        // Here nTLVNum is read but neither range-checked nor used as the loop bound, so the stream
        // must carry eight units whatever the count says.
        ret = srcBuf.readInt16(ref nTLVNum);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret; }

       

        // Replaces a shorter array with eight fresh units so the fixed eight-step loop can index
        // every slot.
        if (astTLVInfo.Length <8){
          astTLVInfo = new TSOTLVUNIT[8];
          for(int i = 0; i < 8; ++i){  astTLVInfo[i] = new TSOTLVUNIT();}
        }
        
        for (int iIter0 = 0; iIter0 < 8; ++iIter0) 
        {
            ret = astTLVInfo[iIter0].load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
        }


        return ret;
    }

    /// <summary>
    /// Renders into a new TdrVisualBuf and copies its text to buffer even when rendering stopped on
    /// an error, so buffer may hold a partial dump.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType ret = visualize(ref destBuf, indent,separator);
        buffer = destBuf.getVisualBuf();
        return ret;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nWinner]", "{0:d}", nWinner);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret; }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fPoint]", "{0:g}", fPoint);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret; }

        // Prints a header for the 64 id bytes, then each byte as a decimal number, and ends the
        // row with a single separator.
        ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[szRoundID]",64);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret; }
        for (int iIter0 = 0; iIter0 < 64; ++iIter0)
        {
            ret = destBuf.sprintf("{0:d}", szRoundID[iIter0]);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret; }
        }
        ret = destBuf.sprintf("{0}", separator);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret; }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nTLVNum]", "{0:d}", nTLVNum);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret; }

        // Uses the same 0 to 8 range check as pack, so an out-of-range count stops the dump right
        // after the nTLVNum line.
        if (0 > nTLVNum)
        {
            ret = TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            return ret;
        }

        if (8 < nTLVNum)
        {
            ret = TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            return ret;
        }

        for (int iIter0 = 0; iIter0 < nTLVNum; ++iIter0)
        {

			// A null slot is skipped without printing its header.
			if (astTLVInfo[iIter0] == null) { continue; }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astTLVInfo]",iIter0,true);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret; }
            // A negative indent is passed unchanged to the nested unit; otherwise each level
            // indents one further, so indent 2 gives the units indent 3.
            if (0 > indent)
            {
                 ret = astTLVInfo[iIter0].visualize(ref destBuf, indent, separator);
            }
            else
            {
                 ret = astTLVInfo[iIter0].visualize(ref destBuf, indent + 1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret; }
        }

        return ret;
    }

    /// <summary>
    /// Rejects an empty buffer or a size larger than it, then delegates to the stream overload.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
    {
        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

        return ret;
    }

    /// <summary>
    /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, and leaves sizeInfo unchanged.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
    {
      
      
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

   }
}
}
