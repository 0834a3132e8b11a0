/*
 * Holds the numeric codes shared by this protocol and one message record,
 * CNotifyGameDataTdrHGPara, that converts itself to and from bytes through the tsf4g_tdr_csharp
 * buffer classes. Encode and Decode add or strip a two-byte header around the payload and pass the
 * rest to pack and unpack. pack and unpack write or read the record's own fields in one fixed
 * order, then hand the same buffer to the nested stValue so its bytes follow directly. load
 * mirrors unpack but first calls disableEndian on the read buffer, and visualize renders the same
 * fields as text. MetaLib only reports fixed identifying values.
 */
using System;
using tsf4g_tdr_csharp;
namespace ZalnoMex
{

/// <summary>
/// Plain integer codes in separate groups whose values overlap (request, notify and game-state
/// codes all reuse small numbers), so a value only has meaning together with the group it belongs
/// to.
/// </summary>
public class ZalnoMexMacros {
public const int MAX_BOARDSIZE_NUM = 3;
public const int MAX_BASIC_SECOND_RULES_NUM = 16;
public const int MAX_BYOYOMI_SECOND_RULES_NUM = 8;
public const int MAX_ALLOW_OVER_TIMES_RUELS_NUM = 8;
public const int MAX_URL_LEN = 4096;
public const int MAX_DOMAINNAME_LEN = 64;
public const int MAX_CGI_PATH_LEN = 256;
public const int MAX_CGI_QUERY_PARA_LEN = 1024;
public const int MAX_CGI_POST_PARA_LEN = 10240;
public const int MAX_COOKIE_LEN = 10240;
public const int MAX_RESPONSE_CONTENT_LEN = 20480;
/// <summary>
/// Request command codes run 0 to 9, with the sync request set apart at 100.
/// </summary>
public const int CMD_REQUEST_DEFAULT = 0;
public const int CMD_REQUEST_MAKECURRULE = 1;
public const int CMD_REQUEST_PLAYING = 2;
public const int CMD_REQUEST_TAKEBACK = 3;
public const int CMD_REQUEST_DRAW = 4;
public const int CMD_REQUEST_SKIPONEROUND = 5;
public const int CMD_REQUEST_RESIGN = 6;
public const int CMD_REQUEST_POSITIONALJUDGEMENT = 7;
public const int CMD_REQUEST_COUNTING = 8;
public const int CMD_REQUEST_ADMIN_JUDGE = 9;
public const int CMD_REQUEST_SYNGAMESTATUS = 100;
/// <summary>
/// Notify codes run 0 to 14, then 99 and 100; CMD_NOTIFY_SYNGAMESTATUS and
/// CMD_REQUEST_SYNGAMESTATUS share the value 100.
/// </summary>
public const int CMD_NOTIFY_DEFAULT = 0;
public const int CMD_NOTIFY_GAME_START = 1;
public const int CMD_NOTIFY_USER_READY = 2;
public const int CMD_NOTIFY_MAKERULE = 3;
public const int CMD_NOTIFY_PLAYING = 4;
public const int CMD_NOTIFY_TAKEBACK = 5;
public const int CMD_NOTIFY_DRAW = 6;
public const int CMD_NOTIFY_SKIPONEROUND = 7;
public const int CMD_NOTIFY_RESIGN = 8;
public const int CMD_NOTIFY_POSITIONALJUDGEMENT = 9;
public const int CMD_NOTIFY_COUNTING = 10;
public const int CMD_NOTIFY_OVERTIME = 11;
public const int CMD_NOTIFY_SETTLEMENT = 12;
public const int CMD_NOTIFY_MAKECURRULE = 13;
public const int CMD_NOTIFY_APOLLO_VOICE_INFO = 14;
public const int CMD_NOTIFY_FROCECLIENTSYNGAMESTATUS = 99;
public const int CMD_NOTIFY_SYNGAMESTATUS = 100;
public const int GS_NOSTART = 0;
public const int GS_MAKERULE = 1;
public const int GS_PLAYING = 2;
public const int GS_NEGOTIATION = 3;
public const int GS_COUNTING = 4;
public const int GS_SETTLEMENT = 5;
public const int MAX_TLV_NUM = 8;
public const int MAX_BOARD_BUFF_SIZE = 1024;
public const int WQ_PLAYER_NUM = 2;
public const int MAX_INFLUENCESEQ_BUFF_SIZE = 4096;
public const int MAX_MORE_PLAYER_INFO_BUFF_SIZE = 512;
public const int MAX_MORE_RULE_INFO_BUFF_SIZE = 128;
public const int MAX_URL_LENGTH = 1024;
public const int MAX_ACCESS_URL_COUNT = 16;
public const int SVR_MAX_URL_LEN = 128;
public const int EN_GCS_STATUS_INIT = 1;
public const int EN_GCS_STATUS_OPEN = 2;
public const int EN_GCS_STATUS_CLOSE = 3;
/// <summary>
/// TLV keys start at 1, unlike the command groups, which use 0 for their default.
/// </summary>
public const int EM_TLV_DEFAULT_KEY = 1;
public const int EM_TLV_PLAYING_KEY = 2;
public const int EM_TLV_CAPTURE_KEY = 3;
public const int EM_TLV_KO_KEY = 4;
public const int EM_TLV_ALLCHESS_KEY = 5;
public const int EM_TLV_RULE_KEY = 6;
public const int EM_TLV_CHESSSTATUS_KEY = 7;
public const int EM_TLV_GAME_START_TIME = 8;
public const int EM_TLV_GAME_ROUNDID = 9;
public const int EM_TLV_ADMIN_JUDGE = 10;
}



public class CNotifyGameDataTdrHGPara: frame_encode_decode_interface, tsf4g_csharp_interface, tsf4g_tdr_csharp.IPackable, tsf4g_tdr_csharp.IUnpackable {
    /// <summary>
    /// Written first as a 16-bit value; pack copies it as stored and never derives it from stValue,
    /// so the caller must set it.
    /// </summary>
    public short nGameDataLen;
    /// <summary>
    /// Must hold at least three elements: pack, unpack, load and visualize each loop over a literal
    /// 3, so changing this length also means changing those loops.
    /// </summary>
    public sbyte[] szBuf = new sbyte[3];
    public sbyte chSeatID;
    /// <summary>
    /// Serialized last, after six bytes of fixed fields (2 for nGameDataLen, 3 for szBuf, 1 for
    /// chSeatID).
    /// </summary>
    public SoNotifyMsgTV stValue = new SoNotifyMsgTV();
/// <summary>
/// With BASEVERSION and CURRVERSION both 1, the clamping in pack, unpack and load turns every
/// cutVer into 1, so their TDR_ERR_CUTVER_TOO_SMALL branch cannot be reached with these values.
/// </summary>
public static readonly uint BASEVERSION = 1u;
public static readonly uint CURRVERSION = 1u;

public CNotifyGameDataTdrHGPara() {
	construct();
}
/// <summary>
/// Resets the scalar fields to zero and reinitializes stValue; szBuf keeps its current contents,
/// and the result of stValue.construct is returned whether it succeeds or not.
/// </summary>
public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
	tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	nGameDataLen = 0;
	chSeatID = 0;
	ret = stValue.construct();
	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
	return ret;
	}
	return ret;
}


/// <summary>
/// Packs the record into a scratch array, then writes the total length (payload plus two) in
/// network byte order into buffer[0..1] and copies the payload in behind it. For example, a 10-byte
/// payload gives usedSize 12, header bytes 0x00 0x0C, and payload in buffer[2..11].
/// </summary>
public tsf4g_tdr_csharp.TdrError.ErrorType Encode(ref byte[] buffer, ref int usedSize)
{
		int current_used_size = 0;
		// The scratch array caps the payload at 32766 bytes, leaving two bytes for the header
		// within 32768.
		byte[] tmp_buf = new byte[32768-2];
        tsf4g_tdr_csharp.TdrError.ErrorType ret = this.pack(ref tmp_buf, 32768-2, ref current_used_size, 0);

        if (ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            usedSize = current_used_size + 2;

            short out_usedSize = (short)usedSize;
            out_usedSize = System.Net.IPAddress.HostToNetworkOrder(out_usedSize);
            byte[] out_bytes = System.BitConverter.GetBytes(out_usedSize);
            buffer[0] = out_bytes[0];
            buffer[1] = out_bytes[1];

            short out_payLoadSize = (short)(out_usedSize - 2);
            out_payLoadSize = System.Net.IPAddress.HostToNetworkOrder(out_payLoadSize);
            byte[] out_bytes_size = System.BitConverter.GetBytes(out_payLoadSize);
            buffer[2] = out_bytes_size[0];
            buffer[3] = out_bytes_size[1];

            // The payload starts at offset 2, directly after the length header. buffer must
            // already be at least usedSize bytes long, because nothing here grows it.
            for (int i = 2; i < usedSize; i++)
            {
                buffer[i] = tmp_buf[i - 2];
            }
        }
        else
        {
            // On pack failure buffer is left as it was and usedSize reports 0.
            usedSize = 0;
        }

        return ret;
}
                 
/// <summary>
/// Skips the two-byte length header and unpacks the rest. For size 12, buffer[2..11] is copied to
/// tmp_buf[0..9] and unpack reads 10 bytes; the last two slots of tmp_buf stay zero and are never
/// read.
/// </summary>
public tsf4g_tdr_csharp.TdrError.ErrorType Decode(ref byte[] buffer, int size)
{
        byte[] tmp_buf = new byte[size];
        for (int i = 2; i < size; i++)
        {
            tmp_buf[i - 2] = buffer[i];
        }
        int current_used_size = 0;
        // The consumed byte count is discarded, so only the error code reaches the caller.
        tsf4g_tdr_csharp.TdrError.ErrorType ret = this.unpack(ref tmp_buf, size - 2, ref current_used_size, 0);
        return ret;
}

public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, 
		int size, ref int usedSize, uint cutVer) {
	// size may be smaller than the array but not larger; a null or empty array fails before
	// anything is written.
	if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	}
	tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
	tsf4g_tdr_csharp.TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret){
		// buffer and usedSize are replaced only on success; on failure the caller's usedSize is
		// unchanged.
		buffer = destBuf.getBeginPtr();
		usedSize = destBuf.getUsedSize();
	}
	return ret;
}

public tsf4g_tdr_csharp.TdrError.ErrorType pack(
		ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
{
	tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	// A cutVer of 0 or one above CURRVERSION is treated as CURRVERSION.
	if (0 == cutVer || CURRVERSION < cutVer) {
		cutVer = CURRVERSION;
	}
	if (BASEVERSION > cutVer) {
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	}
	{
		// This field order is the wire layout and must match unpack and load exactly; each write
		// stops at the first error, leaving a partly written buffer.
		ret = destBuf.writeInt16(nGameDataLen);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
			return ret;
		}
	}
	{
		for (int i = 0; i < 3; ++i) {
			ret = destBuf.writeInt8(szBuf[i]);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
		}
	}
	{
		ret = destBuf.writeInt8(chSeatID);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
			return ret;
		}
	}
	{
		ret = stValue.pack(ref destBuf, cutVer);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
			return ret;
		}
	}
	return ret;
}

/// <summary>
/// A fixed bound returned as is, not computed from the fields or from stValue here.
/// </summary>
public uint getMaxNetSize() {
	return 198682;
}

public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, 
		int size, ref int usedSize, uint cutVer) {
	if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	}
	tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
	tsf4g_tdr_csharp.TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);
	// usedSize is set even when unpack fails, giving the read buffer's position at that point.
	usedSize = srcBuf.getUsedSize();
	return ret;
}

public tsf4g_tdr_csharp.TdrError.ErrorType unpack(
		ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
{
	tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	if (0 == cutVer || CURRVERSION < cutVer) {
		cutVer = CURRVERSION;
	}
	if (BASEVERSION > cutVer) {
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	}
	{
		// Reads into the fields in place, so a failure partway leaves earlier fields overwritten
		// and later ones unchanged.
		ret = srcBuf.readInt16(ref nGameDataLen);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
			return ret;
		}
	}
	{
		for (int i = 0; i < 3; ++i) {
			ret = srcBuf.readInt8(ref szBuf[i]);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
		}
	}
	{
		ret = srcBuf.readInt8(ref chSeatID);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
			return ret;
		}
	}
	{
		ret = stValue.unpack(ref srcBuf, cutVer);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
			return ret;
		}
	}
	return ret;
}

public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, 
		int size, ref int usedSize, uint cutVer) {
	if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	}
	tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
	tsf4g_tdr_csharp.TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
	usedSize = srcBuf.getUsedSize();
	return ret;
}

public tsf4g_tdr_csharp.TdrError.ErrorType load(
		ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
{
	// Called before any field is read, so every read below, including those inside stValue.load,
	// uses this buffer with endianness disabled. Apart from calling stValue.load, this is the only
	// step that differs from unpack.
	srcBuf.disableEndian();
	tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	if (0 == cutVer || CURRVERSION < cutVer) {
		cutVer = CURRVERSION;
	}
	if (BASEVERSION > cutVer) {
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	}
	{
		ret = srcBuf.readInt16(ref nGameDataLen);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
			return ret;
		}
	}
	{
		for (int i = 0; i < 3; ++i) {
			ret = srcBuf.readInt8(ref szBuf[i]);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
		}
	}
	{
		ret = srcBuf.readInt8(ref chSeatID);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
			return ret;
		}
	}
	{
		ret = stValue.load(ref srcBuf, cutVer);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
			return ret;
		}
	}
	return ret;
}

public tsf4g_tdr_csharp.TdrError.ErrorType visualize(
		ref string buffer, int indent, char separator)
{
	tsf4g_tdr_csharp.TdrVisualBuf outBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
	tsf4g_tdr_csharp.TdrError.ErrorType ret = this.visualize(ref outBuf, indent, separator);
	buffer = outBuf.getVisualBuf();
	return ret;
}

public tsf4g_tdr_csharp.TdrError.ErrorType visualize(
		ref tsf4g_tdr_csharp.TdrVisualBuf destBuf,
		int indent, char separator)
{
	tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	// Emits one labeled line per field in wire order. nGameDataLen is printed in decimal, while
	// szBuf and chSeatID are printed as two-digit hex bytes.
	ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, 
			indent, separator, "[nGameDataLen]", "{0:d}", nGameDataLen);
	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
		return ret;
	}
	{
		ret = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, 
				indent, separator, "[szBuf]", 3);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
			return ret;
		}
		// The three szBuf bytes go on one line, followed by a single separator after the last one.
		for (int i = 0; i < 3; ++i) {
			ret = destBuf.sprintf("0x{0:x2}", szBuf[i]);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
		}
		ret = destBuf.sprintf("{0}", separator);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
			return ret;
		}
	}
	ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, 
			indent, separator, "[chSeatID]", "0x{0:x2}", chSeatID);
	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
		return ret;
	}
	{
		ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, 
				indent, separator, "[stValue]",true);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
			return ret;
		}
		// A negative indent is passed to stValue unchanged; otherwise the nested record is
		// indented one level deeper.
		if (0 > indent) {
			ret = stValue.visualize(ref destBuf, indent, separator);
		} else {
			ret = stValue.visualize(ref destBuf, 
			          indent + 1, separator);
		}
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
			return ret;
		}
	}
	return ret;
}

public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, 
			ref uint sizeInfo) {
	// Checks the length against size before wrapping the bytes; the result always comes from the
	// overload below.
	if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	}
	tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
	tsf4g_tdr_csharp.TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);
	return ret;
}

public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(
		tsf4g_tdr_csharp.TdrReadBuf srcBuf, 
		ref uint sizeInfo)
{
	// Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched.
	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
}
}
/// <summary>
/// Static, fixed values that identify this set of types; none of them depends on any record
/// instance.
/// </summary>
public class MetaLib {

public static int getVersion() {
	return 1;
}

public static string getName() {
	return "ZalnoMex";
}

public static string getMd5Sum() {
	return "29e93044e59b8cc38803c87182f33472";
}

public static string getTdrVersion() {
	return "2.6.11, build at 20140627";
}

} // end of class MetaLib

} // end of namespace ZalnoMex
