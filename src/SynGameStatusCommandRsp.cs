/*
 * Handles a game-status sync notification from the server. If the notification's start sequence id
 * is nonzero and differs from the locally stored sync id, it only asks the server for a full sync
 * and returns. With iSynType 1 it rebuilds the whole game: colors, players, rules, clocks, offline
 * timers and the decoded move list go to RoomManage.OnReconn, and then a start or quick-game event
 * is dispatched. With iSynType 2 it only refreshes the clocks and offline times of the existing
 * game. Every path that passes the first check then asks for a delayed board refresh. If the
 * server's sequence id differs from the board's round count, it flags the count as wrong and
 * requests a full sync, and the next type-1 sync overwrites the count.
 */
using ZalnoMex;
using sellalia;
using UnityEngine;
using RenviNor;
using strange.extensions.command.impl;	
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.api;

public class SynGameStatusCommandRsp : EventCommand
{
	public SynGameStatusCommandRsp() : base()
	{
	}
	public override void Execute ()
	{
		Log.Info("SynGameStatusCommandRsp Execute() begin");
		TCMD_NOTIFY_SYNGAMESTATUS cmd = (TCMD_NOTIFY_SYNGAMESTATUS)evt.data;
		// A start id of 0 never triggers this. For example, with a stored id of 12 and an incoming
		// id of 15, a type-100 request with iSynType 1 is sent and nothing else is applied.
		if (cmd.stStatus.nStartSeqID != RoomManage.getRoomInstance().GetCheckSyn().iSynSeqID && cmd.stStatus.nStartSeqID != 0)
		{
			ReqMsgTV reqmsgtv = new ReqMsgTV();
			reqmsgtv.iType = 100;
			// The value selected for iType 100 is cast to the request struct and filled in; it
			// goes out with an all-zero check-sync.
			TCMD_REQUEST_SYNGAMESTATUS cmdrequest = (TCMD_REQUEST_SYNGAMESTATUS)reqmsgtv.stValue.select(reqmsgtv.iType);
			cmdrequest.iSynType = 1;
			TSDKSend.SendGameMessage(reqmsgtv, new tagCheckSyn(0, 0, 0));
			Log.Info("SynGameStatusCommandRsp Execute nStartSeqID : " + cmd.stStatus.nStartSeqID 
				+ ", " + RoomManage.getRoomInstance().GetCheckSyn().iSynSeqID);
			return;
		}

		Log.Info("SynGameStatusCommandRsp Execute iSynType :" + cmd.iSynType);
		if (cmd.iSynType == 1)
		{
			// Black's server seat is mapped to a view seat; any view seat other than 0 makes the
			// local player white.
			int viewseatid = PlayerDataMgr.GetInstance().GetPlayerViewSeatIdBySeatId(cmd.stStatus.iBlackSeatID);
			StoneColor myColor = StoneColor.SC_BLACK, opptColor = StoneColor.SC_BLACK;
			if (viewseatid == 0)//自己是黑棋
			{
				myColor = StoneColor.SC_BLACK;
				opptColor = StoneColor.SC_WHITE;
			}
			else
			{
				myColor = StoneColor.SC_WHITE;
				opptColor = StoneColor.SC_BLACK;
			}

			PlayerInfo selfinfo = new PlayerInfo();
			PlayerInfo oppinfo = new PlayerInfo();
			if (myColor == StoneColor.SC_BLACK)
			{
				// View seat 0 is the local player and view seat 1 the opponent; they fill selfinfo
				// and oppinfo according to who holds black.
				selfinfo.setId(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).playerUin);
				selfinfo.setNickname(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).nickName);
				oppinfo.setId(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(1).playerUin);
				oppinfo.setNickname(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(1).nickName);
			}
			else
			{
				selfinfo.setId(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(1).playerUin);
				selfinfo.setNickname(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(1).nickName);
				oppinfo.setId(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).playerUin);
				oppinfo.setNickname(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).nickName);
			}

			GameType gameType = GameType.GT_FRIENDLY;
			// Play types 1 and 2 are mapped explicitly; any other value is cast directly to
			// GameType.
			if (cmd.stStatus.iPlayType == 1)
			{
				gameType = GameType.GT_FRIENDLY;
			}
			else if (cmd.stStatus.iPlayType == 2)
			{
				gameType = GameType.GT_PROMOTION;
			}
			else
			{
				gameType = (GameType)cmd.stStatus.iPlayType;
			}
			GameRule gamerule = new GameRule();
			gamerule.setGameType(gameType);
			gamerule.setHandicap(cmd.stRule.nHandicapNum);
			// Komi is stored as a hundredfold integer, truncated: 7.5 becomes 750.
			gamerule.setKomi((int)(cmd.stRule.fKomi * 100));
			gamerule.setTotalTime(cmd.stRule.nBasicSecond);
			gamerule.setCountdownTime(cmd.stRule.nByoyomiSecond);
			gamerule.setCountdownCount(cmd.stRule.nAllowOverTimes);
			gamerule.setAllowRetractCount(cmd.stRule.nAllowTakeBack);
			// nAllowDraw serves as both the flag (nonzero) and the draw count.
			gamerule.setAllowDraw(cmd.stRule.nAllowDraw == 0 ? false : true);
			gamerule.setAllowDrawCount(cmd.stRule.nAllowDraw);
			gamerule.SetAllowJudgeSituation(cmd.stRule.nAllowPositionalJudgement == 0 ? false : true);
			gamerule.setBoardSize((BoardSize)cmd.stRule.nBoardSize);
			gamerule.setChineseRule(cmd.stRule.nRule == 0 ? false : true);
			// The board size written here is read back below to decide whether any game-start
			// event is dispatched.
			SingletonBase<AppData>.instance.SetBoardSize(cmd.stRule.nBoardSize);
			int selfindex = 0;
			int otherindex = 0;
			// Finds each player's entry in astGameTime by seat id; if no entry matches, that index
			// stays 0, so with iGameTimeNum 0 both sides read entry 0.
			for (int i = 0; i < cmd.iGameTimeNum; i++)
			{
				if (cmd.astGameTime[i].iSeatID == PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).seatId)
				{
					selfindex = i;
				}
				else if (cmd.astGameTime[i].iSeatID == PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(1).seatId)
				{
					otherindex = i;
				}
			}
			Game game = new Game();
			// Unlike astGameTime, astPlayerInfo is indexed directly by seat id.
			GOPlayerInfo myplayerinfo = cmd.stStatus.astPlayerInfo[PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).seatId];
			GOPlayerInfo otherplayerinfo = cmd.stStatus.astPlayerInfo[PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(1).seatId];

			Log.Info("SynGameStatusCommandRsp Execute syngamestatus.iSynType == 1 selfindex:" + selfindex + ", otherindex:" + otherindex);
			game._drawRemaining = myplayerinfo.nLeftDrawTimes;
			game._retractRemaining = myplayerinfo.nLeftTakeBackTimes;
			int opptOfflineTime = 0;
			// setCountdownInfo takes black's clock values first and white's second, so the self
			// and opponent entries swap with the local color.
			if (myColor == StoneColor.SC_BLACK)
			{
				game.setCountdownInfo(cmd.astGameTime[selfindex].iBasicSecondLeft, cmd.astGameTime[selfindex].nByoyomiLeft, cmd.astGameTime[selfindex].nOverTimes, cmd.astGameTime[otherindex].iBasicSecondLeft, cmd.astGameTime[otherindex].nByoyomiLeft,
					cmd.astGameTime[otherindex].nOverTimes, TimeUtil.GetTickCount());
				// Only the opponent's offline state is applied to the game; opptOfflineTime is
				// kept for the offline event sent at the end.
				if (otherplayerinfo.nIsOffLine > 0)
				{
					opptOfflineTime = otherplayerinfo.iLetfOffLineTime;
					game.setOffline(StoneColor.SC_WHITE, (uint)otherplayerinfo.iLetfOffLineTime);
				}
				game.setBlackOfflineTimeLeft(myplayerinfo.iLetfOffLineTime);
				game.setWhiteOfflineTimeLeft(otherplayerinfo.iLetfOffLineTime);
			}
			else
			{
				game.setCountdownInfo(cmd.astGameTime[otherindex].iBasicSecondLeft, cmd.astGameTime[otherindex].nByoyomiLeft, cmd.astGameTime[otherindex].nOverTimes, cmd.astGameTime[selfindex].iBasicSecondLeft, cmd.astGameTime[selfindex].nByoyomiLeft,
					cmd.astGameTime[selfindex].nOverTimes, TimeUtil.GetTickCount());
				if (otherplayerinfo.nIsOffLine > 0)
				{
					opptOfflineTime = otherplayerinfo.iLetfOffLineTime;
					game.setOffline(StoneColor.SC_BLACK, (uint)otherplayerinfo.iLetfOffLineTime);
				}
				game.setWhiteOfflineTimeLeft(myplayerinfo.iLetfOffLineTime);
				game.setBlackOfflineTimeLeft(otherplayerinfo.iLetfOffLineTime);
			}


			/**
			 * 必须先设置gamerule 和 game
			 * 否则的话，由于刷新盘面之前需要判断当前轮到谁下棋，但是那时却还没设置iscurrtplayer，导致无法
			 * 准确的判断, 于是score就当前为黑棋死子，并禁用了我点击落子
			 * **/
			StoneColor tempcolor = StoneColor.SC_BLACK;
			// The side to move is myColor when iWhosTurn equals the local seat id, and opptColor
			// otherwise.
			if (cmd.stStatus.iWhosTurn == PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).seatId)
			{
				tempcolor = myColor;
			}
			else
			{
				tempcolor = opptColor;
			}
			vector<SetPieceAction> pieces = MakeSetpiece(cmd.stStatus.szInfluenceBoardSeq);

			// && binds tighter than ||, so this is true when (nNeedRebuildGame is 1 and
			// nStartSeqID is 0) or (nNeedRebuildGame is 0 and the check-sync sequence id is 0).
			bool bNeedSetStoneString = (cmd.stStatus.nNeedRebuildGame == 1 && cmd.stStatus.nStartSeqID == 0 || cmd.stStatus.nNeedRebuildGame == 0 && cmd.stCheckSyn.iSynSeqID == 0);
			RoomManage.getRoomInstance().OnReconn(selfinfo, oppinfo, gamerule, game, pieces, tempcolor, bNeedSetStoneString);
			// Stored after OnReconn; the next notification's first check compares its start id
			// with this iSynSeqID.
			tagCheckSyn checksyn = new tagCheckSyn(cmd.stCheckSyn.nSynStatus, cmd.stCheckSyn.iSynSeqID, cmd.stCheckSyn.iCheckSum);
			RoomManage.getRoomInstance().SetCheckSyn(checksyn);
			// If an earlier mismatch flagged the round count, it is replaced here by the server's
			// sequence id, so the check near the end of Execute then matches.
			if (RoomManage.getRoomInstance().GetChessData(ChessboardType.CT_MAIN).boardData().m_roundCountIsWrong)
			{
				RoomManage.getRoomInstance().GetChessData(ChessboardType.CT_MAIN).boardData().m_roundCountIsWrong = false;
				RoomManage.getRoomInstance().GetChessData(ChessboardType.CT_MAIN).boardData().m_currentRoundCount = cmd.stCheckSyn.iSynSeqID;
			}


			Log.Info("SynGameStatusCommandRsp BoardSize: " + SingletonBase<AppData>.instance.GetBoardSize());
			// A board size of 0 skips every game-start event.
			if(SingletonBase<AppData>.instance.GetBoardSize() != 0)
			{
				// In room type 2, 9x9 and 13x13 boards use MakeQuicklyGame; any other size uses
				// StartGame.
				if (GameView.CurrentGameType == GameView.GameRoomType.Common && SingletonBase<AppData>.instance.GetRoomType() == 2) // 极速匹配
				{
					if (SingletonBase<AppData>.instance.GetBoardSize() == 9 || SingletonBase<AppData>.instance.GetBoardSize() == 13)
					{
						dispatcher.Dispatch(GameCommandEvent.MakeQuicklyGame, 1);
					}
					else
					{
						dispatcher.Dispatch(GameCommandEvent.StartGame, 1);
					}
				}
				else if(GameView.CurrentGameType == GameView.GameRoomType.Common && SingletonBase<AppData>.instance.GetAIState())
				{//生成AI游戏界面
					dispatcher.Dispatch(GameCommandEvent.MakeQuicklyGame, 1);
				}
				else
				{
					dispatcher.Dispatch(GameCommandEvent.StartGame, 1);
				}
			}
			Log.Info("SynGameStatusCommandRsp Execute mycolor:" + myColor);
			// The offline event is raised only when the opponent is offline with time left above
			// 0.
			if (opptOfflineTime > 0)
			{
				Log.Info("SynGameStatusCommandRsp Execute opptOfflineTime :" + opptOfflineTime);
				TSDKService.dispatcher.Dispatch(TSDKMessageEvnet.OnTSDKUserOffline, opptOfflineTime);
			}
		}
		else if (cmd.iSynType == 2)
		{
			// Type 2 takes the local color from the current game rather than from the message, and
			// does not call OnReconn.
			StoneColor mycolor = RoomManage.getRoomInstance().gameInfo().GetPlayerColor(PlayerDataMgr.GetInstance().GetSelfPlayerUin());
			int selfindex = 0;
			int otherindex = 0;
			for (int i = 0; i < cmd.iGameTimeNum; i++)
			{
				if (cmd.astGameTime[i].iSeatID == PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).seatId)
				{
					selfindex = i;
				}
				else if (cmd.astGameTime[i].iSeatID == PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(1).seatId)
				{
					otherindex = i;
				}
			}
			Log.Info("SynGameStatusCommandRsp Execut syngamestatus.iSynType == 2 myplayerinfo otherplayerinfo");
			GOPlayerInfo myplayerinfo = cmd.stStatus.astPlayerInfo[PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).seatId];
			GOPlayerInfo otherplayerinfo = cmd.stStatus.astPlayerInfo[PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(1).seatId];

			if (mycolor == StoneColor.SC_BLACK)
			{
				RoomManage.getRoomInstance().gameInfo().setCountdownInfo(cmd.astGameTime[selfindex].iBasicSecondLeft, cmd.astGameTime[selfindex].nByoyomiLeft, cmd.astGameTime[selfindex].nOverTimes, cmd.astGameTime[otherindex].iBasicSecondLeft, cmd.astGameTime[otherindex].nByoyomiLeft,
					cmd.astGameTime[otherindex].nOverTimes, TimeUtil.GetTickCount());
				RoomManage.getRoomInstance().gameInfo().setBlackOfflineTimeLeft(myplayerinfo.iLetfOffLineTime);
				RoomManage.getRoomInstance().gameInfo().setWhiteOfflineTimeLeft(otherplayerinfo.iLetfOffLineTime);
			}
			else
			{
				RoomManage.getRoomInstance().gameInfo().setCountdownInfo(cmd.astGameTime[otherindex].iBasicSecondLeft, cmd.astGameTime[otherindex].nByoyomiLeft, cmd.astGameTime[otherindex].nOverTimes, cmd.astGameTime[selfindex].iBasicSecondLeft, cmd.astGameTime[selfindex].nByoyomiLeft,
					cmd.astGameTime[selfindex].nOverTimes, TimeUtil.GetTickCount());
				RoomManage.getRoomInstance().gameInfo().setWhiteOfflineTimeLeft(myplayerinfo.iLetfOffLineTime);
				RoomManage.getRoomInstance().gameInfo().setBlackOfflineTimeLeft(otherplayerinfo.iLetfOffLineTime);
			}
			tagCheckSyn checksyn = new tagCheckSyn(cmd.stCheckSyn.nSynStatus, cmd.stCheckSyn.iSynSeqID, cmd.stCheckSyn.iCheckSum);
			RoomManage.getRoomInstance().SetCheckSyn(checksyn);
		}
		// Reached after type 1, type 2 and any other iSynType.
		dispatcher.Dispatch(GameCommandEvent.DelayRefreshBoard);
		Log.Info("SysGameStatusCommandRsp DelayRefreshBoard ");
		//增加对步数验证：
		int currrtround = RoomManage.getRoomInstance().GetChessData(ChessboardType.CT_MAIN).boardData().m_currentRoundCount;
		// For example, a server sequence id of 20 against a board round count of 19 flags the
		// count and requests a full type-1 sync.
		if (cmd.stCheckSyn.iSynSeqID != currrtround)
		{
			Log.Info("SynGameStatusCommandRsp, seqid is not  req synAllGameStatus");
			RoomManage.getRoomInstance().GetChessData(ChessboardType.CT_MAIN).boardData().m_roundCountIsWrong = true;
			//发送synallGameStatus
			ReqMsgTV reqmsgtv = new ReqMsgTV();
			reqmsgtv.iType = 100;
			TCMD_REQUEST_SYNGAMESTATUS cmdrequest = (TCMD_REQUEST_SYNGAMESTATUS)reqmsgtv.stValue.select(reqmsgtv.iType);
			cmdrequest.iSynType = 1;
			tagCheckSyn checksyn = new tagCheckSyn(0, 0, 0);
			TSDKSend.SendGameMessage(reqmsgtv, checksyn);
		}
		Log.Info("SynGameStatusCommandRsp Execute() end");
	}

	/// <summary>
	/// b[0] is the high byte and b[1] the low byte: {0x01, 0x02} gives 0x0102 = 258. If b[0] is
	/// 0x80 or more, the short is negative.
	/// </summary>
	public short byte2Short(byte[] b)
	{
		return (short)(((b[0] & 0xff) << 8) | (b[1] & 0xff));
	}
	/// <summary>
	/// Decodes records from index 1 up to the first zero byte or index 4096. Each record has an
	/// action byte and a seat byte; ST_SETPIECE records add two bytes with the low byte first. The
	/// combined value is split by BitUtil.GetSegment into side, x and y.
	/// </summary>
	public vector<SetPieceAction> MakeSetpiece(byte[] data)
	{
		vector<SetPieceAction> map = new vector<SetPieceAction>();
		int i = 1;
		while (i < 4096)
		{
			if (data[i] == 0)
				break;
			// For records that are not ST_SETPIECE, only the action and seat are overwritten; side
			// and position keep these defaults.
			SetPieceAction piece = new SetPieceAction(StoneAction.ST_SETPIECE, StoneColor.SC_BLACK, 1, 1);
			piece.actiontype = (StoneAction)data[i++];
			piece.seatid = data[i++];
			if (piece.actiontype == StoneAction.ST_SETPIECE)
			{
				byte[] temp = new byte[2];
				// The first byte read becomes the low byte: bytes 0x34, 0x12 give 0x1234.
				temp[1] = data[i]; i++;
				temp[0] = data[i]; i++;//data byte[] 转short data[i] << 8 ; data[i+1] ;
				int number = byte2Short(temp);
				piece.side = (StoneColor)BitUtil.GetSegment(number, 0, 2);
				piece.x = BitUtil.GetSegment(number, 2, 5);
				piece.y = BitUtil.GetSegment(number, 8, 5);
			}
			map.push_back(piece);
		}
		return map;
	}
}
