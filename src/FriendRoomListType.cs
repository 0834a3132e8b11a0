/// <summary>
/// Page of the friend-room list scene.
/// </summary>
public enum FriendRoomListType
{
    No,
    PrivateRoom,
    CombatGains
}
