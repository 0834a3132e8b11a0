using System.Runtime.InteropServices;

namespace RenviNor
{
    /// <summary>
    /// Asks for the live-broadcast lists, one page per show type in astFetchInfo (cmdId 252).
    /// Answered by T2UMsgBroadcastList with the same transparent bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct U2TMsgBroadcastList
    {
        public int cmdId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)] public byte[] szTransparent;
        public int iGameID;
        public int iShowTypeNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)] public TFetchInfo[] astFetchInfo;
        public int iVersion;
    }
}
