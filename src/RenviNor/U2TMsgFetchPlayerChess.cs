using System.Runtime.InteropServices;

namespace RenviNor
{
    /// <summary>
    /// Fetches up to 100 records by id (cmdId 246); dwFetchType says which parts. Answered by
    /// T2UMsgFetchPlayerChess.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct U2TMsgFetchPlayerChess
    {
        public int cmdId;
        public uint dwFetchType;
        public int iChessIDNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)] public ulong[] ChessID;
    }
}
