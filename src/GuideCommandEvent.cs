/// <summary>
/// Keys of the guide commands, bound in GuideContext.
/// </summary>
public enum GuideCommandEvent {
	PushGuideProgressReqCmd,
}
