/*
 * Turns the person-info reply into UpdatePersonalData, which MailMediator answers with
 * MailView.SetInfo.
 */
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;



	public class MailGetPersonInfoRspCommad : EventCommand
	{
		public override void Execute ()
		{
			dispatcher.Dispatch (MailCommandEvent.UpdatePersonalData);
		}
	}
