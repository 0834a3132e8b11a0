/*
 * Sets up the StrangeIoC context for the global part of the game. It binds GlobalView to
 * GlobalMeditor and maps each event key to the command that runs when that key is dispatched.
 * Request keys run commands that build SDK messages, and reply keys run commands that turn SDK
 * data into dispatched results. For example, QueryFreeLimitReqCmd runs CReqTTWQCheckLimitCommand,
 * the reply key OnQueryFreeLimit runs CRspTTWQCheckLimitCommand, and that command dispatches
 * QueryFreeLimitRspCmd for listeners.
 */
using UnityEngine;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.extensions.context.impl;

public class GlobalContext : MVCSContext
{
    /// <summary>
    /// Both constructors pass the root view, and the optional startup flags, straight to
    /// MVCSContext; the base class then calls mapBindings.
    /// </summary>
    public GlobalContext(MonoBehaviour view) : base(view) { }
    public GlobalContext(MonoBehaviour view, ContextStartupFlags flags) : base(view, flags) { }

    /// <summary>
    /// Outgoing requests use GlobalCommandEvent and RegisterCommandEvent keys. SDK replies arrive
    /// on TSDKMessageEvnet, TSDKMessage and sellalia.MsgTypeID keys. Enum values of different types
    /// are different keys even when their numbers match.
    /// </summary>
    protected override void mapBindings()
    {

        // Each GlobalView that appears in the scene gets a GlobalMeditor created and attached by
        // the mediation binder.
        mediationBinder.Bind<GlobalView>().To<GlobalMeditor>();
        // Requests that start from the UI: each key runs a command that sends a message to the
        // SDK.
        commandBinder.Bind(GlobalCommandEvent.OnlineFriendsReq).To<OnlineListExtCommand>();
        commandBinder.Bind(GlobalCommandEvent.OperateFriendReq).To<OperateFriendCommand>();
        commandBinder.Bind(GlobalCommandEvent.FetchLiveChessReq).To<FetchLiveChessReqCommand>();
        commandBinder.Bind(GlobalCommandEvent.FetchIntoSingleRoomReq).To<FetchIntoSingleRoomCommand>();
        commandBinder.Bind(GlobalCommandEvent.MsgTransToClientReq).To<InviteFriendplayRequestCommand>();
        commandBinder.Bind(GlobalCommandEvent.UnLockToReLoginMainsvrReqCmd).To<UnLockToReLoginMainsvrReqCommand>();
        commandBinder.Bind(GlobalCommandEvent.FetchPlayerChessReqCmd).To<FetchPlayerChessReqCommand>();
        commandBinder.Bind(GlobalCommandEvent.GetChessHeaderUrlReqCmd).To<GetChessHeaderUrlReqCommand>();
		commandBinder.Bind(GlobalCommandEvent.FetchPCPlayerInfoReqCmd).To<FetchPCPlayerInfoReqCommand>();
        commandBinder.Bind(GlobalCommandEvent.QueryFreeLimitReqCmd).To<CReqTTWQCheckLimitCommand>();
        commandBinder.Bind(GlobalCommandEvent.UploadLogToSvrCmd).To<UpLoadLogToSvrCommond>();
        commandBinder.Bind(GlobalCommandEvent.ReportingReqCmd).To<ReportingDataReqCommand>();
        commandBinder.Bind(GlobalCommandEvent.LeaveGameRoomCmd).To<LeaveGameRoomCommand>();
        // The feedback panel's text; its answer, OnTSDSendFeedBack, goes to GlobalMeditor.
        commandBinder.Bind(GlobalCommandEvent.SendFeedBackCmd).To<SendFeedBackCommand>();

        // SDK callbacks: each key runs a command that reads the SDK's message from the event data.
        commandBinder.Bind(TSDKMessageEvnet.OnTSDkCGIDownloadPCChessManual).To<DownPlayerChessBookRspCommand>();
        commandBinder.Bind(TSDKMessageEvnet.OnTSDKOperateFriend).To<OperateFriendRspCommand>();
        commandBinder.Bind(TSDKMessageEvnet.OnTSDKNotifyFriendMsg).To<NotifyFriendMsgRspCommand>();
        commandBinder.Bind(TSDKMessageEvnet.OnTSDKNotifyTransToClientMsg).To<NotifyInviteFriendRspCommand>();
        commandBinder.Bind(TSDKMessageEvnet.OnTSDKBroadcastData).To<JoinRoomCommand>();
        commandBinder.Bind(TSDKMessageEvnet.OnTSDKQueryDateInfo).To<FetchIntoSingleRoomRspCommand>();
        commandBinder.Bind(TSDKMessageEvnet.OnTSDKRoomLocked).To<RoomLockedRspCommand>();
        commandBinder.Bind(TSDKMessageEvnet.OnClientExe).To<OnClientExeRspCmd>();

        //聊天回调
        commandBinder.Bind(TSDKMessageEvnet.OnChatMsgResponse).To<OnChatMsgRspCommand>();
        commandBinder.Bind(TSDKMessageEvnet.OnNotifyCallPlayer).To<NotifyCallPlayerCommand>();
        // A sellalia.MsgTypeID key is bound in the same binder as the TSDKMessageEvnet keys, so
        // bet results are dispatched under their message type id.
        commandBinder.Bind(sellalia.MsgTypeID.MTID_SC_BET_RESULT).To<NotifyBetResultCommand>();
       
        //随机棋手的回调
        commandBinder.Bind(TSDKMessageEvnet.GetPersonInfo).To<GetPersonInfoCommand>();
        // CheckUserInfoReq starts the query, and its answer arrives on OnTSDKCheckUserInfo, bound
        // further down.
        commandBinder.Bind(GlobalCommandEvent.CheckUserInfoReq).To<CheckUserInfoCommand>();

        commandBinder.Bind(TSDKMessageEvnet.OnTSDKRoomSitFailed).To<EnterRoomFailedRspCommand>();
        // Reply half of the free-limit check started by QueryFreeLimitReqCmd above.
        commandBinder.Bind(TSDKMessageEvnet.OnQueryFreeLimit).To<CRspTTWQCheckLimitCommand>();

        commandBinder.Bind(TSDKMessageEvnet.OnGameUICMD).To<VersionUpdateCommand>();
        commandBinder.Bind(TSDKMessageEvnet.DownloadCfgIni).To<DownloadCfgIniCommand>();
        commandBinder.Bind(TSDKMessageEvnet.OnTSDKLeaveRoom).To<LeaveRoomRspCommand>();

        commandBinder.Bind(TSDKMessageEvnet.OnTSDKDownLoadCfg).To<TSDKDownLoadCfgRspCommand>();
        //复盘下载棋谱
        commandBinder.Bind(TSDKMessageEvnet.OnFuPanDownloadCurChess).To<OnFuPanDownloadCurChessRspCommand>();

        commandBinder.Bind(TSDKMessageEvnet.OnTSDKCheckUserInfo).To<OnCheckUserInfoCommand>();

        // Kick-out notices use the RenviNor.TSDKToUnity enum as their key rather than
        // TSDKMessageEvnet.
        commandBinder.Bind(RenviNor.TSDKToUnity.SC_Notify_Broadcast_KickOut).To<OnKickoutCommand>();
        //点击余额账务情况
        commandBinder.Bind(sellalia.MsgTypeID.MTID_CS_MY_ROOM_BET_INFO).To<MyRoomBetInfoRequestCommand>();
        commandBinder.Bind(sellalia.MsgTypeID.MTID_SC_MY_ROOM_BET_INFO).To<MyRoomBetInfoResponseCommand>();

        //过往对战
        commandBinder.Bind(RenviNor.UnityToTSDK.CGIRequestBetHistory).To<MyBetHistoryRequestCommand>();
        commandBinder.Bind(RenviNor.TSDKToUnity.OnCGIRequestBetHistory).To<MyBetHistoryResponseCommand>();

        //注册昵称修改用户信息
        commandBinder.Bind(RegisterCommandEvent.CheckRegisterNameReq).To<CheckRegisterNameReqCommand>();
        commandBinder.Bind(RegisterCommandEvent.CheckAutoRegisterNameReq).To<CheckAutoRegisterNameReqCommand>();
        commandBinder.Bind(RegisterCommandEvent.RegisterPlayerInfoReq).To<RegisterPlayerInfo>();

        // Replies matching the three registration requests above.
        commandBinder.Bind(TSDKMessageEvnet.OnCGIRegisterPlayerInfo).To<RegisterPlayerinforsp>();
        commandBinder.Bind(TSDKMessageEvnet.OnCGICheckRegisterName).To<CheckRegisterNameRspCommand>();
        commandBinder.Bind(TSDKMessageEvnet.OnCGICheckAutoRegisterName).To<CheckAutoRegisterNameRspCommand>();
        commandBinder.Bind(TSDKMessageEvnet.OnTSDKNotifyBroadcastTalkData).To<NotifyBroadcastTalkRspCommand>();
    }

}
