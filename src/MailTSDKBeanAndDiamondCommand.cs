/*
 * Relays the bean-and-diamond reply's data as BeanAndDiamond; MailMediator casts it to
 * BeanDiamandInfo for the view.
 */
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

public class MailTSDKBeanAndDiamondCommand : EventCommand
{
    [Inject]
    public IGlobalModel globalModel { get; set; }

    public override void Execute()
    {
        dispatcher.Dispatch(MailCommandEvent.BeanAndDiamond, evt.data);
    }
}
