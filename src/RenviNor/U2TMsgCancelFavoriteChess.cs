using System.Runtime.InteropServices;

namespace RenviNor
{
    /// <summary>
    /// Removes a record from the favourites (cmdId 249). Answered by T2UMsgCancelFavoriteChess.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct U2TMsgCancelFavoriteChess
    {
        public int cmdId;
        public ulong ullChessID;
    }
}
