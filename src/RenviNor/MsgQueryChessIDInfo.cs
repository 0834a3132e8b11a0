using System;
using System.Runtime.InteropServices;

namespace RenviNor
{
    /// <summary>
    /// Id of a chess record with its time and whether the player keeps it as a favourite.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MsgQueryChessIDInfo
    {
        [MarshalAs(UnmanagedType.I8)]
        public UInt64 ullChessID;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iChessTime;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iFavoriteFlag;
    }
}
