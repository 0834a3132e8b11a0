/*
 * Runs at context start and asks for the mail list only while the mail-change flag is set.
 */
using strange.extensions.command.impl;

public class InitMailCommand : EventCommand
{
    public override void Execute()
    {
        if(MailDataMgr.GetInstance().GetMailChange())
        {
            dispatcher.Dispatch(MailCommandEvent.MessageInfo);
        }

    }
}
