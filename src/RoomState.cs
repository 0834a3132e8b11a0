/// <summary>
/// Locked state of a room stored in AppData (SetRoomLockedState).
/// </summary>
public enum RoomState
{
    Unlocked = 0,
    Locked = 1
}
