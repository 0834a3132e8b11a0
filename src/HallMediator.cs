/*
 * Connects the hall screen's view to the rest of the application through two event channels.
 * Events raised on view.dispatcher, such as button clicks and data requests, are forwarded as
 * HallCommandEvent or other command events on the mediator's own dispatcher, mostly with evt.data
 * passed along unchanged. Results that commands post back on that dispatcher are handed to
 * HallView methods. All listeners are attached when the mediator is registered and detached when
 * it is removed, through one shared method, so both steps cover the same list. The view property
 * must be injected before registration, because UpdateListeners reads view.dispatcher.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using RenviNor;

/// <summary>
/// EventMediator supplies the dispatcher used below, which is the context-wide channel where
/// commands receive requests and post their results.
/// </summary>
public class HallMediator : EventMediator 
{

	public HallMediator()
	{

	}

	/// <summary>
	/// The injection binder sets this before OnRegister runs, and both registration and every
	/// view-bound handler reach the view through it.
	/// </summary>
	[Inject]
	public HallView view { get; set; }


	public override void OnRegister()
	{
		UpdateListeners(true);

	}

	public override void OnRemove()
	{
		UpdateListeners(false);
	}


	/// <summary>
	/// Adds listeners when value is true and removes them when it is false, so OnRegister and
	/// OnRemove always pass the same list. A pair written into only one of those calls would either
	/// keep firing after removal or never fire at all. The first block listens on view.dispatcher
	/// for requests from the view, and the second listens on the mediator's dispatcher for command
	/// results.
	/// </summary>
	private void UpdateListeners(bool value)
	{
		// All four category buttons have identical handlers that dispatch the same
		// LoadSelectionScene command, so anything that tells them apart has to travel in evt.data.
		view.dispatcher.UpdateListener(value, HallViewEvent.ClickXXDY, OnClickBtnXXDY);
		view.dispatcher.UpdateListener(value, HallViewEvent.ClickDWJJ, OnClicDBtnDWJJ);
        view.dispatcher.UpdateListener(value, HallViewEvent.ClickJCDJ, OnClicDBtnJCDJ);
        view.dispatcher.UpdateListener(value, HallViewEvent.ClickWQXY, OnClicDBtnWQXY);
		view.dispatcher.UpdateListener(value, HallViewEvent.DownPic, downloadPic);
        // From here on, most view events map one to one onto a HallCommandEvent with a similar
        // name and forward evt.data unchanged.
        view.dispatcher.UpdateListener(value, HallViewEvent.ClickQuickEnterGame, OnQuickEnterGame);
		view.dispatcher.UpdateListener(value, HallViewEvent.ClickBackToMain, OnBackToMain);
		view.dispatcher.UpdateListener(value, HallViewEvent.ClickBackToLogin, OnBackToLogin);
        view.dispatcher.UpdateListener(value, HallViewEvent.AIServerInit, OnAIServerInit);
		view.dispatcher.UpdateListener(value, HallViewEvent.ActiHallReportingReq, OnActiButtonReq);
		view.dispatcher.UpdateListener(value, HallViewEvent.UnLockToReLoginMainsvrReq, OnUnLockToReLoginMainsvrReq);
        view.dispatcher.UpdateListener(value, HallViewEvent.MailNumReq, OnMailNumReq);
		view.dispatcher.UpdateListener(value, HallViewEvent.OnlineNumReq, OnOnlineNumReq);
		view.dispatcher.UpdateListener(value, HallViewEvent.SelectDan, OnSelectDanEvent);
		view.dispatcher.UpdateListener(value, HallViewEvent.MarqueeDataReqViewEvent, OnMarqueeDataReqViewEvent);
		view.dispatcher.UpdateListener(value, HallViewEvent.FetchLiveChessViewEvent, OnFetchLiveReqViewEvent);
		/*接入web card service*/
		view.dispatcher.UpdateListener(value, HallViewEvent.RequireWebServiceEvent, OnRequireWebServiceEvent);
		/*排行榜相关*/
		view.dispatcher.UpdateListener(value, HallViewEvent.QueryRankListViewEvent, OnQueryRankListViewEvent);
		view.dispatcher.UpdateListener(value, HallViewEvent.QueryGivenDonnerViewEvent, OnQueryGivenDonnerViewEvent);
		view.dispatcher.UpdateListener(value, HallViewEvent.GivenDonnerMakeViewEvent, OnGivenDonnerMakeViewEvent);
		view.dispatcher.UpdateListener(value, HallViewEvent.FetchFriendInviteViewEvent, OnFetchFriendInviteViewEvent);

		view.dispatcher.UpdateListener(value, HallViewEvent.PlayGame, OnPlayGame);
		view.dispatcher.UpdateListener(value, HallViewEvent.RelationRankExtInfoReqCmd, OnRelationRankExtInfoReqCmd);

		// Bean and diamond balances make a round trip: the view's request goes out as
		// TSDKMessageEvnet.GetBeanAndDiamond without its data, and the answer comes back here as
		// HallCommandEvent.BeanAndDiamond.
		view.dispatcher.UpdateListener(value, HallViewEvent.GetBeanAndDiamond, OnRequestBeanAndDiamond);
		dispatcher.UpdateListener(value, HallCommandEvent.BeanAndDiamond, OnBeanAndDiamond);
       dispatcher.UpdateListener(value, HallCommandEvent.MailNumRsp, OnMailNumRsp);
       dispatcher.UpdateListener(value, HallCommandEvent.ExceptionAccount, OnExceptionAccount);
       dispatcher.UpdateListener(value, HallCommandEvent.OnReqOnlineTotalNumber, OnReqOnlineTotalNumber);
       dispatcher.UpdateListener(value, HallCommandEvent.GameOnlineNumRsp, OnGameOnlineNumRsp); 
       dispatcher.UpdateListener(value, HallCommandEvent.OnClientExe, OnClientExe); 

       // This one is keyed by a GameCommandEvent rather than a HallCommandEvent, yet it is still
       // heard on the same context dispatcher.
       dispatcher.UpdateListener(value, GameCommandEvent.CallPlayerRspCmd, OnCallPlayerRspCmd);
       dispatcher.UpdateListener(value, HallCommandEvent.EnterRoomFailedRsp, OnEnterRoomFailedRsp);

       dispatcher.UpdateListener(value, HallCommandEvent.SelectDanRspCmd, OnSelectDanRspCmd);
       dispatcher.UpdateListener(value, HallCommandEvent.OnGetPersonInfo, OnGetPersonInfo);
       dispatcher.UpdateListener(value, HallCommandEvent.MarqueeRspCmd, OnMarqueeRspCmd);
       dispatcher.UpdateListener(value, HallCommandEvent.JoinLiveRoomViewCmd, JoinLiveRoom);

		dispatcher.UpdateListener(value, HallCommandEvent.QueryRankListRspCmd, OnQueryRankListRspCmd);
		dispatcher.UpdateListener(value, HallCommandEvent.QueryRankGiveDonnerRspCmd, OnQueryRankGiveDonnerRspCmd);
		dispatcher.UpdateListener(value, HallCommandEvent.GivenDonnerMakeRspCmd, OnGivenDonnerMakeRspCmd);
		dispatcher.UpdateListener(value, HallCommandEvent.RelationRankExtInfoRspCmd, OnRelationRankExtInfoRspCmd);
		
		// Connection loss and recovery are reported to the view with no payload, and both handlers
		// ignore the event.
		dispatcher.UpdateListener(value, HallCommandEvent.ConnDisconect, OnConnDisconect);
		dispatcher.UpdateListener(value, HallCommandEvent.ConnSuccess, OnConnSuccess);
	}
	
	
	void doOnTSDKGetSelfInfo(IEvent evt)
	{
		// Looks up the player at view seat 0 and only logs that player's head picture URL.
		string url = PlayerDataMgr.GetInstance().GetPlayerByViewSeat(0).headPicUrl;
		
		Log.Info(" u3d_log HallMediator.doOnTSDKGetSelfInfo  url= " + url);
	}



	void downloadPic(IEvent evt)
	{
	}

    void OnClickBtnXXDY(IEvent evt)
    {
        dispatcher.Dispatch(HallCommandEvent.LoadSelectionScene, evt.data );
    }

    void OnClicDBtnDWJJ(IEvent evt)
    {
         dispatcher.Dispatch(HallCommandEvent.LoadSelectionScene, evt.data);
    }

    void OnClicDBtnJCDJ(IEvent evt)
    {
        dispatcher.Dispatch(HallCommandEvent.LoadSelectionScene, evt.data);
    }

    void OnClicDBtnWQXY(IEvent evt)
    {
        dispatcher.Dispatch(HallCommandEvent.LoadSelectionScene, evt.data);
    }

    void OnQuickEnterGame(IEvent evt)
    {
        dispatcher.Dispatch(HallCommandEvent.QuickEnterGame, evt.data);
    }

	void OnBackToMain(IEvent evt)
	{
		dispatcher.Dispatch(HallCommandEvent.BackToMain, evt.data);
	}

	void OnBackToLogin(IEvent evt)
	{
		dispatcher.Dispatch(HallCommandEvent.BackToLogin, evt.data);
	}

    void OnAIServerInit(IEvent evt)
    {
        dispatcher.Dispatch(HallCommandEvent.AIServerInit, evt.data);
    }

    void OnUnLockToReLoginMainsvrReq(IEvent evt)
    {
        dispatcher.Dispatch(HallCommandEvent.UnLockToReLoginMainsvrReqCmd, evt.data);
    }

    void OnMailNumReq(IEvent evt)
    {              
       dispatcher.Dispatch(HallCommandEvent.MailNumReq, evt.data);                   
    }

    void OnOnlineNumReq(IEvent evt)
    {
        // This is sent with no payload, so anything the view put on the event is dropped; the same
        // holds for the friend-invite and bean-and-diamond requests.
        dispatcher.Dispatch(HallCommandEvent.OnlineNumReq);
    }

	void OnQueryPlayerChessReqViewEvent(IEvent evt)
	{
		dispatcher.Dispatch(HallCommandEvent.QueryPlayerChessReqCmd, evt.data);
	}
	void OnFetchPlayerChessReqViewEvent(IEvent evt)
	{
		dispatcher.Dispatch(HallCommandEvent.FetchPlayerChessReqCmd, evt.data);
	}
	void OnAddFavoriteChessReqViewEvent(IEvent evt)
	{
		dispatcher.Dispatch(HallCommandEvent.AddFavoriteChessReqCmd, evt.data);
	}
	void OnCancelFavoriteChessReqViewEvent(IEvent evt)
	{
		dispatcher.Dispatch(HallCommandEvent.CancelFavoriteChessReqCmd, evt.data);
	}
	void OnQueryFavoriteChessReqCmd(IEvent evt)
	{
		dispatcher.Dispatch(HallCommandEvent.QueryFavoriteChessReqCmd, evt.data);
	}
	
	
	void OnGetChessHeaderUrlReqViewEvent(IEvent evt)
	{
		dispatcher.Dispatch(HallCommandEvent.GetChessHeaderUrlReqCmd, evt.data);
	}

    void OnSelectDanEvent(IEvent evt)
    {
       
        dispatcher.Dispatch(HallCommandEvent.SelectDan, evt.data);
    }

    /// <summary>
    /// 请求跑马灯数据
    /// </summary>
    /// <param name="evt"></param>
    void OnMarqueeDataReqViewEvent(IEvent evt)
    {
        dispatcher.Dispatch(HallCommandEvent.MarqueeReq, evt.data);
    }

 	/// <summary>
 	/// 请求排行榜数据
 	/// </summary>
 	void OnQueryRankListViewEvent(IEvent evt)
 	{
 		dispatcher.Dispatch(HallCommandEvent.QueryRankListReqCmd, evt.data) ;
 	}
 	void OnQueryGivenDonnerViewEvent(IEvent evt)
 	{
 		dispatcher.Dispatch(HallCommandEvent.QueryRankGiveDonnerReqCmd, evt.data) ;
 	}
 	void OnGivenDonnerMakeViewEvent(IEvent evt)
 	{
 		dispatcher.Dispatch(HallCommandEvent.GivenDonnerMakeReqCmd, evt.data) ;
 	}
 	void OnFetchFriendInviteViewEvent(IEvent evt)
 	{
 		dispatcher.Dispatch(HallCommandEvent.OnFetchFriendInviteViewEvent) ;
 	}
 	
 	/// <summary>
 	/// EnterGameCommand takes the scene id. OnRelationRankExtInfoReqCmd and
 	/// OnRequireWebServiceEvent pass the whole event, not evt.data, so their commands read .data
 	/// themselves.
 	/// </summary>
 	void OnPlayGame(IEvent evt)
 	{
 		dispatcher.Dispatch(HallCommandEvent.PlayGame, evt.data) ;
 	}

	void OnRelationRankExtInfoReqCmd(IEvent evt)
	{
 		dispatcher.Dispatch(HallCommandEvent.RelationRankExtInfoReqCmd, evt) ;
	}



	void OnRequestBeanAndDiamond(IEvent evt)
	{
		dispatcher.Dispatch(TSDKMessageEvnet.GetBeanAndDiamond);
	}

	void OnUpdateBeanDiamand(IEvent evt)
	{
		BeanDiamandInfo b = (BeanDiamandInfo)evt.data;
	}
    void OnBeanAndDiamond(IEvent evt)
    {
          // This is a direct cast, so a payload of any other type throws here instead of reaching
          // the view.
          view.SetBeanAndDiamond((BeanDiamandInfo)evt.data);
    }

    void OnMailNumRsp(IEvent evt)
    {
         
        // Hands the raw payload to the view without a cast, unlike the bean-and-diamond handler
        // above.
        view.OnMailMsgRsp(evt.data);

    }

    void OnExceptionAccount(IEvent evt)
    { 
        view.OnExceptionAccount();
    }

    /// <summary>
    /// It takes no parameters, so UpdateListeners registers it through the parameterless callback
    /// form, and no event data reaches it.
    /// </summary>
    void OnReqOnlineTotalNumber()
    {
        view.ShowTotalGameOnlineNumber();

    }


    void OnGameOnlineNumRsp(IEvent evt)
    {
        // Like the call-player, enter-room-failed, select-dan, live-room and donner-make responses
        // below, this hands the view the whole event rather than evt.data, so the view must read
        // the payload itself.
        view.OnGameOnlineNumRsp(evt);
    }

    /// <summary>
    /// 活动大厅上报
    /// </summary>
    void OnActiButtonReq(IEvent evt)
    {
		// The view's ActiHallReportingReq is renamed here to the ReportingData command.
		dispatcher.Dispatch(HallCommandEvent.ReportingData, evt.data);
    }
    /// <summary>
    /// 返回是否锁定房间
    /// </summary>
    /// <param name="evt"></param>
    void OnRoomLockedRsp(IEvent evt)
    {
        view.OnRoomLockedRspEvent(evt);
    }

    void OnClientExe(IEvent evt)
    {
       
    }

    void OnCallPlayerRspCmd(IEvent evt)
    {
        view.OnCallPlayerRspCmdEnvet(evt);
    }

    void OnEnterRoomFailedRsp(IEvent evt)
    {
        view.OnEnterRoomFailedRspEvent(evt); 
    }



    void OnQueryPlayerChessRspCmd(IEvent evt)
    {
    }

    void OnFetchPlayerChessRspCmd(IEvent evt)
    {
    }

    void OnQueryFavoriteChessRspCmd(IEvent evt)
    {
    }

    void OnAddFavoriteChessRspCmd(IEvent evt)
    {
    }

    void OnCancelFavoriteChessRspCmd(IEvent evt)
    {
    }

    void OnSelectDanRspCmd(IEvent evt)
    {
        view.OnSelectDanRspCmd(evt);
    }

    void OnGetPersonInfo(IEvent evt)
    {
        // Nothing from the event reaches the view, because OnGetPlayerInfo is called without
        // arguments.
        view.OnGetPlayerInfo();
    }

    void OnMarqueeRspCmd(IEvent evt)
    {
        // The marquee response is shown through LiveListShow with its raw payload.
        view.LiveListShow(evt.data);
    }

    /// <summary>
    /// 当点击棋局后触发的事件
    /// </summary>
    /// <param name="evt"></param>
    void OnFetchLiveReqViewEvent(IEvent evt)
    {
        Log.Info(" OnFetchLiveReqViewEvent ");
        // Logs each request before forwarding it as FetchLiveChessReqCmd.
        dispatcher.Dispatch(HallCommandEvent.FetchLiveChessReqCmd, evt.data);
    }

	/// <summary>
	/// （1）当点击闪屏图片/点击礼包/当登陆成功后之类调用web service数据的时候，就可以触发此指令
	/// </summary>
	/// <param name="evt"></param>
	void OnRequireWebServiceEvent(IEvent evt)
	{
		dispatcher.Dispatch(HallCommandEvent.RequireWebServiceCmd, evt);
	}


    void JoinLiveRoom(IEvent evt)
    {
        view.JoinLiveRoom(evt);
    }

	void OnQueryRankListRspCmd(IEvent evt)
	{
		// The view receives the rank list payload first and is refreshed only afterwards, so the
		// refresh runs with that payload already handed over.
		view.ReqGiveDonnerPara(evt.data);  //请求赠送花的接口
		view.OnRankListRspCmd();
	}


	void OnGivenDonnerMakeRspCmd(IEvent evt)
	{
		view.OnCGIGivenDonnerRsp(evt);
	}

	void OnQueryRankGiveDonnerRspCmd(IEvent evt)
	{
		// The rank list, give-donner and relation-ext responses all end in the same
		// OnRankListRspCmd refresh, but only the rank list response passes data to the view first.
		view.OnRankListRspCmd();
	}
	
	void OnRelationRankExtInfoRspCmd(IEvent evt)
	{
		view.OnRankListRspCmd();
	}
	
	/// <summary>
	/// 连接断开和成功
	/// </summary>
	/// <param name="evt"></param>
	void OnConnDisconect(IEvent evt)
	{
		view.OnConnDisconect();
	}
	void OnConnSuccess(IEvent evt)
	{
		view.OnConnSuccess();
	}

	void OnNotifyChatRspCmd(IEvent evt)
	{
	}
	
} // End Class
