/// <summary>
/// Keys of the register view requests that GlobalMeditor listens for.
/// </summary>
public enum RegisterViewEvent {
	RegisterPlayerInfoViewEvent,
	CheckRegisterName,
	CheckAutoRegisterName,
}
