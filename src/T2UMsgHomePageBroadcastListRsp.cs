using System.Collections.Generic;

/// <summary>
/// The home page's live-list answer; the shows themselves are in MarqueeDataManager, whose
/// dictionary m_mainLiveDic is.
/// </summary>
public class T2UMsgHomePageBroadcastListRsp
{
    public int iResultID;
    public int iGameID;
    public int iIsSplitPkg;
    public Dictionary<int, TFetchResultData> m_mainLiveDic;
}
