/*
 * Connects the live-room screen to the StrangeIoC framework and defines small data classes used
 * with it. LiveContext extends MVCSContext, whose startup calls mapBindings. That override pairs
 * LiveView with the LiveMeditor mediator and maps event keys to command classes, so dispatching a
 * key on the context dispatcher runs its command. Keys come from several enums and message-ID sets
 * and cover client requests, server and SDK responses, chat, betting and voice. The remaining
 * classes only hold public fields and have no behaviour of their own.
 */
using sellalia;
using UnityEngine;

#region Global

using strange.extensions.context.impl;

#endregion

public class LiveContext : MVCSContext
{
		/// <summary>
		/// Uses the framework's default startup flags, and the given MonoBehaviour becomes the
		/// context's root view.
		/// </summary>
		public LiveContext (MonoBehaviour view)
				: base (view)
		{

		}
		
		/// <summary>
		/// Lets the caller pass ContextStartupFlags to choose how startup proceeds instead of
		/// taking the defaults.
		/// </summary>
		public LiveContext (MonoBehaviour view, strange.extensions.context.api.ContextStartupFlags flags)
				: base (view, flags)
		{

		}

		/// <summary>
		/// Called by the framework during startup. If LiveMeditor dispatches a key that is not
		/// bound here, no command runs for it.
		/// </summary>
		protected override void mapBindings ()
		{
				// When a LiveView registers with the context, a LiveMeditor is created for it and
				// receives that view through its injected view property.
				mediationBinder.Bind<LiveView> ().To<LiveMeditor> ();

				commandBinder.Bind (MsgTypeID.MTID_CS_LIVE_ROOM_NEW_GAME).To<LiveGameInitRspCommand> ();
				// The LiveCommandEvent request keys from here down are the ones LiveMeditor
				// dispatches after relaying LiveView events. For example, LiveLeaveReqCmd runs
				// LiveRoomLeaveReqCommand.
				commandBinder.Bind (LiveCommandEvent.JudgeSituation).To<LiveJudgeSituationReqCommand> ();
				commandBinder.Bind (LiveCommandEvent.SNSShareCmd).To<SNSShareCommand> ();
				commandBinder.Bind (LiveCommandEvent.AddFavoriteChessCmd).To<AddFavoriteChessReqCommand> ();
				commandBinder.Bind (LiveCommandEvent.LiveLeaveReqCmd).To<LiveRoomLeaveReqCommand> ();
				commandBinder.Bind (LiveCommandEvent.FetchLiveChessReqCmd).To<FetchLiveChessReqCommand> ();
				commandBinder.Bind (LiveCommandEvent.ConsumeGoldReq).To<ConsumeGoldCommand> ();
		
				// LiveMeditor does not dispatch these SDK and server keys. Whatever raises them on
				// the context dispatcher triggers the response command bound to each.
				commandBinder.Bind (TSDKMessageEvnet.OnTSDKCGIJudgeSituation).To<LiveJudgeSituationCommandRsp> ();
				commandBinder.Bind (TSDKMessageEvnet.OnTSDKCGIGetChessHeaderUrl).To<GetChessHeaderUrlRspCommand> ();
				commandBinder.Bind (MsgTypeID.MTID_RL_SET_PIECE).To<LiveSetPieceRspCommand> ();
				commandBinder.Bind (MsgTypeID.MTID_SC_UNDO_SET_PIECE_OTHER).To<LiveRetractRspCommand> ();
				commandBinder.Bind (MsgTypeID.MTID_CS_LIVE_REFRESH_BOARD).To<LiveRefreshBoardRspCommand> ();
				commandBinder.Bind (MsgTypeID.MTID_RL_SKIP_SET_PIECE).To<LiveSkipRoundRspCommand> ();
				commandBinder.Bind (MsgTypeID.MTID_SC_SET_LIVE_RESULT_OTHER).To<LiveResultRspCommand> ();

				commandBinder.Bind (MsgTypeID.MTID_SC_ROOM_PLAYER_OFFLINE_NOTIFICATION).To<LiveOffLineCommand> ();
				commandBinder.Bind (MsgTypeID.MTID_SC_ROOM_PLAYER_ONLINE_NOTIFICATION).To<LiveOnLineCommand> ();
				commandBinder.Bind (MsgTypeID.MTID_SC_EXCHANGE_BLACK_WHITE).To<LiveExChangeBlackWhiteRsp> ();
				commandBinder.Bind (MsgTypeID.MTID_SC_DEL_REF_BRANCH).To<LiveDelRefBranchRsp> ();
				commandBinder.Bind (TSDKMessageEvnet.OnTSDKLoginFailed).To<LiveLoginFailedRspCommand> ();
				commandBinder.Bind (TSDKMessageEvnet.OnTSDKConnDisconect).To<LiveConnDisconectRspCommand> ();
				commandBinder.Bind (TSDKMessageEvnet.OnTSDKConnSuccess).To<LiveConnSuccessRspCommand> ();
				commandBinder.Bind (TSDKMessageEvnet.OnTSDKNetworkPingtime).To<LiveNetworkPingtimeRspCommand> ();

				commandBinder.Bind (ChatCommandEvent.QueryChatReqCmd).To<QueryBroadcastTalkCommand> ();
				commandBinder.Bind (ChatCommandEvent.FetchShowInfoReqCmd).To<FetchShowInfoReqCommand> ();
		
				commandBinder.Bind (TSDKMessageEvnet.OnTSDKOnFetchShowInfo).To<OnFetchShowInfoRspCommand> ();
				commandBinder.Bind (TSDKMessageEvnet.OnTSDKBroadcastTalkData).To<BroadcastTalkRspCommand> ();
				commandBinder.Bind (TSDKMessageEvnet.OnTSDKCGIQeruyChessPlayerInfo).To<LiveQeruyChessPlayerInfoRspCommand>();
				//增加围棋投注相关
				commandBinder.Bind (MsgTypeID.MTID_CS_MOBILE_BET).To<RequestMobileBetCommand> ();
				commandBinder.Bind(MsgTypeID.MTID_SC_MOBILE_BET).To<ResponseMobileBetCommand>();
				commandBinder.Bind(MsgTypeID.MTID_SC_MOBILE_BET_AWARD_EVERYDAY).To<NotifyMobileBetAwardEverydayCommand>();
				// Betting keys come in CS/SC pairs. The CS_ IDs are dispatched by LiveMeditor from
				// the view's bet events and run request commands, while the matching SC_ IDs run
				// response commands.
				commandBinder.Bind(MsgTypeID.MTID_CS_BET_SUMMARY2).To<BetSummary2RequestCommand>();
				commandBinder.Bind(MsgTypeID.MTID_SC_BET_SUMMARY2).To<BetSummary2ResponseCommand>();
				commandBinder.Bind(MsgTypeID.MTID_CS_BET_STAGEDETAIL).To<BetStageDetailRequestCommand>();
				commandBinder.Bind(MsgTypeID.MTID_SC_BET_STAGEDETAIL).To<BetStageDetailResponseCommand>();
				commandBinder.Bind (MsgTypeID.MTID_CS_BET_RATIO).To<BetRatioRequestCommand>();
				commandBinder.Bind (MsgTypeID.MTID_SC_BET_RATIO).To<BetRatioResponseCommand>();
				commandBinder.Bind (MsgTypeID.MTID_CS_BET_PERSONALINFO).To<BetPersonalInfoRequestCommand>();
				commandBinder.Bind(MsgTypeID.MTID_SC_BET_PERSONALINFO).To<BetPersonalInfoResponseCommand>();
				//增加新的增加个人信息接口实现
				commandBinder.Bind(LiveCommandEvent.Request2PlayerInfoCmd).To<Request2PlayerInfoCommand>();
				commandBinder.Bind (TSDKMessageEvnet.OnCGIRequest2PlayerInfo).To<ResponseGet2PlayerinfoCommand>();
				// The first-time bet award uses separate UnityToTSDK and TSDKToUnity keys for
				// request and response. LiveMeditor dispatches the UnityToTSDK key with no
				// payload.
				commandBinder.Bind (RenviNor.UnityToTSDK.CGIRequestMobileBetAwardFirstTime).To<RequestMobileBetAwardFirstTimeCommand>();
				commandBinder.Bind(RenviNor.TSDKToUnity.OnCGIRequestMobileBetAwardFirstTime).To<ResponseMobileBetAwardFirstTimeCommand>();
				//获取实时语音
				commandBinder.Bind (RenviNor.UnityToTSDK.CS_LOUTSMSG_VOICEROOMDATA).To<RequestVoiceRoomDataCommand>();
				//获取实时语音的返回
				commandBinder.Bind(TSDKMessageEvnet.OnLiveRealTimeVoiceEvent).To<OnLiveRealTimeVoiceCommand>();
		}

}
/// <summary>
/// Result record filled by its users. Until assigned, fields stay at 0 and false, and nothing here
/// checks ErrorCode.
/// </summary>
public class LiveResultResponse
{
		public int ErrorCode;
	
		public int Uid;
	
		public int RoomNo;
	
		public int Winner;//0:黑胜;1:白胜

		public int Points;

		public bool FromSource;
}
/// <summary>
/// Undo record held entirely in public fields. Nothing in the class validates or ties the values
/// together.
/// </summary>
public class UnDoSetPieceResponse
{
		//错误码，非0表示错误，0表示正确
		public int ErrorCode;
	
		//请求悔棋用户Uid
		public int Uid;
	
		//房间号
		public int RoomNo;
	
		//悔棋方。0：下一方悔棋
		public int Undoer;
	
		//悔棋的种类。棋盘上的位置。
		public int Step;
	
		//对手的悔棋请求True:向外发起的True，收到的请求False；都是假的

		public bool FromSource;

		public int NextMove;
}
/// <summary>
/// Same layout as UnDoSetPieceResponse, minus the Undoer and Step fields.
/// </summary>
public class SkipRoundResponse
{
		//错误码，非0表示错误，0表示正确
		public int ErrorCode;
	
		//请求悔棋用户Uid
		public int Uid;
	
		//房间号
		public int RoomNo;
	
		//对手的悔棋请求True:向外发起的True，收到的请求False；都是假的	

		public bool FromSource;

		public int NextMove;
}
/// <summary>
/// It has no Equals or GetHashCode override, so instances compare by reference. Two keys with equal
/// iGameID, iShowID and iShowType are therefore different entries in a dictionary or set.
/// </summary>
public class LiveShowKey
{
		public int iGameID;
		public int iShowID;
		public int iShowType;
}

public class PCPersonReq
{
		public long uin;
		public string name;
		public int ClientType;
		/// <summary>
		/// When type is omitted, ClientType becomes 32. nuin and nname are stored as given with no
		/// check, so a null name is kept as null.
		/// </summary>
		public PCPersonReq(long nuin,string nname,int type = 32)
		{
				uin = nuin;
				name = nname;
				this.ClientType = type;
		}
}
