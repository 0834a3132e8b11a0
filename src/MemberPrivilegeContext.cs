/*
 * Configures the member privilege context by binding MemberPrivilegeView to its mediator and
 * mapping three events to commands. A payment's GetBeanAndDiamond dispatch therefore runs
 * GetBeanAndDiamondCommand, and OnTSDKBeanAndDiamond runs LaunchPayTSDKBeanAndDiamondCommand.
 */
using UnityEngine;
using strange.extensions.context.impl;

public class MemberPrivilegeContext : MVCSContext
{
    public MemberPrivilegeContext(MonoBehaviour view)
        : base(view)
    {

    }
    public MemberPrivilegeContext(MonoBehaviour view, strange.extensions.context.api.ContextStartupFlags flags)
        : base(view, flags)
    {
    }
    protected override void mapBindings()
    {
        mediationBinder.Bind<MemberPrivilegeView>().To<MemberPrivilegeMeditor>();

        commandBinder.Bind(MemberPrivilegeCommandEvent.LaunchPay).To<LaunchPayCommand>();

        commandBinder.Bind(TSDKMessageEvnet.GetBeanAndDiamond).To<GetBeanAndDiamondCommand>();
        commandBinder.Bind(TSDKMessageEvnet.OnTSDKBeanAndDiamond).To<LaunchPayTSDKBeanAndDiamondCommand>();
    }
}
