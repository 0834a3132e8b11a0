/*
 * Converts a two-int header extension between its fields, byte buffers and text. pack, unpack and
 * load handle iDataOffset first, and handle iBuff only when the normalised cutVer reaches 7. So
 * versions 1 to 6 occupy 4 bytes and version 7 occupies 8. load differs from unpack only in
 * calling disableEndian on the read buffer first. The byte[] overloads check and wrap the buffer
 * before delegating.
 */
namespace ResConv
{
	#pragma warning disable 162
    /// <summary>
    /// PackableScriptor
    /// </summary>
	public class TResHeadExt : ApolloTdr.NonTlv.IPackable, ApolloTdr.NonTlv.IUnpackable, ApolloTdr.NonTlv.tsf4g_csharp_interface
	{
	    /// <summary>
	    /// Present at every version and always serialised first as a 32-bit int.
	    /// </summary>
	    public int iDataOffset;
	    /// <summary>
	    /// Serialised only from version 7. When reading an older version, unpack and load set it to
	    /// zero.
	    /// </summary>
	    public int iBuff;
		/// <summary>
		/// Default constructor 
		/// </summary>
		public TResHeadExt()
		{
		}

	    /// <summary>
	    /// A cutVer of 0, or anything above 7, is treated as 7, the full layout.
	    /// </summary>
	    public static readonly uint BASEVERSION = 1;
	    public static readonly uint CURRVERSION = 7;

	    public static readonly uint VERSION_iBuff = 7;

	    #region tsf4g_csharp_interface Members

	    /// <summary>
	    /// Performs no initialisation, so both fields keep the values they already hold, which are
	    /// zero for a new instance.
	    /// </summary>
	    public ApolloTdr.NonTlv.TdrError.ErrorType construct()
	    {
		    ApolloTdr.NonTlv.TdrError.ErrorType iRet = ApolloTdr.NonTlv.TdrError.ErrorType.TDR_NO_ERROR;


		    return iRet;
	    }

	    /// <summary>
	    /// Rejects a null, empty or too-small buffer and packs through a write buffer. Only on
	    /// success does it hand back the buffer reference and the bytes used.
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
			    buffer = destBuf.getBeginPtr();
			    usedSize = destBuf.getUsedSize();
		    }

		    return iRet;
	    }

	    /// <summary>
	    /// Writes iDataOffset, then iBuff if cutVer is at least 7. For example, cutVer 6 yields 4
	    /// bytes, and cutVer 0 (treated as 7) yields 8.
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

	        iRet = destBuf.writeInt32(iDataOffset);
	        if (iRet != 0)
	        {
	            return iRet;
	        }


		    if (VERSION_iBuff <= cutVer)
		    {
	            iRet = destBuf.writeInt32(iBuff);
	            if (iRet != 0)
	            {
	                return iRet;
	            }
		    }


		    return iRet;
	    }

	    /// <summary>
	    /// usedSize is set to the bytes consumed whether or not unpacking succeeded.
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
	    /// Reads in the same order as pack. When cutVer is below 7, iBuff is zeroed so no stale
	    /// value survives from an earlier read.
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

	        iRet = srcBuf.readInt32(ref iDataOffset);
	        if (iRet != 0)
	        {
	            return iRet;
	        }


		    if (VERSION_iBuff <= cutVer)
		    {
	            iRet = srcBuf.readInt32(ref iBuff);
	            if (iRet != 0)
	            {
	                return iRet;
	            }
		    }
			else
			{
                iBuff = (int)0;
			}


	        return iRet;
	    }

	    /// <summary>
	    /// Byte-array entry point for load. It applies the same buffer checks as unpack and reports
	    /// the bytes consumed even on failure.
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
	    /// Reads the same fields with the same defaults as unpack; the only difference is the
	    /// disableEndian call on srcBuf before reading.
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

	        iRet = srcBuf.readInt32(ref iDataOffset);
	        if (iRet != 0)
	        {
	            return iRet;
	        }


		    if (VERSION_iBuff <= cutVer)
		    {
	            iRet = srcBuf.readInt32(ref iBuff);
	            if (iRet != 0)
	            {
	                return iRet;
	            }
		    }
			else
			{
                iBuff = (int)0;
			}


	        return iRet;
	    }

		/// <summary>
		/// Returns the collected text through buffer even when printing stopped on an error.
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
		/// Prints both fields regardless of version and stops at the first print error.
		/// </summary>
		public ApolloTdr.NonTlv.TdrError.ErrorType visualize(ref ApolloTdr.NonTlv.TdrVisualBuf destBuf,
		                                                     int indent,
		                                                     char separator)
		{
			ApolloTdr.NonTlv.TdrError.ErrorType iRet = ApolloTdr.NonTlv.TdrError.ErrorType.TDR_NO_ERROR;

            iRet = ApolloTdr.NonTlv.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iDataOffset]","{0:d}",iDataOffset);
            if (iRet != 0)
            {
                return iRet;
            }

            iRet = ApolloTdr.NonTlv.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iBuff]","{0:d}",iBuff);
            if (iRet != 0)
            {
                return iRet;
            }


		    return iRet;
		}

	    /// <summary>
	    /// Checks the buffer length against size and wraps the buffer, then defers to the overload
	    /// below.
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
	    /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input; sizeInfo is not written.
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
