/*
 * Casts the room-query reply to its message type and dispatches it again, unchanged, as the global
 * single-room response.
 */
using strange.extensions.command.impl;

//查询房间的返回，转发给全局
public class FetchIntoSingleRoomRspCommand : EventCommand
{
    public override void Execute()
    {
        RenviNor.T2UMsgQueryDateInfo info = (RenviNor.T2UMsgQueryDateInfo)evt.data;
        dispatcher.Dispatch(GlobalCommandEvent.FetchIntoSingleRoomRsp, info);
    }
}
