using System;
using System.Runtime.InteropServices;

namespace RenviNor
{
    /// <summary>
    /// Where a broadcast show is played: source type, server, room and table.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TShowSrc
    {
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iSrcType;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iSvrID;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iRoomID;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iTableID;
    }
}
