/// <summary>
/// Event keys that report a failed sign-in with a LoginFailed value.
/// </summary>
public enum LoginResult
{
    LoginMSDKResult,
    LoginTSDKResult
}
