/// <summary>
/// Game-board constants: the local player is view seat 0.
/// </summary>
public static class Module_Gameboard
{
    public enum VIEWSEAT
    {
        VS_SELF = 0,
        VS_OTHER = 1
    }
}
