/*
 * Wires up the guide module: GuideView instances get a GuideMediator, and the progress-request
 * event key runs PushGuideProgressReqCommand.
 */
using UnityEngine;

public class GuideContext : strange.extensions.context.impl.MVCSContext
{
	public GuideContext(MonoBehaviour view) : base(view)
	{

	}

	public GuideContext(MonoBehaviour view, strange.extensions.context.api.ContextStartupFlags flags) : base(view, flags)
	{
	}

	protected override void mapBindings()
	{
	    mediationBinder.Bind<GuideView> ().To<GuideMediator> ();
		// Dispatching this key on the context dispatcher runs the command.
		commandBinder.Bind(GuideCommandEvent.PushGuideProgressReqCmd).To<PushGuideProgressReqCommand>();
	}
}
