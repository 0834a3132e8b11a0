/// <summary>
/// Keys that the friend room list screen dispatches to FriendRoomListMeditor.
/// </summary>
public enum FriendRoomListViewEvent {
	EnterRoomFull,
	FetchCombatGainsReq,
	FetchPrivateRoomReq,
	FetchIntoSingleRoomReq,
	FetchEnterPrivateRoomReq,
}
