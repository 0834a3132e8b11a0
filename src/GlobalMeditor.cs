/*
 * Bridges the global view and the application-wide event bus of a StrangeIoC context. Requests
 * raised on the view's own dispatcher are re-dispatched as command events on the context
 * dispatcher. Responses and notifications from that dispatcher are passed back to the view or
 * shown directly in message boxes. All subscriptions are added when the mediator registers and
 * removed with the same list when it is removed, so the two stay in step.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.impl;
using strange.extensions.dispatcher.api;

public class GlobalMeditor : EventMediator
{
	/// <summary>
	/// The injector sets this when the mediator is bound to its view; the listener setup and every
	/// response handler reach the view through it.
	/// </summary>
	[Inject]
	public GlobalView view { get; set; }
	
	/// <summary>
	/// StrangeIoC calls this once the mediator is attached and injected, so view is already set
	/// when the listeners are added.
	/// </summary>
	public override void OnRegister ()
	{
		UpdateListeners (true);
	}
	
	/// <summary>
	/// Runs the same listener list with false, detaching every handler so none fires after the view
	/// is gone.
	/// </summary>
	public override void OnRemove ()
	{
		UpdateListeners (false);
	}
	
	/// <summary>
	/// With true each pair is added, and with false it is removed. One list serves both directions,
	/// so a listener added here cannot be left behind on removal. Lines on view.dispatcher catch
	/// requests coming from the view; lines on dispatcher catch replies from the context.
	/// </summary>
	private void UpdateListeners (bool value)
	{
		view.dispatcher.UpdateListener (value, GlobalViewEvent.OperateFriendReq, OnOperateFriendReq);
        view.dispatcher.UpdateListener(value, GlobalViewEvent.OnlineFriendsReq, OnlineFriendsReq);
		view.dispatcher.UpdateListener (value, GlobalViewEvent.FetchLiveChessReq, OnFetchLiveChessReq);
		view.dispatcher.UpdateListener (value, GlobalViewEvent.FetchIntoSingleRoomReq, OnFetchIntoSingleRoomReq);
		view.dispatcher.UpdateListener (value, GlobalViewEvent.MsgTransToClientReq, OnMsgTransToClientReq);
		view.dispatcher.UpdateListener (value, GlobalViewEvent.UnLockToReLoginMainsvrReq, OnUnLockToReLoginMainsvrReq);
		view.dispatcher.UpdateListener (value, GlobalViewEvent.FetchPlayerChessReqViewEvent, OnFetchPlayerChessReqViewEvent);
		view.dispatcher.UpdateListener (value, GlobalViewEvent.FetchPCPlayerInfoReqViewEvent, OnFetchPCPlayerInfoReqViewEvent);
		view.dispatcher.UpdateListener (value, GlobalViewEvent.QueryFreeLimitReqViewEvent, OnQueryFreeLimitReqViewEvent);
		// Unlike its neighbours, this key comes from the command-event set, yet it is listened for
		// on the view's dispatcher.
		view.dispatcher.UpdateListener (value, GlobalCommandEvent.UploadLogToSvr, OnUploadLogToSvr);
		view.dispatcher.UpdateListener (value, GlobalViewEvent.ReportingReq, OnReportingReq);
		view.dispatcher.UpdateListener (value, GlobalViewEvent.IOSReviewInfo, OnIOSReviewInfo);
		view.dispatcher.UpdateListener (value, GlobalViewEvent.LeaveGameRoomReq, OnLeaveGameRoomReq);
		view.dispatcher.UpdateListener (value, GlobalViewEvent.SendFeedBackReq, OnSendFeedBackReq);
		// From here the context dispatcher is used, for responses and notifications headed to the
		// view. The feedback result arrives under a key from its own event set.
		dispatcher.UpdateListener (value, TSDKMessageEvnet.OnTSDSendFeedBack, OnSendFeedBackRsp);
		dispatcher.UpdateListener (value, GlobalCommandEvent.RoomLockedRsp, OnRoomLockedRsp);
		dispatcher.UpdateListener (value, GlobalCommandEvent.OperateFriendRsp, OnOperateFriendRsp);
		dispatcher.UpdateListener (value, GlobalCommandEvent.NotifyFriendMsgRsp, OnNotifyFriendMsgRsp);
		dispatcher.UpdateListener (value, GlobalCommandEvent.NotifyTransToClientMsg, OnNotifyTransToClientMsg);
		dispatcher.UpdateListener (value, GlobalCommandEvent.JoinRoomViewEvent, OnJoinRoomViewEvent);
		dispatcher.UpdateListener (value, GlobalCommandEvent.FetchIntoSingleRoomRsp, OnFetchIntoSingleRoomRsp);
		dispatcher.UpdateListener (value, GlobalCommandEvent.NotifyCallPlayerRsp, NotifyCallPlayerRsp);
		dispatcher.UpdateListener (value, GlobalCommandEvent.EnterRoomFail, OnEnterRoomFail);
		// This listener, like the hall version, user-info and record-scene ones, uses a
		// parameterless handler, which the dispatcher calls without passing the event.
		dispatcher.UpdateListener (value, LoginCommandEvent.VersionUpdateCmd, OnVersionUpdateUIRsp);
		dispatcher.UpdateListener (value, HallCommandEvent.VersioncCanUpdateRsp, OnShowVersionUpdate);
		dispatcher.UpdateListener (value, GlobalCommandEvent.QueryFreeLimitRspCmd, OnQueryFreeLimitRspCmd);
		dispatcher.UpdateListener (value, GlobalCommandEvent.LeaveRoomRsp, LeaveRoomRsp);
		dispatcher.UpdateListener (value, GlobalCommandEvent.CheckUserInfoRsp, ShowCheckUserInfo);
		dispatcher.UpdateListener (value, GlobalCommandEvent.Kickout, OnKickout);
		dispatcher.UpdateListener (value, GlobalCommandEvent.OnLoadRecordSceneCmd, OnLoadRecordScene);
		dispatcher.UpdateListener (value, RegisterCommandEvent.RegisterPlayerInfoRsq, OnRegisterPlayerInfoRsp);
		dispatcher.UpdateListener (value, RegisterCommandEvent.CheckRegisterNameRsp, OnCheckRegisterNameRsp);
		dispatcher.UpdateListener (value, RegisterCommandEvent.CheckAutoRegisterNameRsp, OnCheckAutoRegisterNameRsp);
		// The registration requests are again view events; they are listed last but are handled
		// the same way as the requests above.
		view.dispatcher.UpdateListener (value, RegisterViewEvent.RegisterPlayerInfoViewEvent, OnRegisterPlayerInfoReqCmd);
		view.dispatcher.UpdateListener (value, RegisterViewEvent.CheckRegisterName, OnCheckRegisterNameReqCmd);
		view.dispatcher.UpdateListener (value, RegisterViewEvent.CheckAutoRegisterName, OnCheckAutoRegisterNameReqCmd);
	}

	void OnCheckAutoRegisterNameRsp (IEvent evt)
	{
		view.OnCheckAutoRegisterNameRsp (evt);
	}

	void OnCheckRegisterNameRsp (IEvent evt)
	{
		view.OnCheckRegisterNameRsp (evt);
	}

	void OnRegisterPlayerInfoRsp (IEvent evt)
	{
		view.OnRegisterPlayerInfoRsp (evt);
	}

	/// <summary>
	/// Forwards the whole event object, so the command receives the IEvent rather than only its
	/// data.
	/// </summary>
	private void OnCheckRegisterNameReqCmd (IEvent evt)
	{
		Log.Info ("OnCheckRegisterNameReqCmd");
		dispatcher.Dispatch (RegisterCommandEvent.CheckRegisterNameReq, evt);
	}

	private void OnCheckAutoRegisterNameReqCmd (IEvent evt)
	{
		Log.Info ("OnCheckRegisterNameReqCmd");
		dispatcher.Dispatch (RegisterCommandEvent.CheckAutoRegisterNameReq, evt);
	}

	private void OnRegisterPlayerInfoReqCmd (IEvent evt)
	{
		Log.Info ("OnRegisterPlayerInfoReqCmd");
		dispatcher.Dispatch (RegisterCommandEvent.RegisterPlayerInfoReq, evt);
	}

	void OnLoadRecordScene ()
	{
		view.OnLoadRecordScene ();
	}

	void OnKickout (IEvent evt)
	{
		view.OnKickout (evt);
	}

	void ShowCheckUserInfo ()
	{
		view.ShowCheckUserInfo ();
	}

	void LeaveRoomRsp (IEvent evt)
	{
		view.ChildGuide (evt);
	}

	/// <summary>
	/// Only evt.data is passed on, so the command gets the payload and not the event wrapper.
	/// Handlers in this class differ on this point, and each command must expect the form it is
	/// sent.
	/// </summary>
	void OnUploadLogToSvr (IEvent evt)
	{
		dispatcher.Dispatch (GlobalCommandEvent.UploadLogToSvrCmd, evt.data);
	}

	void OnQueryFreeLimitRspCmd (IEvent evt)
	{
		view.CheckLimitRsp (evt);
	}

	private void OnVersionUpdateUIRsp ()
	{
		view.OnVersionUpdateRsp ();
	}

	private void OnShowVersionUpdate ()
	{
		view.OnShowVersionUpdateBox ();
	}

	private void OnUnLockToReLoginMainsvrReq (IEvent evt)
	{
		dispatcher.Dispatch (GlobalCommandEvent.UnLockToReLoginMainsvrReqCmd, evt.data);
	}

	private void OnRoomLockedRsp (IEvent evt)
	{
		view.OnRoomLockedRspEvent (evt);
	}

	private void OnFetchPlayerChessReqViewEvent (IEvent evt)
	{
		dispatcher.Dispatch (GlobalCommandEvent.FetchPlayerChessReqCmd, evt.data);
	}

	private void OnFetchPCPlayerInfoReqViewEvent (IEvent evt)
	{
		// Passes the whole event, unlike the chess fetch above, which sends only evt.data.
		dispatcher.Dispatch (GlobalCommandEvent.FetchPCPlayerInfoReqCmd, evt);
	}

	private void OnQueryFreeLimitReqViewEvent (IEvent evt)
	{
		dispatcher.Dispatch (GlobalCommandEvent.QueryFreeLimitReqCmd, evt);
	}

		private void OnOperateFriendReq (IEvent evt)
		{
				dispatcher.Dispatch (GlobalCommandEvent.OperateFriendReq, evt);
		}
        private void OnlineFriendsReq(IEvent evt)
        {
            dispatcher.Dispatch(GlobalCommandEvent.OnlineFriendsReq, evt);
        }
		private void OnFetchLiveChessReq (IEvent evt)
		{
				dispatcher.Dispatch (GlobalCommandEvent.FetchLiveChessReq, evt);
		}

		private void OnFetchIntoSingleRoomReq (IEvent evt)
		{
				dispatcher.Dispatch (GlobalCommandEvent.FetchIntoSingleRoomReq, evt);
		}

		private void OnMsgTransToClientReq (IEvent evt)
		{
				dispatcher.Dispatch (GlobalCommandEvent.MsgTransToClientReq, evt);
		}

		private void OnReportingReq (IEvent evt)
		{
			dispatcher.Dispatch (GlobalCommandEvent.ReportingReqCmd, evt.data);
		}

		/// <summary>
		/// This view event is routed to a login command key rather than to a global one.
		/// </summary>
		private void OnIOSReviewInfo (IEvent evt)
		{
			dispatcher.Dispatch (LoginCommandEvent.LoginInstalledCmd, evt);
		}

		private void OnLeaveGameRoomReq (IEvent evt)
		{
				dispatcher.Dispatch (GlobalCommandEvent.LeaveGameRoomCmd, evt);
		}

		private void OnSendFeedBackReq (IEvent evt)
		{
				dispatcher.Dispatch (GlobalCommandEvent.SendFeedBackCmd, evt.data);
		}

		// The answer to a feedback (the panel's or the error log's) says whether the server took it.
		void OnSendFeedBackRsp (IEvent evt)
		{
			// The cast requires the payload to be that message type; any other data throws here
			// before a box appears. A true Result picks the success text, and false picks the
			// try-again-later text.
			string result = ((RenviNor.T2UMsgSendFeedBack)evt.data).Result ? "反馈成功，感谢您的宝贵意见！" : "反馈失败，请稍后再试";
			MessageBox.ShowBox (view.gameObject, "提示", result, null, BaseBox.EnumBoxType.OK, 0, BaseBox.OnLabelChooseState.TextLabel, 0, false);
		}
    
		private void OnOperateFriendRsp (IEvent evt)
		{
			view.OnOperateFriendRsp (evt);
		}
    
		private void OnNotifyFriendMsgRsp (IEvent evt)
		{
			view.OnNotifyFriendMsgRsp (evt);
		}
    
		void OnNotifyTransToClientMsg (IEvent msg)
		  {
		    view.OnNotifyTransToClientMsg (msg);
		  }
    
		void OnJoinRoomViewEvent(IEvent evt)
		  {
			view.OnJoinRoomViewEvent (evt);
		  }
    
		// A friend room created or entered (from the list or an invitation) opens the game room
		// as a friend room; a refusal closes the waiting ring and says the room is full.
		void OnFetchIntoSingleRoomRsp(IEvent evt)
		  {
			// The ring is closed before the check, so it goes away on both the failure path and
			// the success path.
			MessageBox.DestroyRing ();
			// Any nonzero nErrorID, for example 1, counts as a refusal and stops here; only 0 goes
			// on to open the room.
			if (((RenviNor.T2UMsgQueryDateInfo)evt.data).nErrorID != 0)
			{
				MessageBox.ShowBox (view.gameObject, "提示", "人数已满,请加入其它房间", null, BaseBox.EnumBoxType.OK, 0, BaseBox.OnLabelChooseState.TextLabel, 0, false);
				return;
			}
			// The room type is set before the room scene prefab is created.
			GameView.CurrentGameType = GameView.GameRoomType.Friend;
			SceneManager.Instance.CreatScene ("ScenePrefab/RoomScene");
		  }

		void NotifyCallPlayerRsp(IEvent evt) {
			view.NotifyCallPlayerRsp (evt);
		}

		void OnEnterRoomFail(IEvent evt) {
			view.EnterRoomFail (evt);
		}
   }
