using System;
using System.Runtime.InteropServices;

namespace RenviNor
{
    /// <summary>
    /// Configuration of a broadcast show. nPlayerNum counts the filled entries of astPlayerInfo; iReserve1..4 carry site type, board lines, quick type and create time; szExtInfo starts with the chess id (8 bytes), then the betting flag and the bold-title flag.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TShowConfig
    {
        public TShowKey stShowKey;
        public TShowSrc stShowSrc;
        [MarshalAs(UnmanagedType.I2)]
        public Int16 nTitleLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public byte[] szTitle;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 nPlayerNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public TPlayerInfo[] astPlayerInfo;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iOrder;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iReserve1;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iReserve2;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iReserve3;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iReserve4;
        [MarshalAs(UnmanagedType.I2)]
        public Int16 nExtInfoLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] szExtInfo;
    }
}
