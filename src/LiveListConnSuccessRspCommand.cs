/*
 * Turns the SDK connection-success event into ConnSuccess, which BroadcastMediator forwards to the
 * view.
 */
using UnityEngine;
using strange.extensions.command.impl;

public class LiveListConnSuccessRspCommand : EventCommand
{
    public LiveListConnSuccessRspCommand()
    {
    }

	public override void Execute()
    {
        dispatcher.Dispatch(BroadCommandEvent.ConnSuccess);
	}
}
