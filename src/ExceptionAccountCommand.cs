/*
 * Relays an account-exception notice to HallCommandEvent.ExceptionAccount listeners, together with
 * the original event data.
 */
using strange.extensions.command.impl;
using strange.extensions.dispatcher.api;

public class ExceptionAccountCommand : EventCommand
{
    public override void Execute()
    {
        dispatcher.Dispatch(HallCommandEvent.ExceptionAccount, evt.data);
    }
}
