/*
 * Announces a successful hall connection by dispatching HallCommandEvent.ConnSuccess with no
 * payload.
 */
using strange.extensions.command.impl;
using strange.extensions.dispatcher.api;

public class HallConnSuccessRspCommand : EventCommand
{
    public override void Execute()
    {
        dispatcher.Dispatch(HallCommandEvent.ConnSuccess);
    }
}
