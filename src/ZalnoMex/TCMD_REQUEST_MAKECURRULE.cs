/*
 * Converts one message record to and from byte buffers and renders it as indented text. The record
 * holds a check block, a 16-bit message type, a rule block, a 32-bit seat id and up to eight TLV
 * units. Each byte-array entry point checks the array, wraps it in a TdrWriteBuf or TdrReadBuf,
 * and hands off to an overload that handles the fields in one fixed order. Every step returns the
 * first error code that is not success. pack and unpack handle only nTLVNum units; load turns off
 * endian handling and always reads all eight slots.
 */
using System;				// for string, uint32_t, int32_t 
using tsf4g_tdr_csharp;		// for csharp client tdr	

namespace ZalnoMex
{
	// 线上 金币场的规则
	public class TCMD_REQUEST_MAKECURRULE : tsf4g_csharp_interface, IPackable, IUnpackable
	{
		/// <summary>
		/// BASEVERSION and CURRVERSION are both 1, so after clamping cutVer is always 1 and the
		/// CUTVER_TOO_SMALL branches can never be taken.
		/// </summary>
		public static readonly uint BASEVERSION = (uint)1;
		public static readonly uint CURRVERSION = (uint)1;

		/// <summary>
		/// Allocates all eight TLV slots up front, so pack, load and visualize can index the first
		/// nTLVNum entries without creating them.
		/// </summary>
		public TCMD_REQUEST_MAKECURRULE()
		{
			stCheckSyn = new CheckSyn();
			stRule = new GORULE();
			astTLVInfo = new TSOTLVUNIT[8];
			for( int i=0; i<8; ++i)
			{
				astTLVInfo[i] = new TSOTLVUNIT();
			}
		} 	
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType terrRet = TdrError.ErrorType.TDR_NO_ERROR;

			return terrRet;
		}
		/**
		 * @brief 将结构成员变量值序列化到目标缓冲区
		 * 
		 * @param buffer 被序列化的目标缓冲区
		 * @param size 被序列化的目标缓冲区总大小
		 * @param usedSize 被序列化的目标缓冲区使用了的大小。usedSize是输出参数，将返回实际写入成员值的大小。
		 * @param cutVer 序列化时的裁剪版本号
		 * 
		 * @return 结果错误码
		 */
		public TdrError.ErrorType pack( ref byte[] buffer, int size,
			                          ref int usedSize, uint cutVer)
		{ 
						
			// Rejects a null array, an empty array, or a size larger than the array; a size
			// smaller than the array is accepted and passed on as the buffer bound.
			if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}	
				
			TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer, size);
				
			TdrError.ErrorType unRet = pack( ref destBuf, cutVer);
				
			if( TdrError.ErrorType.TDR_NO_ERROR == unRet)
			{
				// buffer and usedSize change only on success; after an error the caller's usedSize
				// keeps its earlier value.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
				
			return unRet;
		}
		/**
		 * @brief 将结构成员变量值序列化到目标缓冲区
		 * 
		 * @param destBuf 被序列化的目标缓冲区
		 * @param cutVer 序列化时的裁剪版本号
		 * 
		 * @return 结果错误码
		 */
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terrRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// A cutVer of 0 or above CURRVERSION becomes CURRVERSION, so 0 becomes 1 and 5 becomes
			// 1.
			if( 0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if( BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// This field order is the wire layout, and unpack and load read the fields in the same
			// order; changing it on one side only breaks the other.
			terrRet = stCheckSyn.pack( ref destBuf, cutVer);
			if( TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			terrRet = destBuf.writeInt16( nMsgType);
			if( TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			terrRet = stRule.pack( ref destBuf, cutVer);
			if( TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			terrRet = destBuf.writeInt32( iBlackSeatID);
			if( TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			// The count is written before its range is checked, so a count of -1 or 9 returns an
			// error after its two bytes are already in destBuf.
			terrRet = destBuf.writeInt16( nTLVNum);
			if( TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			
			if( 0 > nTLVNum)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if( 8 < nTLVNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// astTLVInfo is public and may have been replaced with a shorter array; this guard
			// stops indexing past its end.
			if( astTLVInfo.Length < nTLVNum)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			
			for( int i = 0; i < nTLVNum; ++i)
			{
				terrRet = astTLVInfo[i].pack( ref destBuf, cutVer);
				if( TdrError.ErrorType.TDR_NO_ERROR != terrRet)
				{
					return terrRet;
				}
			}
			return terrRet;
		}
		
		/// <summary>
		/// Returns a fixed bound and does not depend on the current field values.
		/// </summary>
		public uint getMaxNetSize( )
		{
				return (uint)718;
		}
		/**
		 * @brief 将序列化的源缓冲区数据反序列化成结构成员变量值
		 * 
		 * @param buffer 被序列化的源缓冲区
		 * @param size 被序列化的源缓冲区总大小
		 * @param usedSize 被序列化的源缓冲区使用了的大小。usedSize是输出参数，将返回实际读取的成员值大小。
		 * @param cutVer 序列化时的裁剪版本号
		 * 
		 * @return 结果错误码
		 */
		public TdrError.ErrorType unpack(ref byte[] buffer, int size,
		                                 ref int usedSize, uint cutVer)
		{
			if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}	
			
			TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
			
			TdrError.ErrorType unRet = unpack( ref srcBuf, cutVer);
			
			// Unlike pack, usedSize is set even on failure and reports the bytes read before the
			// error.
			usedSize = srcBuf.getUsedSize();
			
			return unRet;
		}
		
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType terrRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if( 0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if( BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			terrRet = stCheckSyn.unpack( ref srcBuf, cutVer);
			if( TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			terrRet = srcBuf.readInt16( ref nMsgType);
			if( TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			terrRet = stRule.unpack( ref srcBuf, cutVer);
			if( TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			terrRet = srcBuf.readInt32( ref iBlackSeatID);
			if( TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			terrRet = srcBuf.readInt16( ref nTLVNum);
			if( TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			
			// The count read from the stream is checked before any unit is read; a value outside
			// 0..8 ends decoding with the record only partly filled.
			if( 0 > nTLVNum)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if( 8 < nTLVNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// The array only grows here and is never shrunk. If a longer array is kept, entries
			// past nTLVNum keep their values from earlier use.
			if( astTLVInfo.Length < nTLVNum)
			{
				astTLVInfo = new TSOTLVUNIT[nTLVNum];
				for( int i=0; i<nTLVNum; ++i)
				{
					astTLVInfo[i] = new TSOTLVUNIT();
				}
			}
			
			for( int i = 0; i < nTLVNum; ++i)
			{
				terrRet = astTLVInfo[i].unpack( ref srcBuf, cutVer);
				if( TdrError.ErrorType.TDR_NO_ERROR != terrRet)
				{
					return terrRet;
				}
			}
			return terrRet;
		}
		/**
		 * @brief 从文件加载结构成员变量值
		 * 
		 * @param buffer 被加载的文件内容
		 * @param size 被加载的文件内容的大小
		 * @param usedSize 被加载的源缓冲区使用了的大小。usedSize是输出参数，将返回实际读取的成员值大小。
		 * @param cutVer 加载时的裁剪版本号
		 * 		 
		 * @return 结果错误码
		 */
		public TdrError.ErrorType load( ref byte[] buffer, int size,
		                                  ref int usedSize, uint cutVer)
		{
			if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}	
			
			TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
			
			TdrError.ErrorType unRet = load( ref srcBuf, cutVer);
			
			usedSize = srcBuf.getUsedSize();
			
			return unRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Endian conversion is switched off on the caller's srcBuf, and this setting remains
			// after the method returns.
			srcBuf.disableEndian();
			TdrError.ErrorType terrRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if( 0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if( BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			terrRet = stCheckSyn.load( ref srcBuf, cutVer);
			if( TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			terrRet = srcBuf.readInt16( ref nMsgType);
			if( TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			terrRet = stRule.load( ref srcBuf, cutVer);
			if( TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			terrRet = srcBuf.readInt32( ref iBlackSeatID);
			if( TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			terrRet = srcBuf.readInt16( ref nTLVNum);
			if( TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			// Unlike unpack, nTLVNum is not range-checked here. Eight slots are ensured and all
			// eight are read, whatever the count.
			if( astTLVInfo.Length < 8)
			{
				astTLVInfo = new TSOTLVUNIT[8];
				for( int i=0; i<8; ++i)
				{
					astTLVInfo[i] = new TSOTLVUNIT();
				}
			}
			
			for( int i = 0; i < 8; ++i)
			{
				terrRet = astTLVInfo[i].load( ref srcBuf, cutVer);
				if( TdrError.ErrorType.TDR_NO_ERROR != terrRet)
				{
					return terrRet;
				}
			}
			return terrRet;
		}
		/**
		 * @brief 打印结构成员变量值到string
		 * 
		 * @param buffer 被打印的string
		 * @param indent 变量打印的缩进值，表明了层次结构
		 * @param separator 变量打印的分隔符
		 *	 
		 * @return 结果错误码
		 */
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			
			TdrVisualBuf visualBuf = new TdrVisualBuf();
			
			TdrError.ErrorType unRet = visualize(ref visualBuf, indent, separator);
			// buffer receives whatever text was built, even when an error stopped the output
			// partway through.
			buffer = visualBuf.getVisualBuf();
			
			return unRet;
		}
		/**
		 * @brief 打印结构成员变量值到可视化缓冲区
		 * 
		 * @param destBuf 被打印的可视化缓冲区
		 * @param indent 变量打印的缩进值，表明了层次结构
		 * @param separator 变量打印的分隔符
		 *	 
		 * @return 结果错误码
		 */
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType terrRet = TdrError.ErrorType.TDR_NO_ERROR;
		
			terrRet = TdrBufUtil.printVariable( ref destBuf,  indent,  separator,"[stCheckSyn]", true);
			if( TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			// A negative indent is passed to nested structures unchanged; otherwise they print one
			// level deeper.
			if( 0 > indent)
			{
				terrRet = stCheckSyn.visualize(ref destBuf, indent, separator);
			}
			else
			{
				terrRet = stCheckSyn.visualize(ref destBuf, indent+1, separator);
			}
			if( TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}

			terrRet = TdrBufUtil.printVariable( ref destBuf,  indent,  separator, "[nMsgType]", "{0:d}", nMsgType);
			if( TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			terrRet = TdrBufUtil.printVariable( ref destBuf,  indent,  separator,"[stRule]", true);
			if( TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			if( 0 > indent)
			{
				terrRet = stRule.visualize(ref destBuf, indent, separator);
			}
			else
			{
				terrRet = stRule.visualize(ref destBuf, indent+1, separator);
			}
			if( TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}

			terrRet = TdrBufUtil.printVariable( ref destBuf,  indent,  separator, "[iBlackSeatID]", "{0:d}", iBlackSeatID);
			if( TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			terrRet = TdrBufUtil.printVariable( ref destBuf,  indent,  separator, "[nTLVNum]", "{0:d}", nTLVNum);
			if( TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			
			// Fields printed before this check stay in destBuf when an out-of-range count returns
			// an error.
			if( 0 > nTLVNum)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if( 8 < nTLVNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			for( int i=0;i<nTLVNum; ++i)
			{
				// Null entries are skipped without printing, so the printed indices can have gaps.
				if( null == astTLVInfo[i]) continue;
				terrRet = TdrBufUtil.printVariable( ref destBuf,  indent,  separator,"[astTLVInfo]", i, true);
				if( TdrError.ErrorType.TDR_NO_ERROR != terrRet)
				{
					return terrRet;
				}
				if( 0 > indent)
				{
					terrRet = astTLVInfo[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					terrRet = astTLVInfo[i].visualize(ref destBuf, indent+1, separator);
				}
				if( TdrError.ErrorType.TDR_NO_ERROR != terrRet)
				{
					return terrRet;
				}
			}
			return terrRet;
		}
		public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
		{
			// Checks an empty array or an oversized size the same way as pack and unpack, then
			// delegates.
			if( buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}	
			
			TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
			TdrError.ErrorType unRet = getSizeInfo( srcBuf, ref sizeInfo);

			return unRet;
		}	
		public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Size info is not supported for this record: the method always returns this error and
			// leaves sizeInfo unchanged.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}	

		public CheckSyn stCheckSyn;
		public short nMsgType;
		public GORULE stRule;
		public int iBlackSeatID;
		/// <summary>
		/// Number of valid entries at the front of astTLVInfo; pack, unpack and visualize require
		/// it to be within 0..8.
		/// </summary>
		public short nTLVNum;
		/// <summary>
		/// Holds eight slots after construction or load; unpack may replace it with a larger array
		/// sized to nTLVNum.
		/// </summary>
		public TSOTLVUNIT[] astTLVInfo;
	}
	
}
