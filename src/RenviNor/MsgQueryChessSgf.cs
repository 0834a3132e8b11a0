using System;
using System.Runtime.InteropServices;

namespace RenviNor
{
    /// <summary>
    /// The SGF text of a chess record (iChessSgfLen bytes of szChessSgf) and its signature.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MsgQueryChessSgf
    {
        [MarshalAs(UnmanagedType.I8)]
        public UInt64 ullChessID;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iChessTxtSigLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] szChessTxtSig;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iChessSgfLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8192)]
        public byte[] szChessSgf;
    }
}
