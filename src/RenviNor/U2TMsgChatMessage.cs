using System.Runtime.InteropServices;

namespace RenviNor
{
    /// <summary>
    /// A chat line in the game room (cmdId 301). The room's players get it as T2UMsgChatMessage.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct U2TMsgChatMessage
    {
        public int cmdId;
        public short nType;
        public short nTalkID;
        public int msgBodyLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)] public byte[] messageBody;
    }
}
