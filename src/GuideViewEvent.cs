/// <summary>
/// Keys that the guide screen dispatches to GuideMediator.
/// </summary>
public enum GuideViewEvent {
	PushGuideProgressViewEvent,
}
