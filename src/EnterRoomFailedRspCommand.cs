/*
 * Forwards an enter-room failure to GlobalCommandEvent.EnterRoomFail listeners, passing the event
 * data on unchanged.
 */
using strange.extensions.command.impl;
using strange.extensions.dispatcher.api;

public class EnterRoomFailedRspCommand : EventCommand
{
    public override void Execute()
    {
        dispatcher.Dispatch(GlobalCommandEvent.EnterRoomFail, evt.data);
    }
}
