using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

/// <summary>
/// Mediates the friend screen in the hall's context: its champagne, friend request and mirror
/// requests go to the hall's commands, and the champagne answer comes back to it. The friend
/// request and mirror answers reach FriendView from their commands.
/// </summary>
public class FriendMediator : EventMediator
{
    [Inject]
    public FriendView view { get; set; }

    public override void OnRegister()
    {
        UpdateListeners(true);
    }

    public override void OnRemove()
    {
        UpdateListeners(false);
    }

    private void UpdateListeners(bool value)
    {
        view.dispatcher.UpdateListener(value, FriendViewEvent.GiveDonnerReq, OnGiveDonnerReq);
        view.dispatcher.UpdateListener(value, FriendViewEvent.GiveDonnerParaReq, OnGiveDonnerParaReq);
        view.dispatcher.UpdateListener(value, FriendViewEvent.FetchFriendReq, OnFetchFriendReq);
        view.dispatcher.UpdateListener(value, FriendViewEvent.QuerySingleMirrorReq, OnQuerySingleMirrorReq);
        view.dispatcher.UpdateListener(value, HallViewEvent.RelationRankExtInfoReqCmd, OnRelationRankExtInfoReq);
        dispatcher.UpdateListener(value, HallCommandEvent.GivenDonnerMakeRspCmd, OnGivenDonnerMakeRsp);
    }

    void OnGiveDonnerReq(IEvent evt)
    {
        dispatcher.Dispatch(HallCommandEvent.GivenDonnerMakeReqCmd, evt.data);
    }

    void OnGiveDonnerParaReq(IEvent evt)
    {
        dispatcher.Dispatch(HallCommandEvent.QueryRankGiveDonnerReqCmd, evt.data);
    }

    void OnFetchFriendReq(IEvent evt)
    {
        dispatcher.Dispatch(HallCommandEvent.OnFetchFriendInviteViewEvent);
    }

    void OnQuerySingleMirrorReq(IEvent evt)
    {
        dispatcher.Dispatch(HallCommandEvent.QuerySingleMirrorReq, evt.data);
    }

    void OnRelationRankExtInfoReq(IEvent evt)
    {
        dispatcher.Dispatch(HallCommandEvent.RelationRankExtInfoReqCmd, evt.data);
    }

    void OnGivenDonnerMakeRsp(IEvent evt)
    {
        view.OnGiveDonnerRsp(evt);
    }
}
