/*
 * Forwards its event payload unchanged as a MemberPrivilegeCommandEvent.BeanAndDiamond event on
 * the context dispatcher.
 */
using UnityEngine;
using strange.extensions.command.impl;

public class LaunchPayTSDKBeanAndDiamondCommand : EventCommand
{
    public LaunchPayTSDKBeanAndDiamondCommand()
    {

    }

    [Inject]
    public IGlobalModel globalModel { get; set; }

    public override void Execute()
    {
        dispatcher.Dispatch(MemberPrivilegeCommandEvent.BeanAndDiamond, evt.data);
    }
}
