using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

/// <summary>
/// The settings panel's link to the server: the friend switch's requests go to
/// FriendOperateSwitchCommand, and the answers back to the panel.
/// </summary>
public class SettingMediator : EventMediator
{
    [Inject]
    public SettingView view { get; set; }

    public override void OnRegister()
    {
        UpdateListeners(true);
    }

    public override void OnRemove()
    {
        UpdateListeners(false);
    }

    void UpdateListeners(bool value)
    {
        view.dispatcher.UpdateListener(value, SettingViewEvent.FriendOperateSwitchReq, OnFriendOperateSwitchReq);
        dispatcher.UpdateListener(value, TSDKMessageEvnet.OnTSDKFriendOperateSwitch, view.OnFriendOperateSwitchRsp);
    }

    void OnFriendOperateSwitchReq(IEvent evt)
    {
        dispatcher.Dispatch(SettingViewEvent.FriendOperateSwitchReq, evt.data);
    }
}
