using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

public class FriendMailReadedCommandRsp : EventCommand
{
    public override void Execute()
    {
		// The mediator hands the event to the view, which reads the MsgCGIRevDonner in its data.
		dispatcher.Dispatch(MailCommandEvent.FriendMailReadRsp , evt.data);
    }
}
