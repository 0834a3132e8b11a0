namespace ZalnoMex
{
    /// <summary>Request selectors of ReqMsgTV.iType, named after their payload classes.</summary>
    public enum ProtocolDefine
    {
        TCMD_REQUEST_SKIPONEROUND = ZalnoMexMacros.CMD_REQUEST_SKIPONEROUND,
        TCMD_REQUEST_SYNGAMESTATUS = ZalnoMexMacros.CMD_REQUEST_SYNGAMESTATUS,
    }

    /// <summary>Notification selectors of SoNotifyMsgTV.iType, named after their payload classes.</summary>
    public enum NotifyProtocolDefine
    {
        TCMD_NOTIFY_SKIPONEROUND = ZalnoMexMacros.CMD_NOTIFY_SKIPONEROUND,
    }
}
