/// <summary>
/// Keys of the online friends commands, bound in OnlineFriendsContext.
/// </summary>
public enum OnlineFriendsCommandEvent {
	InviteFriendReq,
	QuerySingleMirrorReq,
	RelationRankExtInfoReqCmd,
	InviteFriendRsp,
	OnlineListExtRsp,
}
