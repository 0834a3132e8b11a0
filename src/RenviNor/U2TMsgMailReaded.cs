using System.Runtime.InteropServices;

namespace RenviNor
{
    /// <summary>
    /// Marks the first nMsgNum mails of arrMsgId as read (cmdId 602).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct U2TMsgMailReaded
    {
        public int cmdId;
        public int nMsgNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 200)] public int[] arrMsgId;
    }
}
