/*
 * Handles a resign notification. The room records the resignation for the uin at the notified
 * seat. Only when that seat is not view seat 0 does it call onGiveUp and dispatch GiveUpPsp with a
 * default-valued GameResult.
 */
using strange.extensions.command.impl;
using strange.extensions.context.api;
using ZalnoMex;
using sellalia;

public class GiveUpCommandRsp : EventCommand
{

    public GiveUpCommandRsp()
        : base()
    {

    }

    public override void Execute()
    {
        TCMD_NOTIFY_RESIGN giveUp = (TCMD_NOTIFY_RESIGN)evt.data;
        RoomManage.getRoomInstance().GiveUp(PlayerDataMgr.GetInstance().GetPlayerUinBySeatId(giveUp.iSeatID));

        GameResult result = default(GameResult);
        bool mySend = (giveUp.iSeatID == PlayerDataMgr.GetInstance().GetPlayerSeatIdByViewSeatId(0));
        Log.Info("GiveUpCommandRsp: mySend: " + mySend);
        if (!mySend)
        {
            if (!mySend)
            {
                RoomManage.getRoomInstance().onGiveUp();
            }
            dispatcher.Dispatch(GameCommandEvent.GiveUpPsp, result);
        }
    }
}
