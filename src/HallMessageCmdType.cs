/// <summary>
/// Command ids of the hall requests: the chess-record queries and the unlock that lets a locked
/// player log in to the main server again (UnityToTSDK values of the same names).
/// </summary>
public enum HallMessageCmdType
{
    U2T_MSG_UNLOCK_TO_RELOGIN_MAINSERVER = 11,
    U2T_MSG_QUERY_PLAYER_CHESS = 245,
    U2T_MSG_QUERY_FAVORITE_CHESS = 247,
}
