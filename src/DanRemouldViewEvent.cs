/// <summary>
/// Keys that the dan screen dispatches to DanRemouldMeditor.
/// </summary>
public enum DanRemouldViewEvent {
	PlayGame,
	GameOnlineNumberReq,
}
