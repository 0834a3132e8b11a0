using System;
using System.Runtime.InteropServices;

namespace RenviNor
{
    /// <summary>
    /// A player of a queried chess record. iNickLen counts the terminating zero of szNick; iPlayerColor is 0 black, 1 white.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MsgQueryChessPlayer
    {
        [MarshalAs(UnmanagedType.U4)]
        public UInt32 dwUin;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iAccount;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iDan;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iCountry;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iNickLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] szNick;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iPlayerColor;
    }
}
