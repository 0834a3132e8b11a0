using strange.extensions.command.impl;
using RenviNor;

/// <summary>
/// Hands a friend notice (T2UMsgNotifyFriendMsg) to GlobalView as NotifyFriendMsgRsp.
/// </summary>
public class NotifyFriendMsgRspCommand : EventCommand
{
    public override void Execute()
    {
        T2UMsgNotifyFriendMsg msg = (T2UMsgNotifyFriendMsg)evt.data;
        dispatcher.Dispatch(GlobalCommandEvent.NotifyFriendMsgRsp, new NotifyFriendMsgRsp(msg.iResultID, msg.iNotifyType, msg.dwUin, msg.dwAccountType));
    }
}
