/*
 * Connects MemberPrivilegeView to the context's event bus. The view's pay click is forwarded as a
 * LaunchPay command. The view's periodic balance request becomes a GetBeanAndDiamond SDK message.
 * The BeanAndDiamond reply is pushed back into the view. Listeners are added in OnRegister and
 * removed in OnRemove through the same method, so both calls touch the same three pairs.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using System.Runtime;
using strange.extensions.dispatcher.eventdispatcher.api;


public class MemberPrivilegeMeditor : EventMediator
{
    /// <summary>
    /// Injected by the strange framework before OnRegister runs, so UpdateListeners can read
    /// view.dispatcher.
    /// </summary>
    [Inject]
    public MemberPrivilegeView view { get; set; }

    public override void OnRegister()
    {
        UpdateListeners(true);
    }

    public override void OnRemove()
    {
        UpdateListeners(false);
    }

    /// <summary>
    /// Called with true on register and false on remove, so the same listeners are added and
    /// later removed as a pair.
    /// </summary>
    private void UpdateListeners(bool value)
    {
        view.dispatcher.UpdateListener(value, MemberPrivilegeViewEvent.LaunchPay, OnClickLaunchPay);
        view.dispatcher.UpdateListener(value, ShopViewEvent.GetBeanAndDiamond, OnGetBeanAndDiamond);
        dispatcher.UpdateListener(value, MemberPrivilegeCommandEvent.BeanAndDiamond, OnBeanAndDiamond);
    }

    private void OnClickLaunchPay(IEvent evt)
    {
        // The whole IEvent is forwarded, so the command receives the view's boolean tab flag
        // inside evt.data rather than as the data itself.
        dispatcher.Dispatch(MemberPrivilegeCommandEvent.LaunchPay, evt);
    }

    private void OnGetBeanAndDiamond()
    {
        dispatcher.Dispatch(TSDKMessageEvnet.GetBeanAndDiamond);
    }

    private void OnBeanAndDiamond(IEvent evt)
    {
        // The cast assumes the reply's data is a BeanDiamandInfo; any other payload makes the cast
        // throw.
        view.SetBeanAndDiamond((BeanDiamandInfo)evt.data);
    }
}
