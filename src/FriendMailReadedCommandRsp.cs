using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

public class FriendMailReadedCommandRsp : EventCommand
{
    public override void Execute()
    {
		// Passes the whole event on as the payload, and the mediator hands it to the view
		// unchanged.
		dispatcher.Dispatch(MailCommandEvent.FriendMailReadRsp , evt);
    }
}
