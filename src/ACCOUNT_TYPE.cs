/// <summary>
/// Account platform (AccountType): 1 WeChat, 2 QQ.
/// </summary>
public enum ACCOUNT_TYPE
{
    ACCOUNT_WEIXIN = 1,
    ACCOUNT_QQ = 2
}
