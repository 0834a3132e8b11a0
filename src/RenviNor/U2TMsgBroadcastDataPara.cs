using System.Runtime.InteropServices;

namespace RenviNor
{
    /// <summary>
    /// Asks for the frames of one live show from iStartSeq on (cmdId 253). Answered by
    /// T2UMsgBroadcastDataPara.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct U2TMsgBroadcastDataPara
    {
        public int cmdId;
        public int iSvrID;
        public short nTransparentLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)] public byte[] szTransparent;
        public TShowKey stShowKey;
        public int iStartSeq;
        public int iEndSeq;
        public int iCurRound;
        public int iVersion;
        public TShowSrc showSrc;
        public int iNeedVoiceRoomStatus;
    }
}
