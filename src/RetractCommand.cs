using strange.extensions.command.impl;
using ZalnoMex;
using sellalia;

/// <summary>
/// Sends a take-back message: 1 (no data) asks to take back the last move, 2 agrees to the
/// opponent's request and 3 refuses it (MsgType). The answer comes back as MTID_SC_UNDO_SET_PIECE.
/// </summary>
public class RetractCommand : EventCommand
{
    public override void Execute()
    {
        int param = (evt.data != null) ? (int)evt.data : (int)MsgType.MT_REQTAK;
        ReqMsgTV reqMsg = new ReqMsgTV();
        reqMsg.iType = 3;
        TCMD_REQUEST_TAKEBACK Value = (TCMD_REQUEST_TAKEBACK)reqMsg.stValue.select(reqMsg.iType);
        Value.nMsgType = (short)param;
        TSDKSend.SendGameMessage(reqMsg, RoomManage.getRoomInstance().GetCheckSyn());

        dispatcher.Dispatch(GameCommandEvent.MenuStatus);
    }
}
