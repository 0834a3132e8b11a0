/// <summary>
/// Room constants. CHESS_COLOR follows sellalia.StoneColor: black 1, white 2.
/// </summary>
public static class RoomCommon
{
    public enum CHESS_COLOR
    {
        COLOR_NONE = 0,
        COLOR_BLACK = 1,
        COLOR_WHITE = 2
    }
}
