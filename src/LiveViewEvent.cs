/// <summary>
/// Keys that the live room screen (LiveView and its panels) dispatches; LiveMeditor turns them into LiveCommandEvent requests.
/// </summary>
public enum LiveViewEvent {
	LiveLeaveViewEvent,
	JudgeSituation,
	SNSShare,
	AddFavoriteChessReqViewEvent,
	FetchLiveChessViewEvent,
	ConsumeGoldReq,
	Request2PlayerInfo,
	MobileReq,
	GetbetInfo,
	GetMyBetInfo,
	GetRatio,
	GetBetlists,
	GetMobileBetAwardFirstTime,
}
