/// <summary>
/// Keys of the record screen commands: Record_context binds the requests, the answers go to Record_Meditor.
/// </summary>
public enum RecordCommandEvent {
	GetChessHeaderUrlRspCmd,
	OnLoadRecordScene,
	FetchPCChessPlayerInfoRspCmd,
	JudgeSituationRsp,
	JudgeSituation,
	SNSShareCmd,
}
