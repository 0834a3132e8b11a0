/// <summary>
/// Special room types stored in AppData (SetRoomType); 2 is the locked ranked room.
/// </summary>
public enum SpecialRoomType
{
    RT_LOCKING = 2
}
