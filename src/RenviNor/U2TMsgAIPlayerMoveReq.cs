using System.Runtime.InteropServices;

namespace RenviNor
{
    /// <summary>
    /// The player's move in a game against the AI engine (cmdId 231). Answered by T2UMsgAIPlayerMove.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct U2TMsgAIPlayerMoveReq
    {
        public int cmdId;
        public uint dwUin;
        public int iGameTag;
        public int iRound;
        public byte chColor;
        public byte X;
        public byte Y;
        public byte chFlag;
        public int iSeq;
    }
}
