/*
 * Forwards the mail-count reply data unchanged to listeners of HallCommandEvent.MailNumRsp.
 */
using strange.extensions.command.impl;
using strange.extensions.dispatcher.api;

public class HallMailNumCmdRsp : EventCommand
{
    [Inject]
    public IGlobalModel globalModel { get; set; }

    public override void Execute()
    {
        dispatcher.Dispatch(HallCommandEvent.MailNumRsp, evt.data);
    }
}
