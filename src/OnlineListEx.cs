/// <summary>
/// A request for a page of the online-friends list: start index, page size and flag.
/// </summary>
public class OnlineListEx
{
    public int iStartIndex;
    public int iStepNum;
    public int iFlag;

    public OnlineListEx(int startIndex, int stepNum, int flag)
    {
        iStartIndex = startIndex;
        iStepNum = stepNum;
        iFlag = flag;
    }
}
