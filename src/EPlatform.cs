/// <summary>
/// Account platform (AccountType).
/// </summary>
public enum EPlatform
{
    ePlatform_None = 0,
    ePlatform_WX = 1,
    ePlatform_QQ = 2
}
