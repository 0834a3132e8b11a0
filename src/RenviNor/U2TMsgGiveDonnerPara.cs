using System.Runtime.InteropServices;

namespace RenviNor
{
    /// <summary>
    /// Asks for the champagne (donner) state of up to 60 ranked friends (cmdId 702). Answered by
    /// T2UMsgGiveDonnerPara with the same transparent bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct U2TMsgGiveDonnerPara
    {
        public int cmdId;
        public short nTransparentLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)] public byte[] szTransparent;
        public int iFriendNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)] public uint[] FriendUin;
        public int iReserver;
    }
}
