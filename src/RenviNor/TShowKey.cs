using System;
using System.Runtime.InteropServices;

namespace RenviNor
{
    /// <summary>
    /// Key of a broadcast show: game, show type and show id.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TShowKey
    {
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iGameID;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iShowType;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iShowID;
    }
}
