using System.Runtime.InteropServices;

namespace RenviNor
{
    /// <summary>
    /// Adds a record to the favourites (cmdId 248). Answered by T2UMsgAddFavoriteChess.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct U2TMsgAddFavoriteChess
    {
        public int cmdId;
        public ulong ullChessID;
        public int iChessTime;
        public int iChessLabelLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)] public byte[] szChessLabel;
    }
}
