using System.Runtime.InteropServices;

namespace RenviNor
{
    /// <summary>
    /// Says something in a live show's chat (cmdId 256, UnityToTSDK.BroadcastTalk): the speaker, the
    /// kind (1 text, 3 voice file id, 4 reference branch) and nMsgLen bytes of szMsg; answered by
    /// T2UMsgBroadcastTalkPara, and the show's members get T2UMsgNotifyBroadcastTalkPara.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct U2TMsgBroadcastTalkPara
    {
        public int cmdId;
        public short nTransparentLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)] public byte[] szTransparent;
        public TShowKey stShowKey;
        public TPlayerInfo stPlayerInfo;
        public uint dwDstUin;
        public int iType;
        public int iTalkID;
        public short nMsgLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)] public byte[] szMsg;
    }
}
