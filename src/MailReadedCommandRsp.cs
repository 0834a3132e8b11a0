/*
 * Relays the TSDK read reply's data as MailMsgReadRsp, which MailMediator passes to
 * MailView.OnMailReaded.
 */
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

public class MailReadedCommandRsp : EventCommand
{
    public override void Execute()
    {
        dispatcher.Dispatch(MailCommandEvent.MailMsgReadRsp, evt.data);
    }
}
