/// <summary>
/// Keys of the register commands: GlobalContext binds the requests, the answers go to GlobalMeditor.
/// </summary>
public enum RegisterCommandEvent {
	CheckRegisterNameReq,
	CheckAutoRegisterNameReq,
	RegisterPlayerInfoReq,
	RegisterPlayerInfoRsq,
	CheckRegisterNameRsp,
	CheckAutoRegisterNameRsp,
}
