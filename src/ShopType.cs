/// <summary>
/// Values are explicit, so declaration order differs from numeric order 1 to 5.
/// </summary>
public enum ShopType
{
        IOS_Diamond = 1,
        Android_Diamond = 4,
        Gold = 2,
        Props = 3,
        Android_Gold = 5,
}
