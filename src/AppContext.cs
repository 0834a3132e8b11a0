/*
 * Sets up the app-wide StrangeIoC context that the root view creates at startup. mapBindings
 * registers a shared global model, the one-time startup command, and the settings view with its
 * friend-switch command. It then adds a long list of event keys to the cross-context bridge. A key
 * on the bridge is relayed from the dispatcher it was fired on to the other contexts, so scene
 * contexts and this one can exchange SDK, network, bet and voice messages. Any key left off the
 * list reaches only listeners in the context that dispatched it.
 */
using System;
using UnityEngine;
using strange.extensions.context.impl;
using strange.extensions.command.api;
using strange.extensions.context.api;


/// <summary>
/// Context whose wiring is done entirely in mapBindings, which the MVCSContext base runs while the
/// context starts.
/// </summary>
public class AppContext : MVCSContext
{
	/// <summary>
	/// Constructor used by the root view; it passes only the view, so the base applies its default
	/// startup flags.
	/// </summary>
	public AppContext(MonoBehaviour view) : base(view)
	{
	}
	
	/// <summary>
	/// Overload that passes startup flags through, letting a caller decide when mapping and launch
	/// happen instead of taking the defaults.
	/// </summary>
	public AppContext(MonoBehaviour view, ContextStartupFlags flags) : base(view, flags)
	{
	}

	/// <summary>
	/// Run by the base during startup, ahead of launch, so the START command binding below is
	/// already in place when START is dispatched.
	/// </summary>
	protected override void mapBindings()
	{
		// ToSingleton gives one GlobalModel to every injection point, and CrossContext makes the
		// binding resolvable from other contexts' injectors, so every context asking for
		// IGlobalModel shares the same instance and its state.
		injectionBinder.Bind<IGlobalModel>().To<GlobalModel>().ToSingleton().CrossContext();

		// Once removes this binding after the command's first run, so StartAppCommand executes a
		// single time even if START is dispatched again.
		commandBinder.Bind(ContextEvent.START).To<StartAppCommand>().Once();

		// The settings panel opens under the UI root, outside the scenes' contexts: its friend switch.
		mediationBinder.Bind<SettingView>().To<SettingMediator>();
		// This command fires only when the request is dispatched on this context's own dispatcher,
		// because the key is not added to the bridge below and a dispatch from another context
		// would not reach it.
		commandBinder.Bind(SettingViewEvent.FriendOperateSwitchReq).To<FriendOperateSwitchCommand>();
		
		//Cross context TSDK event bridge
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKLoginSuccess);
		// Each call adds one key to the bridge, and the calls are independent, so their order has
		// no effect. Keys are matched as objects, so a dispatched value must have both the same
		// value and the same enum type as the key added here.
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKLoginFailed);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKUserEnter);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKUserExit);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKUserReady);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKStartGame);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKGameMessage);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKBeanAndDiamond);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKRecvFriendList);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKRecvFriendQuerySendBeanList);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKRoomSuccess);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKRoomSitFailed);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKSitFailed);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKBeanNumberChg);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKRoomLocked);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKFetchMyItem);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnQueryFreeLimit);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKGoodsBuy);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKFitonItem);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKOpenChest);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKMainsvrReconnect);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKNetworkChg);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKLogoutMainsvr);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKUserOffline);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKUserRelogin);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKPlyaerUserExit);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKCallPlayer);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKLeaveRoom);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnGameUICMD);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKMailNum);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKMessageInfo);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKMessageChange);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKMessageReaded);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKIGetStudyProgress);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKIPushStudyProgress);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKMessageChangeReq);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKBuyDiamond);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKCGIQueryDiamond);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKCGIBuyItemByDiamond);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKCGIGetChessHeaderUrl);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKCGIGetPCChessHeaderUrl);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKCGISelectedDan);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKCGIQueryPCChessManual);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDkCGIDownloadPCChessManual);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKCGIQeruyChessPlayerInfo);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKQueryPlayerChess);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKFetchPlayerChess);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKQueryFavoriteChess);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKAddFavoriteChess);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKCancelFavoriteChess);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKFuPanGetCurChess);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnFuPanDownloadCurChess);
		// GetBeanAndDiamond and GetPersonInfo sit on the bridge just like the On-prefixed keys;
		// the bridge relays any listed key whatever its name or whichever context dispatches it.
		this.crossContextBridge.Bind(TSDKMessageEvnet.GetBeanAndDiamond);
		this.crossContextBridge.Bind(TSDKMessageEvnet.GetPersonInfo);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKCheckUserInfo);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKGetPersonInfo);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnGameOnlineNumberRsp);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnReqOnlineTotalNumber);
		this.crossContextBridge.Bind(TSDKMessageEvnet.DownloadCfgIni);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKPunish);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKNetworkPingtime);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnChatMsgResponse);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnClientExe);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDSendFeedBack);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnNotifyCallPlayer);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKGetVersion);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnReqNetType);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKConnDisconect);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKConnSuccess);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnloginLodingInfo);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKDownLoadCfg);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnloginInfoSuccess);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnExceptionAccount);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKGameMakeRule);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKGameMakecurlRule);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKOverTime);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKCGIJudgeSituation);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKSynGameStatus);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnGameRoomVoiceRoomID);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKForceSynGameStatus);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKGameErrorCode);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKQuicklyGame);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKAIServerInit);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKAIPlayerMove);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKAISetGameInfo);
		// Keys of a second type, sellalia.MsgTypeID, are mixed in from here. They are bridged the
		// same way as the TSDKMessageEvnet values because the bridge accepts any object as a key.
		this.crossContextBridge.Bind(sellalia.MsgTypeID.MTID_CS_CREATE_LIVE_ROOM);
		this.crossContextBridge.Bind(sellalia.MsgTypeID.MTID_CS_LIVE_ROOM_NEW_GAME);
		this.crossContextBridge.Bind(sellalia.MsgTypeID.MTID_SC_SET_PIECE);
		this.crossContextBridge.Bind(sellalia.MsgTypeID.MTID_RL_SET_PIECE);
		this.crossContextBridge.Bind(sellalia.MsgTypeID.MTID_CS_REFRESH_BOARD);
		this.crossContextBridge.Bind(sellalia.MsgTypeID.MTID_CS_LIVE_REFRESH_BOARD);
		this.crossContextBridge.Bind(sellalia.MsgTypeID.MTID_SC_UNDO_SET_PIECE);
		this.crossContextBridge.Bind(sellalia.MsgTypeID.MTID_SC_SKIP_SET_PIECE);
		this.crossContextBridge.Bind(sellalia.MsgTypeID.MTID_RL_SKIP_SET_PIECE);
		this.crossContextBridge.Bind(sellalia.MsgTypeID.MTID_SC_GIVE_UP);
		this.crossContextBridge.Bind(sellalia.MsgTypeID.MTID_SC_DRAW);
		this.crossContextBridge.Bind(sellalia.MsgTypeID.MTID_SC_DRAW_CONFIRM);
		this.crossContextBridge.Bind(sellalia.MsgTypeID.MTID_SC_SET_LIVE_RESULT);
		this.crossContextBridge.Bind(sellalia.MsgTypeID.MTID_SC_CALCULATE);
		this.crossContextBridge.Bind(sellalia.MsgTypeID.MTID_SC_UNDO_SET_PIECE_OTHER);
		this.crossContextBridge.Bind(sellalia.MsgTypeID.MTID_SC_SET_LIVE_RESULT_OTHER);
		this.crossContextBridge.Bind(sellalia.MsgTypeID.MTID_SC_ROOM_PLAYER_OFFLINE_NOTIFICATION);
		this.crossContextBridge.Bind(sellalia.MsgTypeID.MTID_SC_ROOM_PLAYER_ONLINE_NOTIFICATION);
		this.crossContextBridge.Bind(sellalia.MsgTypeID.MTID_SC_EXCHANGE_BLACK_WHITE);
		this.crossContextBridge.Bind(sellalia.MsgTypeID.MTID_SC_DEL_REF_BRANCH);
		// The list goes back to TSDKMessageEvnet values. Grouping keys by type has no effect on
		// behaviour and only decides where a key is found when editing the list.
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKChatFace);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKBroadcastData);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKBroadcastList);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKHomePageBroadcastList);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKWatchChessSearchData);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKBroadcastTalkData);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKNotifyBroadcastTalkData);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKOnFetchShowInfo);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKRankList);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKFetchRelationChain);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKGiveDonnerPara);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKRelationRankExtInfo);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKOnlineListExt);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKOperateFriend);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKFetchFriendRequest);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKFriendOperateSwitch);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKNotifyFriendMsg);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKCGIMsgBox);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKFriendMailReaded);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKCGIGivenDonner);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKTransToclientMsg);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKNotifyTransToClientMsg);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKQuerySingleMirror);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKFetchDateList);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKQueryDateInfo);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnTSDKGenerateDateInfo);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnCGIRegisterPlayerInfo);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnCGICheckRegisterName);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnCGICheckAutoRegisterName);
		this.crossContextBridge.Bind(TSDKMessageEvnet.RSP_CGI_CallGMJudgeResult);
		this.crossContextBridge.Bind(TSDKMessageEvnet.RSP_CGI_CallGMUncivilizedLanguage);
		// Keys of HallCommandEvent, GlobalCommandEvent, RenviNor.TSDKToUnity and LoginCommandEvent
		// follow. Putting them on the bridge lets a dispatch of any of them in one context reach
		// listeners of the same key in another context.
		this.crossContextBridge.Bind(HallCommandEvent.VersioncCanUpdateRsp);
		this.crossContextBridge.Bind(GlobalCommandEvent.CheckUserInfoReq);
		this.crossContextBridge.Bind(RenviNor.TSDKToUnity.SC_Notify_Broadcast_KickOut);
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnCGIRequest2PlayerInfo);
		this.crossContextBridge.Bind(LoginCommandEvent.LoginInstalledCmd);
		
		// bet message
		this.crossContextBridge.Bind(sellalia.MsgTypeID.MTID_SC_MOBILE_BET);
		// All bet keys in this group are sellalia.MsgTypeID values. A new bet message has to be
		// added here as well before contexts other than the dispatching one can see it.
		this.crossContextBridge.Bind(sellalia.MsgTypeID.MTID_SC_BET_RESULT);
		this.crossContextBridge.Bind(sellalia.MsgTypeID.MTID_SC_MOBILE_BET_AWARD_EVERYDAY);
		this.crossContextBridge.Bind(sellalia.MsgTypeID.MTID_SC_BET_SUMMARY2);
		this.crossContextBridge.Bind(sellalia.MsgTypeID.MTID_SC_BET_STAGEDETAIL);
		this.crossContextBridge.Bind(sellalia.MsgTypeID.MTID_SC_BET_RATIO);
		this.crossContextBridge.Bind(sellalia.MsgTypeID.MTID_SC_BET_PERSONALINFO);
		// my room bet info
		this.crossContextBridge.Bind(sellalia.MsgTypeID.MTID_SC_MY_ROOM_BET_INFO);
		// Both the SC and the CS form of the room bet info key are bridged. Each is a separate
		// key, so bridging only one would not carry dispatches of the other.
		this.crossContextBridge.Bind(sellalia.MsgTypeID.MTID_CS_MY_ROOM_BET_INFO);
		
		// bet history
		this.crossContextBridge.Bind(RenviNor.UnityToTSDK.CGIRequestBetHistory);
		// The bet-history group mixes a RenviNor.UnityToTSDK key with RenviNor.TSDKToUnity keys,
		// and the bridge treats keys from both groups alike.
		this.crossContextBridge.Bind(RenviNor.TSDKToUnity.OnCGIRequestBetHistory);
		this.crossContextBridge.Bind(RenviNor.TSDKToUnity.OnCGIRequestMobileBetAwardFirstTime);
		
		// live realtime voice
		this.crossContextBridge.Bind(TSDKMessageEvnet.OnLiveRealTimeVoiceEvent);
		// liveroom
		this.crossContextBridge.Bind(RenviNor.UnityToTSDK.CS_LOUTSMSG_VOICEROOMDATA);
	}
}
