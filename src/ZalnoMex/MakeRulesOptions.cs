/*
 * Holds four bounded lists of Int32 values, each paired with a count field, and moves them to and
 * from a TDR byte buffer or a text dump. pack and unpack use a variable layout: for each list in
 * turn, its count and then that many elements. The count is checked against 0 and the list's cap
 * (3, 16, 8, 8), and pack also checks it against the array length. load reads a fixed layout
 * instead, with each count followed by the list's full cap of elements and no count check. Each
 * byte[] overload wraps the caller's array in a TdrWriteBuf or TdrReadBuf and hands it by ref to
 * the matching buffer overload.
 */
using System;

namespace ZalnoMex
{
	public class MakeRulesOptions : tsf4g_csharp_interface, tsf4g_tdr_csharp.IPackable, tsf4g_tdr_csharp.IUnpackable
	{
		/// <summary>
		/// Lowest layout version accepted; pack, unpack and load return TDR_ERR_CUTVER_TOO_SMALL
		/// for a cutVer below it once cutVer has been normalized.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		/// <summary>
		/// Value that cutVer is set to when it is 0 or larger than this.
		/// </summary>
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Number of leading BoardSize entries that pack, unpack and visualize use; they accept
		/// only 0 to 3.
		/// </summary>
		public Int32 iBoardSizeNum;
		/// <summary>
		/// Allocated with 3 slots. unpack replaces it with an array of exactly iBoardSizeNum slots
		/// only when it is shorter than that count. load replaces it with 3 slots when it is
		/// shorter than 3.
		/// </summary>
		public Int32[] BoardSize;
		/// <summary>
		/// Count for BasicSecondRules, accepted range 0 to 16.
		/// </summary>
		public Int32 iBasicSecondRulesNum;
		public Int32[] BasicSecondRules;
		/// <summary>
		/// Count for ByoyomiSecondRules, accepted range 0 to 8.
		/// </summary>
		public Int32 iByoyomiSecondRulesNum;
		public Int32[] ByoyomiSecondRules;
		/// <summary>
		/// Count for AllowOverTimesRules, accepted range 0 to 8.
		/// </summary>
		public Int32 iAllowOverTimesRulesNum;
		public Int32[] AllowOverTimesRules;

		/// <summary>
		/// Sizes every array to its cap, so pack's length check passes for any in-range count and
		/// load can fill every slot without reallocating.
		/// </summary>
		public MakeRulesOptions()
		{
			BoardSize = new Int32[(3)];
			BasicSecondRules = new Int32[(16)];
			ByoyomiSecondRules = new Int32[(8)];
			AllowOverTimesRules = new Int32[(8)];
		} 

		/// <summary>
		/// Does no work and always succeeds; all setup happens in the constructor.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Rejects a null or empty array or a size larger than the array, then packs into a
		/// TdrWriteBuf over the first size bytes. buffer and usedSize are assigned only on success,
		/// so on failure usedSize keeps the caller's value even though some bytes may have been
		/// written.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			} 

			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType error = pack(ref destBuf, cutVer);

			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == error)
			{
				// buffer is reassigned from getBeginPtr, so afterwards the caller holds whatever
				// array the write buffer reports as its start.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			} 

			return error;
		}

		/// <summary>
		/// Writes the four lists in declaration order, each as its Int32 count followed by that
		/// many Int32 elements. Example: a BoardSize count of 2 with the other three counts at 0
		/// writes 2, two elements, 0, 0, 0, which is seven Int32 values.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// Normalizes the requested version: 0 and any value above CURRVERSION both become
			// CURRVERSION, so a cutVer of 0 or 5 packs as version 1.
			if (0 == cutVer  ||  cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION  >  cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			} 


			// The count is written before it is validated, so when a check below fails the count
			// is already in destBuf and the partial output must be discarded.
			error = destBuf.writeInt32(iBoardSizeNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR !=  error )
			{
				return error;
			}

			if ((int)0 > iBoardSizeNum )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if ((int)3 <  iBoardSizeNum)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Keeps the element loop inside the array if it was replaced with a shorter one; pack
			// reports the conflict rather than growing the array.
			if (BoardSize.Length <  iBoardSizeNum)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			
			for( int i0=0; i0<iBoardSizeNum; ++i0)
			{
				error = destBuf.writeInt32(BoardSize[i0]);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR !=  error )
				{
					return error;
				}
			}
			// Same order of write, range check, length check and element loop as for BoardSize,
			// with a cap of 16.
			error = destBuf.writeInt32(iBasicSecondRulesNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR !=  error )
			{
				return error;
			}

			if ((int)0 > iBasicSecondRulesNum )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if ((int)16 <  iBasicSecondRulesNum)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			if (BasicSecondRules.Length <  iBasicSecondRulesNum)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			
			for( int i1=0; i1<iBasicSecondRulesNum; ++i1)
			{
				error = destBuf.writeInt32(BasicSecondRules[i1]);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR !=  error )
				{
					return error;
				}
			}
			// Cap of 8 here and for AllowOverTimesRules.
			error = destBuf.writeInt32(iByoyomiSecondRulesNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR !=  error )
			{
				return error;
			}

			if ((int)0 > iByoyomiSecondRulesNum )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if ((int)8 <  iByoyomiSecondRulesNum)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			if (ByoyomiSecondRules.Length <  iByoyomiSecondRulesNum)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			
			for( int i2=0; i2<iByoyomiSecondRulesNum; ++i2)
			{
				error = destBuf.writeInt32(ByoyomiSecondRules[i2]);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR !=  error )
				{
					return error;
				}
			}
			error = destBuf.writeInt32(iAllowOverTimesRulesNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR !=  error )
			{
				return error;
			}

			if ((int)0 > iAllowOverTimesRulesNum )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if ((int)8 <  iAllowOverTimesRulesNum)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			if (AllowOverTimesRules.Length <  iAllowOverTimesRulesNum)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			
			for( int i3=0; i3<iAllowOverTimesRulesNum; ++i3)
			{
				error = destBuf.writeInt32(AllowOverTimesRules[i3]);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR !=  error )
				{
					return error;
				}
			}

			return error;
		}

		/// <summary>
		/// 156 is four Int32 counts plus 3 + 16 + 8 + 8 Int32 elements at four bytes each (16 +
		/// 140). That is the packed size with every list at its cap, and the same amount load
		/// reads.
		/// </summary>
		public uint getMaxNetSize()
		{
			return 156;
		}

		/// <summary>
		/// Validates the array as pack does and reads from its first size bytes. usedSize is set
		/// from the read buffer whether or not unpacking succeeded, so on error it shows how far
		/// reading got.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((buffer == null) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType error = unpack(ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();

			return error;
		}

		/// <summary>
		/// Mirrors pack field by field: each count is read, checked against 0 and its cap, and then
		/// that many elements are read into the array. Slots beyond the count keep what the
		/// instance held before. A failing read leaves the fields of earlier lists already
		/// overwritten.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer  ||  cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION  >  cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			error = srcBuf.readInt32(ref iBoardSizeNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR !=  error)
			{
				return error;
			}


			if ((int)0 > iBoardSizeNum )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if ((int)3 <  iBoardSizeNum)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Grows only when needed, replacing the array with one of exactly the count and
			// dropping its old contents; an array that is long enough is reused in place.
			if (BoardSize.Length <  iBoardSizeNum)
			{
				BoardSize = new Int32[iBoardSizeNum];
			}
			
			for( int i4=0; i4<iBoardSizeNum; ++i4)
			{
				error = srcBuf.readInt32(ref BoardSize[i4]);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR !=  error)
				{
					return error;
				}
			}
			error = srcBuf.readInt32(ref iBasicSecondRulesNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR !=  error)
			{
				return error;
			}


			if ((int)0 > iBasicSecondRulesNum )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if ((int)16 <  iBasicSecondRulesNum)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			if (BasicSecondRules.Length <  iBasicSecondRulesNum)
			{
				BasicSecondRules = new Int32[iBasicSecondRulesNum];
			}
			
			for( int i5=0; i5<iBasicSecondRulesNum; ++i5)
			{
				error = srcBuf.readInt32(ref BasicSecondRules[i5]);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR !=  error)
				{
					return error;
				}
			}
			error = srcBuf.readInt32(ref iByoyomiSecondRulesNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR !=  error)
			{
				return error;
			}


			if ((int)0 > iByoyomiSecondRulesNum )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if ((int)8 <  iByoyomiSecondRulesNum)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			if (ByoyomiSecondRules.Length <  iByoyomiSecondRulesNum)
			{
				ByoyomiSecondRules = new Int32[iByoyomiSecondRulesNum];
			}
			
			for( int i6=0; i6<iByoyomiSecondRulesNum; ++i6)
			{
				error = srcBuf.readInt32(ref ByoyomiSecondRules[i6]);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR !=  error)
				{
					return error;
				}
			}
			error = srcBuf.readInt32(ref iAllowOverTimesRulesNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR !=  error)
			{
				return error;
			}


			if ((int)0 > iAllowOverTimesRulesNum )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if ((int)8 <  iAllowOverTimesRulesNum)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			if (AllowOverTimesRules.Length <  iAllowOverTimesRulesNum)
			{
				AllowOverTimesRules = new Int32[iAllowOverTimesRulesNum];
			}
			
			for( int i7=0; i7<iAllowOverTimesRulesNum; ++i7)
			{
				error = srcBuf.readInt32(ref AllowOverTimesRules[i7]);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR !=  error)
				{
					return error;
				}
			}

			return error;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			} 

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType error = load(ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();

			return error;
		}
		 
		/// <summary>
		/// Reads the fixed layout: each count, then the list's full cap of elements whatever the
		/// count says, with no range check. A stored BasicSecondRules count of 20 is kept as is
		/// while exactly 16 elements are read.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			// Called on srcBuf before any read, so every read below follows the mode it sets.
			srcBuf.disableEndian();

			tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;


			if (0 == cutVer  ||  cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			} 

			if (BASEVERSION  >  cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			error = srcBuf.readInt32(ref iBoardSizeNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR  != error)
			{
				return error;
			}


			// Ensures room for all 3 slots, because the loop below fills the full cap rather than
			// the count.
			if (BoardSize.Length <  3)
			{
				BoardSize = new Int32[3];
			}
			
			for( int i8=0; i8<3; ++i8)
			{
				error = srcBuf.readInt32(ref BoardSize[i8]);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
				{
					return error;
				}
			}
			error = srcBuf.readInt32(ref iBasicSecondRulesNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR  != error)
			{
				return error;
			}


			if (BasicSecondRules.Length <  16)
			{
				BasicSecondRules = new Int32[16];
			}
			
			for( int i9=0; i9<16; ++i9)
			{
				error = srcBuf.readInt32(ref BasicSecondRules[i9]);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
				{
					return error;
				}
			}
			error = srcBuf.readInt32(ref iByoyomiSecondRulesNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR  != error)
			{
				return error;
			}


			if (ByoyomiSecondRules.Length <  8)
			{
				ByoyomiSecondRules = new Int32[8];
			}
			
			for( int i10=0; i10<8; ++i10)
			{
				error = srcBuf.readInt32(ref ByoyomiSecondRules[i10]);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
				{
					return error;
				}
			}
			error = srcBuf.readInt32(ref iAllowOverTimesRulesNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR  != error)
			{
				return error;
			}


			if (AllowOverTimesRules.Length <  8)
			{
				AllowOverTimesRules = new Int32[8];
			}
			
			for( int i11=0; i11<8; ++i11)
			{
				error = srcBuf.readInt32(ref AllowOverTimesRules[i11]);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
				{
					return error;
				}
			}

			return error;
		}
		 
		/// <summary>
		/// Builds the text in a fresh TdrVisualBuf and assigns it to buffer even when an error
		/// stops the dump part way, so buffer can hold partial text.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
		 
			tsf4g_tdr_csharp.TdrError.ErrorType error = visualize(ref destBuf, indent, separator);
		 
			buffer = destBuf.getVisualBuf();
		 
			return error;
		 }
		 
		/// <summary>
		/// For each list, prints the count line, checks the count as pack does, prints an array
		/// header carrying the count, then each element in decimal, then a closing separator. An
		/// out-of-range count returns an error after its count line has already been printed.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBoardSizeNum]", "{0:d}", iBoardSizeNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}

			if ((int)0 > iBoardSizeNum )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if ((int)3 <  iBoardSizeNum)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			error = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[BoardSize]", iBoardSizeNum);		
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}

			for( int i12=0; i12<iBoardSizeNum; ++i12)
			{
				error = destBuf.sprintf("{0:d}", BoardSize[i12]);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
				{
					return error;
				}
			}
			// Closes this list's element run, so the next field starts after a separator.
			error = destBuf.sprintf("{0}", separator);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}

			error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBasicSecondRulesNum]", "{0:d}", iBasicSecondRulesNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}

			if ((int)0 > iBasicSecondRulesNum )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if ((int)16 <  iBasicSecondRulesNum)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			error = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[BasicSecondRules]", iBasicSecondRulesNum);		
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}

			for( int i13=0; i13<iBasicSecondRulesNum; ++i13)
			{
				error = destBuf.sprintf("{0:d}", BasicSecondRules[i13]);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
				{
					return error;
				}
			}
			error = destBuf.sprintf("{0}", separator);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}

			error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iByoyomiSecondRulesNum]", "{0:d}", iByoyomiSecondRulesNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}

			if ((int)0 > iByoyomiSecondRulesNum )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if ((int)8 <  iByoyomiSecondRulesNum)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			error = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[ByoyomiSecondRules]", iByoyomiSecondRulesNum);		
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}

			for( int i14=0; i14<iByoyomiSecondRulesNum; ++i14)
			{
				error = destBuf.sprintf("{0:d}", ByoyomiSecondRules[i14]);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
				{
					return error;
				}
			}
			error = destBuf.sprintf("{0}", separator);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}

			error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAllowOverTimesRulesNum]", "{0:d}", iAllowOverTimesRulesNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}

			if ((int)0 > iAllowOverTimesRulesNum )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if ((int)8 <  iAllowOverTimesRulesNum)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			error = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[AllowOverTimesRules]", iAllowOverTimesRulesNum);		
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}

			for( int i15=0; i15<iAllowOverTimesRulesNum; ++i15)
			{
				error = destBuf.sprintf("{0:d}", AllowOverTimesRules[i15]);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
				{
					return error;
				}
			}
			error = destBuf.sprintf("{0}", separator);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}

			return error;
		}

		/// <summary>
		/// Checks the array length and size, then delegates. Because the buffer overload always
		/// returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, that is the result for any accepted input, and
		/// sizeInfo is left unchanged.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if((buffer.GetLength(0)==0) || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
			} 

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType error = getSizeInfo(srcBuf, ref sizeInfo);

			return error;
		}

		/// <summary>
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or writing sizeInfo.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType 	getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	} 
}
