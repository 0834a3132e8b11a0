/// <summary>
/// Screen to return to from the privilege page.
/// </summary>
public enum PrivilegeReturnType
{
    Hall,
    Rank,
    Friend
}
