/// <summary>
/// Keys of the mail commands: MailContext binds the requests, the answers go to MailMediator.
/// </summary>
public enum MailCommandEvent {
	MailNum,
	MessageInfo,
	MailReaded,
	FriendMailReaded,
	CgiFriendMsgReq,
	FriendMailReadRsp,
	UpdatePersonalData,
	RefreshMail,
	MailMsgRsp,
	MailMsgChangeRsp,
	MailMsgReadRsp,
	BeanAndDiamond,
	FriendMsgRsp,
}
