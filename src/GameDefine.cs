/// <summary>
/// Fixed settings of the game: its id on the servers, the app ids it signs in and pays with, and
/// the display names of its two currencies.
/// </summary>
public static class GameDefine
{
    public const int GameId = 369;
    public const string QQAppId = "QQ_APP_ID_PLACEHOLDER";
    public const string WXAppId = "WX_APP_ID_PLACEHOLDER";
    public const string WnsID = "WNS_ID_PLACEHOLDER";
    public const string ApolloPayId = "PAY_OFFER_ID_PLACEHOLDER";
    public const string GameCoin = "金币";
    public const string RechargeCredits = "钻石";
}
