/*
 * Turns a personal-info reply into a PersonInfoRsp event with no payload.
 */
using strange.extensions.command.impl;

//个人信息返回
public class FriendRoomListPersonInfoRspCommand : EventCommand
{
    public override void Execute()
    {
        dispatcher.Dispatch(FriendRoomListCommandEvent.PersonInfoRsp);
    }
}
