/*
 * Turns the SDK disconnect event into ConnDisconect, which BroadcastMediator forwards to the view.
 */
using strange.extensions.command.impl;

public class LiveListConnDisconectRspCommand : EventCommand
{
    public LiveListConnDisconectRspCommand()
    {
    }

	public override void Execute()
    {
        dispatcher.Dispatch(BroadCommandEvent.ConnDisconect);
	}
}
