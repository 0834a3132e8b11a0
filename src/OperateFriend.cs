/// <summary>
/// A friend operation (2 accept, 4 refuse ...): the requester and the recipient with their
/// account types, and the operation-info type.
/// </summary>
public class OperateFriend
{
    public int iOperateType;
    public uint dwRequesterUin;
    public uint dwRequesterAccountType;
    public uint dwRecipientUin;
    public uint dwRecipientAccountType;
    public uint nOperateInfoType;

    public OperateFriend(int operateType, uint requesterUin, uint requesterAccountType, uint recipientUin, uint recipientAccountType, uint operateInfoType)
    {
        iOperateType = operateType;
        dwRequesterUin = requesterUin;
        dwRequesterAccountType = requesterAccountType;
        dwRecipientUin = recipientUin;
        dwRecipientAccountType = recipientAccountType;
        nOperateInfoType = operateInfoType;
    }
}
