/*
 * Turns an engine call-player notice into a CallPlayerRsp, stores it in AppData and dispatches it
 * as CallPlayerRspCmd.
 */
using strange.extensions.command.impl;
using RenviNor;
using ZalnoMex;
using System.Text;

public class CallPlayerRspCommand : EventCommand {
	public CallPlayerRspCommand() {
	}
 
	public override void Execute() {
		T2UMsgNotifyCallPlayer msg = (T2UMsgNotifyCallPlayer)evt.data;
        CallPlayerRsp callPlayer = new CallPlayerRsp();
        // Only the length that StringHelper reports for the fixed buffer is decoded as UTF-8, so
        // bytes past it are dropped.
        callPlayer.szMessage = Encoding.UTF8.GetString(msg.notifyMsg, 0, StringHelper.GetByteArrayLenth(msg.notifyMsg));
        callPlayer.shMessageType = msg.type;
        Log.Info("NotifyCallPlayer CallPlayerRspCommand" + callPlayer.shMessageType);
        Log.Info(" NotifyCallPlayer CallPlayerRspCommand" + callPlayer.szMessage);
        SingletonBase<AppData>.instance.SetCallPlayer(callPlayer);
        dispatcher.Dispatch (GameCommandEvent.CallPlayerRspCmd, callPlayer);

	}
}
