using System.Runtime.InteropServices;

namespace RenviNor
{
    /// <summary>
    /// A web service request that the TSDK sends for the game (CGIMaker builds them): cmdId is the
    /// UnityToTSDK CGI command, szUrl the service address, szData the JSON body. The TSDK answers
    /// with T2UMsgCGIRsp, whose nCmd is this cmdId.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct U2TMsgCGIReq
    {
        public int cmdId;
        public short nUrlLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)] public byte[] szUrl;
        public int nDataLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4096)] public byte[] szData;
    }
}
