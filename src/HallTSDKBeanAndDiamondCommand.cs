/*
 * Passes the bean-and-diamond reply data on unchanged by dispatching it as
 * HallCommandEvent.BeanAndDiamond.
 */
using strange.extensions.command.impl;
using strange.extensions.dispatcher.api;

public class HallTSDKBeanAndDiamondCommand : EventCommand
{
    [Inject]
    public IGlobalModel globalModel { get; set; }

    public override void Execute()
    {
        dispatcher.Dispatch(HallCommandEvent.BeanAndDiamond, evt.data);
    }
}
