/*
 * Resigns the game. In non-AI games it records the resignation on the room for the self uin and
 * sends a resign request with only its type tag set. In AI games it builds a local settlement
 * naming the opposite color as winner, with fixed seat and reason. It then processes that
 * settlement through TSDKGameProcess.
 */
using strange.extensions.command.impl;
using ZalnoMex;
using strange.extensions.context.api;
using sellalia;

public class GiveUpCommand : EventCommand
{

    public GiveUpCommand()
        : base()
    {
    }

    public override void Execute()
    {
        if (RoomManage.getRoomInstance().gameInfo().rule().gameType() != GameType.GT_AI)
        {
            RoomManage.getRoomInstance().GiveUp(PlayerDataMgr.GetInstance().GetSelfPlayerUin());
            ReqMsgTV reqMsg = new ReqMsgTV();
            // Type 6 makes select return the TCMD_REQUEST_RESIGN member; none of its fields are
            // set before sending.
            reqMsg.iType = 6;

            TCMD_REQUEST_RESIGN Value = (TCMD_REQUEST_RESIGN)reqMsg.stValue.select(reqMsg.iType);
            TSDKSend.SendGameMessage(reqMsg, RoomManage.getRoomInstance().GetCheckSyn());
        }
        else
        {
            StoneColor color;
            long userId = RoomManage.getRoomInstance().gameInfo().blackPlayer().id();
            uint selfUin = PlayerDataMgr.GetInstance().GetSelfPlayerUin();
            // If the self uin is the black player, white is the winner; otherwise black is.
            if (userId == selfUin)
            {
                color = StoneColor.SC_WHITE;
            }
            else
            {
                color = StoneColor.SC_BLACK;
            }
            SoNotifyMsgTV soResult = new SoNotifyMsgTV();
            soResult.iType = 12;
            TCMD_NOTIFY_SETTLEMENT notifyResult = (TCMD_NOTIFY_SETTLEMENT)soResult.stValue.select(soResult.iType);
            notifyResult.nWinColor = (short)color;
            notifyResult.iWinSeatID = 1;	//0我 1-AI
            notifyResult.nWinReason = 3;	//认输
            TSDKGameProcess.Process(soResult);
        }
    }
}
