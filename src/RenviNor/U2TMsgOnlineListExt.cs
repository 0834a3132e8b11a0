using System.Runtime.InteropServices;

namespace RenviNor
{
    /// <summary>
    /// The request for a page of the online-friends list (UnityToTSDK.OnlineListExt): start
    /// index, page size and flag, as OnlineListEx holds them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct U2TMsgOnlineListExt
    {
        public int cmdId;
        public int iStartIndex;
        public int iStepNum;
        public int iFlag;
    }
}
