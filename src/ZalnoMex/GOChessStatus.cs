/*
 * Converts a game-status record to and from tsf4g_tdr_csharp buffers. pack writes the fields in a
 * fixed order, unpack reads them back in that same order, load reads a fixed-size layout after
 * calling disableEndian, and visualize renders the fields as text. Each player entry goes through
 * GOPlayerInfo's matching method. Two fields are counts for the arrays after them: iPlayerNum for
 * astPlayerInfo (0 to 2) and nInfluenceBoardSeqLen for szInfluenceBoardSeq (0 to 4096). Every
 * byte-array overload checks the buffer, wraps it in a reader or writer, and hands off to the
 * buffer-based overload, which returns the first error it meets.
 */
using System;

namespace ZalnoMex
{
	public class GOChessStatus : tsf4g_csharp_interface,tsf4g_tdr_csharp.IPackable, tsf4g_tdr_csharp.IUnpackable
    {
		/// <summary>
		/// Number of astPlayerInfo entries that pack, unpack and visualize handle. It must stay
		/// between 0 and 2, and it is written before the entries.
		/// </summary>
		public int iPlayerNum;
		public GOPlayerInfo[] astPlayerInfo;
		public int iBlackSeatID;
		public int iWhosTurn;
		public int iPlayType;
		public short nRoundNum;
		public short nCurSeqID;
		public short nNeedRebuildGame;
		public short nStartSeqID;
		public short nEndSeqID;
		/// <summary>
		/// Number of leading szInfluenceBoardSeq bytes that pack, unpack and visualize handle. It
		/// must stay between 0 and 4096.
		/// </summary>
		public short nInfluenceBoardSeqLen;
		public byte[] szInfluenceBoardSeq;

		/// <summary>
		/// Allocates two player entries and 4096 bytes up front. unpack and load reuse these arrays
		/// and allocate new ones only when the current ones are too short.
		/// </summary>
		public GOChessStatus ()
		{
            astPlayerInfo = new GOPlayerInfo[2];
            for (int i = 0; i < 2; i++)
            {
				astPlayerInfo[i] = new GOPlayerInfo();
			}
            szInfluenceBoardSeq = new byte[4096];
		}
		// public members:
		public static readonly uint BASEVERSION = 1;
		/// <summary>
		/// Both versions are 1, so the checks in pack, unpack and load turn every cutVer into 1.
		/// </summary>
		public static readonly uint CURRVERSION = 1;
		
		/// <summary>
		/// Does no work and always reports success. Fields keep their constructor or last-assigned
		/// values.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		    return ret;
		}
		
		/// <summary>
		/// Returns an error before any write if the buffer is null, empty or shorter than size.
		/// buffer and usedSize change only on success. On failure, the caller's values are left as
		/// they were.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			
			tsf4g_tdr_csharp.TdrError.ErrorType error = pack(ref destBuf, cutVer);
			if (error == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			
			return error;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			
			// A cutVer of 0 or one above CURRVERSION means the current version. For example,
			// cutVer 5 becomes 1.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// The count is written before it is range-checked. With iPlayerNum set to 3, the count
			// is already in destBuf when TDR_ERR_REFER_SURPASS_COUNT returns.
			ret = destBuf.writeInt32(iPlayerNum);
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			if (0 > iPlayerNum)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (2 < iPlayerNum)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			// A count within 0..2 can still exceed an array that was replaced by a shorter one.
			// That case is reported as a conflict instead of indexing past the end.
			if (astPlayerInfo.Length < iPlayerNum)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			
			for (int i=0; i<iPlayerNum; i++)
			{
				ret = astPlayerInfo[i].pack(ref destBuf, cutVer);
				if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			
			// The scalar fields follow in a fixed order that unpack and load read back in the same
			// sequence. Reordering any write breaks both readers.
			ret = destBuf.writeInt32(iBlackSeatID);
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			ret = destBuf.writeInt32(iWhosTurn);
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			ret = destBuf.writeInt32(iPlayType);
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			ret = destBuf.writeInt16(nRoundNum);
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			ret = destBuf.writeInt16(nCurSeqID);
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			ret = destBuf.writeInt16(nNeedRebuildGame);
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			ret = destBuf.writeInt16(nStartSeqID);
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			ret = destBuf.writeInt16(nEndSeqID);
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			ret = destBuf.writeInt16(nInfluenceBoardSeqLen);
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			if (0 > nInfluenceBoardSeqLen)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (4096 < nInfluenceBoardSeqLen)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			// Only the first nInfluenceBoardSeqLen bytes are emitted. For example, a length of 10
			// writes 10 bytes even though the array holds 4096.
			if (szInfluenceBoardSeq.Length < nInfluenceBoardSeqLen)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			
			for (int i=0; i<nInfluenceBoardSeqLen; i++)
			{
				ret = destBuf.writeUInt8(szInfluenceBoardSeq[i]);
				if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			
			return ret;
		}
		
		/// <summary>
		/// Returns a fixed bound and does not compute it from the current counts.
		/// </summary>
		public uint getMaxNetSize()
	    {
			uint maxSize = 5200;
			
			return maxSize;
	    }
		
		/// <summary>
		/// usedSize is set even when unpacking fails, so it shows how far reading got. buffer
		/// itself is never replaced.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			
			tsf4g_tdr_csharp.TdrError.ErrorType error = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
			return error;
		}
		
		/// <summary>
		/// Fields are assigned as they are read. An error partway through leaves the earlier fields
		/// updated and the later ones holding their old values.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			ret = srcBuf.readInt32(ref iPlayerNum);
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			// The count is stored before it is validated. A rejected value such as -1 or 3 remains
			// in iPlayerNum after the error return.
			if (0 > iPlayerNum)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (2 < iPlayerNum)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			// The array grows to exactly iPlayerNum entries only when it is too short, and it
			// never shrinks. After reading a count of 1 into the default two-entry array, entry 1
			// keeps its previous contents.
			if (astPlayerInfo.Length < iPlayerNum)
			{
				astPlayerInfo = new GOPlayerInfo[iPlayerNum];
				for (int i = 0; i < iPlayerNum; i++)
				{
					astPlayerInfo[i] = new GOPlayerInfo();
				}
			}
			
			for (int i=0; i<iPlayerNum; i++)
			{
				ret = astPlayerInfo[i].unpack(ref srcBuf, cutVer);
				if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			
			ret = srcBuf.readInt32(ref iBlackSeatID);
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iWhosTurn);
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iPlayType);
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			ret = srcBuf.readInt16(ref nRoundNum);
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			ret = srcBuf.readInt16(ref nCurSeqID);
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			ret = srcBuf.readInt16(ref nNeedRebuildGame);
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			ret = srcBuf.readInt16(ref nStartSeqID);
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			ret = srcBuf.readInt16(ref nEndSeqID);
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			ret = srcBuf.readInt16(ref nInfluenceBoardSeqLen);
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			if (0 > nInfluenceBoardSeqLen)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (4096 < nInfluenceBoardSeqLen)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			// As with the player array, the buffer grows only when too short. Bytes past
			// nInfluenceBoardSeqLen keep whatever they held before.
			if (szInfluenceBoardSeq.Length < nInfluenceBoardSeqLen)
			{
				szInfluenceBoardSeq = new byte[nInfluenceBoardSeqLen];
			}
			
			for (int i=0; i<nInfluenceBoardSeqLen; i++)
			{
				ret = srcBuf.readUInt8(ref szInfluenceBoardSeq[i]);
				if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			
			return ret;
		}
		
		/// <summary>
		/// Same buffer checks and usedSize handling as unpack, but it calls the fixed-layout load.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		
			tsf4g_tdr_csharp.TdrError.ErrorType error = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
		
			return error;
		}
		
		/// <summary>
		/// disableEndian is called on srcBuf before anything is read, so all of the reads below,
		/// including GOPlayerInfo.load, go through that setting.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
			srcBuf.disableEndian();
			
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// Unlike unpack, iPlayerNum is not range-checked here. Exactly two player entries are
			// read whatever the count says.
			ret = srcBuf.readInt32(ref iPlayerNum);
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			// Guarantees two slots before the fixed two-entry loop. A shorter array left by unpack
			// is replaced with two new entries.
			if (astPlayerInfo.Length < 2)
			{
				astPlayerInfo = new GOPlayerInfo[2];
				for (int i = 0; i < 2; i++)
				{
					astPlayerInfo[i] = new GOPlayerInfo();
				}
			}
			
			for (int i=0; i<2; i++)
			{
				ret = astPlayerInfo[i].load(ref srcBuf, cutVer);
				if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			
			ret = srcBuf.readInt32(ref iBlackSeatID);
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iWhosTurn);
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iPlayType);
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			ret = srcBuf.readInt16(ref nRoundNum);
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			ret = srcBuf.readInt16(ref nCurSeqID);
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			ret = srcBuf.readInt16(ref nNeedRebuildGame);
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			ret = srcBuf.readInt16(ref nStartSeqID);
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			ret = srcBuf.readInt16(ref nEndSeqID);
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			// The length is stored but neither checked nor used to limit the read below. All 4096
			// bytes are always consumed.
			ret = srcBuf.readInt16(ref nInfluenceBoardSeqLen);
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			// Ensures 4096 slots so that the fixed-count read loop stays within the array.
			if (szInfluenceBoardSeq.Length < 4096)
			{
				szInfluenceBoardSeq = new byte[4096];
			}
			
			for (int i=0; i<4096; i++)
			{
				ret = srcBuf.readUInt8(ref szInfluenceBoardSeq[i]);
				if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			
			return ret;
		}

		/// <summary>
		/// buffer receives whatever text was produced, even when an error stopped the rendering
		/// early.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			
			tsf4g_tdr_csharp.TdrError.ErrorType error = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			
			return error;
		}
	
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			
			// The count is printed before it is range-checked, so an out-of-range value still
			// appears in the output ahead of the error.
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPlayerNum]", "{0:d}", iPlayerNum);
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			if (0 > iPlayerNum)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (2 < iPlayerNum)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			for (int i=0; i<iPlayerNum; i++)
			{
				// Null entries are skipped silently, and their index labels are not printed.
				if (null == astPlayerInfo[i])
				{
					continue;
				}
				
				ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astPlayerInfo]", i, true);
				if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}			

				// Nested entries are indented one level deeper unless indent is negative. For
				// example, indent 0 gives 1 for the entries, while -1 is passed through unchanged.
				if (0 > indent)
				{
					ret = astPlayerInfo[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					ret = astPlayerInfo[i].visualize(ref destBuf, indent+1, separator);
				}
				if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBlackSeatID]", "{0:d}", iBlackSeatID);
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWhosTurn]", "{0:d}", iWhosTurn);
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPlayType]", "{0:d}", iPlayType);
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nRoundNum]", "{0:d}", nRoundNum);
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nCurSeqID]", "{0:d}", nCurSeqID);
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nNeedRebuildGame]", "{0:d}", nNeedRebuildGame);
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nStartSeqID]", "{0:d}", nStartSeqID);
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nEndSeqID]", "{0:d}", nEndSeqID);
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nInfluenceBoardSeqLen]", "{0:d}", nInfluenceBoardSeqLen);
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			if (0 > nInfluenceBoardSeqLen)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (4096 < nInfluenceBoardSeqLen)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// printArray emits the array header with the count. The loop below then appends each
			// byte in decimal with no separator between values, and a single separator closes the
			// line.
			ret = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[szInfluenceBoardSeq]", nInfluenceBoardSeqLen);
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			for (int i=0; i<nInfluenceBoardSeqLen; i++)
			{
				ret = destBuf.sprintf("{0:d}", szInfluenceBoardSeq[i]);
				if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			
			ret = destBuf.sprintf("{0}", separator);
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
	    // get size info
	    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo)
		{
			// Wraps the first size bytes in a reader and hands off to the overload below.
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			
			tsf4g_tdr_csharp.TdrError.ErrorType error = getSizeInfo(srcBuf, ref sizeInfo);
			return error;
		}
		
        // get size info
	    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
	    {
			// Size info is not set for this record, so this always returns
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	    }
    }
}
