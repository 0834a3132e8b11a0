using System.Runtime.InteropServices;

namespace RenviNor
{
    /// <summary>
    /// Asks for the player's friend-room dates from nFirstIdx on (cmdId 712). Answered by
    /// T2UMsgFetchDateList.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct U2TMsgFetchDateList
    {
        public int cmdId;
        public TUsrBaseInfo_Ex stUsrBaseInfo;
        public short nRelationIDNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] public int[] RelationIDs;
        public short nFirstIdx;
        public short nDateNum;
        public TAuthInfo_Ex stAuthInfo;
    }
}
