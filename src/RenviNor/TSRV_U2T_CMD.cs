namespace RenviNor
{
    /// <summary>
    /// Command ids of the requests to the room server (UnityToTSDK.ReqLeaveRoom).
    /// </summary>
    public enum TSRV_U2T_CMD
    {
        TSRV_U2T_CMD_LEAVE_ROOM = 102,
    }
}
