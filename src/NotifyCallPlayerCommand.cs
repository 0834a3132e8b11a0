/*
 * Turns the SDK's call-player notice into a NotifyCallPlayer, decoding the first notifyMsgLen
 * bytes as UTF-8, and dispatches it as NotifyCallPlayerRsp for listeners.
 */
using strange.extensions.command.impl;

public class NotifyCallPlayerCommand : EventCommand
{
	public override void Execute ()
	{
		RenviNor.T2UMsgNotifyCallPlayer msg = (RenviNor.T2UMsgNotifyCallPlayer)evt.data;
		Log.Info("NotifyCallPlayerCommand" + msg.type);
		NotifyCallPlayer notifyCallPlayer =  new NotifyCallPlayer ();
		notifyCallPlayer.type = msg.type;
		notifyCallPlayer.notifyMsg = System.Text.Encoding.UTF8.GetString (msg.notifyMsg, 0, msg.notifyMsgLen);
		
		Log.Info ("NotifyCallPlayerCommand msg" + notifyCallPlayer.notifyMsg);

		dispatcher.Dispatch(GlobalCommandEvent.NotifyCallPlayerRsp,notifyCallPlayer);
	}
}
