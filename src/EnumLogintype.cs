/// <summary>
/// Account type of a player (AccountType).
/// </summary>
public enum EnumLogintype
{
    Wx = 1,
    Qq = 2
}
