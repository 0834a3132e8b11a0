namespace RenviNor
{
    /// <summary>
    /// Account types as the TSDK numbers them; the same codes as LoginInfo.AccountType (1 WeChat,
    /// 2 QQ).
    /// </summary>
    public enum TSDKInnerAccountType
    {
        TSDKInnerAccountWX = 1,
        TSDKInnerAccountQQ = 2,
    }
}
