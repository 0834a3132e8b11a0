/// <summary>
/// A chat line of a live show, for the show it belongs to (iShowID).
/// </summary>
public class T2UMsgNotifyBroadcastTalkRsp
{
    public int iShowID;
}
