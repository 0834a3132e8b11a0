using System.Runtime.InteropServices;

namespace RenviNor
{
    /// <summary>
    /// Asks for the mails of one server tag after nBeginMsgID (-1: from the newest) (cmdId 601).
    /// Answered by T2UMsgMessageInfo. Callers fill every field without new.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct U2TMsgMessageInfo
    {
        public int cmdId;
        public ushort nServerTag;
        public uint nMsgStat;
        public int nShowType;
        public int nBeginMsgID;
    }
}
