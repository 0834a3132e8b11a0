/// <summary>
/// Command ids of the requests to the game engine behind the TSDK (the AI opponent and room chat),
/// the values of UnityToTSDK.AIServerInit, AIPlayerMove, AISetGameInfo and SendChatMessage.
/// </summary>
public enum TSDK_ENGINE_CMD
{
    U2T_MSG_AI_INIT_REQ = 230,
    U2T_MSG_AI_MOVE_REQ = 231,
    U2T_MSG_AISET_GAMEINFO_REQ = 234,
    U2T_MSG_CHAT_REQ = 301,
}
