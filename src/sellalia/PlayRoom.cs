/*
 * Runs one two-player Go game room on the client: it decides what a click or action button may do
 * for a given player and game state, applies stone placements, retractions, passes, draws and
 * results confirmed by the server, and provides a post-game replay mode with trial branches. It
 * works on three boards: the inherited main board _chessData, _replayBaseChessData holding the
 * finished game while replaying, and _backupChessData copied when a trial starts. Request methods
 * such as ClickChessboard, Retract and GiveUp set the sending-request flag and pause the timer.
 * The matching handlers such as SetPieceRemote, OnRetractConfirm and onSkipRound clear the flag,
 * update the board, set the next mover and restart the timer. BeginGame sets up the rule, players
 * and clocks, and BeginReplayRemote must run before any explain-try call.
 */
using UnityEngine;

namespace sellalia
{
	/// <summary>
	/// 弈自己的对弈
	/// </summary>
	public class PlayRoom : RemoteRoom
	{
		/// <summary>
		/// Player ids returned by inviter() and invitee(); reset() sets both back to 0.
		/// </summary>
		public long _inviter;
		public long _invitee;
		/// <summary>
		/// Snapshot of the finished game taken by BeginReplayRemote. EndReplayRemote and
		/// EndExplainTryRemote rebuild _chessData from it, and GetChessDataRemote returns it for
		/// moves flagged fromSource.
		/// </summary>
		public ChessData _replayBaseChessData = new ChessData();
		/// <summary>
		/// Receives a copy of the main board when a trial begins; its moves are then merged back
		/// into _chessData up to the trial's start round.
		/// </summary>
		public ChessData _backupChessData = new ChessData();
		public PlayRoom()
		{
		}
		override public RoomType type() { return RoomType.RT_PLAY; }

		/// <summary>
		/// Only the replay operator gets the replay view. During a replay every other client falls
		/// through to the watch default, and outside replay anyone who is not a viewer gets the
		/// play view.
		/// </summary>
		override public RoomViewType viewType()
		{
			RoomViewType t = RoomViewType.RVT_WATCH;
			if(_game.status() == GameStatus.GS_REPLAY && _game.isOperator(Player.thePlayer.id()))
			{
				t = RoomViewType.RVT_REPLAY;
			}
			else if(_game.status()!=GameStatus.GS_REPLAY)
			{
				if(_game.isViewer(Player.thePlayer.id()))
				{
					t = RoomViewType.RVT_WATCH;
				}
				else
				{
					t = RoomViewType.RVT_PLAY;
				}
			}
			return t;
		}
		/// <summary>
		/// The clock runs only while the flag set by SetTimerActive is on and the game is still in
		/// progress.
		/// </summary>
		override public bool TimerActive()
		{
			return _timerActive && _game.isInGame();
		}
		override public long inviter() {return ((_inviter));}
		override public void setInviter(long value) {_inviter = value;}

		override public long invitee() {return ((_invitee));}
		override public void setInvitee(long value) {_invitee = value;}

		/// <summary>
		/// Any id that is not one of the two seated players, such as a viewer, counts as a receiver
		/// of the other side's responses; senderUid plays no part here.
		/// </summary>
		override public bool isOtherResponseReceiver(long playerId, long senderUid = 0)
		{
			return !_game.isPlayer(playerId);
		}

		/// <summary>
		/// A seated player during play and the operator during replay each get a specific refusal
		/// code; viewers and everyone else may leave.
		/// </summary>
		override public RoomExitType canExit()
		{
			if(isPlaying() && _game.isPlayer(Player.thePlayer.id()))
				return RoomExitType.RET_PLAYING;
			else if(isReplaying() && _game.isOperator(Player.thePlayer.id()))
				return RoomExitType.RET_REPLAYING;

			return RoomExitType.RET_CAN;
		}
		override public bool isPlaying() {return _game.isInGame();}
		/// <summary>
		/// Both conditions are needed: the game must be in replay status and a board operation must
		/// be active.
		/// </summary>
		override public bool isReplaying() {return _game.status() == GameStatus.GS_REPLAY && _boardOpStatus._active;}

		/// <summary>
		/// The remote move handlers use this to target either the replay snapshot (fromSource) or
		/// the live board.
		/// </summary>
		override public ChessData GetChessDataRemote(bool fromSource)
		{
			return fromSource?_replayBaseChessData:_chessData;
		}

		override public ReferencePointType GetRefPointType()
		{
			return _boardOpStatus.getExplainRefPoint();
		}

		~PlayRoom()
		{

		}

		public override void reset()
		{
			// Base state is cleared first, then the invitation ids are set back to 0.
			base.reset();
			_inviter = 0;
			_invitee = 0;
		}

		public override void resetGameData()
		{
			// After the base reset, the replay snapshot is rebuilt empty from the current rule's
			// board size, handicap, initial pieces, komi and scoring rule, so no earlier game
			// stays in it.
			base.resetGameData();
			GameRule rule = _game.rule();
			_replayBaseChessData.preFromProto(rule.boardSize(), rule.handicap(),rule.initPieces(),rule.komi(), rule.chineseRule());
			_replayBaseChessData.postFromProto(0);
		}

		/// <summary>
		/// Rebuilds the game model from the two player records and the rule. Each side gets a
		/// PlayerEntry whose username is copied from the nickname, and both offline values are set
		/// to 0. Both clocks start from the rule's time settings, and the main board is rebuilt for
		/// the rule. The game ends in layout status with no scoring step under way.
		/// </summary>
		private void fromProto(PlayerInfo black, PlayerInfo white, GameRule gamerule)
		{
			_game.reset();
			_game.setRule(gamerule);
			PlayerEntry blackEntry = new PlayerEntry();
			blackEntry.setId(black.id());
			blackEntry.setNickname(black.nickname());
			blackEntry.setUsername(black.nickname());
			blackEntry.setGrade(black.grade());

			PlayerEntry whiteEntry = new PlayerEntry();
			whiteEntry.setId(white.id());
			whiteEntry.setNickname(white.nickname());
			whiteEntry.setUsername(white.nickname());
			whiteEntry.setGrade(white.grade());

			if(blackEntry!=null)
			{
				_game.setBlackPlayer(blackEntry, 0, null);
				_game.setOffline(StoneColor.SC_BLACK, 0);
			}
			if(whiteEntry!=null)
			{
				_game.setWhitePlayer(whiteEntry, 0, null);
				_game.setOffline(StoneColor.SC_WHITE, 0);
			}

			// Black and white get identical main time, countdown period and countdown count,
			// stamped with the current tick so elapsed time is measured from this call.
			_game.setCountdownInfo(gamerule.totalTime(), gamerule.countdownTime(), gamerule.countdownCount(),
				gamerule.totalTime(), gamerule.countdownTime(), gamerule.countdownCount(),TimeUtil.GetTickCount());

			_chessData.preFromProto(_game.rule().boardSize(), _game.rule().handicap(), _game.rule().initPieces(), _game.rule().komi(), _game.rule().chineseRule());
			_chessData.postFromProto(0);

			_game.setStatus(GameStatus.GS_LAYOUT);
			_calcStep = CalcSteps.CalcStep_NotYet;
		}
		/// <summary>
		/// Calls fromProto, then fills the game returned by gameInfo() with PlayerInfo records and
		/// resets per-player data at the current tick. Draw and retract allowances come from the
		/// rule, and the skip allowance comes from the client constant. Finally the pending-request
		/// flag is cleared and the timer is armed. The method returns true.
		/// </summary>
		virtual public bool BeginGame(PlayerInfo black, PlayerInfo white, GameRule rule)
		{
			NetErrorCode code = NetErrorCode.NEC_SUCCESS;
			if(code == NetErrorCode.NEC_SUCCESS)
			{
				this.fromProto(black, white, rule);
				Game game = gameInfo();
				if (game != null)
				{
					PlayerInfo blackEntry = new PlayerInfo();
					blackEntry.setId(black.id());
					blackEntry.setNickname(black.nickname());
					blackEntry.setUsername(black.nickname());
					blackEntry.setGrade((black.grade()));

					game.setBlackPlayer(null, black.id(), blackEntry);

					PlayerInfo whiteEntry =new PlayerInfo();
					whiteEntry.setId(white.id());
					whiteEntry.setNickname(white.nickname());
					whiteEntry.setUsername(white.nickname());
					whiteEntry.setGrade(white.grade());

					game.setWhitePlayer(null, white.id(), whiteEntry);

					game.ResetPlayerData(TimeUtil.GetTickCount());
					game.setStatus(GameStatus.GS_LAYOUT);
					game.SetDrawRemaining(rule._allowDrawCount);
					game.SetSkipRemaining(clientconstants.MAX_SKIP_PER_GAME);
					game.SetRetractRemaining(rule._allowRetractCount);
					game.SetUsedResearchCount(0);
				}
				setSendingRequest(false);
				SetTimerActive(true);
			}
			return true;
		}

		public override RoomStatus Status()
		{
			// Maps each game status to the matching room status; any status not listed maps to
			// RS_UNKNOWN.
			switch(_game.status())
			{
			case GameStatus.GS_PREPARE:return RoomStatus.RS_PREPARE;
			case GameStatus.GS_LAYOUT:return RoomStatus.RS_LAYOUT;
			case GameStatus.GS_MIDGAME:return RoomStatus.RS_MIDGAME;
			case GameStatus.GS_BEFORE_END:return RoomStatus.RS_BEFORE_END;
			case GameStatus.GS_END:return RoomStatus.RS_END;
			case GameStatus.GS_REPLAY:return RoomStatus.RS_REPLAY;
			default:
				return RoomStatus.RS_UNKNOWN;
			}
		}

		/// <summary>
		/// The checks run in priority order. An outstanding request blocks everything. During
		/// manual dead-stone editing every click becomes a dead-stone clear, and any other scoring
		/// step blocks input. After that, the player to move may place a stone, and the replay
		/// operator's result depends on the current board operation mode.
		/// </summary>
		public override SetPutType CanSetPutLocal(long playerId, ChessboardType chessboardType)
		{
			if(_sendingRequest)
				return SetPutType.SPT_INVALID;

			//如果正在处于点目状态
			if(_calcStep == CalcSteps.CalcStep_ManualEdit)
				return SetPutType.SPT_CLEARDEAD;

			if(_calcStep != CalcSteps.CalcStep_NotYet)
				return SetPutType.SPT_INVALID;

			//正对弈
			if(isPlaying() && _game.isPlayer(playerId) && isMyTurn(playerId))
			{
				// The side flagged as overtime may not place a stone, even on its own turn.
				// Example: black is to move and _overtimeSide is SC_BLACK, so the result is
				// SPT_INVALID.
				if(_overtimeSide == _chessData.currStone())
				{
					return SetPutType.SPT_INVALID;
				}
				return SetPutType.SPT_CHESS;
			}
			//复盘中
			else if(isReplaying() && _game.isOperator(playerId))
			{
				// Navigation mode and explain-put mode both place replay stones, and
				// reference-point mode marks points. Any other mode falls through to invalid.
				if(_boardOpStatus.isNaving())
					return SetPutType.SPT_REPLAY;
				if(_boardOpStatus.isExplainPuting())
					return SetPutType.SPT_REPLAY;
				if(_boardOpStatus.isExplainRping())
					return SetPutType.SPT_REPLAY_REF_POINT;
			}
			return SetPutType.SPT_INVALID;
		}

		public override SetPutType CanNavChessDataLocal(long playerId, ChessboardType chessboardType)
		{
			// Any client may step through a finished game; this check comes before the
			// scoring-step check.
			if(_game.status() == GameStatus.GS_END)
			{
				return SetPutType.SPT_NAVIGATE;
			}

			if(_calcStep != CalcSteps.CalcStep_NotYet)
				return SetPutType.SPT_INVALID;
			//复盘
			if(isReplaying() && _game.isOperator(playerId))
				return SetPutType.SPT_NAVIGATE_REMOTE;
			//围观
			else if(isPlaying() && _game.isViewer(playerId))
				return SetPutType.SPT_NAVIGATE;
			return SetPutType.SPT_INVALID;
		}

		/// <summary>
		/// Compares the board's side to move with the player's seat. Example: the white player's id
		/// while black is to move gives false. An id matching neither player also gives false.
		/// </summary>
		virtual public bool isMyTurn(long playerId)
		{
			if(playerId == _game.blackPlayer().id())
				return StoneColor.SC_BLACK == _chessData.currStone();
			else if(playerId == _game.whitePlayer().id())
				return StoneColor.SC_WHITE == _chessData.currStone();
			return false;
		}

		/// <summary>
		/// A retraction needs remaining allowance, continue status on (Retract turns it off until
		/// OnRetract or SetPieceRemote), no scoring step, and more than two recorded rounds.
		/// Example: a last round of 2 is refused and a last round of 3 passes.
		/// </summary>
		override public SetPutType CanRetractLocal(long playerId, ChessboardType chessboardType=ChessboardType.CT_MAIN)
		{
			if(_sendingRequest)
				return SetPutType.SPT_INVALID;
			if(gameInfo().GetRetractRemaining()<=0)
				return SetPutType.SPT_INVALID;
			if(!gameInfo().GetContineStatus())
				return SetPutType.SPT_INVALID;
			if(_calcStep!=CalcSteps.CalcStep_NotYet)
				return SetPutType.SPT_INVALID;
			if(_chessData.GetPieceData().GetLastRound()<=2)
				return SetPutType.SPT_INVALID;
			if(isPlaying() && _game.isPlayer(playerId))
			{
				// The request is allowed only when the side to move has the requester's color;
				// otherwise the requester gets the retract-specific invalid code.
				if(_chessData.currStone() == _game.GetPlayerColor(playerId))
					return SetPutType.SPT_CHESS;
				else
					return SetPutType.SPT_INVALID_RETRACT;
			}
			return SetPutType.SPT_INVALID;
		}

		/// <summary>
		/// A confirmed retraction is accepted for any player id as long as the game is in progress;
		/// OnRetractConfirm relies on this.
		/// </summary>
		override public bool CanRetractRemote(long playerId,bool fromSource)
		{
			if(isPlaying())
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Same gating as a move, without the overtime check: only the player whose color is to
		/// move may pass, and the other player gets the skip-specific invalid code.
		/// </summary>
		override public SetPutType CanSkipRoundLocal(long playerId, ChessboardType chessboardType)
		{
			if(_sendingRequest)
				return SetPutType.SPT_INVALID;
			if(_calcStep!=CalcSteps.CalcStep_NotYet)
				return SetPutType.SPT_INVALID;
			if(isPlaying() && _game.isPlayer(playerId))
			{
				if(_chessData.currStone() == _game.GetPlayerColor(playerId))
					return SetPutType.SPT_CHESS;
				else
					return SetPutType.SPT_INVALID_SKIP_ROUND;
			}
			return SetPutType.SPT_INVALID;
		}

		/// <summary>
		/// The player id passed in must be seated and must be the side to move. onSkipRound uses
		/// this to decide whether the pass is applied to the board.
		/// </summary>
		override public bool CanSkipRoundRemote(long playerId,bool fromSource)
		{
			if(isPlaying() && _game.isPlayer(playerId) && isMyTurn(playerId))
			{
				//该谁走
				return true;
			}

			return false;
		}

		/// <summary>
		/// This is refused only for a seated player during play when the rule forbids early
		/// judging; viewers, or anyone once the game is over, get SPT_CHESS.
		/// </summary>
		override public SetPutType CanJudgeSituationLocal(long playerId, ChessboardType chessboardType)
		{
			if(_calcStep!=CalcSteps.CalcStep_NotYet)
				return SetPutType.SPT_INVALID;
			//已经开始，但不允许提前点目
			if(isPlaying() && _game.isPlayer(playerId) && !_game.rule().allowJudgeSituation())
				return SetPutType.SPT_INVALID;
			//可以点目
			return SetPutType.SPT_CHESS;
		}

		override public SetPutType CanCalculateLocal(long playerId)
		{
			if(_sendingRequest)
				return SetPutType.SPT_INVALID;
			// Unlike the other checks, this one stays available during the manual-edit scoring
			// step as well as before scoring.
			if(_calcStep!=CalcSteps.CalcStep_NotYet && _calcStep != CalcSteps.CalcStep_ManualEdit)
				return SetPutType.SPT_INVALID;
			if(isPlaying() && _game.isPlayer(playerId))
			{
				return SetPutType.SPT_CHESS;
			}

			return SetPutType.SPT_INVALID;

		}
		/// <summary>
		/// Resigning ignores the scoring step; it only needs no outstanding request and a seated
		/// player during play.
		/// </summary>
		override public SetPutType CanGiveUpLocal(long playerId)
		{
			if(_sendingRequest)
				return SetPutType.SPT_INVALID;
			if(isPlaying() && _game.isPlayer(playerId))
			{
				return SetPutType.SPT_CHESS;
			}

			return SetPutType.SPT_INVALID;

		}
		/// <summary>
		/// A draw offer needs remaining offers and draw status on (Draw turns it off until OnDraw
		/// restores it), with no scoring step under way.
		/// </summary>
		override public SetPutType CanDrawLocal(long playerId)
		{
			if(_sendingRequest)
				return SetPutType.SPT_INVALID;
			if(gameInfo().GetDrawRemaining()<=0)
				return SetPutType.SPT_INVALID;
			if(!gameInfo().GetDrawStatus())
				return SetPutType.SPT_INVALID;
			if(_calcStep!=CalcSteps.CalcStep_NotYet)
				return SetPutType.SPT_INVALID;
			if(isPlaying() && _game.isPlayer(playerId))
			{
				return SetPutType.SPT_CHESS;
			}

			return SetPutType.SPT_INVALID;
		}

		/// <summary>
		/// Count status is turned off by Count() and turned back on only by OnCount(true), so
		/// repeated count requests are refused until then.
		/// </summary>
		public SetPutType CanCountLocal(long playerId)
		{
			if(_sendingRequest)
				return SetPutType.SPT_INVALID;
			if(!gameInfo().GetCountStatus())
				return SetPutType.SPT_INVALID;

			if(isPlaying() && _game.isPlayer(playerId))
			{
				return SetPutType.SPT_CHESS;
			}

			return SetPutType.SPT_INVALID;
		}

		override public SetPutType CanEditPrisonerLocal(long playerId)
		{
			if(_sendingRequest)
				return SetPutType.SPT_INVALID;
			if(_calcStep!=CalcSteps.CalcStep_NotYet)
				return SetPutType.SPT_INVALID;
			if(isPlaying() && _game.isPlayer(playerId))
			{
				return SetPutType.SPT_CHESS;
			}

			return SetPutType.SPT_INVALID;

		}

		/// <summary>
		/// Viewers may research at any time, and anyone may research once the game is no longer in
		/// progress.
		/// </summary>
		override public SetPutType CanResearchLocal(long playerId)
		{
			if(_game.isViewer(playerId))
				return SetPutType.SPT_CHESS;
			if(!_game.isInGame())
				return SetPutType.SPT_CHESS;

			return SetPutType.SPT_INVALID;
		}

		override public SetPutType CanBeginReplayLocal(long playerId)
		{
			// Only a seated player of a finished game may start a replay, and only while no board
			// operation is active.
			if(_game.status()==GameStatus.GS_END && !_boardOpStatus._active && _game.isPlayer(playerId))
			{
				return SetPutType.SPT_CHESS;
			}
			return SetPutType.SPT_INVALID;
		}

		override public SetPutType CanEndReplayLocal(long playerId)
		{
			if(isReplaying() && _game.isOperator(playerId))
			{
				return SetPutType.SPT_CHESS;
			}

			return SetPutType.SPT_INVALID;
		}

		/// <summary>
		/// Repeats the local conditions. The requester becomes both manager and operator,
		/// navigation mode starts, and the main board is copied into the replay snapshot so the
		/// finished game can be restored later.
		/// </summary>
		override public void BeginReplayRemote(long playerId)
		{
			if(_game.status()==GameStatus.GS_END && !_boardOpStatus._active&& _game.isPlayer(playerId))
			{
				_game.setStatus(GameStatus.GS_REPLAY);
				_game.setManager(playerId);
				_game.setOperator(playerId);
				_boardOpStatus._active = true;
				_boardOpStatus._opType = BoardOpTypes.BOT_NAV;

				_chessData.Clone(ref _replayBaseChessData);
			}
		}
		/// <summary>
		/// Returns the game to ended status, sets manager and operator to 0, deactivates the board
		/// operation and ends any trial. It then copies the snapshot back over _chessData, which
		/// discards every replay and trial move.
		/// </summary>
		override public void EndReplayRemote(long playerId)
		{
			if(isReplaying() && _game.isOperator(playerId))
			{
				_game.setStatus(GameStatus.GS_END);
				_game.setManager(0);
				_game.setOperator(0);
				_boardOpStatus._active = false;
				_boardOpStatus._isExplicitTrying = false;

				_replayBaseChessData.Clone(ref _chessData);
			}
		}

		override public SetPutType CanBeginExplainTryLocal(long playerId)
		{
			// A trial can start only from navigation mode, and can end only while explaining.
			if(isReplaying() && _game.isOperator(playerId) && _boardOpStatus.isNaving())
			{
				return SetPutType.SPT_REPLAY;
			}

			return SetPutType.SPT_INVALID;
		}
		override public SetPutType CanEndExplainTryLocal(long playerId)
		{
			if(isReplaying() && _game.isOperator(playerId) && _boardOpStatus.isExplaining())
			{
				return SetPutType.SPT_REPLAY;
			}

			return SetPutType.SPT_INVALID;
		}
		//从 source 复制，是从一个打谱切换到试演
		override public void BeginExplainTryRemote(long playerId,bool prePut, int remoteRound = 0)
		{
			// Nothing happens if a trial is already open, so repeated calls are harmless. The
			// operator takes the start round from its own view round, and other clients use
			// remoteRound and jump their board to it before the copy.
			if(!_boardOpStatus._isExplicitTrying)//对打谱本身，开始试演【在本地和远端】
			{
				if(gameInfo().isOperator(Player.thePlayer.id()))
				{
					_boardOpStatus._startRound = _chessData.setPieceData().GetViewRound();
				}
				else
				{
					_boardOpStatus._startRound = remoteRound;
				}

				if(!gameInfo().isOperator(Player.thePlayer.id()))
				{
					_chessData.GotoRound(_boardOpStatus._startRound);
				}
				// The current board is copied into the backup, and the backup's moves up to the
				// start round are merged back into _chessData.
				_chessData.Clone(ref _backupChessData);
				_backupChessData.CopyMergedTo(_chessData, _boardOpStatus._startRound);

				_boardOpStatus._active = true;
				_boardOpStatus._isExplicitTrying = true;

				// Without prePut the trial starts with no chosen stone color. With prePut, trial
				// mode is set only if the board is not already in an explaining mode.
				if(!prePut)
				{
					_boardOpStatus._opType = BoardOpTypes.BOT_TRY;
					_boardOpStatus._currStone = StoneColor.SC_NONE;
				}
				else if(!_boardOpStatus.isExplaining())
				{
					_boardOpStatus._opType = BoardOpTypes.BOT_TRY;
				}
			}
		}
		/// <summary>
		/// Leaves trial mode for navigation and rebuilds the main board from the replay snapshot at
		/// the trial's start round; the backup is not used here.
		/// </summary>
		override public void EndExplainTryRemote(long playerId)
		{
			if(_boardOpStatus._isExplicitTrying)
			{
				_boardOpStatus._active = true;
				_boardOpStatus._opType = BoardOpTypes.BOT_NAV;
				_boardOpStatus._isExplicitTrying = false;
				_replayBaseChessData.Clone(ref _chessData, _boardOpStatus._startRound);
			}
		}

		/// <summary>
		/// A click that is not already inside a trial opens an implicit one with prePut set. The -1
		/// round is used only when this client is not the operator. If the stone is rejected, that
		/// implicit trial is closed again, so a failed click leaves navigation mode as it was.
		/// </summary>
		override public PutStoneResult ReplayPutStoneLocal(long playerId,ChessboardType chessboardType,int x,int y,ref StoneColor stonePut,ref int pTaken)
		{
			if(!_boardOpStatus._active)
				return PutStoneResult.PUTSTONE_INVALID;
			//如果是在当前手上落子
			bool implicitTryFlag = false;
			if(!_boardOpStatus._isExplicitTrying)
			{
				implicitTryFlag = true;
				BeginExplainTryRemote(Player.thePlayer.id(),true,-1);
			}

			ChessData chessData = GetChessData(chessboardType);
			// The chosen stone color from the board operation is passed in, and
			// explainNeedSwapStone decides whether colors swap.
			PutStoneResult ret = chessData.PutStone(x,y,ref stonePut, ref pTaken,_boardOpStatus.explainNeedSwapStone(),true, _boardOpStatus._currStone);
			if(ret == PutStoneResult.PUTSTONE_SUCCESS)
			{
				_boardOpStatus._currStone = StoneColor.SC_NONE;
				// If the board's last viewed round is now earlier than the trial start, the start
				// moves back and the panel shows it. Example: start 40 and last viewed round 35
				// give a start and shown round of 35.
				if(_boardOpStatus._isExplicitTrying)
				{
					int lastViewRound =_chessData.setPieceData().GetLastViewRound();
					if(lastViewRound<_boardOpStatus._startRound)
					{
						_boardOpStatus._startRound = lastViewRound;
						_chessboardPanelData.SetShowRound(_boardOpStatus._startRound);
					}
				}
			}
			else
			{
				if(implicitTryFlag)
				{
					EndExplainTryRemote(Player.thePlayer.id());
				}
			}
			return ret;
		}
		/// <summary>
		/// Works only in active reference-point mode. The default round of -1 is passed through
		/// unchanged to SetReferencePoint.
		/// </summary>
		override public bool ReplayAddRefPointLocal(long playerId,ChessboardType chessboardType,int x,int y, int round = -1)
		{
			if(!_boardOpStatus._active)
				return false;
			if(!_boardOpStatus.isExplainRping())
				return false;
			ChessData chessData = GetChessData(chessboardType);
			chessData.SetReferencePoint(x,y,_boardOpStatus.getExplainRefPoint(),round);
			return true;
		}
		/// <summary>
		/// A remote mark is applied to the main board with no mode check and always reports
		/// success.
		/// </summary>
		override public bool ReplayAddRefPointRemote(long playerId,int round, int x, int y, ReferencePointType refPointType)
		{
			ChessData chessData = GetChessData(ChessboardType.CT_MAIN);
			chessData.SetReferencePoint(x,y, refPointType,round);
			return true;
		}
		/// <summary>
		/// Jumps are allowed only in navigation or trial mode; the return value is whatever
		/// GotoRound reports.
		/// </summary>
		override public bool GotoRoundRemote(int round)
		{
			if(!_boardOpStatus._active)
				return false;
			if(!_boardOpStatus.isNaving() && !_boardOpStatus.isTrying())
				return false;

			ChessData chessData = GetChessData(ChessboardType.CT_MAIN);
			return chessData.GotoRound(round);
		}
		override public SetPutType CanSetInputRefPointLocal(long playerId,ChessboardType chessboardType)
		{
			if(isReplaying() && _game.isOperator(playerId) && _boardOpStatus.isExplaining() )
			{
				return SetPutType.SPT_REPLAY;
			}

			return SetPutType.SPT_INVALID;
		}
		/// <summary>
		/// Stores the chosen reference type index. If a stone color has been chosen, it becomes the
		/// board's current stone, so the next replay stone uses that color.
		/// </summary>
		override public void SetInputRefPointLocal(ChessboardType chessboardType,int refPointType)
		{
			ChessData chessData = GetChessData(chessboardType);
			if(chessData == null)
				return;
			if(_boardOpStatus._active)
			{
				_boardOpStatus.setExplainTypeIndex(refPointType);
				if(_boardOpStatus._currStone != StoneColor.SC_NONE)
				{
					chessData.setCurrStone(_boardOpStatus._currStone);
				}
			}
		}

		/// <summary>
		/// The stored flag is exactly the argument; TimerActive() also requires the game to be in
		/// progress.
		/// </summary>
		override public void SetTimerActive(bool active)
		{
			bool isActive = false;
			if(_game.offline() == _chessData.currStone() || _game.offline() == StoneColor.SC_BOTH)
			{
				isActive = false;
			}
			else
			{
				isActive = true;
			}

			_timerActive = active;
		}

		/// <summary>
		/// Steps the chosen board back n rounds and reports true without checking the outcome.
		/// </summary>
		override public bool BackwardLocal(long uid,ChessboardType chessboardType,int n)
		{
			ChessData chessData = GetChessData(chessboardType);
			chessData.Backward(n,0);
			return true;
		}

		/// <summary>
		/// Virtual hook called around local moves and draw acceptance; here it does nothing and
		/// returns true.
		/// </summary>
		virtual public bool SyncGameTime()
		{
			return true;
		}

		/// <summary>
		/// Applies a server move to the snapshot or the live board. Only live-board successes
		/// during a trial can pull the trial start round back, as in ReplayPutStoneLocal.
		/// </summary>
		public override PutStoneResult PutStoneRemote(int x, int y, StoneColor color,ref int taken, bool fromSource = false,int cutToRound = 0)
		{
			ChessData chessData = GetChessDataRemote(fromSource);
			PutStoneResult result = chessData.PutStoneRemote(x, y, color,ref taken,cutToRound);
			if(result == PutStoneResult.PUTSTONE_SUCCESS && !fromSource)
			{
				if(_boardOpStatus._isExplicitTrying)
				{
					int lastViewRound =chessData.setPieceData().GetLastViewRound();
					if(lastViewRound<_boardOpStatus._startRound)
					{
						_boardOpStatus._startRound = lastViewRound;
						_chessboardPanelData.SetShowRound(_boardOpStatus._startRound);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// The same flow as PutStoneRemote, but for a sequence of moves applied in one call.
		/// </summary>
		public override PutStoneResult PutSequenceRemote(vector<int>piece,StoneColor color,ref int taken,bool fromSource,int cutToRound)
		{
			ChessData chessData = GetChessDataRemote(fromSource);
			PutStoneResult result = chessData.PutSequenceRemote(piece, color, ref taken, cutToRound);
			if(result == PutStoneResult.PUTSTONE_SUCCESS && !fromSource)
			{
				if(_boardOpStatus._isExplicitTrying)
				{
					int lastViewRound =chessData.setPieceData().GetLastViewRound();
					if(lastViewRound<_boardOpStatus._startRound)
					{
						_boardOpStatus._startRound = lastViewRound;
						_chessboardPanelData.SetShowRound(_boardOpStatus._startRound);
					}
				}
			}
			return result;
		}

		virtual public PutStoneResult ClickChessboard(int x,int y,long playerId,ChessboardType chessboardType = ChessboardType.CT_MAIN)
		{
			PutStoneResult result = PutStoneResult.PUTSTONE_INVALID;
			// Bounds come from the main board even when another board type is clicked. Example: on
			// a 19-line board, x = 19 or y = -1 is rejected immediately.
			int boardSize = (int)GetChessData(ChessboardType.CT_MAIN).boardData().size();
			if(x < 0 || x >= boardSize || y < 0 || y >= boardSize)
				return result;

			int length = 0;
			bool putFlag = false;
			int taken = 0;
			// In this class CanSetPutLocal returns only invalid, chess, clear-dead, replay or
			// replay-reference-point codes; the other cases come into play only when a subclass
			// overrides it.
			SetPutType ret = CanSetPutLocal(playerId,chessboardType);
			switch(ret)
			{
			// A successful local move is marked as a pending request and the clock is paused;
			// SetPieceRemote clears the flag when the server echoes the move.
			case SetPutType.SPT_CHESS:
				SyncGameTime();
				StoneColor s = StoneColor.SC_NONE;
				if(PutStoneLocal(playerId,chessboardType,x,y,ref s,ref taken)== PutStoneResult.PUTSTONE_SUCCESS)
				{
					putFlag = true;
					setSendingRequest(true);
					SyncGameTime();
					SetTimerActive(false);
				};
				break;
			case SetPutType.SPT_BOARDCAST:
				{
					StoneColor ss = StoneColor.SC_NONE;
					// "广播棋局落子"
					PutStoneResult putResult = PutStoneLocal(playerId,chessboardType,x,y,ref ss,ref taken);
					if(putResult== PutStoneResult.PUTSTONE_SUCCESS)
					{
						putFlag = true;
						SetTimerActive(false);
					}
				}
				break;
			case SetPutType.SPT_EXPLAIN:
				{
					// An explain stone is ignored while an earlier set-piece request is still
					// outstanding.
					if (IsSendSetPieceRequest ())break;
					int oldRound =GetChessData(chessboardType).setPieceData().GetViewRound();
					StoneColor ss = StoneColor.SC_NONE;
					if(PutStoneLocal(playerId,chessboardType,x,y,ref ss,ref taken)== PutStoneResult.PUTSTONE_SUCCESS)
					{
						// "--解说落子"
						 SetSendSetPieceRequest (true);
						putFlag = true;
						setSendingRequest(true);
						SetTimerActive(false);
					}
				}
				break;
			// No point is placed here; the request flag is set only when a reference type has been
			// chosen.
			case SetPutType.SPT_EXPLAIN_REF_POINT:
				{
					int round =GetChessData(ChessboardType.CT_MAIN).setPieceData().GetLastViewRound();
					ReferencePointType refPointType = GetRefPointType();
					if(refPointType != ReferencePointType.RPT_NONE)
					{
						setSendingRequest(true);
					}
				}
				break;
			case SetPutType.SPT_REPLAY:
				{
					int oldRound =GetChessData(chessboardType).setPieceData().GetViewRound();
					StoneColor ss = StoneColor.SC_NONE;
					if (ReplayPutStoneLocal(playerId,chessboardType,x,y,ref ss,ref taken)==PutStoneResult.PUTSTONE_SUCCESS)
					{
						putFlag = true;
						setSendingRequest(true);
						SetTimerActive(false);
					}
				}
				break;
			case SetPutType.SPT_RESEARCH:
			case SetPutType.SPT_CHESSBOOK:
				{
					StoneColor ss = StoneColor.SC_NONE;
					if(PutStoneLocal(playerId,chessboardType,x,y,ref ss,ref taken)== PutStoneResult.PUTSTONE_SUCCESS)
					{
						putFlag = true;
					}
				}
				break;
			case SetPutType.SPT_REPLAY_REF_POINT:
				{
					int round = GetChessData(ChessboardType.CT_MAIN).setPieceData().GetLastViewRound();
					ReferencePointType refPointType = GetRefPointType();
					if(refPointType != ReferencePointType.RPT_NONE)
					{
						setSendingRequest(true);
					}
				}
				break;
			case SetPutType.SPT_REF_INPUT:
				{
					StoneColor ss = StoneColor.SC_NONE;
					if(PutStoneLocal(playerId,chessboardType,x,y,ref ss,ref taken)== PutStoneResult.PUTSTONE_SUCCESS)
					{
						putFlag = true;
					}
				}
				break;
			case SetPutType.SPT_REF_INPUT_REF_POINT:
				{
					if(ReplayAddRefPointLocal(playerId, chessboardType, x, y))
					{
					}
				}
				break;
			// A click during dead-stone editing changes no board state here; it only marks a
			// pending request and pauses the clock.
			case SetPutType.SPT_CLEARDEAD:
				setSendingRequest(true);
				SyncGameTime();
				SetTimerActive(false);
				break;
			case SetPutType.SPT_INVALID:
				break;

			}
			// Success is reported only when a stone was actually placed locally. The
			// reference-point and dead-stone cases may set a pending request and still return
			// invalid.
			if(putFlag)
			{
				result = PutStoneResult.PUTSTONE_SUCCESS;
			}
			return result;
		}

		/// <summary>
		/// Applies a server-confirmed move. It clears the set-piece flag, and also the sending flag
		/// when the move is for the live board. It restores continue status and clears skip state.
		/// When broadcasting, explaining or replaying with a stone already placed, and this client
		/// could place or sent the move itself, ret becomes 2 and the move is not applied a second
		/// time. Otherwise the packed value is decoded and applied, the mover's countdown is reset
		/// and the opponent is set to move.
		/// </summary>
		virtual public void SetPieceRemote(int nSetPiece,long nUid = 0,bool bFromSource = false,int nCutToRpund = 0)
		{
			NetErrorCode code = NetErrorCode.NEC_SUCCESS;
			int _nSetPiece = nSetPiece;
			long _nUid = nUid;
			bool _bFromSource = bFromSource;
			int _nCutToRpund = nCutToRpund;
			SetSendSetPieceRequest (false);
			if(!_bFromSource)
			{
				setSendingRequest(false);
			}

			gameInfo().SetAllContineStatus(true);
			ClearSkipSetPiece();
			switch(code)
			{
			case NetErrorCode.NEC_INVALID_REQUEST:
			case NetErrorCode.NEC_INVALID_USER :
			case NetErrorCode.NEC_FAILED :
			case NetErrorCode.NEC_PLAY_ALREADY_FINISHED :
				break;
			case NetErrorCode.NEC_SUCCESS :
				{
					int ret = 0;
					if(isBoardcasting() || ((isExplaining() && IsPutStone()) || (isReplaying() && IsPutStone())))
					{
						if(CanSetPutLocal(Player.thePlayer.id(),ChessboardType.CT_MAIN)!=SetPutType.SPT_INVALID
							|| _nUid == Player.thePlayer.id())
						{
							if(!_bFromSource)
							{
								ret = 2;
							}
						}
					}
					PutStone(false);
					int x = 0;
					int y = 0;
					StoneColor s = StoneColor.SC_NONE;
					StoneColor curColor = StoneColor.SC_NONE;
					bool pending = false;

					int taken = 0;
					int nKeyIndex = 0;
					PutStoneResult res = PutStoneResult.PUTSTONE_SUCCESS;

					if(ret != 2)
					{
						//解析setpiece, x,y,color: 点位和棋子颜色
						ChessUtil.ParseServerSetPiece(_nSetPiece, ref x, ref y, ref s);
						// The next mover is the opposite color. Example: a decoded black stone
						// makes white the side to move.
						curColor = s == (StoneColor)(StoneColor.SC_BLACK)? StoneColor.SC_WHITE : StoneColor.SC_BLACK;
						//获取当前的chessdata
						ChessData chessData = GetChessDataRemote(_bFromSource);
						//有pending局面
						pending = chessData.HasPending();
						res = PutStoneRemote(x, y, s, ref taken, _bFromSource,_nCutToRpund);
					}

					bool anySetPiece = false;
					if(type() == RoomType.RT_LIVE && ownerId() == Player.thePlayer.id())
					{
						anySetPiece = false;
					}
					else
					{
						anySetPiece = true;
					}
					if(ret != 2)
					{
						if(!_bFromSource)
						{
							LocalResetCountdownTime(s);
						}

						int cutRound = nKeyIndex;
						StoneColor curStone = curColor;
						int oppStoneTaken = BitUtil.GetSegment(cutRound,2,30);
						bool prisonChanged = false;
						SetNextMove(curColor,TimeUtil.GetTickCount());

						SetTimerActive(true);
					}
				}
				break;
			case NetErrorCode.NEC_SET_PIECE_ILLEGAL:
				break;
			}
		}
		/// <summary>
		/// Same flow as the overload without a GameTime, except that after the next move is set,
		/// the mover's clock is overwritten with the server's time values.
		/// </summary>
		virtual public void SetPieceRemote(int nSetPiece, GameTime gametime,long nUid = 0,bool bFromSource = false,int nCutToRpund = 0)
		{
			NetErrorCode code = NetErrorCode.NEC_SUCCESS;
			int _nSetPiece = nSetPiece;
			long _nUid = nUid;
			bool _bFromSource = bFromSource;
			int _nCutToRpund = nCutToRpund;
			SetSendSetPieceRequest (false);
			if(!_bFromSource)
			{
				setSendingRequest(false);
			}

			gameInfo().SetAllContineStatus(true);
			ClearSkipSetPiece();
			switch(code)
			{
			case NetErrorCode.NEC_INVALID_REQUEST:
			case NetErrorCode.NEC_INVALID_USER :
			case NetErrorCode.NEC_FAILED :
			case NetErrorCode.NEC_PLAY_ALREADY_FINISHED :
				break;
			case NetErrorCode.NEC_SUCCESS :
				{
					int ret = 0;
					if(isBoardcasting() || ((isExplaining() && IsPutStone()) || (isReplaying() && IsPutStone())))
					{
						if(CanSetPutLocal(Player.thePlayer.id(),ChessboardType.CT_MAIN)!=SetPutType.SPT_INVALID
							 || _nUid == Player.thePlayer.id())
						{
							if(!_bFromSource)
							{
								ret = 2;
							}
						}
					}
					PutStone(false);
					int x = 0;
					int y = 0;
					StoneColor s = StoneColor.SC_NONE;
					StoneColor curColor = StoneColor.SC_NONE;
					bool pending = false;

					int taken = 0;
					int nKeyIndex = 0;
					PutStoneResult res = PutStoneResult.PUTSTONE_SUCCESS;

					if(ret != 2)
					{
						//解析setpiece, x,y,color: 点位和棋子颜色
						ChessUtil.ParseServerSetPiece(_nSetPiece, ref x, ref y, ref s);
						curColor = s == (StoneColor)(StoneColor.SC_BLACK)? StoneColor.SC_WHITE : StoneColor.SC_BLACK;
						//获取当前的chessdata
						ChessData chessData = GetChessDataRemote(_bFromSource);
						//有pending局面
						pending = chessData.HasPending();
						res = PutStoneRemote(x, y, s, ref taken, _bFromSource,_nCutToRpund);
					}

					bool anySetPiece = false;
					if(type() == RoomType.RT_LIVE && ownerId() == Player.thePlayer.id())
					{
						anySetPiece = false;
					}
					else
					{
						anySetPiece = true;
					}
					if(ret != 2)
					{
						if(!_bFromSource)
						{
							LocalResetCountdownTime(s);
						}

						int cutRound = nKeyIndex;
						StoneColor curStone = curColor;
						int oppStoneTaken = BitUtil.GetSegment(cutRound,2,30);
						bool prisonChanged = false;
						SetNextMove(curColor,TimeUtil.GetTickCount());
						// Uses the server's remaining main time, countdown time and countdown
						// count for the mover, stamped with the current tick.
						_game.SetNextMove(s,gametime.TimeLeft,gametime.CountdownLeft,gametime.CountdownCount,TimeUtil.GetTickCount());

						SetTimerActive(true);
					}
				}
				break;
			case NetErrorCode.NEC_SET_PIECE_ILLEGAL:
				break;
			}
		}

		virtual public SetPutType Retract(long playerId,ChessboardType chessboardType = ChessboardType.CT_MAIN)
		{
			// Only the SPT_CHESS result with remaining allowance sends a request. Continue status
			// is turned off, which blocks further retract checks until OnRetract or SetPieceRemote
			// turns it back on.
			SetPutType boardCast = CanRetractLocal(playerId,chessboardType);
			switch(boardCast)
			{
			case SetPutType.SPT_CHESS:
				{
					int retracted = gameInfo().GetRetractRemaining();
					if(retracted > 0)
					{
						//投放悔棋
						setSendingRequest(true);
						SetTimerActive(false);
						gameInfo().SetContineStatus(false);
					}
				}
				break;
			case SetPutType.SPT_BOARDCAST:
			case SetPutType.SPT_EXPLAIN:
			case SetPutType.SPT_REPLAY:
			case SetPutType.SPT_RESEARCH:
				break;
			case SetPutType.SPT_INVALID_RETRACT:
			default:
				break;
			}
			return boardCast;
		}
		/// <summary>
		/// Keeps the clock paused and turns continue status back on, so another retraction can be
		/// requested.
		/// </summary>
		virtual public void OnRetract()
		{
			SetTimerActive(false);
			gameInfo().SetContineStatus(true);
		}

		/// <summary>
		/// The live board is always used here, because bFromSource is fixed to false. If the
		/// retraction is accepted during play, the last round's move is undone and both countdowns
		/// reset. In both branches the side to move is read from the board, and the clock restarts.
		/// </summary>
		virtual public void OnRetractConfirm(long PlayerId,bool bRetract = true)
		{
			NetErrorCode code = NetErrorCode.NEC_SUCCESS;
			long _PlayerId = PlayerId;
			bool bFromSource = false;
			int cutRound = 0;
			if(!bFromSource)
			{
				setSendingRequest(false);
			}
			switch(code)
			{
			case NetErrorCode.NEC_SUCCESS:
				{
					if(CanRetractRemote(_PlayerId,bFromSource) && bRetract != false)
					{
						ChessData chessData = GetChessDataRemote(bFromSource);
						cutRound = chessData.GetPieceData().GetLastRound();
						chessData.UnputStoneOnRound();
						if(!bFromSource)
						{
							LocalResetCountdownTime(StoneColor.SC_BLACK);
							LocalResetCountdownTime(StoneColor.SC_WHITE);
						}
						StoneColor next = GetChessDataRemote(bFromSource).GetPieceData().CurrStone();
						SetNextMove(next,TimeUtil.GetTickCount());
						SetTimerActive(true);
					}
					else
					{
						StoneColor next = GetChessDataRemote(bFromSource).GetPieceData().CurrStone();
						SetNextMove(next,TimeUtil.GetTickCount());
						SetTimerActive(true);
					}
				}
				break;
			default:
				break;
			}
		}

		virtual public SetPutType SkipRound(long playerId, ChessboardType chessboardType = ChessboardType.CT_MAIN)
		{
			// Returns the permission code; the SPT_CHESS branch reads the skip allowance but
			// changes no state.
			SetPutType boardcast = CanSkipRoundLocal(playerId,chessboardType);
			switch(boardcast)
			{
			case SetPutType.SPT_CHESS:
				{
					int  skipRemaining = gameInfo().GetSkipRemaining();
					if(skipRemaining > 0)
					{
					}
				}
				break;
			case SetPutType.SPT_BOARDCAST:
			case SetPutType.SPT_EXPLAIN:
			case SetPutType.SPT_REPLAY:
			case SetPutType.SPT_RESEARCH:
				break;
			case SetPutType.SPT_INVALID_SKIP_ROUND:
			default:
				break;
			}
			return boardcast;
		}
		
		/// <summary>
		/// The skip is recorded through OnSkipSetPiece before the turn check. The pass reaches the
		/// board and resets both countdowns only if it came from the side to move. The next mover
		/// and clock are set afterwards in every case. Example: white passes on white's turn, so
		/// the board records the pass and black is to move.
		/// </summary>
		virtual public void onSkipRound(long PlayerId)
		{
			NetErrorCode code = NetErrorCode.NEC_SUCCESS;
			long _PlayerId = PlayerId;
			bool bFromSource = false;
			int cutRound = 0;
			if(!bFromSource)
			{
				setSendingRequest(false);
			}
			if(code == NetErrorCode.NEC_SUCCESS)
			{
				OnSkipSetPiece(_PlayerId);
				if(CanSkipRoundRemote(_PlayerId,bFromSource))
				{
					ChessData chessData = GetChessDataRemote(bFromSource);
					chessData.SkipRoundRemote();
					if(!bFromSource)
					{
						LocalResetCountdownTime(StoneColor.SC_BLACK);
						LocalResetCountdownTime(StoneColor.SC_WHITE);
					}
				}
			}
			StoneColor curStone = GetChessDataRemote(bFromSource).GetPieceData().CurrStone();
			SetNextMove(curStone,TimeUtil.GetTickCount());
			SetTimerActive(true);
		}

		//在用户点击“认输”按钮后发生
		public void GiveUp(long playerId)
		{
			// Any code other than invalid sends the resignation and pauses the clock until
			// onGiveUp.
			SetPutType boardCast = CanGiveUpLocal(playerId);
			if(boardCast != SetPutType.SPT_INVALID)
			{
				setSendingRequest(true);
				SetTimerActive(false);
			}
		}

		//收到该消息代表对局结束
		public void onGiveUp()
		{
			NetErrorCode code = NetErrorCode.NEC_SUCCESS;
			if(code!=NetErrorCode.NEC_SUCCESS)
				return;
			// Clears the pending request and keeps the clock stopped; the ended status is set
			// separately by onGameResult.
			setSendingRequest(false);
			SetTimerActive(false);
		}

		public void Draw(long playerId)
		{
			// Each offer uses up one allowance and turns off draw status until OnDraw. Example: 3
			// remaining become 2, and further offers are refused until OnDraw.
			SetPutType boardCast = CanDrawLocal(playerId);
			if(boardCast != SetPutType.SPT_INVALID)
			{
				int drawRemainingCount = gameInfo().GetDrawRemaining();
				if(drawRemainingCount > 0)
				{
					gameInfo().SetDrawRemaining(drawRemainingCount-1);
					SetTimerActive(false);
					gameInfo().SetDrawStatus(false);
				}
			}
		}
		public void OnDraw()
		{
			SetTimerActive(false);
			gameInfo().SetDrawStatus(true);
		}

		/// <summary>
		/// If an accepted draw arrives during play, the clock stays paused. A refusal, or a reply
		/// when the game is not in progress, restarts the clock for the side to move.
		/// </summary>
		public void onDrawConfirm(bool bDraw = true)
		{
			NetErrorCode code = NetErrorCode.NEC_SUCCESS;
			bool bFromSource = false;
			if(code != NetErrorCode.NEC_SUCCESS)
				return;
			//接受好友求和
			if(isPlaying() && bDraw != false)
			{
				SyncGameTime();
				SetNextMove(GetChessDataRemote(bFromSource).GetPieceData().CurrStone(),TimeUtil.GetTickCount());
				SetTimerActive(false);
			}
			else
			{
				SetNextMove(GetChessDataRemote(bFromSource).GetPieceData().CurrStone(),TimeUtil.GetTickCount());
				SetTimerActive(true);
			}
		}

		public void DrawConfirmResp(bool bAgree)
		{

			// Only agreement marks a request as pending; a refusal changes nothing here.
			if(bAgree)
				setSendingRequest(true);
		}

		/// <summary>
		/// The pending flag is cleared first. Then the clock stops, the game is marked ended and
		/// the winner and point margin are stored.
		/// </summary>
		public void onGameResult(StoneColor scWinner,int nPoints)
		{
			NetErrorCode code = NetErrorCode.NEC_SUCCESS;
			StoneColor _scWinner = scWinner;
			int _nPoints = nPoints;
			setSendingRequest(false);
			if(code != NetErrorCode.NEC_SUCCESS)
				return;
			SetTimerActive(false);
			gameInfo().setStatus(GameStatus.GS_END);
			gameInfo().SetResult(_scWinner,_nPoints);
		}

		/// <summary>
		/// Pauses the clock and turns off count status, so CanCountLocal refuses further requests
		/// until OnCount(true).
		/// </summary>
		public void Count()
		{
			SetTimerActive(false);
			gameInfo().SetCountStatus(false);
		}

		public void OnCount(bool bResult)
		{
			// Play resumes from the time of the last move. A refusal leaves both the clock and
			// count status off.
			if(bResult)
			{
				//continue game
				//最后一次走棋的时间继续走棋
				gameInfo().ActiveTime();
				gameInfo().SetCountStatus(true);
				SetTimerActive(true);
			}
			else
			{
				SetTimerActive(false);
			}
		}

		/// <summary>
		/// The player is marked offline with value 1. If this client is the one who dropped, the
		/// clock pauses; for the opponent it keeps running.
		/// </summary>
		public void OnOffline(long playerId,long myid)
		{
			gameInfo().setOfflineByUid(playerId,1);
			if(playerId == myid)
			{
				SetTimerActive (false);
			}
			else
			{
				SetTimerActive(true);
			}
		}

		/// <summary>
		/// Sets the player back online with value 0 and restarts timing from the last move.
		/// </summary>
		public void OnOnline(long playerId)
		{
			_game.setOfflineByUid(playerId, 0);
			gameInfo().ActiveTime();
			SetTimerActive(true);
		}

		/// <summary>
		/// Restores a game after reconnection. The game is rebuilt when requested; otherwise the
		/// pending request and pending stone are dropped. The server's action log is then replayed
		/// in order, and finally offline state, allowances and both clocks are copied from the
		/// server's game object. The clocks are set last because each replayed move resets
		/// countdowns and the next mover.
		/// </summary>
		public void OnReconn(PlayerInfo black,PlayerInfo white,GameRule rule,Game game,vector<SetPieceAction>setpieceaction,StoneColor color,bool bRbulid=false)
		{
			if(bRbulid)
			{
				BeginGame(black,white 
					,rule );
			}
			else
			{
				
				setSendingRequest(false);
				ChessData chessData = GetChessData(ChessboardType.CT_MAIN);
				// Drops the board's pending stone before the log is replayed.
				chessData._pendingPutStone.reset();
			}
			foreach(SetPieceAction setpiece in setpieceaction.arraylist)
			{
				if(setpiece.actiontype == StoneAction.ST_SETPIECE)
				{
					// Coordinates and side are packed into the server set-piece format, which
					// SetPieceRemote decodes again; the call targets the live board with no uid.
					int setPiece = ChessUtil.GetServerSetPiece(setpiece.x,setpiece.y,setpiece.side);
					SetPieceRemote(setPiece);
				}
				else if(setpiece.actiontype == StoneAction.ST_SKIPROUND)
				{
					// Log entries for passes and retractions carry a seat id, which is turned into
					// a player id for the handlers.
					uint uid = PlayerDataMgr.GetInstance().GetPlayerUinBySeatId(setpiece.seatid);
					onSkipRound(uid);
				}
				else if(setpiece.actiontype == StoneAction.ST_RETRACT)
				{
					uint uid = PlayerDataMgr.GetInstance().GetPlayerUinBySeatId(setpiece.seatid);
					OnRetractConfirm(uid,true);
				}
			}

			gameInfo().setOffline(StoneColor.SC_BLACK,game._blackTimeoutTick);
			gameInfo().setOffline(StoneColor.SC_WHITE,game._whiteTimeoutTick);
			gameInfo().setBlackOfflineTimeLeft(game._blackOfflineTimeLeft);
			gameInfo().setWhiteOfflineTimeLeft(game._whiteOfflineTimeLeft);
			gameInfo().SetDrawRemaining(game.GetDrawRemaining());
			gameInfo().SetRetractRemaining(game.GetRetractRemaining());
			gameInfo().setCountdownInfo(game._blackTimeLeft,game._blackCountdownLeft ,
				game._blackCountdownCount ,game._whiteTimeLeft  ,game._whiteCountdownLeft ,
				game._whiteCountdownCount,TimeUtil.GetTickCount());
		}
	}
}
