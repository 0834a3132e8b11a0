using System.Runtime.InteropServices;

namespace RenviNor
{
    /// <summary>
    /// Asks which kind of mail changed last (cmdId 603). Answered by T2UMsgMessageChange.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct U2TMsgMailChange
    {
        public int cmdId;
        public int MessageType;
    }
}
