/*
 * Binds the friend-room list view to the context dispatcher. Request events that the view raises
 * are forwarded onto FriendRoomListCommandEvent requests, which the bound commands handle.
 * Response events raised by those commands go to view methods that build the combat-gains list or
 * the room list, or refresh money and diamonds. The view's room-full event goes straight back into
 * the view. One method adds the listeners in OnRegister and removes them in OnRemove, so both sets
 * of listeners come from the same list.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
public class FriendRoomListMeditor : EventMediator
{
    //2.0:关联视图
    [Inject]
    public FriendRoomListView view
    {
        get; set;
    }
    //2.0:保证绑定事件的回调函数方法 只执行一次
    public override void OnRegister()
    {
        // Listeners are added once, on mediator registration, and the same set is removed in
        // OnRemove.
        UpdateListeners(true);

    }
    public override void OnRemove()
    {
        UpdateListeners(false);
    }
    //2.0:解除绑定
    private void UpdateListeners(bool value)
    {
        //由视图层派发的事件
        view.dispatcher.UpdateListener(value, FriendRoomListViewEvent.FetchCombatGainsReq, OnFetchCombatGainsReq);
        // These view-side handlers only forward. The event object itself is passed on as the
        // payload, so the commands get the view's event and not a data copy.
        view.dispatcher.UpdateListener(value, FriendRoomListViewEvent.FetchPrivateRoomReq, OnFetchPrivateRoomReq);
        view.dispatcher.UpdateListener(value, FriendRoomListViewEvent.FetchIntoSingleRoomReq, OnFetchIntoSingleRoomReq);
        view.dispatcher.UpdateListener(value, FriendRoomListViewEvent.FetchEnterPrivateRoomReq, OnFetchEnterPrivateRoomReq);
        view.dispatcher.UpdateListener(value, FriendRoomListViewEvent.EnterRoomFull, OnEnterRoomFull);

        //由逻辑层派发的事件
        dispatcher.UpdateListener(value, FriendRoomListCommandEvent.FetchCombatGainsRsp, OnReqCombatGainsListRsp);
        // These listen on the context dispatcher, where response commands such as
        // FriendRoomListPersonInfoRspCommand dispatch their events.
        dispatcher.UpdateListener(value, FriendRoomListCommandEvent.FetchPrivateRoomRsp, OnFetchPrivateRoomRsp);
        dispatcher.UpdateListener(value, FriendRoomListCommandEvent.FetchIntoSingleRoomRsp, OnFetchIntoSingleRoomRsp);

        dispatcher.UpdateListener(value, FriendRoomListCommandEvent.PersonInfoRsp, PersonInfoRsp);
    }

    private void OnFetchCombatGainsReq(IEvent evt)
    {
        dispatcher.Dispatch(FriendRoomListCommandEvent.FetchCombatGainsReq, evt);
    }

    private void OnFetchPrivateRoomReq(IEvent evt)
    {
        dispatcher.Dispatch(FriendRoomListCommandEvent.FetchPrivateRoomReq, evt);
    }

    private void OnFetchIntoSingleRoomReq(IEvent evt)
    {
        dispatcher.Dispatch(FriendRoomListCommandEvent.FetchIntoSingleRoomReq, evt);
    }

    private void OnFetchEnterPrivateRoomReq(IEvent evt)
    {
        dispatcher.Dispatch(FriendRoomListCommandEvent.FetchEnterPrivateRoomReq, evt);
    }

    private void OnReqCombatGainsListRsp(IEvent evt)
    {
        view.CreateCombatGainsList(evt);
    }

    private void OnFetchPrivateRoomRsp(IEvent evt)
    {
        view.CreatPrivateRoomList(evt);
    }

    private void OnFetchIntoSingleRoomRsp(IEvent evt)
    {
    }

    private void PersonInfoRsp(IEvent evt)
    {
        // The event payload is ignored here because SetMoneyDiamond takes no arguments.
        view.SetMoneyDiamond();
    }

    private void OnEnterRoomFull(IEvent evt)
    {
        view.OnRoomFullStatus(evt);
    }
}
