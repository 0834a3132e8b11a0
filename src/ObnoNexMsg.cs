/// <summary>
/// Message constants: a player's gender as the servers send it.
/// </summary>
public static class ObnoNexMsg
{
    public enum E_Gender
    {
        Unknown = 0,
        Male = 1,
        Female = 2
    }
}
