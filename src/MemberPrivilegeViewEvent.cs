/// <summary>
/// Keys that MemberPrivilegeView dispatches to MemberPrivilegeMeditor.
/// </summary>
public enum MemberPrivilegeViewEvent {
	LaunchPay,
}
