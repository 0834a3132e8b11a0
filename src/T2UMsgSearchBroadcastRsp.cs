using System.Collections.Generic;

/// <summary>
/// The live search answer for the broadcast view, with the shows found.
/// </summary>
public class T2UMsgSearchBroadcastRsp
{
    public int iResultID;
    public int iGameID;
    public int iShowType;
    public int iSearchType;
    public int iKeyNum;
    public int[] Key;
    public int iIsSplitPkg;
    public List<BroadcastShowInfo> m_showInfoList;
}
