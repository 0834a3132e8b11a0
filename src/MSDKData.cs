/// <summary>
/// What the platform sign-in hands to the SDK sign-in: platform (1 WeChat, 2 QQ, 3 guest), app
/// id, open id, tokens and pf values, each string with a terminating NUL.
/// </summary>
public struct MSDKData
{
    public sbyte loginType;
    public string appId;
    public string openId;
    public string accessToken;
    public string pf;
    public string pfKey;
    public string qqPayToken;
}
