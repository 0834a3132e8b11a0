/// <summary>
/// Command ids of the record fetch and the friend-room invite requests (UnityToTSDK.FetchPlayerChess
/// and ReqInvite).
/// </summary>
public enum TSDK_U_S_H_CMDID
{
    TSDK_CMD_FRIENDROOM_LOGIN_INVITE = 83,
    TSDK_CMD_MAJANG_FETCH_PLAYER_CHESS = 246,
}
