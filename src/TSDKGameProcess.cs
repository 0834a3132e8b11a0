/*
 * Turns server game notifications into client-side state changes and dispatcher events for a board
 * game room. Process switches on the notification type, and most cases dispatch the payload and
 * then record the server's sync checkpoint through SetCheckSyn. Stone placements and passes first
 * call synFlagIsWrong to compare the server sequence ID with the main board's round counter. When
 * that finds a gap, the move is not applied and resolveSynFlagIsWrong asks the server for a full
 * status sync. After the switch, a nonzero result ID that some cases collect becomes an error-code
 * event, filtered by seat for a few codes.
 */
using UnityEngine;
using System.Text;
using sellalia;
using ChessSDK;
using ZalnoMex;

public class TSDKGameProcess {
	/// <summary>
	/// Runs the handling for one notification and then the shared error-code step. The state it
	/// touches is held elsewhere: the RoomManage room instance (round counter, wrong-count flag,
	/// checkpoint), the AppData singleton and GameView statics.
	/// </summary>
	public static void Process(SoNotifyMsgTV gameMsg) {

		// A type value that matches no case skips the switch and leaves ResultID at 0, so nothing
		// is dispatched at all.
		WQ_MSG_NOTIFY_TYPE nResultType = (WQ_MSG_NOTIFY_TYPE) gameMsg.iType;
		// Only PLAYING, TAKEBACK, DRAW, SKIPONEROUND and COUNTING assign this; every other case
		// reaches the error step with 0, which dispatches nothing.
		int ResultID = 0;
		// Only TAKEBACK, DRAW and COUNTING assign a seat, so a PLAYING or SKIPONEROUND error code
		// is seat-filtered against 0.
		int seatID = 0;
		
		switch (nResultType) {
			
		case ZalnoMex.WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_DEFAULT:
			Log.Info ("TSDKGameProcess::WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_DEFAULT CMD is " + WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_DEFAULT);
			break;
		case ZalnoMex.WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_MAKECURRULE:
			Log.Info ("TSDKGameProcess::WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_DEFAULT CMD is " + WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_MAKECURRULE);
			// Listeners receive the rule payload before the room's checkpoint is updated from it.
			TSDKService.dispatcher.Dispatch(TSDKMessageEvnet.OnTSDKGameMakecurlRule,gameMsg.stValue.stNOTIFY_MAKECURRULE);
			SetCheckSyn(gameMsg.stValue.stNOTIFY_MAKECURRULE.stCheckSyn);
			break;
		case ZalnoMex.WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_GAME_START:
			Log.Info ("TSDKGameProcess::WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_GAME_START CMD is " + WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_GAME_START);
			SetCheckSyn(gameMsg.stValue.stNOTIFY_GAME_START.stCheckSyn);
			break;
		case ZalnoMex.WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_USER_READY:		
			Log.Info ("TSDKGameProcess::WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_USER_READY CMD is " + WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_USER_READY);
			SetCheckSyn(gameMsg.stValue.stNOTIFY_USER_READY.stCheckSyn);
			break;	
			
		case ZalnoMex.WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_APOLLO_VOICE_INFO:
			Log.Info ("TSDKGameProcess::WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_APOLLO_VOICE_INFO CMD is " + WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_APOLLO_VOICE_INFO);
			// The voice room ID is only logged; this case neither dispatches nor updates the
			// checkpoint.
			Log.Info ("TSDKGameProcess::WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_APOLLO_VOICE_INFO ullRoomid is " + gameMsg.stValue.stNOTIFY_APOLLO_VOICE_INFO.ullRoomid);
			break;
			
			
		case ZalnoMex.WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_MAKERULE:
			Log.Info ("gameMsg.stValue.stNOTIFY_MAKERULE.astTLVInfo[0].stValue.iGameStartTime" + WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_MAKERULE);
			// Only the first nTLVNum entries are read, and each entry's nType decides which field
			// of its value is used; unrecognised types are skipped.
			for(int i = 0; i < gameMsg.stValue.stNOTIFY_MAKERULE.nTLVNum; i++){
				if(gameMsg.stValue.stNOTIFY_MAKERULE.astTLVInfo[i].nType == (int)TalteTixConstant.CLIENT_ROOM_TYPE.CLIENT_ROOM_TYPE_ROOMID){
					TRoundID rounID = gameMsg.stValue.stNOTIFY_MAKERULE.astTLVInfo[i].stValue.stRoundID;
					int x = 0;
					// Counts bytes up to the first zero to find the string length, e.g. bytes
					// 'A','B',0,… give x = 2; with no zero byte the whole array is used.
					for (int j = 0; j < rounID.szRoundID.Length; j++) {
						if(rounID.szRoundID[j] != 0){
							x++;
						}else{
							break;
						}
					}
					// Decodes just those x bytes as UTF-8, so trailing zero padding never reaches
					// the tag.
					string tag = Encoding.UTF8.GetString (rounID.szRoundID,0,x);
					GameView.GameTag = tag;
					// The same tag is stored as GameView.GameTag and as the AppData room name,
					// then dispatched as the voice room ID.
					SingletonBase<AppData>.instance.GCloudRoomName = tag;
					TSDKService.dispatcher.Dispatch(TSDKMessageEvnet.OnGameRoomVoiceRoomID,tag);
					Log.Info(" CMD_NOTIFY_MAKERULE astTLVInfo[i]: "+ i + " GameTag: " + GameView.GameTag);
				}
				if(gameMsg.stValue.stNOTIFY_MAKERULE.astTLVInfo[i].nType == (int)TalteTixConstant.CLIENT_ROOM_TYPE.CLIENT_ROOM_TYPE_START_GAME_TIME){
					GameView.GameStartTime = (uint)gameMsg.stValue.stNOTIFY_MAKERULE.astTLVInfo[i].stValue.iGameStartTime;
					Log.Info(" CMD_NOTIFY_MAKERULE astTLVInfo[i]: "+ i + " iGameStartTime: " + GameView.GameStartTime);
				}
			}
			// Chooses the event: a Common room whose AppData room type is 2 with board size 9 or
			// 13 gets OnTSDKQuicklyGame, and every other case gets OnTSDKGameMakeRule. For
			// example, Common, type 2, size 19 takes the MakeRule path.
			if(GameView.CurrentGameType == GameView.GameRoomType.Common && SingletonBase<AppData>.instance.GetRoomType() == 2){
				if(SingletonBase<AppData>.instance.GetBoardSize() == 9 || SingletonBase<AppData>.instance.GetBoardSize() == 13){
					TSDKService.dispatcher.Dispatch(TSDKMessageEvnet.OnTSDKQuicklyGame,gameMsg.stValue.stNOTIFY_MAKERULE);
				}else{
					TSDKService.dispatcher.Dispatch(TSDKMessageEvnet.OnTSDKGameMakeRule,gameMsg.stValue.stNOTIFY_MAKERULE);
				}
			}else{
				TSDKService.dispatcher.Dispatch(TSDKMessageEvnet.OnTSDKGameMakeRule,gameMsg.stValue.stNOTIFY_MAKERULE);
			}
			// The checkpoint is recorded after the rule event has been dispatched.
			SetCheckSyn(gameMsg.stValue.stNOTIFY_MAKERULE.stCheckSyn);
			// ResultID is always 0 here because this case never assigns it.
			Log.Info("TSDKGameProcess::WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_MAKERULE ResultID is " + ResultID
				+ " iPlayType : " + gameMsg.stValue.stNOTIFY_MAKERULE.iPlayType
				+ " iBlackSeatID : " + gameMsg.stValue.stNOTIFY_MAKERULE.iBlackSeatID
				+ " iSeatID : " + gameMsg.stValue.stNOTIFY_MAKERULE.iSeatID
				+ " iWhosTurn : " + gameMsg.stValue.stNOTIFY_MAKERULE.iWhosTurn
				+ " fKomi : " + gameMsg.stValue.stNOTIFY_MAKERULE.stRule.fKomi
				+ " nBasicSecond : " + gameMsg.stValue.stNOTIFY_MAKERULE.stRule.nBasicSecond
				+ " nByoyomiSecond : " + gameMsg.stValue.stNOTIFY_MAKERULE.stRule.nByoyomiSecond
				+ " nHandicapNum : " + gameMsg.stValue.stNOTIFY_MAKERULE.stRule.nHandicapNum
				+ " nAllowOverTimes : " + gameMsg.stValue.stNOTIFY_MAKERULE.stRule.nAllowOverTimes
				+ " nAllowTakeBack : " + gameMsg.stValue.stNOTIFY_MAKERULE.stRule.nAllowTakeBack
				+ " nAllowDraw : " + gameMsg.stValue.stNOTIFY_MAKERULE.stRule.nAllowDraw
				+ " nAllowPositionalJudgement : " + gameMsg.stValue.stNOTIFY_MAKERULE.stRule.nAllowPositionalJudgement
				+ " nBoardSize : " + gameMsg.stValue.stNOTIFY_MAKERULE.stRule.nBoardSize
				+ " nRule : " + gameMsg.stValue.stNOTIFY_MAKERULE.stRule.nRule
				+ " iAllowOffLineTime : " + gameMsg.stValue.stNOTIFY_MAKERULE.stRule.iAllowOffLineTime);
			break;
		case ZalnoMex.WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_PLAYING:	
			Log.Info ("TSDKGameProcess::WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_PLAYING CMD is " + WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_PLAYING);

			// A nonzero envelope error iEno overwrites the payload's result ID, so the error step
			// at the end reports the envelope code.
			if(gameMsg.iEno != 0){
				gameMsg.stValue.stNOTIFY_PLAYING.iResultID = gameMsg.iEno;
			}
			ResultID = gameMsg.stValue.stNOTIFY_PLAYING.iResultID;
			Log.Info ("TSDKGameProcess::WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_PLAYING ResultID: " + ResultID);
			// On a sequence gap the stone is not placed, the round counter and checkpoint stay
			// unchanged, and a full sync is requested instead.
			if(synFlagIsWrong(gameMsg.stValue.stNOTIFY_PLAYING.stCheckSyn)){
				resolveSynFlagIsWrong();
				Log.Info ("TSDKGameProcess::WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_PLAYING resolveSynFlagIsWrong");
			}else{
				// The counter is incremented before SetCheckSyn so that it matches this message's
				// sequence ID, which the next synFlagIsWrong call compares against.
				RoomManage.getRoomInstance().GetChessData(ChessboardType.CT_MAIN).boardData().m_currentRoundCount++;
				Log.Info("TSDKGameProcess::WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_PLAYING m_currentRoundCount: " + RoomManage.getRoomInstance().GetChessData(ChessboardType.CT_MAIN).boardData().m_currentRoundCount);
				SetCheckSyn(gameMsg.stValue.stNOTIFY_PLAYING.stCheckSyn);
				PutStoneSoMsg psStoneMsg = new PutStoneSoMsg ();
				Log.Info("TSDKGameProcess::WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_PLAYING create PutStoneSoMsg");
				
				psStoneMsg.x = gameMsg.stValue.stNOTIFY_PLAYING.stStone.stPos.X;
				psStoneMsg.y = gameMsg.stValue.stNOTIFY_PLAYING.stStone.stPos.Y;
				psStoneMsg.color = gameMsg.stValue.stNOTIFY_PLAYING.stStone.bColor;			
				psStoneMsg.iSeatID = gameMsg.stValue.stNOTIFY_PLAYING.iSeatID;
				// Builds the clock state from the remaining basic seconds, the byoyomi left and
				// the overtime count.
				psStoneMsg.gameTime = new GameTime(gameMsg.stValue.stNOTIFY_PLAYING.stGameTime.iBasicSecondLeft,gameMsg.stValue.stNOTIFY_PLAYING.stGameTime.nByoyomiLeft,gameMsg.stValue.stNOTIFY_PLAYING.stGameTime.nOverTimes);
				
				// Games that are not AI games pass this clock state to the room; AI games use the
				// overload without a GameTime.
				if (RoomManage.getRoomInstance().gameInfo().rule().gameType() != GameType.GT_AI) {
					RoomManage.getRoomInstance().SetPieceRemote(ChessUtil.GetServerSetPiece(psStoneMsg.x, psStoneMsg.y, (StoneColor) psStoneMsg.color), psStoneMsg.gameTime, 0L, false, 0);
				} else {
					RoomManage.getRoomInstance().SetPieceRemote(ChessUtil.GetServerSetPiece(psStoneMsg.x, psStoneMsg.y, (StoneColor) psStoneMsg.color), 0L, false, 0);
				}

				// The latest stone message is kept in AppData with a "new" flag before the
				// set-piece event is dispatched, so it can be read there as well as from the event
				// argument.
				SingletonBase<AppData>.instance.IsNewPutStoneMsg = true;
				SingletonBase<AppData>.instance.putStoneMsg = psStoneMsg;
				Log.Info("TSDKGameProcess::WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_PLAYING dispatch refreshBoard start");
				TSDKService.dispatcher.Dispatch (MsgTypeID.MTID_SC_SET_PIECE, psStoneMsg);
				Log.Info("TSDKGameProcess::WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_PLAYING dispatch refreshBoard end");
			}
			// This log runs on both branches, so it also prints the coordinates of a stone that
			// was rejected.
			Log.Info ("TSDKGameProcess::WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_PLAYING ResultID is " + ResultID
				+ " x is " + gameMsg.stValue.stNOTIFY_PLAYING.stStone.stPos.X 
				+ " y is " + gameMsg.stValue.stNOTIFY_PLAYING.stStone.stPos.Y 
				+ " color is" + gameMsg.stValue.stNOTIFY_PLAYING.stStone.bColor);	
			break;
		case ZalnoMex.WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_TAKEBACK:
			Log.Info ("TSDKGameProcess::WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_TAKEBACK CMD is "	+ WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_TAKEBACK);
			if(gameMsg.iEno != 0){
				gameMsg.stValue.stNOTIFY_TAKEBACK.iResultID = gameMsg.iEno;
			}
			ResultID = gameMsg.stValue.stNOTIFY_TAKEBACK.iResultID;
			// The requesting player's seat is kept for the seat filter on error codes -1014, -1016
			// and -1018 after the switch.
			seatID = gameMsg.stValue.stNOTIFY_TAKEBACK.iReqPlayerSeatID;
			// Unlike PLAYING, take-back does no sequence check; it dispatches and then adopts the
			// server checkpoint unconditionally.
			TSDKService.dispatcher.Dispatch (MsgTypeID.MTID_SC_UNDO_SET_PIECE, gameMsg.stValue.stNOTIFY_TAKEBACK);
			SetCheckSyn(gameMsg.stValue.stNOTIFY_TAKEBACK.stCheckSyn);
			Log.Info("TSDKGameProcess::WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_TAKEBACK ResultID is " + ResultID
				+ " SeatID is"  + seatID);
			break;
		case ZalnoMex.WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_DRAW:
			Log.Info ("TSDKGameProcess::WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_DRAW CMD is " + WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_DRAW);
			if(gameMsg.iEno != 0){
				gameMsg.stValue.stNOTIFY_DRAW.iResultID = gameMsg.iEno;
			}
			ResultID = gameMsg.stValue.stNOTIFY_DRAW.iResultID;
			seatID = gameMsg.stValue.stNOTIFY_DRAW.iReqPlayerSeatID;
			// Same pattern as TAKEBACK: dispatch, then record the checkpoint, with the requester's
			// seat kept for error filtering.
			TSDKService.dispatcher.Dispatch (MsgTypeID.MTID_SC_DRAW, gameMsg.stValue.stNOTIFY_DRAW);
			SetCheckSyn(gameMsg.stValue.stNOTIFY_DRAW.stCheckSyn);
			Log.Info("TSDKGameProcess::WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_DRAW ResultID is " + ResultID
				+ " SeatID is " + seatID);
			break;
		case ZalnoMex.WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_SKIPONEROUND://跳过一轮
			Log.Info ("TSDKGameProcess::WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_SKIPONEROUND CMD is " + WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_SKIPONEROUND);
			if(gameMsg.iEno != 0){
				gameMsg.stValue.stNOTIFY_SKIPONEROUND.iResultID = gameMsg.iEno;
			}
			ResultID = gameMsg.stValue.stNOTIFY_SKIPONEROUND.iResultID;

			// A pass uses the same sequence check as a stone. On success it advances the round
			// counter, dispatches the skip event and only then records the checkpoint.
			if(synFlagIsWrong(gameMsg.stValue.stNOTIFY_SKIPONEROUND.stCheckSyn)){
				resolveSynFlagIsWrong();
			}else{
				RoomManage.getRoomInstance().GetChessData(ChessboardType.CT_MAIN).boardData().m_currentRoundCount++;

				TSDKService.dispatcher.Dispatch (MsgTypeID.MTID_SC_SKIP_SET_PIECE, gameMsg.stValue.stNOTIFY_SKIPONEROUND);
				SetCheckSyn(gameMsg.stValue.stNOTIFY_SKIPONEROUND.stCheckSyn);
			}

			Log.Info("TSDKGameProcess::WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_SKIPONEROUND ResultID is " + ResultID);
			break;
		case ZalnoMex.WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_RESIGN:
			Log.Info ("TSDKGameProcess::WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_RESIGN CMD is " + WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_RESIGN);
			// Resign carries no result ID here, so it can never produce an error-code event.
			TSDKService.dispatcher.Dispatch (MsgTypeID.MTID_SC_GIVE_UP, gameMsg.stValue.stNOTIFY_RESIGN);
			SetCheckSyn(gameMsg.stValue.stNOTIFY_RESIGN.stCheckSyn);
			Log.Info(" CMD_NOTIFY_RESIGN end");
			break;
		case ZalnoMex.WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_POSITIONALJUDGEMENT:
			Log.Info ("TSDKGameProcess::WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_POSITIONALJUDGEMENT CMD is "
				+ WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_POSITIONALJUDGEMENT);
			// Only the checkpoint is updated; no event is dispatched for this notification.
			SetCheckSyn(gameMsg.stValue.stNOTIFY_POSITIONALJUDGEMENT.stCheckSyn);
			break;
		case ZalnoMex.WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_COUNTING:
			Log.Info ("TSDKGameProcess::WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_COUNTING CMD is "
				+ WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_COUNTING);
			if(gameMsg.iEno != 0){
				gameMsg.stValue.stNOTIFY_COUNTING.iResultID = gameMsg.iEno;
			}
			ResultID = gameMsg.stValue.stNOTIFY_COUNTING.iResultID;
			// The counting seat feeds the same seat filter as the take-back and draw requesters.
			seatID = gameMsg.stValue.stNOTIFY_COUNTING.iSeatID;
			TSDKService.dispatcher.Dispatch (MsgTypeID.MTID_SC_CALCULATE, gameMsg.stValue.stNOTIFY_COUNTING);
			SetCheckSyn(gameMsg.stValue.stNOTIFY_COUNTING.stCheckSyn);
			Log.Info("TSDKGameProcess::WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_COUNTING ResultID is " + ResultID +
				" iWaitTimeOut is " + gameMsg.stValue.stNOTIFY_COUNTING.iWaitTimeOut +
				" fBlackPoints is " + gameMsg.stValue.stNOTIFY_COUNTING.fBlackPoints +
				" fWhitePoints is " + gameMsg.stValue.stNOTIFY_COUNTING.fWhitePoints +
				" fKomi is " + gameMsg.stValue.stNOTIFY_COUNTING.fKomi +
				" nBlackCaptureNum is " + gameMsg.stValue.stNOTIFY_COUNTING.nBlackCaptureNum + 
				" nWhiteCaptureNum is " + gameMsg.stValue.stNOTIFY_COUNTING.nWhiteCaptureNum);
			break;
		case ZalnoMex.WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_OVERTIME:
			Log.Info ("TSDKGameProcess::WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_OVERTIME CMD is "
				+ WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_OVERTIME);
			// The overtime payload is dispatched before its checkpoint is stored; the logs below
			// only print the received fields.
			TSDKService.dispatcher.Dispatch (TSDKMessageEvnet.OnTSDKOverTime, gameMsg.stValue.stNOTIFY_OVERTIME);

			SetCheckSyn(gameMsg.stValue.stNOTIFY_OVERTIME.stCheckSyn);

			Log.Info("WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_OVERTIME:: gameMsg.stValue.stNOTIFY_OVERTIME.stCheckSyn.nSynStatus is "
				+ gameMsg.stValue.stNOTIFY_OVERTIME.stCheckSyn.nSynStatus);
			Log.Info("WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_OVERTIME ::gameMsg.stValue.stNOTIFY_OVERTIME.stCheckSyn.iSynSeqID is "
				+ gameMsg.stValue.stNOTIFY_OVERTIME.stCheckSyn.iSynSeqID);
			Log.Info("WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_OVERTIME:: gameMsg.stValue.stNOTIFY_OVERTIME.stCheckSyn.iCheckSum is "
				+ gameMsg.stValue.stNOTIFY_OVERTIME.stCheckSyn.iCheckSum);
			Log.Info("WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_OVERTIME ::gameMsg.stValue.stNOTIFY_OVERTIME.nRoundNum is "
				+ gameMsg.stValue.stNOTIFY_OVERTIME.nRoundNum);
			Log.Info("WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_OVERTIME:: gameMsg.stValue.stNOTIFY_OVERTIME.nTLVNum is "
				+ gameMsg.stValue.stNOTIFY_OVERTIME.nTLVNum);

			Log.Info("WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_OVERTIME:: gameMsg.stValue.stNOTIFY_OVERTIME.iSeatID is "
				+ gameMsg.stValue.stNOTIFY_OVERTIME.stGameTime.iSeatID);
			Log.Info("WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_OVERTIME ::gameMsg.stValue.stNOTIFY_OVERTIME.iBasicSecondLeft is "
				+ gameMsg.stValue.stNOTIFY_OVERTIME.stGameTime.iBasicSecondLeft);
			Log.Info("WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_OVERTIME:: gameMsg.stValue.stNOTIFY_OVERTIME.nByoyomiLeft is "
				+ gameMsg.stValue.stNOTIFY_OVERTIME.stGameTime.nByoyomiLeft);
			Log.Info("WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_OVERTIME ::gameMsg.stValue.stNOTIFY_OVERTIME.nOverTimes is "
				+ gameMsg.stValue.stNOTIFY_OVERTIME.stGameTime.nOverTimes);
			Log.Info("WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_OVERTIME:: gameMsg.stValue.stNOTIFY_OVERTIME.nTLVNum is "
				+ gameMsg.stValue.stNOTIFY_OVERTIME.stGameTime.nTLVNum);	
			break;
		case ZalnoMex.WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_SETTLEMENT:
			Log.Info ("TSDKGameProcess::WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_SETTLEMENT CMD is "
				+ WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_SETTLEMENT);
			// Settlement dispatches the result payload and then records its checkpoint.
			TSDKService.dispatcher.Dispatch (MsgTypeID.MTID_SC_SET_LIVE_RESULT, gameMsg.stValue.stNOTIFY_SETTLEMENT);
			SetCheckSyn(gameMsg.stValue.stNOTIFY_SETTLEMENT.stCheckSyn);
			break;
		case ZalnoMex.WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_SYNGAMESTATUS:
			Log.Info("TSDKGameProcess::WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_SYNGAMESTATUS CMD is "
				+ WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_SYNGAMESTATUS);
			Log.Info(" CMD_NOTIFY_SYNGAMESTATUS tlvNUm: " + gameMsg.stValue.stNOTIFY_SYNGAMESTATUS.nTLVNum);
			// Parses the room ID the same way as MAKERULE, but this case ignores start-time
			// entries and never calls SetCheckSyn.
			for(int i = 0; i < gameMsg.stValue.stNOTIFY_SYNGAMESTATUS.nTLVNum; i++){
				if(gameMsg.stValue.stNOTIFY_SYNGAMESTATUS.astTLVInfo[i].nType == (int)TalteTixConstant.CLIENT_ROOM_TYPE.CLIENT_ROOM_TYPE_ROOMID){
					TRoundID rounID = gameMsg.stValue.stNOTIFY_SYNGAMESTATUS.astTLVInfo[i].stValue.stRoundID;
					int x = 0;
					for (int j = 0; j < rounID.szRoundID.Length; j++) {
						if(rounID.szRoundID[j] != 0){
							x++;
						}else{
							break;
						}
					}
					string tag = Encoding.UTF8.GetString (rounID.szRoundID,0,x);
					GameView.GameTag = tag;
					SingletonBase<AppData>.instance.GCloudRoomName = tag;
					TSDKService.dispatcher.Dispatch(TSDKMessageEvnet.OnGameRoomVoiceRoomID,tag);
					Log.Info(" CMD_NOTIFY_SYNGAMESTATUS astTLVInfo[i]: "+ i + " GameTag: " + GameView.GameTag);

				}
			}
			// The full status payload is dispatched after GameTag and the voice room have been
			// updated, so listeners already see the new tag.
			TSDKService.dispatcher.Dispatch (TSDKMessageEvnet.OnTSDKSynGameStatus, gameMsg.stValue.stNOTIFY_SYNGAMESTATUS);
			Log.Info(" CMD_NOTIFY_SYNGAMESTATUS end");
			break;
		case ZalnoMex.WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_FROCECLIENTSYNGAMESTATUS:
			Log.Info("TSDKGameProcess::WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_FROCECLIENTSYNGAMESTATUS CMD is "
				+ WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_FROCECLIENTSYNGAMESTATUS);
			// A forced sync only dispatches its payload; the checkpoint is left as it was.
			TSDKService.dispatcher.Dispatch (TSDKMessageEvnet.OnTSDKForceSynGameStatus, gameMsg.stValue.stNOTIFY_FROCECLIENTSYNGAMESTATUS);
			break;
			
		} 

		// Result IDs 0 and 1002 produce no event; any other value goes through the default branch.
		switch (ResultID) {
		case 0:
			break;
		case 1002: 
			break;
		default:
			bool shouldDispatchErrorCode = true;
			// Codes -1014 and -1016 are reported only when seatID equals the local player's seat
			// (view seat 0), and -1018 only when it differs. For example, with a local seat of 1,
			// seatID 1 and code -1018, nothing is dispatched.
			if(ResultID == -1014 || ResultID == -1016)
			{
				shouldDispatchErrorCode = (seatID == PlayerDataMgr.GetInstance().GetPlayerSeatIdByViewSeatId(0)) ? true : false;
			}else if (ResultID == -1018)
			{
				shouldDispatchErrorCode = (seatID == PlayerDataMgr.GetInstance().GetPlayerSeatIdByViewSeatId(0)) ? false : true;
			}
			if(shouldDispatchErrorCode)
			{				
				// The event carries the numeric code with an empty message string.
				TSDKService.dispatcher.Dispatch (TSDKMessageEvnet.OnTSDKGameErrorCode, new ErrorCodeInfo(ResultID, string.Empty));
			}
			break;
		}
	}
	
	/// <summary>
	/// Copies status, sequence ID and checksum into a new tagCheckSyn and stores it on the room,
	/// replacing the previous checkpoint.
	/// </summary>
	public static void SetCheckSyn(CheckSyn checksyn){
		RoomManage.getRoomInstance ().SetCheckSyn (new tagCheckSyn (checksyn.nSynStatus, checksyn.iSynSeqID, checksyn.iCheckSum));
	}
	
	/// <summary>
	/// Returns true when the incoming sequence ID skips ahead of the main board's round counter,
	/// and sets the board's wrong-count flag when it does. Sequence ID 1 first resets the counter
	/// to 0 and clears that flag, so 1 is always accepted. With a counter of 4, ID 5 passes, ID 7
	/// fails, and ID 4 or lower passes as well, so repeats are not rejected here.
	/// </summary>
	public static bool synFlagIsWrong(CheckSyn checksyn)
	{
		if (checksyn.iSynSeqID == 1) 
		{
			RoomManage.getRoomInstance().GetChessData(ChessboardType.CT_MAIN).boardData().m_roundCountIsWrong = false;
			RoomManage.getRoomInstance().GetChessData(ChessboardType.CT_MAIN).boardData().m_currentRoundCount = 0;
		}
		
		// Only a gap larger than one is reported; the flag is never cleared here except when the
		// ID is 1.
		if (checksyn.iSynSeqID > RoomManage.getRoomInstance().GetChessData(ChessboardType.CT_MAIN).boardData().m_currentRoundCount+1) 
		{
			RoomManage.getRoomInstance().GetChessData(ChessboardType.CT_MAIN).boardData().m_roundCountIsWrong = true;
			return true;
		}
		return false;
	}

	/// <summary>
	/// Builds a request of type CMD_REQUEST_SYNGAMESTATUS with a round-ID sync type and sends it
	/// together with a checkpoint of all zero fields. Nothing is reset locally; the state is only
	/// corrected when the server's sync notifications arrive.
	/// </summary>
	public static void resolveSynFlagIsWrong()
	{
		ReqMsgTV req = new ReqMsgTV ();
		req.iType = (int)WQ_MSG_REQUEST_TYPE.CMD_REQUEST_SYNGAMESTATUS;
		// select returns the payload object for the request type, which is then cast to the
		// sync-status request to set its sync type.
		TCMD_REQUEST_SYNGAMESTATUS value = (TCMD_REQUEST_SYNGAMESTATUS)req.stValue.select(req.iType);
		value.iSynType = (int)(TalteTixConstant.CLIENT_SYN_TYPE.CLIENT_SYN_ROUNDID);    //主动总同步
		tagCheckSyn checkSyn = new tagCheckSyn(0,0,0);    //客户端与服务器同步校验
		TSDKSend.SendGameMessage (req,checkSyn);
	}
}
