/// <summary>
/// Keys of the live room commands: LiveContext binds the requests, the answers go to LiveMeditor.
/// </summary>
public enum LiveCommandEvent {
	JudgeSituation,
	SNSShareCmd,
	AddFavoriteChessCmd,
	LiveLeaveReqCmd,
	FetchLiveChessReqCmd,
	ConsumeGoldReq,
	Request2PlayerInfoCmd,
	NotifyMobileBetAwardEverydayCmd,
	LiveInit,
	Skip,
	JudgeSituationRsp,
	RefreshBoard,
	Retract,
	LiveResult,
	ConnDisconect,
	ConnSuccessCmd,
	LoginFailed,
	NetworkPingtimeRsp,
	OffLineCmd,
	OnLineCmd,
	LiveExChangePlayersCmd,
	LiveDelRefBranch,
	QeruyPCChessPlayerInfoRspCmd,
	OnLiveRealTimeVoiceCmd,
}
