/*
 * Handles a counting notification. It copies type, subtype, timeout, points, komi and capture
 * counts into a CountRspParam, and flags whether the notifying seat is the one at view seat 0. It
 * then branches on the result id. Result 0 updates the room's counting state by type and subtype
 * and dispatches CountRsp. Result 1002 picks a tip text from the pair and reports it as a game
 * error code. Every other result calls OnCount(true) without dispatching CountRsp.
 */
using System;
using strange.extensions.command.impl;
using strange.extensions.context.api;
using sellalia;
using ZalnoMex;

public class CountCommandRsp : EventCommand
{

	public CountCommandRsp()
		: base()
	{
	}
	
	public override void Execute()
	{
        TCMD_NOTIFY_COUNTING count = (TCMD_NOTIFY_COUNTING)evt.data;

        // View seat 0 is mapped to its real seat id, so bMySend is true only when the
        // notification's seat is the one shown at view seat 0.
        bool isMysend = (count.iSeatID == PlayerDataMgr.GetInstance().GetPlayerSeatIdByViewSeatId(0));
        CountRspParam param = default(CountRspParam);
        param.nMsgType = count.nMsgType;
        param.nMsgSubType = count.nMsgSubType;
        param.iWaitTimeOut = count.iWaitTimeOut;
        param.fBlackPoints = count.fBlackPoints;
        param.fWhitePoints = count.fWhitePoints;
        param.fKomi = count.fKomi;
        param.nBlackCaptureNum = count.nBlackCaptureNum;
        param.nWhiteCaptureNum = count.nWhiteCaptureNum;
        param.bMySend = isMysend;
        Log.Info("CountCommandRsp count.iResultID: " + count.iResultID + " nMsgType: " + param.nMsgType + "  param.nMsgSubType: " + param.nMsgSubType + " param.bMySend : " + param.bMySend);
        // With result 0, a type outside 1 to 3 matches no branch, so nothing changes and nothing
        // is dispatched.
        if(count.iResultID ==0)
        {
            // Type 1: subtype 1 calls Count, 2 calls OnCount(false), 3 calls OnCount(true). Any
            // other subtype leaves room state alone but still dispatches CountRsp.
            if (param.nMsgType == 1)
            {
                if (param.nMsgSubType == 1)
                {
                    RoomManage.getRoomInstance().Count();
                }
                else if (param.nMsgSubType == 2)
                {
                    RoomManage.getRoomInstance().OnCount(false);
                }
                else if (param.nMsgSubType == 3)
                {
                    RoomManage.getRoomInstance().OnCount(true);
                }
                dispatcher.Dispatch(GameCommandEvent.CountRsp, param);
            }
            else if (param.nMsgType == 2)
            {
                // Type 2: subtypes 1 and 2 both call OnCount(false), and subtype 3 calls
                // OnCount(true).
                if (param.nMsgSubType == 1)
                {
                    RoomManage.getRoomInstance().OnCount(false);
                }
                else if (param.nMsgSubType == 2)
                {
                    RoomManage.getRoomInstance().OnCount(false);
                }
                else if (param.nMsgSubType == 3)
                {
                    RoomManage.getRoomInstance().OnCount(true);
                }
                dispatcher.Dispatch(GameCommandEvent.CountRsp, param);
            }
            else if (param.nMsgType == 3)
            {
                // Type 3 calls OnCount(true) whatever the subtype is.
                RoomManage.getRoomInstance().OnCount(true);
                dispatcher.Dispatch(GameCommandEvent.CountRsp, param);
            }
        }
        else if(count.iResultID == 1002)//超时 
        {
            // tip stays empty when the pair matches no case, yet the error is still dispatched
            // with code 1002.
            string tip = string.Empty;
            if (param.nMsgType == 1)
            {
                if(param.nMsgSubType == 1)
                {
                    tip = "点目开始";
                }
                else if (param.nMsgSubType == 2)
                {
                    tip = "同意点目"; 
                }
                else if (param.nMsgSubType == 3)
                {
                    tip = "等待点目超时";
                }
            }
            else if (param.nMsgType == 2)
            {
                if (param.nMsgSubType == 1)
                {
                    tip = "点目结果";
                }
                else if (param.nMsgSubType == 2)
                {
                    tip = "双方同意点目结果";
                }
                else if (param.nMsgSubType == 3)
                {
                    tip = "等待点目结果超时";
                }
            }
            else if (param.nMsgType == 3)
            {
                tip = "强制点目";
            }
            TSDKSDK.TSDKService.dispatcher.Dispatch(TSDKMessageEvnet.OnTSDKGameErrorCode, new ErrorCodeInfo(1002, tip));
        }
        else if (count.iResultID == -1018)
        {
            // -1018 and any unlisted result take the same OnCount(true) path.
            RoomManage.getRoomInstance().OnCount(true);
        }
        else
        {
            RoomManage.getRoomInstance().OnCount(true);
        }
    }
}
