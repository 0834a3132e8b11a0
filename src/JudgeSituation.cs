/// <summary>
/// A request to judge the situation: who asks ("1" the game view, "2" and "3" the counting), the
/// board size, and the owner of every point ('0' empty, '1' black, '2' white) indexed [x, y].
/// </summary>
public struct JudgeSituation
{
    public string strType;
    public int boardsize;
    public char[,] cells;
}
