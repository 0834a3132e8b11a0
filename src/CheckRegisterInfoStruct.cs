/// <summary>
/// What the register check of the sign-in sends: open id, access token, account and client type.
/// </summary>
public class CheckRegisterInfoStruct
{
    public string openid;
    public string accessToken;
    public int accounttype;
    public int clicenttype;
}
