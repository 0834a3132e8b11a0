/*
 * Relays events between LiveView and the live context. UpdateListeners holds every subscription in
 * one place; OnRegister calls it with true and OnRemove with false, so the same list attaches when
 * the view is mediated and detaches when it goes. Events raised on the view's own dispatcher are
 * re-dispatched on the context dispatcher under keys that LiveContext binds to request commands.
 * Events arriving on the context dispatcher go straight to matching LiveView methods. The mediator
 * keeps no state besides the injected view.
 */
using sellalia;

#region Global

using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

using UnityEngine;

#endregion

public class LiveMeditor : EventMediator
{
		public LiveMeditor ()
		{

		}

		/// <summary>
		/// Injected when the LiveView mediation binding creates this mediator. Injection happens
		/// before OnRegister, so view can be used there.
		/// </summary>
		[Inject]
		public LiveView view { get;set; }

		public override void OnRegister ()
		{
				UpdateListeners (true);
		}

		/// <summary>
		/// Without this call, the context-dispatcher listeners would stay attached and keep calling
		/// into a view that has been removed.
		/// </summary>
		public override void OnRemove ()
		{
				UpdateListeners (false);
		}

		/**
		 * 自己派发出去的事件
		 */
		
		private void UpdateListeners (bool value)
		{
				// view事件
				view.dispatcher.UpdateListener (value, LiveViewEvent.JudgeSituation, OnJudgeSituation);
				// When value is true, each pairing is added, and when false, it is removed. A new
				// subscription added anywhere in this method is therefore undone automatically on
				// removal.
				view.dispatcher.UpdateListener (value, LiveViewEvent.SNSShare, OnSNSShare);
				view.dispatcher.UpdateListener (value, LiveViewEvent.AddFavoriteChessReqViewEvent, AddFavoriteChessReqViewEvent);
				view.dispatcher.UpdateListener (value, LiveViewEvent.FetchLiveChessViewEvent, OnFetchLiveChess);
				view.dispatcher.UpdateListener (value, LiveViewEvent.LiveLeaveViewEvent, OnLiveRoomLeave);
				// Chat view events use ChatViewEvent keys but share this view's dispatcher with
				// the live events.
				view.dispatcher.UpdateListener (value, ChatViewEvent.QueryChatListReqViewEvent, OnDiscussViewEvent);
				view.dispatcher.UpdateListener (value, ChatViewEvent.AutoRefreshReqViewEvent, OnAutoRefreshReqViewEvent);
				view.dispatcher.UpdateListener (value, LiveViewEvent.ConsumeGoldReq, OnConsumeGoldReq);
				//增加个人信息的单独接口
				view.dispatcher.UpdateListener(value,LiveViewEvent.Request2PlayerInfo,OnFetch2PlayerInfo);
				//投注点击的view层派发事件
				view.dispatcher.UpdateListener(value,LiveViewEvent.MobileReq,BetMoney);
				//获取投注信息
				view.dispatcher.UpdateListener(value,LiveViewEvent.GetbetInfo,getBetInfo);
				//获取我的下注情况
				view.dispatcher.UpdateListener(value,LiveViewEvent.GetMyBetInfo,GetMyBetInfo);
				//获賠率
				view.dispatcher.UpdateListener(value,LiveViewEvent.GetRatio,GetRatio);
				//获投注细节
				view.dispatcher.UpdateListener(value,LiveViewEvent.GetBetlists,GetbetLists);
				//获取首投和十连击
				view.dispatcher.UpdateListener(value,LiveViewEvent.GetMobileBetAwardFirstTime,GetMobileBetAwardFirstTime);

				// command事件(conn一律to command，command自动分发到相应view)
				base.dispatcher.UpdateListener (value, LiveCommandEvent.LiveInit, OnLiveInit);
				// base.dispatcher is the context-wide dispatcher, the same object the handlers
				// below use as this.dispatcher. These listeners react to events raised elsewhere
				// in the context, not to events from the view.
				base.dispatcher.UpdateListener (value, LiveCommandEvent.Skip, SkipPiece);
				base.dispatcher.UpdateListener (value, LiveCommandEvent.JudgeSituationRsp, OnJudgeSituationRsp);
				base.dispatcher.UpdateListener (value, LiveCommandEvent.RefreshBoard, OnRefreshBoard);
				base.dispatcher.UpdateListener (value, LiveCommandEvent.Retract, OnRetract);
				base.dispatcher.UpdateListener (value, LiveCommandEvent.LiveResult, OnResult);
				base.dispatcher.UpdateListener (value, LiveCommandEvent.ConnDisconect, OnConnDisconect);
				base.dispatcher.UpdateListener (value, LiveCommandEvent.ConnSuccessCmd, OnConnSuccess);
				base.dispatcher.UpdateListener (value, LiveCommandEvent.LoginFailed, OnLoginFailed);
				base.dispatcher.UpdateListener (value, LiveCommandEvent.NetworkPingtimeRsp, OnNetworkPingtimeRsp);
				base.dispatcher.UpdateListener (value, ChatCommandEvent.QueryChatRspCmd, OnQueryChatRspCmd);
				base.dispatcher.UpdateListener (value, ChatCommandEvent.NotifyChatRspCmd, OnNotifyChatRspCmd);
				base.dispatcher.UpdateListener (value, ChatCommandEvent.FetchShowInfoRspCmd, OnFetchShowInfoRspCmd);
				base.dispatcher.UpdateListener (value, LiveCommandEvent.OffLineCmd, OnOffLineRsp);
				base.dispatcher.UpdateListener (value, LiveCommandEvent.OnLineCmd, OnOnLineRsp);
				base.dispatcher.UpdateListener (value, LiveCommandEvent.LiveExChangePlayersCmd, LiveExChangePlayers);
				base.dispatcher.UpdateListener (value, LiveCommandEvent.LiveDelRefBranch, OnDelRefBranck);
				base.dispatcher.UpdateListener (value, LiveCommandEvent.LiveDelRefBranch, OnDelRefBranck);
				//直播房间新增个人信息界面
				base.dispatcher.UpdateListener (value,LiveCommandEvent.QeruyPCChessPlayerInfoRspCmd,OnQeruyPCChessPlayerInfoRspCmd);
				//增加围棋投注相关
				base.dispatcher.UpdateListener (value, LiveCommandEvent.NotifyMobileBetAwardEverydayCmd, OnNotifyMobileBetAwardEverydayCmd);

				//实时语音
				base.dispatcher.UpdateListener (value, LiveCommandEvent.OnLiveRealTimeVoiceCmd, OnLiveRealTimeVoiceCmd);
		}

		/// <summary>
		/// Takes no event argument, so any payload is ignored, and it calls GameInit with fixed
		/// arguments.
		/// </summary>
		private void OnLiveInit ()
		{
				view.GameInit (null, 0, 0, 1, true);
		}
		
		/// <summary>
		/// Passes the whole event, not only its data, to the view, as most context-side handlers
		/// here do.
		/// </summary>
		private void SkipPiece (IEvent evt)
		{
				view.OnSkipPiece (evt);
		}

		private void OnLiveRoomLeave (IEvent evt)
		{
				// Forwards the whole IEvent as the payload, so the command receives the view's
				// event object. OnJudgeSituation and the chat handlers forward only evt.data.
				this.dispatcher.Dispatch (LiveCommandEvent.LiveLeaveReqCmd, evt);
		}

		private void OnFetchLiveChess (IEvent evt)
		{
				this.dispatcher.Dispatch (LiveCommandEvent.FetchLiveChessReqCmd, evt);
		}
		
		/// <summary>
		/// Each bet handler dispatches a CS_ message ID that LiveContext binds to a request
		/// command. For example, MTID_CS_BET_STAGEDETAIL runs BetStageDetailRequestCommand, which
		/// receives the whole view event.
		/// </summary>
		private void GetbetLists(IEvent evt)
		{
				Log.Info("get GetbetLists");
				this.dispatcher.Dispatch(MsgTypeID.MTID_CS_BET_STAGEDETAIL,evt);
		}
		
		private void GetRatio(IEvent evt)
		{
				Log.Info("get ratio");
				this.dispatcher.Dispatch(MsgTypeID.MTID_CS_BET_RATIO,evt);
		}

		private void GetMyBetInfo(IEvent evt)
		{
				Log.Info("GetMyBetInfo");
				this.dispatcher.Dispatch(MsgTypeID.MTID_CS_BET_PERSONALINFO,evt);	
		}

		private void getBetInfo(IEvent evt)
		{
				Log.Info("BetMoney");
				this.dispatcher.Dispatch(MsgTypeID.MTID_CS_BET_SUMMARY2,evt);	
		}

		private void BetMoney(IEvent evt)
		{
				Log.Info("BetMoney");
				this.dispatcher.Dispatch(MsgTypeID.MTID_CS_MOBILE_BET,evt);
		}

		private void OnFetch2PlayerInfo(IEvent evt)
		{
				this.dispatcher.Dispatch(LiveCommandEvent.Request2PlayerInfoCmd,evt);
		}

		/// <summary>
		/// Forwards only evt.data, so LiveJudgeSituationReqCommand receives the view's payload
		/// itself rather than the event wrapper.
		/// </summary>
		private void OnJudgeSituation (IEvent evt)
		{
				this.dispatcher.Dispatch (LiveCommandEvent.JudgeSituation, evt.data);
		}
		
		private void OnSNSShare (IEvent evt)
		{
				this.dispatcher.Dispatch (LiveCommandEvent.SNSShareCmd, evt.data);
		}
		
		private void AddFavoriteChessReqViewEvent (IEvent evt)
		{
				this.dispatcher.Dispatch (LiveCommandEvent.AddFavoriteChessCmd, evt.data);
		}

		private void OnJudgeSituationRsp (IEvent evt)
		{
				view.OnJudgeSituationRsp (evt);
		}

		private void OnRefreshBoard (IEvent evt)
		{
				view.OnRefresh (evt);
		}

		private void OnRetract (IEvent evt)
		{
				view.OnRetract (evt);
		}
		
		private void OnResult (IEvent evt)
		{
				view.OnResult (evt);
		}

		private void OnConnDisconect (IEvent evt)
		{
				view.OnConnDisconect (evt);
		}
		
		private void OnConnSuccess (IEvent evt)
		{
				view.OnConnSuccess (evt);
		}
		
		private void OnLoginFailed (IEvent evt)
		{
				view.OnLoginFailed (evt);
		}
		
		private void OnNetworkPingtimeRsp (IEvent evt)
		{
				view.OnNetworkPingtimeRspEvent (evt);
		}
		
		private void OnDiscussViewEvent (IEvent evt)
		{
				this.dispatcher.Dispatch (ChatCommandEvent.QueryChatReqCmd, evt.data);
		}
		
		private void OnAutoRefreshReqViewEvent (IEvent evt)
		{
				this.dispatcher.Dispatch (ChatCommandEvent.FetchShowInfoReqCmd, evt.data);
		}

		/// <summary>
		/// Dispatches the key with no payload. ConsumeGoldCommand gets nothing from the view event.
		/// </summary>
		private void OnConsumeGoldReq (IEvent evt)
		{
				this.dispatcher.Dispatch (LiveCommandEvent.ConsumeGoldReq);
		}
		/// <summary>
		/// Like OnConsumeGoldReq, it drops the view event's payload. The UnityToTSDK key runs
		/// RequestMobileBetAwardFirstTimeCommand.
		/// </summary>
		private void GetMobileBetAwardFirstTime(IEvent evt)
		{
				this.dispatcher.Dispatch (RenviNor.UnityToTSDK.CGIRequestMobileBetAwardFirstTime);
		}
		/// <summary>
		/// Query results and pushed chat notifications arrive under different keys and go to
		/// separate view methods.
		/// </summary>
		private void OnQueryChatRspCmd (IEvent evt)
		{
				view.BroadTalkRspData (evt);
		}

		private void OnNotifyChatRspCmd (IEvent evt)
		{
				view.NotifyChatRspData (evt);
		}
		
		private void OnFetchShowInfoRspCmd (IEvent evt)
		{
				view.FetchShowInfoRspData (evt);
		}

		private void OnOffLineRsp (IEvent evt)
		{
				view.OnOffLine (evt);
		}

		private void OnOnLineRsp (IEvent evt)
		{
				view.OnOnLine (evt);
		}
		/// <summary>
		/// Ignores the event, writes a trace line and has the view rebuild its player info.
		/// </summary>
		private void LiveExChangePlayers(IEvent evt)
		{
				RalmevelLog.ShowLog ("view.InitPlayersInfo()");
				view.InitPlayersInfo ();	
		}

		/// <summary>
		/// The event is not passed on, because DelRefBranch takes no arguments.
		/// </summary>
		private void OnDelRefBranck (IEvent evt)
		{
				view.DelRefBranch ();
		}

		private void OnQeruyPCChessPlayerInfoRspCmd(IEvent evt)
		{
				view.ShowPCPersonInfo (evt);
		}
		private void OnNotifyMobileBetAwardEverydayCmd(IEvent evt)
		{
				view.ShowMobileBetAwardEveryday (evt);
		}
		/// <summary>
		/// Passes the voice event through unchanged.
		/// </summary>
		private void OnLiveRealTimeVoiceCmd(IEvent evt){
				view.OnLiveRealTimeVoice (evt);
		}
}
