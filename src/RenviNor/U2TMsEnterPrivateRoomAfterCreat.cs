using System.Runtime.InteropServices;

namespace RenviNor
{
    /// <summary>
    /// Enters the friend room of a date just created (cmdId 81). Answered by T2UMsgQueryDateInfo.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct U2TMsEnterPrivateRoomAfterCreat
    {
        public int cmdId;
        public short nDateIDLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)] public byte[] szDateID;
        public short nDateStrLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)] public byte[] szDateStr;
    }
}
