/// <summary>
/// Keys of the friend room list commands: FriendRoomListContext binds the requests, the answers go to FriendRoomListMeditor.
/// </summary>
public enum FriendRoomListCommandEvent {
	FetchPrivateRoomReq,
	FetchIntoSingleRoomReq,
	FetchEnterPrivateRoomReq,
	FetchCombatGainsReq,
	FetchCombatGainsRsp,
	FetchPrivateRoomRsp,
	FetchIntoSingleRoomRsp,
	PersonInfoRsp,
}
