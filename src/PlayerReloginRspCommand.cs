using strange.extensions.command.impl;
using sellalia;

/// <summary>
/// The opponent is back in the game (T2UMsgUserRelogin): the room marks them online and the room
/// view stops their offline countdown.
/// </summary>
public class PlayerReloginRspCommand : EventCommand
{
    public override void Execute()
    {
        RoomManage.getRoomInstance().OnOnline(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(1).playerUin);
        dispatcher.Dispatch(GameCommandEvent.PlayerReloginRsp);
    }
}
