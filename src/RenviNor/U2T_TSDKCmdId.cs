namespace RenviNor
{
    /// <summary>
    /// Command ids of the room and person-info requests (UnityToTSDK.ReqLeaveRoom and PersonInfo).
    /// </summary>
    public enum U2T_TSDKCmdId
    {
        CMD_U2T_REQ_LEAVE_ROOM = 102,
        CMD_U2T_REQ_PERSONINFO = 220,
    }
}
