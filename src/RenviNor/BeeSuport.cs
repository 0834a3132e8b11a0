/*
 * Fixed-layout record for native interop: Pack = 1 removes padding, and both byte arrays are
 * marshalled inline as 2048- and 512-byte blocks.
 */
using System.Runtime.InteropServices;

namespace RenviNor
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BeeSuport
    {
        public int cmdId;
        public int subcmdId;
        public int nDataLen;
        public long createTime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2048)]
        public byte[] pData;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
        public byte[] cgi;
        public int httpRequestType;
    }
}
