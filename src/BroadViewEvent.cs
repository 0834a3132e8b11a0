/// <summary>
/// Keys that the broadcast list screen (BroadcastView, BroadCellView) dispatches to BroadcastMediator.
/// </summary>
public enum BroadViewEvent {
	FetchLiveChessViewEvent,
	QueryBroadcastListViewEvent,
	SeachWatchChessReqViewEvent,
	JoinRoomViewEvent,
}
