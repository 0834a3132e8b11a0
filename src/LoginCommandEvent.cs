/// <summary>
/// Keys of the login chain (platform sign-in, TSDK sign-in, version check); AppContext binds them to the login commands.
/// </summary>
public enum LoginCommandEvent {
	LoginInstalledCmd,
	LoginUnitStateCmd,
	GetVersionRspCmd,
	VersionUpdateCmd,
	LoginPlatformCmd,
	LoginSuccessCmd,
	LoginLodingCmd,
	LoginTSDKCmd,
}
