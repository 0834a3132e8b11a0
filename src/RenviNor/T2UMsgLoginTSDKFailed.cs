using System.Runtime.InteropServices;

namespace RenviNor
{
    /// <summary>
    /// The TSDK login failed (TSDKMessageEvnet.OnTSDKLoginFailed): failedStage 1 at the account,
    /// 2 at the lobby.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgLoginTSDKFailed
    {
        public int failedStage;
    }
}
