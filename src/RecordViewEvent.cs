/// <summary>
/// Keys that the record screen dispatches to Record_Meditor.
/// </summary>
public enum RecordViewEvent {
	JudgeSituation,
	SNSShare,
}
