/*
 * Sits between BroadcastView and the context. View requests (list query, search, live fetch) are
 * forwarded to the context dispatcher as command events. Command results and connection-state
 * events are passed back into view methods. Listeners are added and removed through one method, so
 * OnRemove undoes what OnRegister added.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

public class BroadcastMediator : EventMediator
{
    [Inject]
    public BroadcastView view { get; set; }

    public BroadcastMediator() { }

    public override void OnRegister()
    {
        UpdateListeners(true);
    }

    public override void OnRemove()
    {
        UpdateListeners(false);
    }

    /// <summary>
    /// True adds and false removes every listener listed here. Keeping both directions in one
    /// method means a listener added on register is also removed on remove, so no handler outlives
    /// the view.
    /// </summary>
    private void UpdateListeners(bool value)
    {
        view.dispatcher.UpdateListener(value, BroadViewEvent.QueryBroadcastListViewEvent, OnQueryBroadcastListViewEvent);
        view.dispatcher.UpdateListener(value, BroadViewEvent.SeachWatchChessReqViewEvent, OnSeachWatchChessReqViewEvent);
        view.dispatcher.UpdateListener(value, BroadViewEvent.FetchLiveChessViewEvent, OnFetchLiveReqViewEvent);

        // These listen on the context dispatcher and are fed by the response commands bound in
        // BroadcastContext.
        dispatcher.UpdateListener(value, BroadCommandEvent.QueryBroadcastListRspCmd, OnQueryBroadcastListRspCmd);
        // JoinRoomViewEvent is heard on the context dispatcher, not on the view's own dispatcher.
        dispatcher.UpdateListener(value, BroadViewEvent.JoinRoomViewEvent, OnJoinRoom);
        
        dispatcher.UpdateListener(value, BroadCommandEvent.SeachBroadcastRspCmd, OnSeachBroadcastRspCmd);
        dispatcher.UpdateListener(value, BroadCommandEvent.ConnDisconect, OnConnDisconect);
        dispatcher.UpdateListener(value, BroadCommandEvent.ConnSuccess, OnConnSuccess);
    }

    private void OnConnDisconect(IEvent evt)
    {
        view.OnConnDisconect(evt);
    }

    private void OnConnSuccess(IEvent evt)
    {
        view.OnConnSuccess(evt);
    }
    
    private void OnQueryBroadcastListViewEvent(IEvent evt)
    {
        // Only the payload is passed on, so QueryBroadcastListReqCommand receives the
        // StViewQueryBroadcastList directly as its evt.data.
        dispatcher.Dispatch(BroadCommandEvent.QueryBroadcastListReqCmd, evt.data);
    }

    private void OnSeachWatchChessReqViewEvent(IEvent evt)
    {
        dispatcher.Dispatch(BroadCommandEvent.SeachWatchChessReqCmd, evt.data);
    }

    private void OnFetchLiveReqViewEvent(IEvent evt)
    {
        dispatcher.Dispatch(BroadCommandEvent.FetchLiveChessReqCmd, evt);
    }

    private void OnQueryBroadcastListRspCmd(IEvent evt)
    {
        view.OnQueryBroadcastListRspCmd(evt);
    }

    private void OnSeachBroadcastRspCmd(IEvent evt)
    {
        view.TelecastSeachMatchingEnd(evt);
    }

    private void OnJoinRoom(IEvent evt)
    {
        view.OnJoinRoom(evt);
    }
};
