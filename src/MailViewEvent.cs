/// <summary>
/// Keys that MailView dispatches; MailMediator turns them into MailCommandEvent requests.
/// </summary>
public enum MailViewEvent {
	ClickMailNum,
	ClickMessageInfo,
	ClickMailReaded,
	CgiFriendMsgReq,
	CgiFriendMailReaded,
}
