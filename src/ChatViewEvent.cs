/// <summary>
/// Keys that the live chat views dispatch to LiveMeditor.
/// </summary>
public enum ChatViewEvent {
	QueryChatListReqViewEvent,
	AutoRefreshReqViewEvent,
}
