/// <summary>
/// Settings of a game against the AI: level, board size, colour (0 draws one at random) and
/// handicap stones. A value: before any AI game it reads all zero (the matching overlay of a
/// resumed game reads its handicap).
/// </summary>
public struct AIServerInitData
{
    public byte chAILevel;
    public byte chBoardSize;
    public byte chColor;
    public byte chHandcap;
}
