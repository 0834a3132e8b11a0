/*
 * Relays a hall connection drop to HallCommandEvent.ConnDisconect, passing the whole event object
 * rather than only its data.
 */
using strange.extensions.command.impl;
using strange.extensions.dispatcher.api;

public class HallConnDisconectRspCommand : EventCommand
{
    public override void Execute()
    {
        dispatcher.Dispatch(HallCommandEvent.ConnDisconect, evt);
    }
}
