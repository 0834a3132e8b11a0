/*
 * Re-dispatches the incoming event object, as its own payload, under
 * GameCommandEvent.EnterRoomSuccess on the game dispatcher.
 */
using strange.extensions.command.impl;
using strange.extensions.context.api;
using ZalnoMex;

public class EnterRoomSuccessCommand : EventCommand
{

	public EnterRoomSuccessCommand()
		: base()
	{
	}
	
	public override void Execute()
	{
        dispatcher.Dispatch(GameCommandEvent.EnterRoomSuccess, evt);
    }
}
