/// <summary>
/// Keys of the dan screen commands: DanRemouldContext binds the requests, the answers go to DanRemouldMeditor.
/// </summary>
public enum DanRemouldCommandEvent {
	PlayGame,
	GameOnlineNumberReq,
	OnGetPersonInfo,
	GameOnlineNumberRsp,
}
