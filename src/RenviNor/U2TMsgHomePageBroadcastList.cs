using System.Runtime.InteropServices;

namespace RenviNor
{
    /// <summary>
    /// Asks for the shows on the home page (cmdId 340). Answered by T2UMsgHomePageBroadcastList with
    /// the same transparent bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct U2TMsgHomePageBroadcastList
    {
        public int cmdId;
        public int iGameID;
        public int iStartIndex;
        public int iShowTypeNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)] public byte[] szTransparent;
    }
}
