using System;
using System.Runtime.InteropServices;

namespace RenviNor
{
    /// <summary>
    /// Base identity of a user: uin, game, account and platform, and the open id (nOpenIDLen bytes of szOpenID).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TUsrBaseInfo_Ex
    {
        [MarshalAs(UnmanagedType.U4)]
        public UInt32 dwUin;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iGameID;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iAccountType;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iPlatID;
        [MarshalAs(UnmanagedType.I2)]
        public Int16 nOpenIDLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 46)]
        public byte[] szOpenID;
    }
}
