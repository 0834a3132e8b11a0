/// <summary>
/// Keys that SettingView dispatches.
/// </summary>
public enum SettingViewEvent {
	FriendOperateSwitchReq,
}
