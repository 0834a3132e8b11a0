/// <summary>
/// Keys that LoginView dispatches when it starts and when a sign-in button is clicked.
/// </summary>
public enum LoginViewEvent {
	OnInitMSDK,
	GetVersionReqViewEvent,
	ClickLoginWX,
	ClickLoginQQ,
	ClickLoginGuest,
	ClickCtLogin,
}
