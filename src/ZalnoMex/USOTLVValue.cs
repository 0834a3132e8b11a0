/*
 * Holds one value of a tagged union whose active member is chosen by a selector passed to every
 * call. Selectors 1 and 9 pick nested structures, which select creates on first use and to which
 * each operation is handed in full. Selectors 8 and 10 pick Int32 fields handled in each method's
 * own switch. Any other selector touches nothing and still returns TDR_NO_ERROR. The byte-array
 * and string overloads wrap their input in a TDR buffer and call the buffer overloads.
 */
using System;
using tsf4g_tdr_csharp;
namespace ZalnoMex{
	public class USOTLVValue {
		public TDefaultInfo stDefaultInfo;
		/// <summary>
		/// 游戏开局时间
		/// </summary>
		public Int32 iGameStartTime;
		public TRoundID stRoundID;
		public Int32 iAdminJudge;
		/// <summary>
		/// With both bounds at 1, every cutVer resolves to 1: 0 and anything above 1 are clamped to
		/// CURRVERSION, so the too-small branch cannot be reached.
		/// </summary>
		public static readonly UInt32 BASEVERSION = 1 ;
		public static readonly UInt32 CURRVERSION = 1 ;
		/// <summary>
		/// Returns the nested member for selectors 1 and 9, allocating it if it is null, so even
		/// visualize or pack on a fresh instance creates that member as a side effect. Null means
		/// the caller must handle the selector itself.
		/// </summary>
		public tsf4g_csharp_interface select(Int64 selector) {
			switch(selector) {
				case 1: {
					if(stDefaultInfo == null) {
						stDefaultInfo = new TDefaultInfo();
					}
					return stDefaultInfo;
				}
				case 9: {
					if(stRoundID == null) {
						stRoundID = new TRoundID();
					}
					return stRoundID;
				}
				default: {
					return null;
				}
			}

		}
		/// <summary>
		/// Nested members reset themselves through their own construct; scalar members are set to
		/// 0. An unknown selector leaves all fields unchanged and reports success.
		/// </summary>
		public TdrError.ErrorType construct(Int64 selector) {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			tsf4g_csharp_interface selectValue = select(selector); 
			if (selectValue != null) {
				return selectValue.construct();
			}
			switch(selector) {
				case 8: {
					iGameStartTime = 0;
					break;
				}
				case 10: {
					iAdminJudge = 0;
					break;
				}
			}
			return ret;
		}
		/// <summary>
		/// Rejects an empty array or a size larger than the array. buffer and usedSize are updated
		/// only on success, so after a failure usedSize keeps whatever value the caller passed in.
		/// </summary>
		public TdrError.ErrorType pack(Int64 selector, ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer) {
			if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{ return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; }
			
			TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret = pack(selector,ref srcBuf, cutVer);
			if(ret == TdrError.ErrorType.TDR_NO_ERROR) {
				buffer = srcBuf.getBeginPtr();
				usedSize = srcBuf.getUsedSize();
			}
			return ret;
		}
		/// <summary>
		/// Writes only the selected member's bytes; the selector itself is not written, so the
		/// reader must already know it to call unpack with the same value.
		/// </summary>
		public TdrError.ErrorType pack(Int64 selector, ref TdrWriteBuf destBuf, UInt32 cutVer) {
			if (cutVer == 0 || CURRVERSION < cutVer) { cutVer = CURRVERSION; }
			if (BASEVERSION > cutVer) { return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; }
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			tsf4g_csharp_interface selectValue = select(selector); 
			if (selectValue != null) {
				return selectValue.pack(ref destBuf, cutVer);
			}
			switch(selector) {
				case 8: {
					ret = destBuf.writeInt32(iGameStartTime);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
						return ret;
					}
					break;
				}
				case 10: {
					ret = destBuf.writeInt32(iAdminJudge);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
						return ret;
					}
					break;
				}
			}
			return ret;
		}
		/// <summary>
		/// Unlike pack, usedSize is set even when unpacking fails, reporting how far the read got.
		/// </summary>
		public TdrError.ErrorType unpack(Int64 selector, ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer) {
			if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{ return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; }
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = unpack(selector,ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		public TdrError.ErrorType unpack(Int64 selector, ref TdrReadBuf srcBuf, UInt32 cutVer) {
			if (cutVer == 0 || CURRVERSION < cutVer) { cutVer = CURRVERSION; }
			if (BASEVERSION > cutVer) { return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; }
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			tsf4g_csharp_interface selectValue = select(selector); 
			if (selectValue != null) {
				return selectValue.unpack(ref srcBuf, cutVer);
			}
			switch(selector) {
				case 8: {
					ret = srcBuf.readInt32(ref iGameStartTime);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
						return ret;
					}
					break;
				}
				case 10: {
					ret = srcBuf.readInt32(ref iAdminJudge);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
						return ret;
					}
					break;
				}
			}
			return ret;
		}
		public TdrError.ErrorType load(Int64 selector, ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer) {
			if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{ return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; }
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(selector,ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		/// <summary>
		/// Same dispatch as unpack, but first calls disableEndian on the caller's buffer, before
		/// the version check, so that setting is left on the buffer whatever the result.
		/// </summary>
		public TdrError.ErrorType load(Int64 selector, ref TdrReadBuf srcBuf, UInt32 cutVer) {
			srcBuf.disableEndian();
			if (cutVer == 0 || CURRVERSION < cutVer) { cutVer = CURRVERSION; }
			if (BASEVERSION > cutVer) { return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; }
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			tsf4g_csharp_interface selectValue = select(selector); 
			if (selectValue != null) {
				return selectValue.load(ref srcBuf, cutVer);
			}
			switch(selector) {
				case 8: {
					ret = srcBuf.readInt32(ref iGameStartTime);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
						return ret;
					}
					break;
				}
				case 10: {
					ret = srcBuf.readInt32(ref iAdminJudge);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
						return ret;
					}
					break;
				}
			}
			return ret;
		}
		/// <summary>
		/// The text is copied out even when visualize fails, so buffer may hold partial output.
		/// </summary>
		private TdrError.ErrorType visualize(Int64 selector, ref string buffer, int indent, char separator) {
			TdrVisualBuf visualBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(selector,ref visualBuf, indent, separator);
			buffer = visualBuf.getVisualBuf();
			return ret;
		}
		/// <summary>
		/// Takes no version argument. Scalar members are printed as a bracketed name followed by
		/// the value in decimal.
		/// </summary>
		public TdrError.ErrorType visualize(Int64 selector, ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			tsf4g_csharp_interface selectValue = select(selector); 
			if (selectValue != null) {
				return selectValue.visualize(ref destBuf, indent, separator);
			}
			switch(selector) {
				case 8: {
					ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGameStartTime]", "{0:d}", iGameStartTime);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
						return ret;
					}
					break;
				}
				case 10: {
					ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAdminJudge]", "{0:d}", iAdminJudge);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
						return ret;
					}
					break;
				}
			}
			return ret;
		}
	}
	
}
