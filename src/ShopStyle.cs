/// <summary>
/// Shop pages as LoadShopCommand.Load numbers them: 1 diamonds on iPhone, 2 the gold shop,
/// 4 diamonds on Android.
/// </summary>
public static class ShopStyle
{
    public const int Buy = 1;
    public const int bean = 2;
    public const int BuyCoupn = 4;
}
