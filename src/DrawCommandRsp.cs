/*
 * Handles a draw notification. Its type, timeout and whether the requesting seat is view seat 0
 * are wrapped into a DrawReplay. With result 0, type 1 is a new draw request, dispatched as
 * DrawConfirm; other types are replies, passed to onDrawConfirm and dispatched as
 * DrawConfirmReply. Result 1002 is reported as a game error with a tip, and -1014 calls
 * onDrawConfirm(false). MenuStatus is dispatched on every path.
 */
using strange.extensions.command.impl;
using strange.extensions.context.api;
using ZalnoMex;
using sellalia;

public class DrawCommandRsp : EventCommand
{

    public DrawCommandRsp()
        : base()
    {
    }

    public override void Execute()
    {
        TCMD_NOTIFY_DRAW draw = (TCMD_NOTIFY_DRAW)evt.data;
        int nMsgType = draw.nMsgType;
        int iWaitTimeOut = draw.iWaitTimeOut;
        bool isMySend = (draw.iReqPlayerSeatID == PlayerDataMgr.GetInstance().GetPlayerSeatIdByViewSeatId(0));
        DrawReplay draw1 = new DrawReplay(isMySend, nMsgType, iWaitTimeOut);
        if (draw.iResultID == 0)
        {
            if (nMsgType == 1)
            {
                // OnDraw runs only when the request came from a seat other than view seat 0.
                if (!isMySend)
                {
                    RoomManage.getRoomInstance().OnDraw();
                }
                //本地提示
                dispatcher.Dispatch(GameCommandEvent.DrawConfirm, draw1);

            }
            else//收到确认请求
            {
                // Type 2 is passed as true; any other type apart from 1 is passed as false.
                RoomManage.getRoomInstance().onDrawConfirm((nMsgType == 2) ? true : false);

                dispatcher.Dispatch(GameCommandEvent.DrawConfirmReply, draw1);
            }
        }
        else if (draw.iResultID == 1002)//超时
        {
            string tip;
            // Type 2 picks the first tip text and any other type picks the second.
            if (nMsgType == 2)
            {
                tip = "求和成功";
            }
            else
            {
                tip = "求和等待超时";
            }
            TSDKSDK.TSDKService.dispatcher.Dispatch(TSDKMessageEvnet.OnTSDKGameErrorCode, new ErrorCodeInfo(1002, tip));
        }
        else if (draw.iResultID == -1014)
        {
            RoomManage.getRoomInstance().onDrawConfirm(false);
        }
        dispatcher.Dispatch(GameCommandEvent.MenuStatus);
    }
}
