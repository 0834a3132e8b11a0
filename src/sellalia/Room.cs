/*
 * Holds one board's state: the game (rule and clocks), the single ChessData with the record and
 * position, the user's board status and the panel data. reset() clears all of it, while
 * resetGameData() rebuilds only the board, from the game's current rule. Board operations reach
 * the position through GetChessData or GetChessDataRemote, which here both return the same
 * _chessData, so a derived room can redirect them per board type or source. The Can* checks refuse
 * by default, except navigation and judging. CountDown reads the side to move from _chessData and
 * runs that side's clock in _game.
 */
namespace sellalia
{
    /// <summary>
    /// A room with one board: the game (rule, players, clocks), the board's record and position
    /// (ChessData), what the user is doing on it (BoardOpStatus) and what the panel shows. The
    /// checks (Can*) refuse by default; each kind of room says what it allows.
    /// </summary>
    public class Room
    {
        /// <summary>
        /// The Game and ChessData objects are created once and only cleared later, so callers may
        /// keep references to them across reset().
        /// </summary>
        protected Game _game = new Game();
        protected ChessData _chessData = new ChessData();
        /// <summary>
        /// reset() and resetGameData() replace these two objects, so a reference kept from an
        /// earlier call no longer reaches the room's current status.
        /// </summary>
        protected BoardOpStatus _boardOpStatus = new BoardOpStatus();
        protected ChessboardPanelData _chessboardPanelData = new ChessboardPanelData();
        protected int _no;
        /// <summary>
        /// Only read through checkCode(); nothing here sets it except reset(), which sets it to 0.
        /// </summary>
        protected int _checkCode;
        protected long _ownerId;
        protected bool _sendingRequest;
        protected bool _sendSetPieceRequest;
        protected bool _timerActive;
        protected bool _isPutStone;
        /// <summary>
        /// The player recorded by OnSkipSetPiece; 0 after ClearSkipSetPiece or reset().
        /// </summary>
        protected long _skipSetPieceUid;
        protected CalcSteps _calcStep = CalcSteps.CalcStep_NotYet;
        /// <summary>
        /// Holds the result of the latest CountDown call: the side whose clock ran out on that
        /// tick, else SC_NONE.
        /// </summary>
        protected StoneColor _overtimeSide = StoneColor.SC_NONE;
        /// <summary>
        /// reset() and resetGameData() leave this value as it is.
        /// </summary>
        protected tagCheckSyn _checkSyn;

        public Room()
        {
        }

        /// <summary>The game and the board are cleared in place, so references to them stay valid.</summary>
        public virtual void reset()
        {
            _game.reset();
            // Back to a blank 19x19 board: no handicap, no initial stones, komi 0 and the
            // Chinese-rule flag off, in the argument order that resetGameData uses.
            _chessData.reset(BoardSize.BS_19, 0, null, 0, false);
            // New objects rather than cleared ones, unlike _game and _chessData above.
            _boardOpStatus = new BoardOpStatus();
            _chessboardPanelData = new ChessboardPanelData();
            _no = 0;
            _checkCode = 0;
            _ownerId = 0;
            _sendingRequest = false;
            _sendSetPieceRequest = false;
            _timerActive = false;
            _isPutStone = false;
            _skipSetPieceUid = 0;
            _calcStep = CalcSteps.CalcStep_NotYet;
            _overtimeSide = StoneColor.SC_NONE;
        }

        /// <summary>Clears the game's record: an empty board of the current rule.</summary>
        public virtual void resetGameData()
        {
            // The board is built from the rule currently in _game, so a new rule must be set
            // before this call for its size, handicap, initial stones and komi to apply.
            GameRule rule = _game.rule();
            _chessData.reset(rule.boardSize(), rule.handicap(), rule.initPieces(), rule.komi(), rule.chineseRule());
            _boardOpStatus = new BoardOpStatus();
            // The panel object is kept here and only its shown round is reset; reset() replaces
            // the panel object instead.
            _chessboardPanelData.ResetShowRound();
            _calcStep = CalcSteps.CalcStep_NotYet;
            _overtimeSide = StoneColor.SC_NONE;
        }

        public virtual RoomType type() { return RoomType.RT_UNKNOWN; }
        public virtual RoomViewType viewType() { return RoomViewType.RVT_WATCH; }
        public virtual RoomStatus Status() { return RoomStatus.RS_UNKNOWN; }
        public virtual RoomExitType canExit() { return RoomExitType.RET_CAN; }
        public int no() { return _no; }
        public void setNo(int value) { _no = value; }
        public int checkCode() { return _checkCode; }
        public long ownerId() { return _ownerId; }
        public void setOwnerId(long value) { _ownerId = value; }
        public Game gameInfo() { return _game; }
        public BoardOpStatus GetBoardOpStatus() { return _boardOpStatus; }
        public ChessboardPanelData getChessboardPanelData() { return _chessboardPanelData; }
        public tagCheckSyn GetCheckSyn() { return _checkSyn; }
        public void SetCheckSyn(tagCheckSyn value) { _checkSyn = value; }

        /// <summary>
        /// The board type and source are ignored here; every board request lands on the one
        /// _chessData. GetPlayChessData is not virtual, so it always returns this room's own board.
        /// </summary>
        public virtual ChessData GetChessData(ChessboardType type) { return _chessData; }
        public virtual ChessData GetChessDataRemote(bool fromSource) { return _chessData; }
        public ChessData GetPlayChessData() { return _chessData; }

        public virtual long inviter() { return 0; }
        public virtual void setInviter(long value) { }
        public virtual long invitee() { return 0; }
        public virtual void setInvitee(long value) { }
        public virtual bool isOtherResponseReceiver(long playerId, long senderUid = 0) { return false; }

        public virtual bool isPlaying() { return false; }
        public virtual bool isReplaying() { return false; }
        public virtual bool isBoardcasting() { return false; }
        /// <summary>
        /// True only when both hold: the room reports type RT_EXPLAIN and the board status is
        /// active.
        /// </summary>
        public virtual bool isExplaining() { return type() == RoomType.RT_EXPLAIN && _boardOpStatus._active; }
        public virtual bool IsSupportRVMode() { return type() == RoomType.RT_LIVE; }
        public virtual ReferencePointType GetRefPointType() { return _boardOpStatus.getExplainRefPoint(); }

        // request and timer states
        public void setSendingRequest(bool value) { _sendingRequest = value; }
        public bool isSendingRequest() { return _sendingRequest; }
        public void SetSendSetPieceRequest(bool value) { _sendSetPieceRequest = value; }
        public bool IsSendSetPieceRequest() { return _sendSetPieceRequest; }
        /// <summary>Set while a stone placed here waits for the server's echo.</summary>
        public void PutStone(bool value) { _isPutStone = value; }
        public bool IsPutStone() { return _isPutStone; }
        public void OnSkipSetPiece(long playerId) { _skipSetPieceUid = playerId; }
        public void ClearSkipSetPiece() { _skipSetPieceUid = 0; }
        public virtual bool TimerActive() { return _timerActive; }
        public virtual void SetTimerActive(bool active) { _timerActive = active; }
        /// <summary>
        /// Only these four results count as errors; SPT_NAVIGATE or SPT_CHESS, for example, return
        /// false.
        /// </summary>
        public bool isErrorSetPutType(SetPutType type)
        {
            return type == SetPutType.SPT_INVALID || type == SetPutType.SPT_INVALID_SKIP_ROUND
                || type == SetPutType.SPT_INVALID_RETRACT || type == SetPutType.SPT_INVALID_APPLY_CALC;
        }

        // clocks
        /// <summary>The side that just moved gets a full byo-yomi period again.</summary>
        public void LocalResetCountdownTime(StoneColor color) { _game.ResetCountdownTime(color); }
        public void SetNextMove(StoneColor next, long tick) { _game.SetNextMove(next, tick); }
        /// <summary>The clock of the side to move runs; running out marks that side as over time.</summary>
        public void CountDown()
        {
            // The side to move is read from the board, not stored, so the right clock runs as soon
            // as a move changes the board.
            StoneColor side = _chessData.currStone();
            // Rewritten on every tick: if Black's clock reports running out, _overtimeSide becomes
            // Black, and a later tick that returns false sets it back to SC_NONE.
            _overtimeSide = _game.CountDown(side, TimeUtil.GetTickCount()) ? side : StoneColor.SC_NONE;
        }
        /// <summary>The clock of the side to move runs; the server decides about time-outs.</summary>
        public void CountDownNotAuto()
        {
            // The result of _game.CountDown is dropped, so _overtimeSide keeps whatever value it
            // had.
            _game.CountDown(_chessData.currStone(), TimeUtil.GetTickCount());
        }

        // checks; refused unless the room allows
        public virtual SetPutType CanSetPutLocal(long playerId, ChessboardType chessboardType) { return SetPutType.SPT_INVALID; }
        /// <summary>
        /// Navigation and judging are allowed by default (SPT_NAVIGATE and SPT_CHESS); every other
        /// local check here returns SPT_INVALID.
        /// </summary>
        public virtual SetPutType CanNavChessDataLocal(long playerId, ChessboardType chessboardType) { return SetPutType.SPT_NAVIGATE; }
        public virtual SetPutType CanRetractLocal(long playerId, ChessboardType chessboardType = ChessboardType.CT_MAIN) { return SetPutType.SPT_INVALID; }
        public virtual bool CanRetractRemote(long playerId, bool fromSource) { return false; }
        public virtual SetPutType CanSkipRoundLocal(long playerId, ChessboardType chessboardType) { return SetPutType.SPT_INVALID; }
        public virtual bool CanSkipRoundRemote(long playerId, bool fromSource) { return false; }
        public virtual SetPutType CanJudgeSituationLocal(long playerId, ChessboardType chessboardType) { return SetPutType.SPT_CHESS; }
        public virtual SetPutType CanCalculateLocal(long playerId) { return SetPutType.SPT_INVALID; }
        public virtual SetPutType CanGiveUpLocal(long playerId) { return SetPutType.SPT_INVALID; }
        public virtual SetPutType CanDrawLocal(long playerId) { return SetPutType.SPT_INVALID; }
        public virtual SetPutType CanEditPrisonerLocal(long playerId) { return SetPutType.SPT_INVALID; }
        public virtual SetPutType CanResearchLocal(long playerId) { return SetPutType.SPT_INVALID; }
        public virtual SetPutType CanBeginReplayLocal(long playerId) { return SetPutType.SPT_INVALID; }
        public virtual SetPutType CanEndReplayLocal(long playerId) { return SetPutType.SPT_INVALID; }
        public virtual SetPutType CanBeginExplainTryLocal(long playerId) { return SetPutType.SPT_INVALID; }
        public virtual SetPutType CanEndExplainTryLocal(long playerId) { return SetPutType.SPT_INVALID; }
        public virtual SetPutType CanSetInputRefPointLocal(long playerId, ChessboardType chessboardType) { return SetPutType.SPT_INVALID; }
        public virtual SetPutType CanAddCommentLocal(long playerId) { return SetPutType.SPT_INVALID; }

        // board operations
        /// <summary>Plays a stone on the board of the given type.</summary>
        public virtual PutStoneResult PutStoneLocal(long uid, ChessboardType chessboardType, int x, int y, ref StoneColor stone, ref int pTaken)
        {
            // stone and pTaken are passed by ref, so the ChessData call can write back into the
            // caller's variables; the board is chosen by GetChessData, so an override there
            // changes which board takes the stone.
            return GetChessData(chessboardType).PutStone(x, y, ref stone, ref pTaken, true, true);
        }
        public virtual bool BackwardLocal(long uid, ChessboardType chessboardType, int n) { return GetChessData(chessboardType).Backward(n); }
        public virtual bool ForwardLocal(long uid, ChessboardType chessboardType, int n) { return GetChessData(chessboardType).Forward(n); }
        /// <summary>Counts the board as it is marked: area, prisoners and komi.</summary>
        public virtual bool JudgeSituationLocal(long uid, ChessboardType chessboardType, ref int blackPoints, ref int whitePoints, ref int totalKomi)
        {
            // ManualCalculate writes the three totals into the caller's variables; this method
            // returns true whatever it finds.
            GetChessData(chessboardType).boardData().ManualCalculate(ref blackPoints, ref whitePoints, ref totalKomi);
            return true;
        }
        /// <summary>
        /// Clears the marks that JudgeSituationLocal counted with, on the same board type.
        /// </summary>
        public virtual void UnmarkCalculateLocal(ChessboardType chessboardType) { GetChessData(chessboardType).boardData().UnmarkCalculate(); }
        public virtual PutStoneResult PutStoneRemote(int x, int y, StoneColor color, ref int taken, bool fromSource = false, int cutToRound = 0)
        {
            // fromSource chooses the board through GetChessDataRemote; cutToRound is passed on
            // unchanged to the ChessData call.
            return GetChessDataRemote(fromSource).PutStoneRemote(x, y, color, ref taken, cutToRound);
        }
        /// <summary>
        /// The same path as PutStoneRemote, but piece holds a sequence of moves in one call.
        /// </summary>
        public virtual PutStoneResult PutSequenceRemote(vector<int> piece, StoneColor color, ref int taken, bool fromSource, int cutToRound)
        {
            return GetChessDataRemote(fromSource).PutSequenceRemote(piece, color, ref taken, cutToRound);
        }

        // replay and explanation
        public virtual void BeginReplayRemote(long playerId) { }
        public virtual void EndReplayRemote(long playerId) { }
        public virtual void BeginExplainTryRemote(long playerId, bool prePut, int remoteRound = 0) { }
        public virtual void EndExplainTryRemote(long playerId) { }
        public virtual PutStoneResult ReplayPutStoneLocal(long playerId, ChessboardType chessboardType, int x, int y, ref StoneColor stonePut, ref int pTaken) { return PutStoneResult.PUTSTONE_INVALID; }
        public virtual bool ReplayAddRefPointLocal(long playerId, ChessboardType chessboardType, int x, int y, int round = -1) { return false; }
        public virtual bool ReplayAddRefPointRemote(long playerId, int round, int x, int y, ReferencePointType refPointType)
        {
            // Always written to the main board, whatever board the user is viewing; round goes
            // last in the ChessData call.
            GetChessData(ChessboardType.CT_MAIN).SetReferencePoint(x, y, refPointType, round);
            return true;
        }
        public virtual bool GotoRoundRemote(int round) { return GetChessData(ChessboardType.CT_MAIN).GotoRound(round); }
        /// <summary>
        /// Only stores the chosen mark type in the board status; chessboardType is ignored here.
        /// </summary>
        public virtual void SetInputRefPointLocal(ChessboardType chessboardType, int refPointType) { _boardOpStatus.setExplainTypeIndex(refPointType); }

        // commentary (RV) mode: only rooms that support it keep its state
        public virtual bool IsRVModeOpened() { return false; }
        public virtual bool SetRVModeOpenStatus(bool bOpened) { return false; }
        public virtual bool Viewer_IsRVModeExplainOpened() { return false; }
        public virtual bool Viewer_SetRVModeExplainOpenStatus(bool bOpened) { return false; }
        public virtual bool Viewer_SetRVModeExplainStartRound(int nRound) { return false; }
        public virtual bool Viewer_SetRVModeExplainNaviRound(int nRound) { return false; }
        public virtual bool Viewer_SetRVModeNotExplainNaviRound(int nRound) { return false; }
        public virtual bool Viewer_IsRVModeListenVoiceOpened() { return false; }
        public virtual bool Viewer_SetRVModeListenVoiceOpenStatus(bool bOpened) { return false; }
        public virtual bool Viewer_IsRVModeWatchChessOpened() { return false; }
        public virtual bool Viewer_SetRVModeWatchChessOpenStatus(bool bOpened) { return false; }
        public virtual bool IsCurrentShowRVMode() { return false; }
        public virtual bool SetCurrentShowRVModeStatus(bool bShow) { return false; }
        public virtual ChessData GetRVModeChessData() { return null; }
        public virtual void RVModeSetPieceFromProto(proto.GameDataSetPieceResponse proto) { }
        public virtual bool Viewer_RVModeBeginExplainTryRemote(int remoteRound) { return false; }
        public virtual bool Viewer_RVModeEndExplainTryRemote(int remoteRound) { return false; }
        public virtual bool Viewer_RVModeDoNotExplainGotoRoundEvent() { return false; }
        public virtual bool Viewer_RVModeDoExplainingGotoRoundEvent() { return false; }
        public virtual bool Viewer_RVModeDoWatchChessOpenEvent() { return false; }
        public virtual bool Viewer_RVModeDoWatchChessCloseEvent() { return false; }
        public virtual bool RVModeShowLiveChessDataBoard(int nRound) { return false; }
        public virtual PutStoneResult Viewer_HandleOperatorExplainSetPieceResponse(int x, int y, StoneColor color, ref int taken, int cutToRound) { return PutStoneResult.PUTSTONE_INVALID; }
    }
}
