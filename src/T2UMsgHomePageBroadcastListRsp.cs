/// <summary>
/// The home page's live-list answer; the shows themselves are in MarqueeDataManager.
/// </summary>
public class T2UMsgHomePageBroadcastListRsp
{
    public int iResultID;
}
