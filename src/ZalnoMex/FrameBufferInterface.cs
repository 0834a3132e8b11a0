/*
 * Two serialization contracts built on the tdr library's buffers, each reporting outcomes as
 * TdrError.ErrorType values instead of exceptions: a plain byte-array encoder/decoder and a fuller
 * packable type.
 */
using tsf4g_tdr_csharp;

namespace ZalnoMex
{
    public interface frame_encode_decode_interface
    {
        /// <summary>
        /// Because buffer is passed by ref, Encode can replace the array; it reports the bytes
        /// written in usedSize, while Decode takes the byte count in size.
        /// </summary>
        TdrError.ErrorType Encode(ref byte[] buffer, ref int usedSize);
        TdrError.ErrorType Decode(ref byte[] buffer, int size);
    }
    public interface tsf4g_csharp_interface : IPackable, IUnpackable
    {
        TdrError.ErrorType construct();
        TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer);
        TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer);
        TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer);
        TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer);
        TdrError.ErrorType visualize(ref string buffer, int indent, char separator);
        TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator);
        TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo);
        TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo);
    }
}
