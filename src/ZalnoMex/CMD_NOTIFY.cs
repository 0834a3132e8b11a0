/*
 * Defines two notification messages that convert themselves to and from TDR byte buffers: a ready
 * notice carrying a seat number, and a play-state notice carrying the result, seat, round, stone,
 * capture, ko and game-time data. Both messages also carry a list of up to eight TLV entries. Each
 * message reads and writes its fields in one fixed order and passes nested structures to those
 * structures' own pack, unpack, load and visualize methods. It stops at the first step that
 * returns anything other than TDR_NO_ERROR and hands that code back. The byte-array overloads
 * check the buffer and wrap it in a TdrWriteBuf or TdrReadBuf, while the buffer overloads hold the
 * actual field sequence. The cutVer value is clamped to CURRVERSION once and then passed unchanged
 * to every nested call, and nTLVNum governs how many TLV entries pack, unpack and visualize touch.
 */
using System;

namespace ZalnoMex
{
    /// <summary>
    /// CMD_NOTIFY_USER_READY
    /// </summary>
    public class TCMD_NOTIFY_USER_READY : tsf4g_csharp_interface, tsf4g_tdr_csharp.IPackable, tsf4g_tdr_csharp.IUnpackable
    {
        /// <summary>
        /// Handled first in every method, ahead of iSeatID; its own methods define how many bytes
        /// it takes on the wire.
        /// </summary>
        public CheckSyn stCheckSyn;

        /// <summary>
        /// 抓子号码
        /// </summary>
        public int iSeatID;
        /// <summary>
        /// Number of meaningful entries in astTLVInfo. Pack, unpack and visualize accept only 0
        /// through 8 and process exactly that many entries, but load reads all eight slots whatever
        /// this holds.
        /// </summary>
        public Int16 nTLVNum;
        /// <summary>
        /// Starts with eight preallocated entries. Unpack replaces it with a new array only when
        /// the current one is shorter than the count just read. Entries at or beyond nTLVNum are
        /// never packed.
        /// </summary>
        public TSOTLVUNIT[] astTLVInfo;
        /// <summary>
        /// Allocates the nested CheckSyn and all eight TLV slots so every method can call into them
        /// directly. Scalar fields keep their defaults of zero.
        /// </summary>
        public TCMD_NOTIFY_USER_READY()
        {
            this.stCheckSyn = new CheckSyn();
            this.astTLVInfo = new TSOTLVUNIT[8];
            for (int i = 0; i < 8; i++)
            {
                this.astTLVInfo[i] = new TSOTLVUNIT();
            }
        }

        /// <summary>
        /// Both version constants are 1, so the clamp in each method maps every cutVer to 1: for
        /// example 0 becomes 1, 3 becomes 1, and 1 stays 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Returns TDR_NO_ERROR without assigning anything, so iSeatID, nTLVNum and the TLV entries
        /// keep whatever values they already had.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        /// <summary>
        /// Rejects a null or empty array and a size larger than the array, then packs into at most
        /// size bytes. Only on success are buffer and usedSize updated; on any error usedSize keeps
        /// the caller's value.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))   
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // The caller's reference is replaced by whatever the write buffer reports as its
                // start, and usedSize becomes the number of bytes written.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        
        /// <summary>
        /// Wire order is stCheckSyn, iSeatID as 4 bytes, nTLVNum as 2 bytes, then the first nTLVNum
        /// TLV entries. Each step runs only if every earlier one succeeded.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;                    
            
            // A cutVer of zero, or one newer than CURRVERSION, is treated as the current version
            // before anything is written.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            // With BASEVERSION and CURRVERSION both 1, the clamp above leaves cutVer at 1, so this
            // return only matters if BASEVERSION is raised.
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            iRet = this.stCheckSyn.pack(ref destBuf, cutVer);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                        
            iRet = destBuf.writeInt32(this.iSeatID);
            
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                        
            // The count is written before it is range-checked. When a check below fails, the two
            // count bytes are already in destBuf, and the byte-array overload then returns the
            // error without setting usedSize.
            iRet = destBuf.writeInt16(this.nTLVNum);
            
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                        
            // Int16 allows counts down to -32768; any negative count is rejected here before it
            // can be used as a loop bound.
            if ( 0 > this.nTLVNum )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            
            // Eight is the largest count accepted; for example nTLVNum 9 returns
            // TDR_ERR_REFER_SURPASS_COUNT before any entry is written.
            if ( 8 < this.nTLVNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
            // astTLVInfo is public and can be reassigned. For example, an array of length 3 with
            // nTLVNum 5 is reported here instead of being indexed past its end.
            if ( this.astTLVInfo.Length < this.nTLVNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            
			// iRet is TDR_NO_ERROR on entry, so a non-zero count always attempts the first entry.
			// The check at the top ends the loop after the first entry whose pack fails, and that
			// error is returned below.
			for (int i = 0; i < this.nTLVNum; i++)
            {
               	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                	break;
            	}
                
                iRet = this.astTLVInfo[i].pack(ref destBuf, cutVer);
            }
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
			
            return iRet;
        }   
        
        /// <summary>
        /// Returns a fixed constant that does not depend on nTLVNum or on any other field value.
        /// </summary>
        public uint getMaxNetSize()
        {
            return 560;
        }
        /// <summary>
        /// Same buffer checks as pack. Here usedSize is set even when unpacking fails, so it then
        /// shows how far the read buffer had advanced before the error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))   
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        /// <summary>
        /// Reads fields in the same order pack writes them. On failure, fields read so far are
        /// already overwritten and the later ones keep their old values.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // Nested structures are read through the same srcBuf, so each one continues from where
            // the previous field stopped.
            iRet = this.stCheckSyn.unpack(ref srcBuf, cutVer);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                        
            iRet = srcBuf.readInt32(ref this.iSeatID);
            
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                        
            // The count is stored in nTLVNum before it is validated, so a rejected value remains
            // in the field after the error is returned.
            iRet = srcBuf.readInt16(ref this.nTLVNum);
            
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                        
            if ( 0 > this.nTLVNum )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            
            if ( 8 < this.nTLVNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
            // Grows the array only when it is too short, and then to exactly nTLVNum fresh
            // entries. A longer array is reused, so with eight slots and a count of 3, slots 3 to
            // 7 keep whatever they held before.
            if ( this.astTLVInfo.Length < this.nTLVNum)
            {
                this.astTLVInfo = new TSOTLVUNIT[this.nTLVNum];
                for (int i = 0; i < this.nTLVNum; i++)
                {
                    this.astTLVInfo[i] = new TSOTLVUNIT();
                }
            }

			// Unpacks exactly nTLVNum entries in index order and stops after the first failure,
			// whose error is returned below.
			for (int i = 0; i < this.nTLVNum; i++)
            {
               	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                	break;
            	}
                
                iRet = this.astTLVInfo[i].unpack(ref srcBuf, cutVer);
            }
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                        
            return iRet;
        }   
                
        /// <summary>
        /// Same argument checks as unpack; usedSize is updated from the read buffer whatever the
        /// result.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))   
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        /// <summary>
        /// Reads the same field order as unpack, with endian handling disabled on srcBuf and no
        /// range checks on nTLVNum. It reads all eight TLV slots regardless of the count.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // Called before the first read, so every field below is read from srcBuf after this
            // call.
            srcBuf.disableEndian();
            
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;                    
            
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            iRet = this.stCheckSyn.load(ref srcBuf, cutVer);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                        
            iRet = srcBuf.readInt32(ref this.iSeatID);
            
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                        
            iRet = srcBuf.readInt16(ref this.nTLVNum);
            
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                        
            // Ensures at least eight slots because the loop below always loads eight. An array of
            // eight or more is reused as it is.
            if ( this.astTLVInfo.Length < 8)
            {
                this.astTLVInfo = new TSOTLVUNIT[8];
                for (int i = 0; i < 8; i++)
                {
                    this.astTLVInfo[i] = new TSOTLVUNIT();
                }
            }

			// Loads a fixed eight entries. For example, with nTLVNum 2 the six trailing slots are
			// still read from srcBuf and overwritten.
			for (int i = 0; i < 8; i++)
            {
               	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                	break;
            	}
                
                iRet = this.astTLVInfo[i].load(ref srcBuf, cutVer);
            }
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                        
            return iRet;
        }   
        
        
        /// <summary>
        /// Builds the text in a fresh TdrVisualBuf and assigns it to buffer even when visualizing
        /// fails, so a partial dump comes back along with the error code.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        /// <summary>
        /// Prints each scalar with its bracketed name and each nested structure as a header line
        /// followed by its own fields. Printing stops at the first failure.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCheckSyn]", true);
            
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // A negative indent is passed to nested structures unchanged; zero or more is
            // increased by one, so an indent of 2 prints the nested fields at 3.
            if (0 > indent)
            {
                iRet = this.stCheckSyn.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = this.stCheckSyn.visualize(ref destBuf, indent + 1, separator);
            }
            
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }			
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSeatID]", "{0:d}", this.iSeatID);
            
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
			
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nTLVNum]", "{0:d}", this.nTLVNum);
            
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
			
            // A count outside 0 through 8 ends the dump right after nTLVNum is printed, with the
            // same error codes that pack uses.
            if ( 0 > this.nTLVNum )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            
            if ( 8 < this.nTLVNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
			for (int i = 0; i < this.nTLVNum; i++)
            {
                // Null slots produce no output, so the dump can list fewer entries than nTLVNum
                // says.
                if ( null == this.astTLVInfo[i] )
                {
                    continue;
                }
                
                // Each entry gets an indexed header line before its fields; a failure here or in
                // the entry itself breaks out of the loop.
                iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astTLVInfo]", i, true);

            	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                	break;
            	}
                
                if (0 > indent)
                {
                    iRet = this.astTLVInfo[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = this.astTLVInfo[i].visualize(ref destBuf, indent + 1, separator);
                }

                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
            }
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
			
            
            return iRet;
        }   
        
        /// <summary>
        /// After the length checks it returns whatever the overload below returns, which is always
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO, and sizeInfo is left unchanged.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))   
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }        
                
        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or writing sizeInfo.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        
    }

    /// <summary>
    /// CMD_NOTIFY_PLAYING
    /// </summary>
    public class TCMD_NOTIFY_PLAYING : tsf4g_csharp_interface, tsf4g_tdr_csharp.IPackable, tsf4g_tdr_csharp.IUnpackable
    {
        /// <summary>
        /// First field in every method of this message, ahead of iResultID.
        /// </summary>
        public CheckSyn stCheckSyn;

        /// <summary>
        /// 比赛结果 0:没有结果 1:lose 2:win 3:draw
        /// </summary>
        public int iResultID;

        /// <summary>
        /// 抓子号码
        /// </summary>
        public int iSeatID;

        /// <summary>
        /// 当前game回合
        /// </summary>
        public Int16 nRoundNum;

        /// <summary>
        /// Handled after nRoundNum and before stCapStoneBuff. It has the same type as stKoStone but
        /// is a separate object.
        /// </summary>
        public StoneInfoForMsg stStone;

        /// <summary>
        /// Handled between stStone and bHasKo through its own TStoneBuffInfo methods.
        /// </summary>
        public TStoneBuffInfo stCapStoneBuff;

        /// <summary>
        /// 是否产生过KO  0:初始化 1:产生过  2:服务器记录earn的ko
        /// </summary>
        public byte bHasKo;

        /// <summary>
        /// Handled right after bHasKo. Pack, unpack and load transfer it whatever value bHasKo
        /// holds.
        /// </summary>
        public StoneInfoForMsg stKoStone;
        /// <summary>
        /// Last nested structure before the TLV count in pack, unpack, load and visualize.
        /// </summary>
        public PLAYERGAMETIME stGameTime;
        /// <summary>
        /// Count of meaningful entries in astTLVInfo, limited to 0 through 8 by pack, unpack and
        /// visualize; load ignores it when deciding how many slots to read.
        /// </summary>
        public Int16 nTLVNum;
        /// <summary>
        /// Starts with eight preallocated entries; unpack replaces the array only when it is
        /// shorter than the count read.
        /// </summary>
        public TSOTLVUNIT[] astTLVInfo;
        /// <summary>
        /// Creates all four nested structures, the CheckSyn and eight TLV slots, so construct,
        /// pack, unpack and load can call into them directly.
        /// </summary>
        public TCMD_NOTIFY_PLAYING()
        {
            this.stCheckSyn = new CheckSyn();
            this.stStone = new StoneInfoForMsg();
            this.stCapStoneBuff = new TStoneBuffInfo();
            this.stKoStone = new StoneInfoForMsg();
            this.stGameTime = new PLAYERGAMETIME();
            this.astTLVInfo = new TSOTLVUNIT[8];
            for (int i = 0; i < 8; i++)
            {
                this.astTLVInfo[i] = new TSOTLVUNIT();
            }
        }

        /// <summary>
        /// Both constants are 1, so after clamping every cutVer passed down to nested structures is
        /// 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Resets to iResultID 0, seat 0, round 0, bHasKo 0 and no TLV entries. It stops at the
        /// first nested construct that fails, and fields after that point keep their earlier
        /// values.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;            
            iRet = this.stCheckSyn.construct();

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // The default result is 0, meaning no result yet.
            this.iResultID = 0;
            this.iSeatID = 0;
            this.nRoundNum = 0;
                        
            // Nested structures are reset in the same order they are serialized.
            iRet = this.stStone.construct();

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                        
            iRet = this.stCapStoneBuff.construct();

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            this.bHasKo = 0;
                        
            iRet = this.stKoStone.construct();

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                        
            iRet = this.stGameTime.construct();

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            this.nTLVNum = 0;
			
            // All eight slots are reset, not just the first nTLVNum, because the loop bound is
            // fixed at 8 rather than taken from the count.
            for (int i = 0; i < 8; i++)
            {
               	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                	break;
            	}
                
                iRet = this.astTLVInfo[i].construct();
            }
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
			
            return iRet;
        }
        
        /// <summary>
        /// Rejects a null or empty array and a size larger than the array. On success the caller's
        /// buffer reference and usedSize are replaced; on error usedSize is untouched.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))   
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        
        /// <summary>
        /// Wire order is stCheckSyn, iResultID and iSeatID as 4 bytes each, nRoundNum as 2,
        /// stStone, stCapStoneBuff, bHasKo as 1, stKoStone, stGameTime, nTLVNum as 2, then the
        /// entries. The scalars add 4+4+2+1+2 = 13 bytes besides the nested parts.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;                    
            
            // A zero or too-new cutVer becomes CURRVERSION, so passing 0 means the current layout.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            iRet = this.stCheckSyn.pack(ref destBuf, cutVer);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                        
            iRet = destBuf.writeInt32(this.iResultID);
            
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                        
            iRet = destBuf.writeInt32(this.iSeatID);
            
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                        
            iRet = destBuf.writeInt16(this.nRoundNum);
            
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                        
            iRet = this.stStone.pack(ref destBuf, cutVer);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                        
            iRet = this.stCapStoneBuff.pack(ref destBuf, cutVer);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                        
            // Written as one unsigned byte, so every byte value goes out unchanged, including ones
            // outside the states listed on the field.
            iRet = destBuf.writeUInt8(this.bHasKo);
            
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                        
            iRet = this.stKoStone.pack(ref destBuf, cutVer);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                        
            iRet = this.stGameTime.pack(ref destBuf, cutVer);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                        
            // Written before the range checks below, so a rejected count leaves two bytes already
            // in destBuf when the error is returned.
            iRet = destBuf.writeInt16(this.nTLVNum);
            
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                        
            // Negative counts are refused so they cannot serve as a loop bound.
            if ( 0 > this.nTLVNum )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            
            // For example, a count of 9 returns TDR_ERR_REFER_SURPASS_COUNT and no entries are
            // written.
            if ( 8 < this.nTLVNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
            // Guards a reassigned astTLVInfo that holds fewer slots than nTLVNum claims.
            if ( this.astTLVInfo.Length < this.nTLVNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            
			// Packs exactly nTLVNum entries in index order; the first failure ends the loop and is
			// returned below.
			for (int i = 0; i < this.nTLVNum; i++)
            {
               	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                	break;
            	}
                
                iRet = this.astTLVInfo[i].pack(ref destBuf, cutVer);
            }
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
			
            return iRet;
        }   
        
        /// <summary>
        /// Returns a fixed constant, independent of the current count or any field value.
        /// </summary>
        public uint getMaxNetSize()
        {
            return 2157;
        }
        /// <summary>
        /// Same checks as pack, but usedSize is set from the read buffer even when unpacking fails.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))   
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        /// <summary>
        /// Reads fields in pack's order. An error leaves the earlier fields overwritten and the
        /// later fields with their previous values.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            iRet = this.stCheckSyn.unpack(ref srcBuf, cutVer);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                        
            // Stored as read; values outside the results listed on the field are not rejected.
            iRet = srcBuf.readInt32(ref this.iResultID);
            
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                        
            iRet = srcBuf.readInt32(ref this.iSeatID);
            
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                        
            iRet = srcBuf.readInt16(ref this.nRoundNum);
            
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                        
            iRet = this.stStone.unpack(ref srcBuf, cutVer);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                        
            iRet = this.stCapStoneBuff.unpack(ref srcBuf, cutVer);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                        
            // Reads one byte straight into bHasKo, accepting any value from 0 to 255.
            iRet = srcBuf.readUInt8(ref this.bHasKo);
            
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                        
            iRet = this.stKoStone.unpack(ref srcBuf, cutVer);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                        
            iRet = this.stGameTime.unpack(ref srcBuf, cutVer);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                        
            // The count lands in nTLVNum before validation, so a rejected count stays in the
            // field.
            iRet = srcBuf.readInt16(ref this.nTLVNum);
            
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                        
            if ( 0 > this.nTLVNum )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            
            if ( 8 < this.nTLVNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
            // Grows the array to exactly nTLVNum fresh entries only when it is too short. A longer
            // array is reused, and entries past the count keep their earlier contents.
            if ( this.astTLVInfo.Length < this.nTLVNum)
            {
                this.astTLVInfo = new TSOTLVUNIT[this.nTLVNum];
                for (int i = 0; i < this.nTLVNum; i++)
                {
                    this.astTLVInfo[i] = new TSOTLVUNIT();
                }
            }

			// Unpacks exactly nTLVNum entries and stops after the first one that fails.
			for (int i = 0; i < this.nTLVNum; i++)
            {
               	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                	break;
            	}
                
                iRet = this.astTLVInfo[i].unpack(ref srcBuf, cutVer);
            }
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                        
            return iRet;
        }   
                
        /// <summary>
        /// Same argument checks as unpack; usedSize is updated whatever the outcome.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))   
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        /// <summary>
        /// Follows unpack's field order with endian handling disabled on srcBuf. It has no range
        /// checks on nTLVNum and reads all eight TLV slots.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // Disabled before the first field is read, so every read below happens after this
            // call.
            srcBuf.disableEndian();
            
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;                    
            
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            iRet = this.stCheckSyn.load(ref srcBuf, cutVer);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                        
            iRet = srcBuf.readInt32(ref this.iResultID);
            
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                        
            iRet = srcBuf.readInt32(ref this.iSeatID);
            
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                        
            iRet = srcBuf.readInt16(ref this.nRoundNum);
            
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                        
            iRet = this.stStone.load(ref srcBuf, cutVer);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                        
            iRet = this.stCapStoneBuff.load(ref srcBuf, cutVer);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                        
            iRet = srcBuf.readUInt8(ref this.bHasKo);
            
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                        
            iRet = this.stKoStone.load(ref srcBuf, cutVer);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                        
            iRet = this.stGameTime.load(ref srcBuf, cutVer);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                        
            // Unlike unpack, the count is not checked here, so any Int16 value is stored in
            // nTLVNum.
            iRet = srcBuf.readInt16(ref this.nTLVNum);
            
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                        
            // Ensures eight slots because the loop below always loads eight; an existing array of
            // eight or more is kept.
            if ( this.astTLVInfo.Length < 8)
            {
                this.astTLVInfo = new TSOTLVUNIT[8];
                for (int i = 0; i < 8; i++)
                {
                    this.astTLVInfo[i] = new TSOTLVUNIT();
                }
            }

			// Always loads eight entries; for example, a count of 0 still reads every slot from
			// srcBuf.
			for (int i = 0; i < 8; i++)
            {
               	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                	break;
            	}
                
                iRet = this.astTLVInfo[i].load(ref srcBuf, cutVer);
            }
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                        
            return iRet;
        }   
        
        
        /// <summary>
        /// Returns the text gathered so far together with the error code, even when visualization
        /// stops early.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        /// <summary>
        /// Prints scalars with their bracketed names and nested structures as a header line
        /// followed by their fields, stopping at the first failure.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCheckSyn]", true);
            
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // A negative indent is handed to nested structures unchanged; zero or more goes down
            // one level deeper, so 0 becomes 1.
            if (0 > indent)
            {
                iRet = this.stCheckSyn.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = this.stCheckSyn.visualize(ref destBuf, indent + 1, separator);
            }
            
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }			
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResultID]", "{0:d}", this.iResultID);
            
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
			
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSeatID]", "{0:d}", this.iSeatID);
            
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
			
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nRoundNum]", "{0:d}", this.nRoundNum);
            
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stStone]", true);
            
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            if (0 > indent)
            {
                iRet = this.stStone.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = this.stStone.visualize(ref destBuf, indent + 1, separator);
            }
            
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }			
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCapStoneBuff]", true);
            
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            if (0 > indent)
            {
                iRet = this.stCapStoneBuff.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = this.stCapStoneBuff.visualize(ref destBuf, indent + 1, separator);
            }
            
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }			
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHasKo]", "{0:d}", this.bHasKo);
            
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stKoStone]", true);
            
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            if (0 > indent)
            {
                iRet = this.stKoStone.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = this.stKoStone.visualize(ref destBuf, indent + 1, separator);
            }
            
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }			
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stGameTime]", true);
            
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            if (0 > indent)
            {
                iRet = this.stGameTime.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = this.stGameTime.visualize(ref destBuf, indent + 1, separator);
            }
            
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }			
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nTLVNum]", "{0:d}", this.nTLVNum);
            
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
			
            // Counts outside 0 through 8 end the dump after nTLVNum is printed, with the same
            // errors pack returns.
            if ( 0 > this.nTLVNum )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            
            if ( 8 < this.nTLVNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
			for (int i = 0; i < this.nTLVNum; i++)
            {
                // Null slots are skipped silently, so fewer entries than nTLVNum may appear in the
                // output.
                if ( null == this.astTLVInfo[i] )
                {
                    continue;
                }
                
                // Each entry gets an indexed header line, and a failure here or while printing the
                // entry breaks out of the loop.
                iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astTLVInfo]", i, true);

            	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                	break;
            	}
                
                if (0 > indent)
                {
                    iRet = this.astTLVInfo[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = this.astTLVInfo[i].visualize(ref destBuf, indent + 1, separator);
                }

                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
            }
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
			
            
            return iRet;
        }   
        
        /// <summary>
        /// Returns what the overload below returns after the length checks, which is always
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO; sizeInfo is not written.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))   
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }        
                
        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or setting sizeInfo.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }        
    }
} //ZalnoMex
