/// <summary>
/// A request for a broadcast's show information from a sequence number on.
/// </summary>
public class STFetchShowInfoPara
{
    public int iStartSeq;
    public int iGameID;
    public int iShowType;
    public int iShowID;

    public STFetchShowInfoPara(int startSeq, int gameID, int showType, int showID)
    {
        iStartSeq = startSeq;
        iGameID = gameID;
        iShowType = showType;
        iShowID = showID;
    }
}
