using System.Runtime.InteropServices;

namespace RenviNor
{
    /// <summary>
    /// Asks the TSDK to download a config file (cmdId 50, UnityToTSDK.ReqDownloadCfgIni). The answer
    /// is T2UMsgDownloadCfg with the same nShuffId and name, once the file is in the TSDK download
    /// folder (FileManager.GetTSDKDownLoadFilePath).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct U2TMsgDownloadCfgReq
    {
        public int cmdId;
        public int nShuffId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 129)] public byte[] strFileName;
    }
}
