/// <summary>
/// Keys that the study screens dispatch to StudyMediator.
/// </summary>
public enum StudyViewEvent {
	GetStudyProgressViewEvent,
	PushStudyProgressViewEvent,
}
