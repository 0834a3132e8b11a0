/*
 * Handles the engine's answer to AISetGameInfo: error code 0 turns the player-to-AI timer back on,
 * and any other code is only logged.
 */
using strange.extensions.command.impl;
using ZalnoMex;
using RenviNor;
using UnityEngine;

public class AISetGameInfoCommandRsp : EventCommand {
	public AISetGameInfoCommandRsp() {
	}

	public override void Execute() {
		T2UMsgAISetGameInfo serverinit = (T2UMsgAISetGameInfo)evt.data;
        Log.Info("AISetGameInfoCommandRsp:: aiserverinit.iEno  is" +serverinit.iEno);
		if (serverinit.iEno == 0)
        {
            SingletonBase<AppData>.instance.SetPlayerToAITimerState(true);
        }
	}
}
