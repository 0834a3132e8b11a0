/*
 * Resets the player-to-AI timer to zero, turns both AI timer states off, then passes the move
 * notification to TSDKGameProcess.
 */
using strange.extensions.command.impl;
using ZalnoMex;

public class AIPlayerMoveProcessCommand : EventCommand {
    public AIPlayerMoveProcessCommand() {
	}

	public override void Execute() {
        
        SingletonBase<AppData>.instance.PlayerToAITimer = 0f;
        SingletonBase<AppData>.instance.SetAITimerState(false);
        SingletonBase<AppData>.instance.SetPlayerToAITimerState(false);
		TSDKGameProcess.Process((SoNotifyMsgTV)evt.data);
	}
}
