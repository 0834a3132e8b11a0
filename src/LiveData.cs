/// <summary>
/// Which broadcast to fetch and from where: the show key, the sequence and round to start at,
/// and the show's source.
/// </summary>
public class LiveData
{
    public int iGameID;
    public int iShowID;
    public int iShowType;
    public int iStartSeq;
    public int iCurRound;
    public RenviNor.TShowSrc ShowSrc;
}
