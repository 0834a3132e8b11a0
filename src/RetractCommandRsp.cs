/*
 * Handles a takeback notification from evt.data and updates the room and UI to match. The self
 * flag is true when the requesting seat is the local player's, and it shapes both the counters and
 * the texts. Result 0 covers request, agree and deny messages, each dispatching its own confirm
 * event. Result 1002 reports an error code with a text picked by message type. Any other result
 * counts as a refused takeback. Every path then dispatches MenuStatus.
 */
using UnityEngine;
using strange.extensions.command.impl;
using ZalnoMex;
using strange.extensions.dispatcher.api;
using strange.extensions.command.api;
using sellalia;
using strange.extensions.context.api;

public class RetractCommandRsp : EventCommand
{
    public override void Execute()
    {
        TCMD_NOTIFY_TAKEBACK operationResult = (TCMD_NOTIFY_TAKEBACK)evt.data;
        int msgtype = operationResult.nMsgType;
        int waitTimeOut = operationResult.iWaitTimeOut;

        // The requester is ours only when its seat ID equals the seat ID shown at the SELF view
        // position.
        bool self = (operationResult.iReqPlayerSeatID == PlayerDataMgr.GetInstance().GetPlayerSeatIdByViewSeatId(Consts.SELF) ? true:false);
        // Built before the branching, so the request, agree and deny events all carry the same
        // self flag, message type and timeout.
        RetractReplay replayRetractReq = new RetractReplay(self, msgtype, waitTimeOut);
        if (operationResult.iResultID == 0)
        {
            if (msgtype == (int)MsgType.MT_REQTAK)
            {
                if (!self)
                {
                    // When the opponent asks, the room is told of the incoming request; when we
                    // ask, one of our remaining takebacks is spent instead.
                    RoomManage.getRoomInstance().OnRetract();
                }
                else
                {
                    int leftCount = RoomManage.getRoomInstance().gameInfo().GetRetractRemaining();
                    // The guard keeps the count from going below zero: 1 becomes 0, while 0 stays
                    // 0.
                    if (leftCount > 0)
                    {
                        RoomManage.getRoomInstance().gameInfo().SetRetractRemaining(leftCount - 1);
                    }
                }
                dispatcher.Dispatch(GameCommandEvent.RetractConfirm, replayRetractReq);

            }

            else if (msgtype == (int)MsgType.MT_AGREETAK)
            {
                RoomManage.getRoomInstance().OnRetractConfirm(PlayerDataMgr.GetInstance().GetPlayerUinBySeatId(operationResult.iReqPlayerSeatID), true);
                // The board refresh is dispatched before the replay event, so listeners of the
                // replay see the position after the retraction.
                dispatcher.Dispatch(MsgTypeID.MTID_CS_REFRESH_BOARD);
                dispatcher.Dispatch(GameCommandEvent.RetractConfirmReplay, replayRetractReq);
            }
            else if (msgtype == (int)MsgType.MT_DENYTAK)
            {
                RoomManage.getRoomInstance().OnRetractConfirm(PlayerDataMgr.GetInstance().GetPlayerUinBySeatId(operationResult.iReqPlayerSeatID), false);
                dispatcher.Dispatch(GameCommandEvent.RetractConfirmReplay, replayRetractReq);
            }
        }
        else if (operationResult.iResultID == 1002)
        {
            string resultDesc;
            // Both branches choose by whether the message is an agree; the texts for self and
            // other differ only in trailing punctuation.
            if (self)
            {
                if (msgtype == (int)MsgType.MT_AGREETAK)
                {
                    resultDesc = "悔棋成功";
                  
                }
                else
                {
                    resultDesc = "悔棋等待超时";
                }
               
            }
            else
            {
                if (msgtype == (int)MsgType.MT_AGREETAK)
                {
                    resultDesc = "悔棋成功。";
                }
                else
                {
                    resultDesc = "悔棋等待超时。";
                }
                
            }

            TSDKService.dispatcher.Dispatch(TSDKMessageEvnet.OnTSDKGameErrorCode, new ErrorCodeInfo(1002, resultDesc));
        } else if (operationResult.iResultID ==  -1016){
            // This result and every other non-zero result except 1002 are handled the same way, as
            // a refusal for the requester's uin.
            RoomManage.getRoomInstance().OnRetractConfirm(PlayerDataMgr.GetInstance().GetPlayerUinBySeatId(operationResult.iReqPlayerSeatID), false);

        }
        else
        {
                RoomManage.getRoomInstance().OnRetractConfirm(PlayerDataMgr.GetInstance().GetPlayerUinBySeatId(operationResult.iReqPlayerSeatID), false);
                   
        }
        //更新按钮菜单
        dispatcher.Dispatch(GameCommandEvent.MenuStatus);
    }
}
