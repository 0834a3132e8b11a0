/*
 * Turns an AI game's result into a settlement notification and passes it to TSDKGameProcess. The
 * winner is the home seat when the winning colour matches the local player's colour.
 */
using strange.extensions.command.impl;
using ZalnoMex;
using sellalia;

public class AIGameResultCommand : EventCommand {
	public AIGameResultCommand() {
	}
 
	public override void Execute() {
        GameResult data = (GameResult)evt.data;
        StoneColor color = (StoneColor)sellalia.RoomManage.getRoomInstance().gameInfo().GetPlayerColor (PlayerDataMgr.GetInstance().GetSelfPlayerUin());

        SoNotifyMsgTV msg = new SoNotifyMsgTV ();
        msg.iType = (int)GMMsgType.TYPE_SETTLEMENT;
        var value = (TCMD_NOTIFY_SETTLEMENT)msg.stValue.select (msg.iType);
        value.nWinColor = (short)data.color;
        // For example, if data.color equals the local player's colour, the home seat wins; any
        // other colour gives the win to the guest seat.
        value.iWinSeatID = data.color == (int)color ? (int)SeatID.SEATID_HOME : (int)SeatID.SEATID_GUEST;
        value.nWinReason = (short)data.reason;
        value.fWinCount = data.points;
        TSDKGameProcess.Process (msg);
    }
}
