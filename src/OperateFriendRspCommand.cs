using strange.extensions.command.impl;
using RenviNor;

/// <summary>
/// Hands the answer of a friend operation (T2UMsgOperateFriend) to GlobalView as OperateFriendRsp.
/// </summary>
public class OperateFriendRspCommand : EventCommand
{
    public override void Execute()
    {
        T2UMsgOperateFriend msg = (T2UMsgOperateFriend)evt.data;
        dispatcher.Dispatch(GlobalCommandEvent.OperateFriendRsp, new OperateFriendRsp(msg.iResultID, msg.iOperateType));
    }
}
