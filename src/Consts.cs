/// <summary>
/// Small shared constants: the local player's view seat and the default sync type.
/// </summary>
public static class Consts
{
    public const int SELF = 0;
    public const int ONE = 1;
}
