/*
 * Relays the view's progress event to the context dispatcher, where GuideContext maps it to
 * PushGuideProgressReqCommand.
 */
using UnityEngine;

public class GuideMediator : strange.extensions.mediation.impl.EventMediator
{

	public GuideMediator()
	{
	}

	[Inject]
	public GuideView view { get;set; }

	public override void OnRegister()
	{
		UpdateListeners(true);
	}

	public override void OnRemove()
	{
		UpdateListeners(false);
	}

	/// <summary>
	/// True adds the listener and false removes it, so OnRegister and OnRemove keep the
	/// subscription tied to the view's lifetime.
	/// </summary>
	void UpdateListeners(bool value)
	{
		view.dispatcher.UpdateListener(value, GuideViewEvent.PushGuideProgressViewEvent, OnPushGuideProgressViewEvent);
	}

	void OnPushGuideProgressViewEvent(strange.extensions.dispatcher.eventdispatcher.api.IEvent evt)
	{
		// The view event's payload is not forwarded; only the command key is dispatched.
		dispatcher.Dispatch (GuideCommandEvent.PushGuideProgressReqCmd);
	}
}
