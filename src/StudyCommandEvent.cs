/// <summary>
/// Keys of the study progress commands: StudyContext binds the requests, the answers go to StudyMediator.
/// </summary>
public enum StudyCommandEvent {
	GetStudyProgressReqCmd,
	PushStudyProgressReqCmd,
	GetStudyProgressRspCmd,
}
