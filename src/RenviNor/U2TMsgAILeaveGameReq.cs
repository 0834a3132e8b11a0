using System.Runtime.InteropServices;

namespace RenviNor
{
    /// <summary>
    /// Ends a game against the AI engine (cmdId 232): the winner (1, 2, or 3 for none) in iReserver,
    /// the reason, the dan and the two capture counts in iReserve0..3.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct U2TMsgAILeaveGameReq
    {
        public int cmdId;
        public int iGameTag;
        public int iReserver;
        public int iReserve0;
        public int iReserve1;
        public int iReserve2;
        public int iReserve3;
    }
}
