using System.Runtime.InteropServices;

namespace RenviNor
{
    /// <summary>
    /// Asks for a live show's state from a sequence number on (cmdId 258, UnityToTSDK.FetchShowInfo):
    /// the viewer's status, tips, current round and where the show runs; answered by
    /// T2UMsgFetchShowInfoPara.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct U2TMsgFetchShowInfoPara
    {
        public int cmdId;
        public short nTransparentLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)] public byte[] szTransparent;
        public TShowKey stShowKey;
        public int iStartSeq;
        public int iVersion;
    }
}
