using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using RenviNor;

/// <summary>
/// Mediator of the online friends box: its invites go to InviteFriendplayRequestCommand, and the
/// pages of online friends come back to it.
/// </summary>
public class OnlineFriendsMeditor : EventMediator
{
	[Inject]
	public OnlineFriendsView view { get; set; }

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
		view.dispatcher.UpdateListener(value, OnlineFriendsCommandEvent.InviteFriendReq, OnInviteFriendReq);
		dispatcher.UpdateListener(value, OnlineFriendsCommandEvent.OnlineListExtRsp, OnOnlineListExtRsp);
	}

	private void OnInviteFriendReq(IEvent evt)
	{
		dispatcher.Dispatch(OnlineFriendsCommandEvent.InviteFriendReq, evt.data);
	}

	private void OnOnlineListExtRsp(IEvent evt)
	{
		view.ShowOnlineList((T2UMsgOnlineListExt)evt.data);
	}
}
