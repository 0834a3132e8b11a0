using System.Text;
using strange.extensions.command.impl;

//创建房间返回：记下新房间，邀请好友时带上它
public class FriendRoomListGenerateDateInfoRspCommand : EventCommand
{
    /// <summary>
    /// The room the player created becomes the current room, as a room entered from the list does
    /// (FriendRoomItem), so an invitation from it carries its id and description.
    /// </summary>
    public override void Execute()
    {
        RenviNor.T2UMsgGenerateDateInfo rsp = (RenviNor.T2UMsgGenerateDateInfo)evt.data;
        if (rsp.nResultID != 0)
        {
            return;
        }
        FriendRoomListView.curDateInfo.nDateIDLen = rsp.stDateInfo.nDateIDLen;
        FriendRoomListView.curDateInfo.szDateID = rsp.stDateInfo.szDateID;
        FriendRoomListView.curDateInfo.szDateStr = Encoding.UTF8.GetString(rsp.stDateInfo.szDateStr, 0, rsp.stDateInfo.nDateStrLen);
    }
}
