/*
 * On a mail-change notice, dispatches HallCommandEvent.MailNumReq with no payload, so that mail
 * counts are handled again.
 */
using strange.extensions.command.impl;
using strange.extensions.dispatcher.api;

public class HallMailChangeCommandRsp : EventCommand
{
    public override void Execute()
    {
        dispatcher.Dispatch(HallCommandEvent.MailNumReq);
    }
}
