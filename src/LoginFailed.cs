/// <summary>
/// Why a sign-in failed; the data of a LoginResult event.
/// </summary>
public enum LoginFailed
{
    LoginMSDKTimeOut,
    LoginMSDKCanceled,
    UserDenied,
    PlatformNotInstall,
    LoginMSDKFailed,
    LoginTSDKTimeOut,
    LoginTSDKFailedInStageAuth,
    LoginTSDKFailedInStageLotus
}
