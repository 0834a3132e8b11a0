/// <summary>
/// Keys of the broadcast list commands: BroadcastContext binds the requests, the answers go to BroadcastMediator.
/// </summary>
public enum BroadCommandEvent {
	QueryBroadcastListReqCmd,
	SeachWatchChessReqCmd,
	FetchLiveChessReqCmd,
	ConnDisconect,
	QueryBroadcastListRspCmd,
	SeachBroadcastRspCmd,
	ConnSuccess,
}
