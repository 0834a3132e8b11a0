/// <summary>
/// The answer of the situation judge (web AI): points and captures of each side, who leads
/// (0 or 1 black, 2 white) and by how much, the komi, and the owner of every point ('0' none,
/// '1' black, '2' white) indexed [x, y]; strType is the type the request asked (JudgeSituation).
/// </summary>
public class CGIJudgeSituation
{
    public float fBlackPoints;
    public float fWhitePoints;
    public int iBlackCapture;
    public int iWhiteCapture;
    public int iWinner;
    public float iWinnerPoint;
    public float fKomi;
    public char[,] result;
    public string strType;
}
