/// <summary>
/// Keys of the live chat commands: LiveContext binds the requests, the answers go to LiveMeditor.
/// </summary>
public enum ChatCommandEvent {
	QueryChatReqCmd,
	FetchShowInfoReqCmd,
	QueryChatRspCmd,
	NotifyChatRspCmd,
	FetchShowInfoRspCmd,
}
