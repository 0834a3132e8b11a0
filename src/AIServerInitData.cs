/// <summary>
/// Settings of a game against the AI: level, board size, colour (0 draws one at random) and
/// handicap stones.
/// </summary>
public class AIServerInitData
{
    public byte chAILevel;
    public byte chBoardSize;
    public byte chColor;
    public byte chHandcap;
}
