/// <summary>
/// Keys that GlobalView and the items it shows dispatch; GlobalMeditor turns them into GlobalCommandEvent requests.
/// </summary>
public enum GlobalViewEvent {
	OperateFriendReq,
	FetchIntoSingleRoomReq,
	FetchPCPlayerInfoReqViewEvent,
	OnlineFriendsReq,
	FetchLiveChessReq,
	MsgTransToClientReq,
	UnLockToReLoginMainsvrReq,
	FetchPlayerChessReqViewEvent,
	QueryFreeLimitReqViewEvent,
	ReportingReq,
	IOSReviewInfo,
	LeaveGameRoomReq,
	SendFeedBackReq,
}
