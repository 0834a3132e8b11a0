using System.Runtime.InteropServices;

namespace RenviNor
{
    /// <summary>
    /// Asks how many mails of one server tag have the given state (cmdId 600). Answered by
    /// T2UMsgMailNum. Callers fill every field without new, so the struct has these four only.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct U2TMsgMailNum
    {
        public int cmdId;
        public ushort nServerTag;
        public uint nMsgStat;
        public int nShowType;
    }
}
