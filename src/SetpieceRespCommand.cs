/*
 * Turns a remote stone-placement message into a PutStone. It tags the move SELF_REMOTE when the
 * message's seat matches the local player's seat and OTHER_REMOTE otherwise. That tag matters only
 * for the offline check at the end: if the placed colour's player is marked offline and the move
 * came from another seat, a relogin is requested. The PutStone built here is only logged.
 */
using UnityEngine;
using strange.extensions.command.impl;
using ZalnoMex;
using strange.extensions.dispatcher.api;
using strange.extensions.command.api;
using sellalia;

public class SetpieceRespCommand : EventCommand
{
    public override void Execute()
    {
        Log.Info("SetpieceRespCommand. start");
        PutStoneSoMsg stone = (PutStoneSoMsg)evt.data;
        PutStone p = new PutStone();
        p.x = stone.x;
        p.y = stone.y;
        p.color = stone.color;
        if (stone.iSeatID == PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(Consts.SELF).seatId)
        {
            p.bRefreshType = PutStoneViewType.SELF_REMOTE;
        }
        else
        {
            p.bRefreshType = PutStoneViewType.OTHER_REMOTE;
        }
        Log.Info ("SetpieceRespCommand putstone position x:  " + p.x + " y: " + p.y + " color: " + p.color + " refreshType: " + p.bRefreshType);
        
        //如果被踢下线，重新登录
        if (RoomManage.getRoomInstance().gameInfo().isOffline((StoneColor)p.color) && p.bRefreshType == PutStoneViewType.OTHER_REMOTE)
        {
            TSDKService.dispatcher.Dispatch(TSDKMessageEvnet.OnTSDKUserRelogin);
        }
        Log.Info("SetpieceRespCommand.end");
    }
}
