/// <summary>
/// Keys of the member privilege commands: MemberPrivilegeContext binds the requests, the answers go to MemberPrivilegeMeditor.
/// </summary>
public enum MemberPrivilegeCommandEvent {
	LaunchPay,
	BeanAndDiamond,
}
