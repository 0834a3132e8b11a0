using System;
using System.Runtime.InteropServices;

namespace RenviNor
{
    /// <summary>
    /// One fragment of broadcast data: nFragmentLen bytes of szFragment hold a PC-server NetMessage frame.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TShowFragment
    {
        [MarshalAs(UnmanagedType.I4)]
        public Int32 nFragmentLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)]
        public byte[] szFragment;
    }
}
