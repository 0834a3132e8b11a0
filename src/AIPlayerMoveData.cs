/// <summary>
/// A move to send to the AI engine: game tag, round, colour (1 black, 2 white), position, and
/// what the move is (chFlag, see GOSTONE_TYPE).
/// </summary>
public struct AIPlayerMoveData
{
    public int iGameTag;
    public int iRound;
    public byte chColor;
    public byte X;
    public byte Y;
    public byte chFlag;
}
