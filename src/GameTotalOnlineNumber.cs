/*
 * Converts a total-online-number notice into a HallCommandEvent.OnReqOnlineTotalNumber dispatch
 * that carries no payload.
 */
using strange.extensions.command.impl;
using strange.extensions.dispatcher.api;

public class GameTotalOnlineNumber : EventCommand
{

    public override void Execute()
    {
        dispatcher.Dispatch(HallCommandEvent.OnReqOnlineTotalNumber);
    }
}
