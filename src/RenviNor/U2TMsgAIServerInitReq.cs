using System.Runtime.InteropServices;

namespace RenviNor
{
    /// <summary>
    /// Starts a game against the AI engine (cmdId 230). Answered by T2UMsgAIServerInit.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct U2TMsgAIServerInitReq
    {
        public int cmdId;
        public uint dwUin;
        public short nHandicapNum;
        public byte chAILevel;
        public byte chBoardSize;
        public byte chColor;
        public int iSeq;
    }
}
