/*
 * On a mail-change notice, dispatches MessageInfo so MessageInfoCommand requests the mail list
 * again.
 */
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using RenviNor;

public class MailChangeCommandRsp : EventCommand
{
    public override void Execute()
    {
        dispatcher.Dispatch(MailCommandEvent.MessageInfo);
    }
}
