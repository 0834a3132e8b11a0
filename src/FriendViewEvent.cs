/// <summary>
/// Keys that the friend list (FriendView, FriendItem) dispatches.
/// </summary>
public enum FriendViewEvent {
	GiveDonnerReq,
	GiveDonnerParaReq,
	FetchFriendReq,
	QuerySingleMirrorReq,
}
