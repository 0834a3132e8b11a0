/*
 * Defines two network messages that the tsf4g TDR runtime packs and unpacks: a counting notice and
 * an overtime notice. The counting notice carries a seat, a timeout, black and white points, komi
 * and capture counts, and the overtime notice carries a game-time block and a round number. Each
 * type writes its fields in declaration order through TdrWriteBuf in pack, reads them back in that
 * order through TdrReadBuf in unpack or load, and prints them through TdrVisualBuf in visualize.
 * Both end with a count nTLVNum and a fixed pool of eight TSOTLVUNIT entries, and the byte[]
 * overloads wrap the caller's array in a buffer and delegate to the buffer overloads.
 */
using System;






using tsf4g_tdr_csharp;
//C# access code.

namespace ZalnoMex {
	/// <summary>
	/// Counting notice. Its wire layout is stCheckSyn, then twelve scalars, then nTLVNum TLV units.
	/// pack, unpack, load and visualize must all walk the fields in this order, or a reader falls
	/// out of step with the writer.
	/// </summary>
	public class TCMD_NOTIFY_COUNTING : tsf4g_csharp_interface, IUnpackable, IPackable {
		public CheckSyn stCheckSyn;
		public Int32 iResultID;
		public Int16 nMsgType;
		public Int16 nMsgSubType;
		public Int32 iSeatID;
		public Int32 iWaitTimeOut;
		public Int16 nOpenFroceCountingRoundNum;
		public Single fBlackPoints;
		public Single fWhitePoints;
		public Single fKomi;
		public Int16 nBlackCaptureNum;
		public Int16 nWhiteCaptureNum;
		/// <summary>
		/// Number of astTLVInfo entries in use. pack, unpack and visualize accept only 0 to 8 and
		/// handle just the first nTLVNum entries.
		/// </summary>
		public Int16 nTLVNum;
		/// <summary>
		/// Holds eight preallocated units. Slots past nTLVNum are kept but are neither written nor,
		/// by unpack, read.
		/// </summary>
		public TSOTLVUNIT[] astTLVInfo;
		/// <summary>
		/// Fills all eight slots up front so that pack, unpack and load can index astTLVInfo
		/// without meeting null entries.
		/// </summary>
		public TCMD_NOTIFY_COUNTING() {
			stCheckSyn = new CheckSyn();
			astTLVInfo = new TSOTLVUNIT[8];
			for (int i = 0; i < 8; ++i) {
				astTLVInfo[i] = new TSOTLVUNIT();
			}
		}
		/// <summary>
		/// Both are 1, so every cutVer the methods accept is normalised to version 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1; public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Resets the message to its initial values. The check-sync block is reset first, and an
		/// error there returns before any scalar is cleared.
		/// </summary>
		public TdrError.ErrorType construct() {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = stCheckSyn.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// Every scalar, iResultID too, starts at zero.
			iResultID = 0;
			nMsgType = (Int16)0;
			nMsgSubType = (Int16)0;
			iSeatID = 0;
			iWaitTimeOut = 0;
			nOpenFroceCountingRoundNum = (Int16)0;
			fBlackPoints = (Single)0;
			fWhitePoints = (Single)0;
			fKomi = (Single)0;
			nBlackCaptureNum = (Int16)0;
			nWhiteCaptureNum = (Int16)0;
			nTLVNum = (Int16)0;

			// Resets all eight slots, not just the first nTLVNum, and stops at the first slot that
			// reports an error.
			for (int i = 0; i < 8; ++i)
			{
				iRet = astTLVInfo[i].construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;
		}
		/// <summary>
		/// Packs into the caller's array. size is the number of writable bytes and may not exceed
		/// the array length, so size 600 on a 590-byte array is rejected before anything is
		/// written.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer) {
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0))) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR == iRet) {
				// buffer and usedSize change only on success. After a failure the caller keeps its
				// old usedSize even though some bytes may already have been written.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}

		/// <summary>
		/// Appends the message to destBuf and returns the first error any write reports, leaving
		/// the fields before it already in the buffer.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 or above CURRVERSION falls back to CURRVERSION, so 0 becomes 1 and 5
			// becomes 1. With BASEVERSION also 1, the check below can fail only if BASEVERSION is
			// raised.
			if ((0 == cutVer) || (CURRVERSION < cutVer)) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The check-sync block goes out first and receives the same normalised cutVer.
			iRet = stCheckSyn.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = destBuf.writeInt32(iResultID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt16(nMsgType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt16(nMsgSubType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(iSeatID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(iWaitTimeOut);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt16(nOpenFroceCountingRoundNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeFloat(fBlackPoints);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeFloat(fWhitePoints);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeFloat(fKomi);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt16(nBlackCaptureNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt16(nWhiteCaptureNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The count is written before it is validated, so an out-of-range count fails after
			// its two bytes are already in destBuf.
			iRet = destBuf.writeInt16(nTLVNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// A count of -1 or of 9 and above is rejected here, before any TLV unit is packed.
			if (0 > nTLVNum)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (8 < nTLVNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// A public field can be replaced with a shorter array. With nTLVNum 5 and an array of
			// 3, this returns a conflict instead of indexing past the end.
			if (astTLVInfo.Length < nTLVNum)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}

			// Only the used prefix is packed: with nTLVNum 2, slots 0 and 1 go out and slots 2 to
			// 7 are skipped.
			for (int i = 0; i < nTLVNum; ++i)
			{
				iRet = astTLVInfo[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;
		}
		/// <summary>
		/// A fixed literal that upper-bounds the packed size. It does not shrink when nTLVNum is
		/// below eight.
		/// </summary>
		public uint getMaxNetSize() {
			return 590;
		}
		/// <summary>
		/// usedSize is set whether or not unpack succeeds, so after an error it holds the bytes
		/// consumed up to the failing field.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer) {
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0))) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		/// <summary>
		/// Reads fields in exactly the order pack writes them. Each read overwrites a field at
		/// once, so an error leaves the fields before it updated and those after it unchanged.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if ((0 == cutVer) || (CURRVERSION < cutVer)) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// Uses unpack, not load, for the nested block, so the whole message is decoded with
			// one consistent method.
			iRet = stCheckSyn.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iResultID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt16(ref nMsgType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt16(ref nMsgSubType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iSeatID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iWaitTimeOut);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt16(ref nOpenFroceCountingRoundNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readFloat(ref fBlackPoints);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readFloat(ref fWhitePoints);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readFloat(ref fKomi);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt16(ref nBlackCaptureNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt16(ref nWhiteCaptureNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt16(ref nTLVNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The same 0 to 8 bounds as pack. A received count of 12 is refused before any TLV
			// unit is read.
			if (0 > nTLVNum)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (8 < nTLVNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Unlike pack, a short array is replaced rather than refused: with length 3 and count
			// 5, a new array of exactly 5 fresh units is built and the old entries are dropped.
			if (astTLVInfo.Length < nTLVNum)
			{
				astTLVInfo = new TSOTLVUNIT[nTLVNum];
				for (int i = 0; i < nTLVNum; ++i)
				{
				astTLVInfo[i] = new TSOTLVUNIT();
				}
			}

			// Reads only nTLVNum units. Slots past the count keep whatever they held before the
			// call.
			for (int i = 0; i < nTLVNum; ++i)
			{
				iRet = astTLVInfo[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;
		}
		/// <summary>
		/// The load counterpart of the unpack wrapper, with the same buffer checks and the same
		/// unconditional setting of usedSize.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer) {
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0))) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		/// <summary>
		/// Reads the same field sequence as unpack, but it changes the buffer's endian setting
		/// first and always reads all eight TLV slots whatever nTLVNum says.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
			// Called before any read, so every field below, including those inside stCheckSyn and
			// the TLV units, is read with endian handling disabled.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if ((0 == cutVer) || (CURRVERSION < cutVer)) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = stCheckSyn.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iResultID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt16(ref nMsgType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt16(ref nMsgSubType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iSeatID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iWaitTimeOut);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt16(ref nOpenFroceCountingRoundNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readFloat(ref fBlackPoints);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readFloat(ref fWhitePoints);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readFloat(ref fKomi);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt16(ref nBlackCaptureNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt16(ref nWhiteCaptureNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt16(ref nTLVNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// nTLVNum is not range-checked on this path. Instead the array is brought up to eight
			// fresh units if it is shorter, so the fixed eight-slot read below can index every
			// slot.
			if (astTLVInfo.Length <  8)
			{
				astTLVInfo = new TSOTLVUNIT[8];
				for (int i = 0; i < 8; ++i)
				{
				astTLVInfo[i] = new TSOTLVUNIT();
				}
			}

			// Always consumes eight units from the buffer. Loading with nTLVNum 2 still reads
			// slots 0 through 7.
			for (int i = 0; i < 8; ++i)
			{
				iRet = astTLVInfo[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;
		}
		/// <summary>
		/// Renders into a fresh TdrVisualBuf and hands back its text even when an error stopped
		/// output part way.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, Int32 indent, char separator) {
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		/// <summary>
		/// Prints each field with its bracketed name: integers with {0:d}, floats with {0:g}, and
		/// nested structures under a header.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, Int32 indent, char separator) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCheckSyn]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// A negative indent is passed to children unchanged, while a non-negative one grows by
			// one per level. Indent 2 prints stCheckSyn's fields at 3, and indent -1 stays -1 all
			// the way down.
			if (0 > indent)
			{
				iRet = stCheckSyn.visualize(ref destBuf, indent, separator);
			} //End of if (0 > indent)
			else
			{
				iRet = stCheckSyn.visualize(ref destBuf, indent+1, separator);
			} //End of else --- if (0 > indent)
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResultID]", "{0:d}", iResultID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nMsgType]", "{0:d}", nMsgType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nMsgSubType]", "{0:d}", nMsgSubType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSeatID]", "{0:d}", iSeatID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWaitTimeOut]", "{0:d}", iWaitTimeOut);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nOpenFroceCountingRoundNum]", "{0:d}", nOpenFroceCountingRoundNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fBlackPoints]", "{0:g}", fBlackPoints);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fWhitePoints]", "{0:g}", fWhitePoints);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fKomi]", "{0:g}", fKomi);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nBlackCaptureNum]", "{0:d}", nBlackCaptureNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nWhiteCaptureNum]", "{0:d}", nWhiteCaptureNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nTLVNum]", "{0:d}", nTLVNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if (0 > nTLVNum)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (8 < nTLVNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Bounded by the same 0 to 8 check as pack, so only the used entries are printed.
			for (int i = 0; i < nTLVNum; ++i)
			{
				// A null slot is skipped silently rather than stopping the dump, so later entries
				// still print.
				if (null == astTLVInfo[i])
				{
					continue;
				}
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astTLVInfo]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				if (0 > indent)
				{
					iRet = astTLVInfo[i].visualize(ref destBuf, indent, separator);
				} //End of if (0 > indent)
				else
				{
					iRet = astTLVInfo[i].visualize(ref destBuf, indent+1, separator);
				} //End of else --- if (0 > indent)
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;
		}
		/// <summary>
		/// Wraps the array in a read buffer for the overload below. Unlike the other wrappers it
		/// checks only length and size, not null.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, Int32 size, ref uint sizeInfo) {
			if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0))) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		/// <summary>
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, so callers cannot learn
		/// the message length from a prefix through this method.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {

			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
	/// <summary>
	/// Overtime notice. Its wire layout is stCheckSyn, stGameTime, nRoundNum, nTLVNum and then the
	/// TLV units, with the same count rules as the counting notice.
	/// </summary>
	public class TCMD_NOTIFY_OVERTIME : tsf4g_csharp_interface, IUnpackable, IPackable {
		public CheckSyn stCheckSyn;
		public PLAYERGAMETIME stGameTime;
		public Int16 nRoundNum;
		public Int16 nTLVNum;
		public TSOTLVUNIT[] astTLVInfo;
		/// <summary>
		/// Creates both nested blocks and all eight TLV slots so that every method can use them
		/// without null checks.
		/// </summary>
		public TCMD_NOTIFY_OVERTIME() {
			stCheckSyn = new CheckSyn();
			stGameTime = new PLAYERGAMETIME();
			astTLVInfo = new TSOTLVUNIT[8];
			for (int i = 0; i < 8; ++i) {
				astTLVInfo[i] = new TSOTLVUNIT();
			}
		}
		public static readonly uint BASEVERSION = 1; public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Returns TDR_NO_ERROR without resetting any field or nested block, unlike the counting
		/// notice's construct.
		/// </summary>
		public TdrError.ErrorType construct() {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}
		/// <summary>
		/// Same contract as the counting notice's pack wrapper: size may not exceed the array
		/// length, and usedSize changes only on success.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer) {
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0))) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR == iRet) {
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}

		/// <summary>
		/// Same cutVer normalisation and first-error return as the counting notice. stGameTime is
		/// packed right after stCheckSyn with the normalised version.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if ((0 == cutVer) || (CURRVERSION < cutVer)) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = stCheckSyn.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = stGameTime.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = destBuf.writeInt16(nRoundNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// As in the counting notice, the count is written before its bounds are checked.
			iRet = destBuf.writeInt16(nTLVNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if (0 > nTLVNum)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (8 < nTLVNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Refuses a replaced array shorter than the count instead of indexing past its end.
			if (astTLVInfo.Length < nTLVNum)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}

			for (int i = 0; i < nTLVNum; ++i)
			{
				iRet = astTLVInfo[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;
		}
		/// <summary>
		/// Fixed literal bound, larger than the counting notice's because of the nested game-time
		/// block. Like that one, it ignores nTLVNum.
		/// </summary>
		public uint getMaxNetSize() {
			return 1116;
		}
		public TdrError.ErrorType unpack(ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer) {
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0))) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		/// <summary>
		/// Mirrors pack field for field. An error in stGameTime leaves stCheckSyn already updated.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if ((0 == cutVer) || (CURRVERSION < cutVer)) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = stCheckSyn.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = stGameTime.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = srcBuf.readInt16(ref nRoundNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt16(ref nTLVNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if (0 > nTLVNum)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (8 < nTLVNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Rebuilds a short array at exactly nTLVNum fresh units, discarding the old entries,
			// just as the counting notice does.
			if (astTLVInfo.Length < nTLVNum)
			{
				astTLVInfo = new TSOTLVUNIT[nTLVNum];
				for (int i = 0; i < nTLVNum; ++i)
				{
				astTLVInfo[i] = new TSOTLVUNIT();
				}
			}

			for (int i = 0; i < nTLVNum; ++i)
			{
				iRet = astTLVInfo[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;
		}
		public TdrError.ErrorType load(ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer) {
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0))) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		/// <summary>
		/// Disables endian handling before reading, skips the range check on nTLVNum, and always
		/// loads eight TLV slots.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if ((0 == cutVer) || (CURRVERSION < cutVer)) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = stCheckSyn.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = stGameTime.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = srcBuf.readInt16(ref nRoundNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt16(ref nTLVNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Grows a short array to eight fresh units so the fixed eight-slot read cannot index
			// past its end.
			if (astTLVInfo.Length <  8)
			{
				astTLVInfo = new TSOTLVUNIT[8];
				for (int i = 0; i < 8; ++i)
				{
				astTLVInfo[i] = new TSOTLVUNIT();
				}
			}

			for (int i = 0; i < 8; ++i)
			{
				iRet = astTLVInfo[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;
		}
		public TdrError.ErrorType visualize(ref string buffer, Int32 indent, char separator) {
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		/// <summary>
		/// Prints both nested blocks under headers, then the round number, the count and the used
		/// TLV entries, applying the same negative-indent rule as the counting notice.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, Int32 indent, char separator) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCheckSyn]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (0 > indent)
			{
				iRet = stCheckSyn.visualize(ref destBuf, indent, separator);
			} //End of if (0 > indent)
			else
			{
				iRet = stCheckSyn.visualize(ref destBuf, indent+1, separator);
			} //End of else --- if (0 > indent)
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stGameTime]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (0 > indent)
			{
				iRet = stGameTime.visualize(ref destBuf, indent, separator);
			} //End of if (0 > indent)
			else
			{
				iRet = stGameTime.visualize(ref destBuf, indent+1, separator);
			} //End of else --- if (0 > indent)
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nRoundNum]", "{0:d}", nRoundNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nTLVNum]", "{0:d}", nTLVNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if (0 > nTLVNum)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (8 < nTLVNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Prints only the first nTLVNum entries, passes over null slots, and returns on the
			// first print error.
			for (int i = 0; i < nTLVNum; ++i)
			{
				if (null == astTLVInfo[i])
				{
					continue;
				}
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astTLVInfo]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				if (0 > indent)
				{
					iRet = astTLVInfo[i].visualize(ref destBuf, indent, separator);
				} //End of if (0 > indent)
				else
				{
					iRet = astTLVInfo[i].visualize(ref destBuf, indent+1, separator);
				} //End of else --- if (0 > indent)
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;
		}
		/// <summary>
		/// Same wrapper as the counting notice's, including the missing null check. Its result
		/// always comes from the stub below.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, Int32 size, ref uint sizeInfo) {
			if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0))) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		/// <summary>
		/// Always reports that no size information is set and leaves sizeInfo unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {

			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
