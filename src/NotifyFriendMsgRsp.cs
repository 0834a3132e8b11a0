/// <summary>
/// A friend notice, as GlobalView.OnNotifyFriendMsgRsp reads it: the result, the kind of notice and
/// the friend it is about.
/// </summary>
public class NotifyFriendMsgRsp
{
    public int iResultID;
    public int iNotifyType;
    public uint dwUin;
    public uint dwAccountType;

    public NotifyFriendMsgRsp(int resultID, int notifyType, uint uin, uint accountType)
    {
        iResultID = resultID;
        iNotifyType = notifyType;
        dwUin = uin;
        dwAccountType = accountType;
    }
}
