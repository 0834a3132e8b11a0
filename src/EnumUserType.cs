/// <summary>
/// Account type of a player (accountType).
/// </summary>
public enum EnumUserType
{
    Wx = 1,
    Qq = 2,
    Guest = 3
}
