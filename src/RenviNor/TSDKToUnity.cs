namespace RenviNor
{
    /// <summary>
    /// Messages from the TSDK to Unity that have no TSDKMessageEvnet key. The TSDK tags every
    /// answer with a TSDKMessageEvnet value or with one of these; the CGI answers keep the id of
    /// the request they answer (UnityToTSDK.CGIRequestBetHistory, ...). Values stay clear of
    /// TSDKMessageEvnet, so one id names one message.
    /// </summary>
    public enum TSDKToUnity
    {
        OnCGIRequestBetHistory = 1201,
        OnCGIRequestMobileBetAwardFirstTime = 1202,

        NotifyLoginInfo = 2001,             // T2UMsgSetLoginInfo: the TSDK login is done
        NotifySelfInfo = 2002,              // T2UMsgSelfInfo: the platform profile
        RspCGI = 2003,                      // T2UMsgCGIRsp: the answer of a web service request
        NotifyTransparentData = 2004,       // T2UMsgNotifyTransparentData: one live frame
        SC_Notify_Broadcast_KickOut = 2005, // T2UNotify_Broadcast_KickOut

        RspFetchVoiceRoomData = 2100,       // T2UMsgRspFetchVoiceRoomDataPara: the answer of CS_LOUTSMSG_VOICEROOMDATA
        NotifyVoiceRoomData = 2101,         // T2UMsgNotifyVoiceRoomData: frames of a show's voice room
        NotifyVoiceRoomStatus = 2102,       // T2UMsgNotifyVoiceRoomStatus: a show's voice room changed
    }
}
