/// <summary>
/// Target of a chat message.
/// </summary>
public enum CT_CHAT_TYPE
{
    CHAT_TO_PLAYER_TYPE = 0,
    CHAT_TO_ROOM_TYPE = 1
}
