/*
 * Wires the game scene's StrangeIoC context: it binds the game view to its mediator and maps each
 * event key to the command class that runs when that key is dispatched. Keys come from three
 * enums: GameCommandEvent for actions the client starts, TSDKMessageEvnet for SDK and server
 * notifications, and sellalia.MsgTypeID for game protocol messages. Many features come as a pair,
 * such as GiveUp to GiveUpCommand and MTID_SC_GIVE_UP to GiveUpCommandRsp, so a request and its
 * reply are handled by separate commands.
 */
using System;
using strange.extensions.command.impl;
using strange.extensions.context.impl;
using UnityEngine;

public class GameContext : MVCSContext
	{
		/// <summary>
		/// Uses the base context's default startup flags; view is the MonoBehaviour the context is
		/// attached to.
		/// </summary>
		public GameContext(MonoBehaviour view) : base(view)
		{
		}

		/// <summary>
		/// Passes flags to the base context unchanged, so the caller decides how startup proceeds.
		/// </summary>
		public GameContext(MonoBehaviour view, strange.extensions.context.api.ContextStartupFlags flags) : base(view, flags)
		{
		}


		/// <summary>
		/// Only registers bindings and runs no command itself. Each key is a boxed enum value, so
		/// equal numbers under two different enum types stay separate keys.
		/// </summary>
		protected override void mapBindings()
		{	
			//Mediation
			mediationBinder.Bind<GameView>().To<GameViewMediator>();		
			//commands
			commandBinder.Bind(strange.extensions.context.api.ContextEvent.START).To<InitGameCommand>().Once();

            // START is bound with Once, so InitGameCommand runs a single time; none of the
            // bindings from here on use Once, so they fire on every dispatch.
            commandBinder.Bind ((object)GameCommandEvent.BackScene).To<LeaveGameRoomCommand>();
            commandBinder.Bind ((object)GameCommandEvent.SitDown).To<SitDownCommand>();
            commandBinder.Bind ((object)GameCommandEvent.StandUpReq).To<StandUpCommand>();
            commandBinder.Bind ((object)GameCommandEvent.ClickBoard).To<ClickBoardCommand>();
            commandBinder.Bind ((object)GameCommandEvent.Retract).To<RetractCommand>();
            commandBinder.Bind ((object)GameCommandEvent.SkipRound).To<SkipRoundCommand>();
            commandBinder.Bind ((object)GameCommandEvent.GiveUp).To<GiveUpCommand>();
            commandBinder.Bind ((object)GameCommandEvent.Draw).To<DrawCommand>();
            commandBinder.Bind ((object)GameCommandEvent.SNSShare).To<SNSShareCommand>();
            commandBinder.Bind ((object)GameCommandEvent.UserReady).To<UserReadyCommand>();
			commandBinder.Bind ((object)GameCommandEvent.JudgeSituation).To<JudgeSituationCommand>();
            commandBinder.Bind ((object)GameCommandEvent.ChatFaceReq).To<ChatFaceCommand>();
            commandBinder.Bind ((object)GameCommandEvent.Count).To<CountCommand>();
            commandBinder.Bind ((object)GameCommandEvent.QuickEnterGame).To<EnterGameCommand>();

            // The rule request goes to MakeCurRuleReqCommand; the server's rule messages come back
            // through OnTSDKGameMakeRule and OnTSDKGameMakecurlRule below.
            commandBinder.Bind ((object)GameCommandEvent.MakeRuleReq).To<MakeCurRuleReqCommand>();
            commandBinder.Bind ((object)GameCommandEvent.FriendRoomInviteReq).To<FriendRoomInviteCommand>();

			// 消耗超级豆
			commandBinder.Bind ((object)GameCommandEvent.ConsumeGoldReq).To<ConsumeGoldCommand>();
            // Feedback 
            commandBinder.Bind ((object)TSDKMessageEvnet.OnTSDKRoomSuccess).To<EnterRoomSuccessCommand>();
            // Feedback bindings: TSDKMessageEvnet values carry SDK and server responses, each
            // handled by a command separate from the request side.
            commandBinder.Bind ((object)TSDKMessageEvnet.OnTSDKSitFailed).To<SitFailedCommand>();
            commandBinder.Bind ((object)TSDKMessageEvnet.OnTSDKUserEnter).To<UserEnterCommand>();
            commandBinder.Bind ((object)TSDKMessageEvnet.OnTSDKUserReady).To<UserReadyRspCommand>();
			commandBinder.Bind ((object)TSDKMessageEvnet.OnTSDKGameMakeRule).To<MakeRuleCommand>();
				commandBinder.Bind ((object)TSDKMessageEvnet.OnTSDKGameMakecurlRule).To<MakeCurRuleCommand>();
			commandBinder.Bind ((object)TSDKMessageEvnet.OnTSDKOverTime).To<OverTimeCommandRsp>();
            commandBinder.Bind ((object)TSDKMessageEvnet.OnTSDKSynGameStatus).To<SynGameStatusCommandRsp>();
            commandBinder.Bind ((object)TSDKMessageEvnet.OnGameRoomVoiceRoomID).To<OnGameRoomVoiceRoomIDRspCommand>();
            commandBinder.Bind ((object)TSDKMessageEvnet.OnTSDKForceSynGameStatus).To<ForceSynGameStatusCommandRsp>();
            commandBinder.Bind ((object)TSDKMessageEvnet.OnTSDKPlyaerUserExit).To<PlayerUserExitComand>();
            commandBinder.Bind ((object)TSDKMessageEvnet.OnTSDKLeaveRoom).To<LeaveRoomRspCommand>();
            commandBinder.Bind ((object)TSDKMessageEvnet.OnTSDKStartGame).To<StartGameCommand>();
				commandBinder.Bind ((object)TSDKMessageEvnet.OnTSDKFuPanGetCurChess).To<FuPanGetCurChessRspCommand>();
            commandBinder.Bind ((object)TSDKMessageEvnet.OnReqNetType).To<OnReqNetTypeRspCommand>();
			commandBinder.Bind ((object)TSDKMessageEvnet.OnTSDKQuicklyGame).To<MakeQuicklyGameCommand>();
			// 断线重新登录Mainsvr
			commandBinder.Bind ((object)GameCommandEvent.UnLockToReLoginMainsvrReqCmd).To<UnLockToReLoginMainsvrReqCommand>();

            //AIGAME
            commandBinder.Bind ((object)GameCommandEvent.AIServerInit).To<AIServerInitCommand>();
            commandBinder.Bind ((object)GameCommandEvent.AIPlayerMove).To<AIPlayerMoveCommand>();
			commandBinder.Bind ((object)GameCommandEvent.ReqAIMove).To<AIReqAIMoveCommand>();
            commandBinder.Bind ((object)GameCommandEvent.AIGameResult).To<AIGameResultCommand>();
            commandBinder.Bind ((object)GameCommandEvent.AISetGameInfo).To<AISetGameInfoCommand>();

			commandBinder.Bind ((object)GameCommandEvent.SnsReportingReq).To<ReportingDataReqCommand>();
            // This is the GameCommandEvent key; OnTSDKSynGameStatus above is a different key with
            // its own SynGameStatusCommandRsp.
            commandBinder.Bind((object)GameCommandEvent.SynGameStatus).To<SynGameStatusCommand>();
 			commandBinder.Bind ((object)GameCommandEvent.TryagainReconn).To<TryagainReconnCommand>();
            // AIPlayerMoveEvent is a separate key from AIPlayerMove and runs a different command,
            // AIPlayerMoveProcessCommand.
            commandBinder.Bind ((object)GameCommandEvent.AIPlayerMoveEvent).To<AIPlayerMoveProcessCommand>();

            commandBinder.Bind ((object)GameCommandEvent.OnFriendRoomRecon).To<OnFriendRoomReconCommand>();

			commandBinder.Bind ((object)GameCommandEvent.FuPanReq).To<OnFuPanReqCommand>();

			commandBinder.Bind ((object)GameCommandEvent.CallGMJudgeResultReq).To<OnCallGMJudgeResultReqCommand>();
            commandBinder.Bind ((object)GameCommandEvent.CallGMUncivilizedLanguageReq).To<OnCallGMUncivilizedLanguageReqCommand>();

            //Game
			commandBinder.Bind ((object)sellalia.MsgTypeID.MTID_SC_SET_PIECE).To<SetpieceRespCommand>();
			// Game messages use raw sellalia.MsgTypeID values as keys, which is a third enum type,
			// separate from both event enums.
			commandBinder.Bind ((object)sellalia.MsgTypeID.MTID_CS_REFRESH_BOARD).To<RefreshBoardCommand>();
            // Reply side of the Retract request bound earlier; the server's undo message is
            // handled by RetractCommandRsp.
            commandBinder.Bind ((object)sellalia.MsgTypeID.MTID_SC_UNDO_SET_PIECE).To<RetractCommandRsp>();
            commandBinder.Bind ((object)sellalia.MsgTypeID.MTID_SC_SKIP_SET_PIECE).To<SkipRoundRespCommand>();
            commandBinder.Bind ((object)sellalia.MsgTypeID.MTID_SC_GIVE_UP).To<GiveUpCommandRsp>();
            commandBinder.Bind ((object)sellalia.MsgTypeID.MTID_SC_DRAW).To<DrawCommandRsp>();
            commandBinder.Bind ((object)sellalia.MsgTypeID.MTID_SC_SET_LIVE_RESULT).To<GameResultRespCommand>();
            // Count requests go out through CountCommand; the server's MTID_SC_CALCULATE reply
            // lands in CountCommandRsp.
            commandBinder.Bind ((object)sellalia.MsgTypeID.MTID_SC_CALCULATE).To<CountCommandRsp>();
            // A TSDKMessageEvnet key placed among the game messages, pairing the JudgeSituation
            // request with its reply command.
            commandBinder.Bind ((object)TSDKMessageEvnet.OnTSDKCGIJudgeSituation).To<JudgeSituationCommandRsp>();

            commandBinder.Bind ((object)TSDKMessageEvnet.OnTSDKGameErrorCode).To<GameErrorCommand>();
            commandBinder.Bind((object)TSDKMessageEvnet.OnTSDKChatFace).To<ChatFaceRspCommand>();

			// Replies for the AI game requests bound in the AIGAME section above.
			commandBinder.Bind((object)TSDKMessageEvnet.OnTSDKAIServerInit).To<AIServerInitCommandRsp>();
			commandBinder.Bind((object)TSDKMessageEvnet.OnTSDKAIPlayerMove).To<AIPlayerMoveCommandRsp>();
			commandBinder.Bind((object)TSDKMessageEvnet.OnTSDKAISetGameInfo).To<AISetGameInfoCommandRsp>();

 			// Connection-state notifications: main server reconnect, a player going offline and a
 			// player logging back in.
 			commandBinder.Bind((object)TSDKMessageEvnet.OnTSDKMainsvrReconnect).To<MainsvrReconnectCommand>();
 			commandBinder.Bind((object)TSDKMessageEvnet.OnTSDKUserOffline).To<UserOffLineRspCommand>();
			commandBinder.Bind((object)TSDKMessageEvnet.OnTSDKUserRelogin).To<PlayerReloginRspCommand>();

			commandBinder.Bind((object)TSDKMessageEvnet.OnTSDKNetworkPingtime).To<NetworkPingtimeRspCommand>();
			commandBinder.Bind((object)TSDKMessageEvnet.GetBeanAndDiamond).To<GetBeanAndDiamondCommand>();
 
			commandBinder.Bind((object)TSDKMessageEvnet.OnTSDKPunish).To<OnTSDKPunishRspCommand>();
			// Replies to the two CallGM requests bound earlier, CallGMJudgeResultReq and
			// CallGMUncivilizedLanguageReq.
			commandBinder.Bind((object)TSDKMessageEvnet.RSP_CGI_CallGMJudgeResult).To<RspCallGMJugeResultCommand>();
            commandBinder.Bind((object)TSDKMessageEvnet.RSP_CGI_CallGMUncivilizedLanguage).To<RspCallGMUncivilizedLanguageCommand>();
		}

	}
