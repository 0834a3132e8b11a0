
/*
 * Keeps a local copy of a game record taken from another room and lets the user step through it or
 * try moves on it without losing the record. Two boards work together: _baseChessData holds the
 * record, and the inherited _chessData is the working board. SetChessbookData, fromRoom and
 * syncFromRoom fill them from a source room, StartTry merges the record into the working board and
 * switches to try mode, and EndTry restores the working board from the record. _boardOpStatus
 * carries the shared state: mode, try start round, and the active and explicit-try flags.
 */
namespace sellalia
{
    //棋谱类
    public class LocalRoom : Room
    {
        /// <summary>
        /// Written by resetGameData, syncFromRoom and both SetChessbookData overloads; StartTry and
        /// EndTry read it.
        /// </summary>
        public ChessData _baseChessData = new ChessData();  //手数控制器中的棋谱数据，游戏中只用作还原控制器中的棋局时使用

        // 构造函数
        public LocalRoom() : base()
        {

        }

        //析构函数
        ~LocalRoom()
        {
        }

        // 清除本次对局数据
        public override void resetGameData()
        {
            // The base reset runs first, then the record is rebuilt from the current game's rule
            // in two steps, preFromProto then postFromProto.
            base.resetGameData();
            var rule = _game.rule();
            _baseChessData.preFromProto(rule.boardSize(),
                                         rule.handicap(),
                                         rule.initPieces(),
                                         rule.komi(),
                                         rule.chineseRule());
            _baseChessData.postFromProto();
        }

        public virtual void fromRoom(Room pRoom, bool bFromSource = false)
        {
            // The number and check code are copied before the board data, so the room is
            // identified as the source even if the data is empty.
            _no = pRoom.no();
            _checkCode = pRoom.checkCode();
            SetChessbookData(pRoom, bFromSource);
        }

        public virtual void syncFromRoom(Room pRoom)
        {
            // The record always follows the source; the working board is updated only when the
            // status asks for a sync.
            ChessData pChessData = pRoom.GetPlayChessData();
            pChessData.Clone(ref _baseChessData);
            if (_boardOpStatus.needSyncData())
            {
                // At the last round the whole game is copied. Otherwise the view round is read
                // before the copy and passed in, so the viewer stays at the same move.
                if (_chessData.IsLastRound()) 
                {
                    pChessData.Clone(ref _chessData);
                }
                else 
                {
                    pChessData.Clone(ref _chessData, _chessData.setPieceData().GetViewRound());
                }
            }
        }

        //客户端摆子
        public override PutStoneResult PutStoneLocal(long uid, ChessboardType chessboardType, int x, int y, ref StoneColor stone, ref int pTaken)    //落到大盘上
        {
            // Set only when this call starts the try, so only this call ends it if the stone is
            // rejected.
            bool isExplicitTrying = false;
            if (!_boardOpStatus._isExplicitTrying)
            {
                isExplicitTrying = true;
                // StartTry does nothing while the status is inactive, so a stone can then land
                // with no try started.
                StartTry();
            }

            ChessData pChessData = GetChessData(chessboardType);

            PutStoneResult result = pChessData.PutStone(x, y, ref stone, ref pTaken, true, true, StoneColor.SC_NONE);
            if (result == PutStoneResult.PUTSTONE_SUCCESS)
            {
                // Clears the selected stone after a successful placement.
                _boardOpStatus._currStone = StoneColor.SC_NONE;
                if (_boardOpStatus._isExplicitTrying)
                {
                    // If the last view round is now before the try start, the start and the shown
                    // round move back to it. Example: start 30, last view 25 gives start 25.
                    int viewRound = _chessData.setPieceData().GetLastViewRound();
                    if (viewRound < _boardOpStatus._startRound)
                    {
                        _boardOpStatus._startRound = viewRound;
                        _chessboardPanelData.SetShowRound(_boardOpStatus._startRound);
                    }
                }
            }
            else if (isExplicitTrying)
            {
                // The placement failed, so the try opened above is closed and the working board
                // goes back to the record.
                EndTry();
            }
            return result;
        }

        //客户端后退
        public override bool BackwardLocal(long uid, ChessboardType chessboardType, int n)
        {
            ChessData pChessData = GetChessData(chessboardType);
            // Option 0 is passed on to Backward; the call always returns true.
            int option = 0;
            pChessData.Backward(n, option);
            return true;
        }

        //客户端前进
        public override bool ForwardLocal(long uid, ChessboardType chessboardType, int n)
        {
            ChessData pChessData = GetChessData(chessboardType);
            // Always returns true, whatever Forward does with n.
            pChessData.Forward(n);
            return true;
        }

        //到指定手数
        public bool GoTORound(long uid, ChessboardType chessboardType, int n)
        {
            ChessData pChessData = GetChessData(chessboardType);
            // Jumps straight to round n on the chosen board and always returns true.
            pChessData.GotoRound(n);
            return true;
        }

        //客户端数子：现在是只有全局数子
        public override bool JudgeSituationLocal(long uid, ChessboardType chessboardType, ref int blackPoints, ref int whitePoints, ref int totalKomi)
        {
            ChessData pChessData = GetChessData(chessboardType);
            return true;
        }

        //棋子被拿起
        public override void UnmarkCalculateLocal(ChessboardType chessboardType)
        {
            ChessData pChessData = GetChessData(chessboardType);
            // Clears the calculation marks on the chosen board.
            pChessData.boardData().UnmarkCalculate();
        }

        //点击试下按钮：设置当前停留手数为试下起始手数
        public void StartTry()
        {
            if (_boardOpStatus._active)
            {
                // In navigation mode the try starts at the round on view. In any other mode the
                // start round already stored is kept.
                if (_boardOpStatus._opType == BoardOpTypes.BOT_NAV)
                {
                    _boardOpStatus._startRound = _chessData.setPieceData().GetViewRound();
                }
                // The working board becomes the record merged up to the start round, and then
                // takes the record's branch type.
                _baseChessData.CopyMergedTo(_chessData, _boardOpStatus._startRound);
                _chessData.setPieceData()._branchtype = _baseChessData.setPieceData()._branchtype;
                _boardOpStatus._opType = BoardOpTypes.BOT_TRY;
                // All rounds are shown, counted from the start round.
                _chessboardPanelData.SetShowRound(SHOW_ROUND_TYPE.ALL_ROUND, _boardOpStatus._startRound);
                _boardOpStatus._active = true;
                _boardOpStatus._isExplicitTrying = true;
            }
        }

        //试下状态下，退出试下，返回练习前状态
        public void EndTry()
        {
            if (_boardOpStatus._active)
            {
                // The working board is restored from the record at the start round, so every try
                // move is dropped.
                _baseChessData.Clone(ref _chessData, _boardOpStatus._startRound);
                _boardOpStatus._opType = BoardOpTypes.BOT_NAV;
                _chessboardPanelData.ResetShowRound();
                _boardOpStatus._active = true;
                _boardOpStatus._isExplicitTrying = false;
            }
        }

        public void SetChessbookData(Game pGame, ChessData pChessData)
        {
            if (pGame != null)
            {
                _game = pGame;
            }
            else
            {
                // A null game resets the existing _game, so _game must already exist.
                _game.reset();
            }
            // With data, both boards get their own clones. Without it, both are reset to an empty
            // board from the game rule.
            if (pChessData != null)
            {
                pChessData.Clone(ref _baseChessData);
                pChessData.Clone(ref _chessData);
            }
            else
            {
                var rule = _game.rule();
                _baseChessData.reset(rule.boardSize(),
                                     rule.handicap(),
                                     rule.initPieces(),
                                     rule.komi(),
                                     rule.chineseRule());
                _chessData.reset(rule.boardSize(),
                                     rule.handicap(),
                                     rule.initPieces(),
                                     rule.komi(),
                                     rule.chineseRule());
            }
            _boardOpStatus._active = true;
            _boardOpStatus._opType = BoardOpTypes.BOT_NAV;
            // Navigation starts at the record's view round.
            _boardOpStatus._startRound = _baseChessData.setPieceData().GetViewRound();
        }
 
        public void SetChessbookData(Room pRoom, bool bFromSource = false)
        {
            if (pRoom == null) return;
            // The game info is cloned so changes here do not reach the source room.
            Game pGame = (Game)pRoom.gameInfo().Clone();
            ChessData pChessData;
            // With bFromSource, an explain room gives its remote data and a replaying play room
            // gives its replay record. Any other room, or a call without the flag, gives the main
            // board.
            if (bFromSource)
            {
                if (pRoom.type() == RoomType.RT_EXPLAIN)
                {
                    pChessData = pRoom.GetChessDataRemote(true);
                }
                else if (pRoom.type() == RoomType.RT_PLAY && pRoom.isReplaying())
                {
                    pChessData = ((PlayRoom)pRoom)._replayBaseChessData;
                }
                else
                {
                    pChessData = pRoom.GetChessData(ChessboardType.CT_MAIN);
                }
            }
            else
            {
                pChessData = pRoom.GetChessData(ChessboardType.CT_MAIN);
            }
            if (pGame != null)
            {
                _game = pGame;
            }
            else
            {
                _game.reset();
            }
            if (pChessData != null)
            {
                pChessData.Clone(ref _baseChessData);
                pChessData.Clone(ref _chessData);
            }
            else
            {
                var rule = _game.rule();
                _baseChessData.reset(rule.boardSize(),
                                     rule.handicap(),
                                     rule.initPieces(),
                                     rule.komi(),
                                     rule.chineseRule());
                _chessData.reset(rule.boardSize(),
                                     rule.handicap(),
                                     rule.initPieces(),
                                     rule.komi(),
                                     rule.chineseRule());
            }
            // The op status is cloned, but the panel data is used as returned, without a clone.
            _boardOpStatus = (BoardOpStatus)pRoom.GetBoardOpStatus().Clone();
            _chessboardPanelData = pRoom.getChessboardPanelData();
            _boardOpStatus._active = true;
            // A reference-book room opened from a live room starts at the source's view round and
            // shows that round first.
            if (type() == RoomType.RT_REF_BOOK && pRoom.type() == RoomType.RT_LIVE)
            {
                _boardOpStatus._startRound = pChessData.setPieceData().GetViewRound();
                _chessboardPanelData.nInitShownRound = pChessData.setPieceData().GetViewRound();
            }
        }
    }
}
