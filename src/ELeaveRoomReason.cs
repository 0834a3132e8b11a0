/// <summary>
/// Why the server took the player out of a room (nReason).
/// </summary>
public enum ELeaveRoomReason
{
    ELEAVEREASON_NORMAL = 0,
    ELEAVEREASON_ONELINE_TIME = 1
}
