/*
 * Handles a skip notification. On result 0 the room records the skip for the seat's uin and, when
 * another seat skipped, dispatches SkipRoundRsp. On 1002 an error code with a fixed text is
 * reported. Every result, including unhandled ones, ends with a board refresh.
 */
using UnityEngine;
using strange.extensions.command.impl;
using ZalnoMex;
using strange.extensions.dispatcher.api;
using strange.extensions.command.api;
using sellalia;

public class SkipRoundRespCommand : EventCommand
{
    public override void Execute()
    {
        TCMD_NOTIFY_SKIPONEROUND result = (TCMD_NOTIFY_SKIPONEROUND)evt.data;

        if (result.iResultID == 0)
        {
            RoomManage.getRoomInstance().onSkipRound(PlayerDataMgr.GetInstance().GetPlayerUinBySeatId(result.iSeatID));
            bool self = (result.iSeatID == PlayerDataMgr.GetInstance().GetPlayerSeatIdByViewSeatId(Consts.SELF)?true:false);
            if (!self)
            {
                dispatcher.Dispatch(GameCommandEvent.SkipRoundRsp);
            }
        }
        else if (result.iResultID == 1002)
        {
            string resultDesc;
            resultDesc = "停一手。";
            TSDKService.dispatcher.Dispatch(TSDKMessageEvnet.OnTSDKGameErrorCode, new ErrorCodeInfo(1002, resultDesc));
        }
        dispatcher.Dispatch(MsgTypeID.MTID_CS_REFRESH_BOARD);
    }
}
