/// <summary>
/// How the player signed in.
/// </summary>
public enum LoginType
{
    None,
    NULL,
    LoginByQQ,
    LoginByWeiXin,
    LoginByGuest,
    LoginByPC,
    LoginByOpenUdid
}
