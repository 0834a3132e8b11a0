/// <summary>
/// The answer of a friend operation, as GlobalView.OnOperateFriendRsp reads it: the result (0 is
/// success) and the operation (1 add, 2 accept, 3 delete, 4 refuse).
/// </summary>
public class OperateFriendRsp
{
    public int iResultID;
    public int iOperateType;

    public OperateFriendRsp(int resultID, int operateType)
    {
        iResultID = resultID;
        iOperateType = operateType;
    }
}
