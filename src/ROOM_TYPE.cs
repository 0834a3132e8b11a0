/// <summary>
/// Room types stored in AppData (SetRoomType); 1, 2 and 6 are the common, ranked and friend rooms set as plain numbers.
/// </summary>
public enum ROOM_TYPE
{
    RTYPE_INVALID = 0,
    RTYPE_ENGINE = 3,
    RTYPE_LIVE = 4,
    RTYPE_ANSWER = 5
}
