/// <summary>
/// Keys of the person info commands, bound in PersonInfoContext.
/// </summary>
public enum PersonInfoCommandEvent {
	RelationRankExtInfoReqCmd,
	BeanAndDiamondCmd,
	OnGetPersonInfo,
}
