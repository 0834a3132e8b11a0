using System.Runtime.InteropServices;

namespace RenviNor
{
    /// <summary>
    /// Leaves a live show (cmdId 255, UnityToTSDK.LeaveBroadcast); answered by
    /// T2UMsgLeaveBroadcastPara.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct U2TMsgLeaveBroadcastPara
    {
        public int cmdId;
        public short nTransparentLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)] public byte[] szTransparent;
        public TShowKey stShowKey;
    }
}
