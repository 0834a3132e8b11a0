/*
 * Relays the mail-list reply as MailMsgRsp, on which MailMediator reloads the view's mail.
 */
using strange.extensions.command.impl;

public class MessageInfoCommandRsp : EventCommand
{
    public override void Execute()
    {
        dispatcher.Dispatch(MailCommandEvent.MailMsgRsp, evt.data);

    }
}
