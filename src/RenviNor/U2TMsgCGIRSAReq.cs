using System.Runtime.InteropServices;

namespace RenviNor
{
    /// <summary>
    /// A web service request whose JSON body the TSDK encrypts with RSA before it goes out
    /// (iRsaType: RSA_CRY_TYPE), for requests that carry the platform token. Answered like
    /// U2TMsgCGIReq, with T2UMsgCGIRsp.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct U2TMsgCGIRSAReq
    {
        public int cmdId;
        public int iRsaType;
        public short nUrlLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)] public byte[] szUrl;
        public int nDataLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2048)] public byte[] szData;
    }
}
