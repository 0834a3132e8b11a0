/*
 * Requests a draw. The event data is read as an int message type, defaulting to 1, and only type 1
 * calls the room's Draw for the self uin. Non-AI games send a draw request carrying that type and
 * dispatch MenuStatus. AI games send no request and instead process a local settlement
 * notification with winning seat 0.
 */
using strange.extensions.command.impl;
using ZalnoMex;
using strange.extensions.context.api;
using sellalia;

public class DrawCommand : EventCommand
{

    public DrawCommand()
        : base()
    {
    }

    public override void Execute()
    {
        int param = (evt.data != null) ? (int)evt.data : 1;
        if (param == 1)
        {//本地提示
            RoomManage.getRoomInstance().Draw(PlayerDataMgr.GetInstance().GetSelfPlayerUin());
        }
        
        if (RoomManage.getRoomInstance().gameInfo().rule().gameType() != GameType.GT_AI)
        {//正式比赛
            ReqMsgTV reqMsg = new ReqMsgTV();
            // Type 4 makes select return the TCMD_REQUEST_DRAW member the cast expects.
            reqMsg.iType = 4;
            TCMD_REQUEST_DRAW Value = (TCMD_REQUEST_DRAW)reqMsg.stValue.select(reqMsg.iType);
            Value.nMsgType = (short)param;
            TSDKSend.SendGameMessage(reqMsg, RoomManage.getRoomInstance().GetCheckSyn());

            dispatcher.Dispatch(GameCommandEvent.MenuStatus);
        }
        else
        {
            SoNotifyMsgTV soResult = new SoNotifyMsgTV();
            soResult.iType = 12;
            TCMD_NOTIFY_SETTLEMENT notifyResult = (TCMD_NOTIFY_SETTLEMENT)soResult.stValue.select(soResult.iType);
            notifyResult.iWinSeatID = 0;
            TSDKGameProcess.Process(soResult);
        }
    }
}
