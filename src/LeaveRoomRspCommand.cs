using strange.extensions.command.impl;

/// <summary>
/// Passes the leave-room answer (T2UMsgLeaveRoom) on as LeaveRoomRsp; GlobalView reads its reason.
/// </summary>
public class LeaveRoomRspCommand : EventCommand
{
    public override void Execute()
    {
        dispatcher.Dispatch(GlobalCommandEvent.LeaveRoomRsp, evt.data);
    }
}
