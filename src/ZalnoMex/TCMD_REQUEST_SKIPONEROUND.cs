/*
 * Serializes the pass request, whose only content is a CheckSyn, through the TDR buffer library.
 * Each byte-array entry point checks the buffer, wraps it in a write or read buffer, and calls its
 * buffer overload. That overload clamps cutVer into the version range and passes the work to
 * stCheckSyn. pack and unpack keep the buffer's byte-order setting, while load switches it off
 * first. visualize writes a labelled text dump, and getSizeInfo always reports that no size field
 * is set.
 */
namespace ZalnoMex
{
	using System;
	using tsf4g_tdr_csharp;

/// <summary>
/// Pass request (ReqMsgTV selector 5, SkipRoundCommand). It carries only the sync check.
/// </summary>
public class TCMD_REQUEST_SKIPONEROUND : tsf4g_csharp_interface, IPackable, IUnpackable
{
		/// <summary>
		/// Oldest cut version accepted. It equals CURRVERSION, so after clamping every call runs at
		/// version 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		/// <summary>
		/// Newest layout. A cutVer of 0 or above this value is replaced by it, so 0 means the
		/// current layout.
		/// </summary>
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Sole payload. The constructor creates it so that pack, unpack and visualize can call
		/// into it at once.
		/// </summary>
		public CheckSyn stCheckSyn;

		public TCMD_REQUEST_SKIPONEROUND()
		{
			stCheckSyn = new CheckSyn();
		}

		/// <summary>
		/// Reports success without touching any field; the nested CheckSyn is created in the
		/// constructor instead.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// buffer and usedSize change only on success.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A null or empty array, or a size larger than the array, is rejected before anything
			// is written; size is given to the writer as the usable length.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Clamp example: cutVer 0 becomes 1, cutVer 7 becomes 1, and cutVer 1 stays 1.
			if (cutVer == 0 || CURRVERSION < cutVer)
				cutVer = CURRVERSION;

			// Rejects a cutVer below BASEVERSION; with both versions at 1, the clamped value
			// always passes this check.
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// stCheckSyn
			iRet = stCheckSyn.pack(ref destBuf, cutVer);
			// The nested error code is returned unchanged, so the caller sees the CheckSyn failure
			// itself.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			// Unlike pack, usedSize is set even when unpacking fails, giving the reader's used
			// size at that point.
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Uses the same clamp as pack, so cutVer 0 resolves to 1 on both sides.
			if (cutVer == 0 || CURRVERSION < cutVer)
				cutVer = CURRVERSION;

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// stCheckSyn
			iRet = stCheckSyn.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			// As in unpack, this is assigned whether or not load succeeded.
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		/// <summary>
		/// Reads the host-order layout: byte-order conversion is turned off before the first field.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
				cutVer = CURRVERSION;

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// stCheckSyn
			iRet = stCheckSyn.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			// The text is copied out even on failure, so the caller still gets a partial dump.
			buffer = destBuf.getVisualBuf();

			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// stCheckSyn
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCheckSyn]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// A negative indent is passed to children unchanged.
			if (0 > indent)
			{
				iRet = stCheckSyn.visualize(ref destBuf, indent, separator);
			}
			else
			{
				// Nested fields go one level deeper; for example, indent 2 prints the CheckSyn
				// content at 3.
				iRet = stCheckSyn.visualize(ref destBuf, indent + 1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always fails and leaves sizeInfo unchanged, whatever the buffer holds.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
}
}
