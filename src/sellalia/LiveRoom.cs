/*
 * Runs the client side of a live broadcast Go room on top of RemoteRoom, for explainers, operators
 * and viewers. The Can… checks return a SetPutType verdict for each local action, and the
 * On…/…Remote handlers apply server responses to the chess data, the Game record and the countdown
 * timer. InitRoom builds two players and a rule and calls BeginGame, which first clears all room
 * state with reset and then loads the game through fromProto. Local actions are refused while
 * _sendingRequest is set, and the response handlers clear it. A second ChessData holds the
 * explainer's branch in RV mode, and the viewer-side switches decide which board is shown.
 */
using UnityEngine;

namespace sellalia
{
    /// <summary>
    /// Live room: the explainer is the one who places stones, retracts and skips, and every
    /// accepted action is marked SPT_BOARDCAST so that the change is sent to the room and not
    /// played as a personal move.
    /// </summary>
    public class LiveRoom : RemoteRoom
    {
        public LiveRoom()
        {
        }

        ~LiveRoom()
        {
        }

        /// <summary>
        /// Calls base.reset first and then clears every RV-mode flag and round counter. It replaces
        /// the branch ChessData with a new, empty instance and resets the SimulateSetPiece
        /// singleton, so no explainer branch or simulated move survives into the next game.
        /// BeginGame calls this before anything else.
        /// </summary>
        public override void reset()
        {
            base.reset();
            m_bRVModeListenVoiceOpened = false;
            m_bRVModeWatchChessOpened = false;

            m_bRVModeOpened = false;
            m_bRVModeExplainOpened = false;
            m_nOperatorExplainStartRound = 0;
            m_nOperatorExplainNaviRound = 0;
            m_nOperatorNotExplainNaviRound = 0;
            m_bCurrentShowRVMode = false;
            m_bOperatorHaveSendingRequest = false;
            m_clsRVModeChessData = new ChessData();

            SimulateSetPiece.Instance.reset();
        }

        //跟进直播走~~~~~~~~~~~~~~~~~~Begin
        public override RoomType type() { return RoomType.RT_LIVE; }
        /// <summary>
        /// Explaining is allowed in every live room unless a subclass overrides this.
        /// </summary>
        public virtual bool CanExplain() { return true; }

        /// <summary>
        /// Folds the detailed game status into the four room states. For example, GS_LAYOUT,
        /// GS_MIDGAME and GS_BEFORE_END all report RS_PROGRESSING, and any status not listed gives
        /// RS_UNKNOWN.
        /// </summary>
        public override RoomStatus Status()
        {
            switch (_game.status())
            {
                case GameStatus.GS_PREPARE:
                    return RoomStatus.RS_PREPARE;
                case GameStatus.GS_LAYOUT:
                case GameStatus.GS_MIDGAME:
                case GameStatus.GS_BEFORE_END:
                    return RoomStatus.RS_PROGRESSING;
                case GameStatus.GS_END:
                    return RoomStatus.RS_END;
                default:
                    return RoomStatus.RS_UNKNOWN;
            }
        }

        public override RoomExitType canExit() { return RoomExitType.RET_CAN; }
        /// <summary>
        /// Anything other than GS_END counts as playing, including GS_PREPARE.
        /// </summary>
        public override bool isPlaying() { return _game.status() != GameStatus.GS_END; }
        /// <summary>
        /// Always true in this class, so CanRetractRemote and CanSkipRoundRemote both pass, and the
        /// replay check in the GameTime overload of SetPieceRemote takes its first branch.
        /// </summary>
        public override bool isBoardcasting() { return true; }

        /// <summary>
        /// Only the explainer may place a stone, and only while the game is in progress and no
        /// request is in flight. In that case the move is broadcast. Everyone else, and every
        /// attempt made while waiting for a response, gets SPT_INVALID.
        /// </summary>
        public override SetPutType CanSetPutLocal(long playerId, ChessboardType chessboardType)
        {
            if (_sendingRequest)
            {
                return SetPutType.SPT_INVALID;
            }

            if (_game.isInGame() && _game.isExplainer(playerId))
            {
                return SetPutType.SPT_BOARDCAST;
            }

            return SetPutType.SPT_INVALID;
        }

        /// <summary>
        /// Viewers and operators may browse the record at any time. Unlike the other checks, this
        /// one ignores _sendingRequest because browsing sends nothing.
        /// </summary>
        public override SetPutType CanNavChessDataLocal(long playerId, ChessboardType chessboardType)
        {
            if (_game.isViewer(playerId) || _game.isOperator(playerId))
            {
                return SetPutType.SPT_NAVIGATE;
            }
            return SetPutType.SPT_INVALID;
        }

        /// <summary>
        /// Uses the same rule as placing a stone: the explainer, in game, and with no pending
        /// request. Retract reads this result to choose its branch.
        /// </summary>
        public override SetPutType CanRetractLocal(long playerId, ChessboardType chessboardType)
        {
            if (_sendingRequest)
            {
                return SetPutType.SPT_INVALID;
            }

            if (_game.isInGame() && _game.isExplainer(playerId))
            {
                return SetPutType.SPT_BOARDCAST;
            }
            return SetPutType.SPT_INVALID;
        }

        //悔棋
        public override bool CanRetractRemote(long playerId, bool fromSource)
        {
            if (isBoardcasting())
            {
                return true;
            }
            return false;

        }

        /// <summary>
        /// Uses the same gate as placing and retracting: the explainer, in game, and with no
        /// request pending.
        /// </summary>
        public override SetPutType CanSkipRoundLocal(long playerId, ChessboardType chessboardType)
        {
            if (_sendingRequest)
            {
                return SetPutType.SPT_INVALID;
            }

            if (_game.isInGame() && _game.isExplainer(playerId))
            {
                return SetPutType.SPT_BOARDCAST;
            }

            return SetPutType.SPT_INVALID;
        }

        //弃一手
        public override bool CanSkipRoundRemote(long playerId, bool fromSource)
        {
            if (isBoardcasting())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Any user may ask for a situation judgement, whatever their role. It is treated as a
        /// chess action, not a broadcast.
        /// </summary>
        public override SetPutType CanJudgeSituationLocal(long playerId, ChessboardType chessboardType)
        {
            return SetPutType.SPT_CHESS;
        }

        /// <summary>
        /// Only viewers may open research, and they are not blocked by a pending request.
        /// </summary>
        public override SetPutType CanResearchLocal(long playerId)
        {
            if (_game.isViewer(playerId))
            {
                return SetPutType.SPT_BOARDCAST;
            }
            return SetPutType.SPT_INVALID;
        }

        /// <summary>
        /// Only the operator may add comments, and not while a request is pending.
        /// </summary>
        public override SetPutType CanAddCommentLocal(long playerId)
        {
            if (_sendingRequest)
            {
                return SetPutType.SPT_INVALID;
            }

            if (_game.isOperator(playerId))
            {
                return SetPutType.SPT_BOARDCAST;
            }


            return SetPutType.SPT_INVALID;
        }

        /// <summary>
        /// Reference branches are operator-only. Unlike comments, they do not check for a pending
        /// request.
        /// </summary>
        public SetPutType CanAddRefBranch(long playerId)
        {
            if (_game.isOperator(playerId))
            {
                return SetPutType.SPT_BOARDCAST;
            }

            return SetPutType.SPT_INVALID;
        }

        public SetPutType CanDelRefBranch(long playerId)
        {
            if (_game.isOperator(playerId))
            {
                return SetPutType.SPT_BOARDCAST;
            }

            return SetPutType.SPT_INVALID;
        }

        /// <summary>
        /// Places the stone straight on the chess data for the board type. In this class
        /// GetChessData always returns the main record, so chessboardType does not change which
        /// board is used. The two true flags are passed through unchanged to ChessData.PutStone.
        /// </summary>
        public override PutStoneResult PutStoneLocal(long uid, ChessboardType chessboardType, int x, int y, ref StoneColor stone, ref int pTaken)
        {
            ChessData theChessData = GetChessData(chessboardType);
            PutStoneResult result = theChessData.PutStone(x, y, ref stone, ref pTaken, true, true);
            return result;
        }

        /// <summary>
        /// Applies a server set-piece response. nSetPiece is the packed move that
        /// ChessUtil.ParseServerSetPiece turns into x, y and colour. bFromSource marks data coming
        /// from the source rather than an answer to this client's own request: in that case the
        /// pending-request flag and the local countdown are left alone.
        /// </summary>
        public virtual void SetPieceRemote(int nSetPiece, long nUid = 0, bool bFromSource = false, int nCutToRpund = 0)
        {
            // NetErrorCode.NEC_SET_PIECE_ILLEGAL、NEC_INVALID_REQUEST、NEC_INVALID_USER认为是已落子的响应
            NetErrorCode nErrResult = NetErrorCode.NEC_SUCCESS;   //无重载AsyncCall函数时用

            // nErrResult is fixed to NEC_SUCCESS just above, so the NEC_SUCCESS case below is the
            // one taken.
            int nAnyData = nSetPiece;   //无重载AsyncCall函数时用
            bool fromSource = bFromSource;
            int nCutRound = nCutToRpund;

            // Clears the request state before the board changes, so that the Can… checks accept
            // new actions once this response is handled.
            SetSendSetPieceRequest(false);
            if (!fromSource)
            {
                setSendingRequest(false);    //发送数据完成，于是还原
            }

            // Marks both sides as continuing and drops any pending skip marker, because a stone
            // being placed ends a run of passes.
            gameInfo().SetAllContineStatus(true);
            ClearSkipSetPiece();    //非skip

            switch (nErrResult)
            {
                case NetErrorCode.NEC_INVALID_USER:
                case NetErrorCode.NEC_INVALID_REQUEST:
                case NetErrorCode.NEC_SET_PIECE_ILLEGAL:
                    break;
                case NetErrorCode.NEC_SUCCESS:
                    //正常落子。
                    int setPutType = 0;
                    PutStone(false);

                    int setX = 0;           //来自服务器的解析位置和颜色
                    int setY = 0;
                    StoneColor stone = StoneColor.SC_NONE;
                    StoneColor nextStone = StoneColor.SC_NONE;
                    int nOut = 0;

                    // Unlike the GameTime overload, no replay check assigns setPutType before this
                    // test.
                    if (setPutType != (int)SetPutType.SPT_REPLAY)
                    {
                        ChessUtil.ParseServerSetPiece(nAnyData, ref setX, ref setY, ref stone);

                        // The turn passes to the opposite colour. Any colour that is not black,
                        // including SC_NONE, makes black the next to move.
                        nextStone = stone == StoneColor.SC_BLACK ? StoneColor.SC_WHITE : StoneColor.SC_BLACK;

                        PutStoneRemote(setX, setY, stone, ref nOut, fromSource, nCutRound);

                        if (!fromSource)
                        {
                            // Only this client's own confirmed move resets the mover's countdown.
                            // Moves relayed from the source keep the clocks as they are.
                            LocalResetCountdownTime(stone);
                        }

                        // Starts the next colour's clock from the current tick and restarts the
                        // timer. TimerActive still reports false unless the game is in progress.
                        SetNextMove(nextStone, TimeUtil.GetTickCount());
                        SetTimerActive(true);
                    }
                    break;
            }
        }

        //添加countdown时间
        public virtual void SetPieceRemote(int nSetPiece, GameTime gametime, long nUid = 0, bool bFromSource = false, int nCutToRpund = 0)
        {
            // NetErrorCode.NEC_SET_PIECE_ILLEGAL、NEC_INVALID_REQUEST、NEC_INVALID_USER认为是已落子的响应
            NetErrorCode nErrResult = NetErrorCode.NEC_SUCCESS;   //无重载AsyncCall函数时用

            int nAnyData = nSetPiece;   //无重载AsyncCall函数时用
            long playerId = nUid;
            bool fromSource = bFromSource;
            int nCutRound = nCutToRpund;

            SetSendSetPieceRequest(false);
            if (!fromSource)
            {
                setSendingRequest(false);    //发送数据完成，于是还原
            }

            gameInfo().SetAllContineStatus(true);
            ClearSkipSetPiece();    //非skip

            switch (nErrResult)
            {
                case NetErrorCode.NEC_INVALID_USER:
                case NetErrorCode.NEC_INVALID_REQUEST:
                case NetErrorCode.NEC_SET_PIECE_ILLEGAL:
                    break;
                case NetErrorCode.NEC_SUCCESS:
                    //正常落子。
                    int setPutType = 0;
                    // && binds tighter than ||, so the test reads: broadcasting, or explaining
                    // with a stone placed, or replaying with a stone placed. isBoardcasting
                    // returns true in this class, so the inner check always runs.
                    if (isBoardcasting() || (isExplaining() && IsPutStone() || isReplaying() && IsPutStone()))
                    {
                        // If the local player may place stones, or the move belongs to the local
                        // player, and the response is not from the source, the move is marked
                        // SPT_REPLAY. The parse-and-place block below is then skipped, and the
                        // board and clocks are not touched by this response.
                        if (CanSetPutLocal(Player.thePlayer.id(), ChessboardType.CT_MAIN) != SetPutType.SPT_INVALID ||
                            playerId == Player.thePlayer.id())
                        {
                            if (!fromSource)
                            {
                                setPutType = (int)SetPutType.SPT_REPLAY;
                            }
                        }
                    }

                    // The replay test above reads IsPutStone before this call runs, so the order
                    // of these two steps matters.
                    PutStone(false);

                    int setX = 0;           //来自服务器的解析位置和颜色
                    int setY = 0;
                    StoneColor stone = StoneColor.SC_NONE;
                    StoneColor nextStone = StoneColor.SC_NONE;

                    int nOut = 0;

                    if (setPutType != (int)SetPutType.SPT_REPLAY)
                    {
                        ChessUtil.ParseServerSetPiece(nAnyData, ref setX, ref setY, ref stone);

                        nextStone = stone == StoneColor.SC_BLACK ? StoneColor.SC_WHITE : StoneColor.SC_BLACK;

                        PutStoneRemote(setX, setY, stone, ref nOut, fromSource, nCutRound);

                        if (!fromSource)
                        {
                            LocalResetCountdownTime(stone);
                        }

                        SetNextMove(nextStone, TimeUtil.GetTickCount());
                        // Overwrites the mover's time left, countdown left and countdown count
                        // with the server's values. The local countdown reset above is replaced by
                        // the server's numbers.
                        _game.SetNextMove(stone, gametime.TimeLeft, gametime.CountdownLeft, gametime.CountdownCount, TimeUtil.GetTickCount());
                        SetTimerActive(true);
                    }
                    break;
            }
        }

        /// <summary>
        /// Only an SPT_CHESS verdict with retracts remaining does any work here. It marks a request
        /// as in flight, stops the clock and pauses the continue status until OnRetractConfirm or
        /// OnRetract. In this class CanRetractLocal returns only SPT_BOARDCAST or SPT_INVALID, so
        /// that branch is reached only through an override. The verdict is returned in every case
        /// for the caller to act on.
        /// </summary>
        public virtual SetPutType Retract(long playerId, ChessboardType chessboardType = ChessboardType.CT_MAIN)
        {
            SetPutType setPutType = CanRetractLocal(playerId, chessboardType); 
            if (setPutType == SetPutType.SPT_CHESS)
            {
                int nret = gameInfo().GetRetractRemaining();
                if (nret > 0)
                {
                    setSendingRequest(true);
                    SetTimerActive(false);
                    gameInfo().SetContineStatus(false);
                }
            }
            else if (setPutType == SetPutType.SPT_BOARDCAST || setPutType == SetPutType.SPT_EXPLAIN ||
                setPutType == SetPutType.SPT_REPLAY || setPutType == SetPutType.SPT_RESEARCH)
            {

            }
            else if (setPutType == SetPutType.SPT_INVALID_RETRACT)
            { 
            }

            return setPutType;
        }

        /// <summary>
        /// Stops the clock and sets the continue status back to true, undoing the pause made by
        /// Retract.
        /// </summary>
        public virtual void OnRetract()
        {
            SetTimerActive(false);
            gameInfo().SetContineStatus(true);
        }

        /// <summary>
        /// Handles the retract response. fromSource is fixed to false, so the pending-request flag
        /// is always cleared. If the retract is allowed and bRetract is true, one move is removed
        /// from the record and both colours' countdowns are reset. Either way the turn is given to
        /// whoever is to move on the resulting board, and the timer restarts.
        /// </summary>
        public virtual void OnRetractConfirm(long PlayerId, bool bRetract=true)
        {
            // NetErrorCode.NEC_SET_PIECE_ILLEGAL、NEC_INVALID_REQUEST、NEC_INVALID_USER认为是已落子的响应
            NetErrorCode nErrResult = NetErrorCode.NEC_SUCCESS;   //无重载AsyncCall函数时用
            long playerId = PlayerId;               //无重载AsyncCall函数时用
            bool fromSource = false;

            if (!fromSource)
            {
                setSendingRequest(false);    //发送数据完成，于是还原
            }

            if (nErrResult == NetErrorCode.NEC_SUCCESS)
            {
                if (CanRetractRemote(playerId, fromSource)&& bRetract!=false)
                {
                    ChessData theChessData = GetChessDataRemote(fromSource);
                    theChessData.UnputStoneRemote(1);

                    if (!fromSource)
                    {
                        LocalResetCountdownTime(StoneColor.SC_BLACK);
                        LocalResetCountdownTime(StoneColor.SC_WHITE);
                    }


                    // The next mover is read from the board after the undo, not worked out by
                    // flipping colours. This keeps it correct even when the removed move was a
                    // pass.
                    StoneColor currStone = GetChessDataRemote(fromSource).GetPieceData().CurrStone();
                    
                    SetNextMove(currStone, TimeUtil.GetTickCount());   //来自源
                    SetTimerActive(true);                                   //无论是自己断线走了一手棋，还是重新连上走了一手棋
                }
                else
                {
                    StoneColor currStone = GetChessDataRemote(fromSource).GetPieceData().CurrStone();

                    SetNextMove(currStone, TimeUtil.GetTickCount());  //来自源
                    SetTimerActive(true);                                   //无论是自己断线走了一手棋，还是重新连上走了一手棋
                }
            }
        }

        /// <summary>
        /// Works the same way as Retract. Only an SPT_CHESS verdict reads the skip budget, and the
        /// verdict is returned unchanged for the caller to act on.
        /// </summary>
        public virtual SetPutType SkipRound(long playerId, ChessboardType chessboardType = ChessboardType.CT_MAIN)
        {
            SetPutType setPutType = CanSkipRoundLocal(playerId, chessboardType);
            if (setPutType == SetPutType.SPT_CHESS)
            {
                int nret = gameInfo().GetSkipRemaining();
                if (nret > 0){ }
            }
            else if (setPutType == SetPutType.SPT_BOARDCAST || setPutType == SetPutType.SPT_EXPLAIN ||
                setPutType == SetPutType.SPT_REPLAY || setPutType == SetPutType.SPT_RESEARCH)
            {
            }
            else if (setPutType == SetPutType.SPT_INVALID_SKIP_ROUND)
            { }

            return setPutType;
        }

        /// <summary>
        /// Handles the skip response. OnSkipSetPiece records the pass before the remote check runs.
        /// The remote check then applies the pass to the record and resets both clocks. The turn
        /// and timer update at the end runs on every path, including error results.
        /// </summary>
        public virtual void onSkipRound(long PlayerId)
        {
            // NetErrorCode.NEC_SET_PIECE_ILLEGAL、NEC_INVALID_REQUEST、NEC_INVALID_USER认为是已落子的响应
            NetErrorCode nErrResult = NetErrorCode.NEC_SUCCESS;   //无重载AsyncCall函数时用
            long playerId = PlayerId;               //无重载AsyncCall函数时用
            bool fromSource = false;

            if (!fromSource)
            {
                setSendingRequest(false);    //发送数据完成，于是还原
            }

            if (nErrResult == NetErrorCode.NEC_SUCCESS)
            {
                OnSkipSetPiece(playerId);
                if (CanSkipRoundRemote(playerId, fromSource))
                {
                    ChessData theChessData = GetChessDataRemote(fromSource);
                    theChessData.SkipRoundRemote();

                    if (!fromSource)
                    {
                        LocalResetCountdownTime(StoneColor.SC_BLACK);
                        LocalResetCountdownTime(StoneColor.SC_WHITE);
                    }
                }
            }
            else if (nErrResult == NetErrorCode.NEC_SKIP_SET_PIECE_LIMITED)
            {
            }

            // The next mover is read from the board, so after a pass it is the colour whose turn
            // the record now shows.
            StoneColor currStone = GetChessDataRemote(fromSource).GetPieceData().CurrStone();
            SetNextMove(currStone, TimeUtil.GetTickCount());
            SetTimerActive(true);
        }

        /// <summary>
        /// Ends the game on a successful result. It stops the clock, sets GS_END and stores the
        /// winner and points. After this, isPlaying returns false and Status returns RS_END.
        /// </summary>
        public void onGameResult(StoneColor scWinner, int nPoints)
        {
            NetErrorCode nErrResult = NetErrorCode.NEC_SUCCESS;   //无重载AsyncCall函数时用
            StoneColor WinnerColor = scWinner;                    //无重载AsyncCall函数时用
            int nResultPoints = nPoints;                          //无重载AsyncCall函数时用

            setSendingRequest(false);

            if (nErrResult != NetErrorCode.NEC_SUCCESS)
            {
                return;
            }

            SetTimerActive(false);
            gameInfo().setStatus(GameStatus.GS_END);
            gameInfo().SetResult(WinnerColor, nResultPoints);
        }

        /// <summary>
        /// Starts a count: the clock stops and the count status is cleared until OnCount reports
        /// the outcome.
        /// </summary>
        public void Count()
        {
            SetTimerActive(false);
            gameInfo().SetCountStatus(false);
        }


        /// <summary>
        /// When the count succeeds, the time base is refreshed with ActiveTime before the timer
        /// restarts, so the time spent counting is not charged. When it fails, the clock stays
        /// stopped.
        /// </summary>
        public void OnCount(bool bResult)
        {
            if (bResult)
            {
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
        /// Marks the player as offline by their own action and stops the clock.
        /// </summary>
        public void OnOffline(long playerId)
        {
            gameInfo().setOfflineByUid(playerId, (ulong)GameInfoOfflineStatus.OIS_SELF);
            SetTimerActive(false);
        }

        /// <summary>
        /// Clears the offline mark, refreshes the time base so that the offline gap is not charged,
        /// and restarts the clock.
        /// </summary>
        public void OnOnline(long playerId)
        {
            _game.setOfflineByUid(playerId, (ulong)GameInfoOfflineStatus.OIS_NONE);

            gameInfo().ActiveTime();
            SetTimerActive(true);
        }
        /// <summary>
        /// Builds a live game from the two players in view seats 0 and 1. selfSeat is fixed to 0,
        /// so seat 0 always plays black. The rule has no handicap, no time limits and no retracts,
        /// with draws and judgement allowed on a 19×19 board. The same players and rule go to the
        /// shared room instance and then to this room's BeginGame.
        /// </summary>
        public void  InitRoom()
        {
            int selfSeat = 0;                          // 0表示自己执黑手，1表示自己执白手
            StoneColor color = StoneColor.SC_BLACK;
            if (selfSeat == 0)
            {
                color = StoneColor.SC_BLACK;
            }
            else
            {
                color = StoneColor.SC_WHITE;
            }
            PlayerInfo blackPlayer = new PlayerInfo();
            PlayerInfo whitePlayer = new PlayerInfo();

            if (color == StoneColor.SC_BLACK)
            {
                blackPlayer.setId(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).playerUin);
                blackPlayer.setNickname(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).nickName);

                whitePlayer.setId(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(1).playerUin);
                whitePlayer.setNickname(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(1).nickName);
            }
            else
            {
                blackPlayer.setId(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(1).playerUin);
                blackPlayer.setNickname(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(1).nickName);

                whitePlayer.setId(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).playerUin);
                whitePlayer.setNickname(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).nickName);
            }



            GameType gameMode = GameType.GT_LIVE;
            GameRule rule = new GameRule();

            rule.setGameType(gameMode);
            rule.setHandicap(0);
            rule.setKomi(650);
            rule.setTotalTime(0);
            rule.setCountdownTime(0);
            rule.setCountdownCount(0);
            rule.setAllowRetractCount(0);
            rule.setAllowDraw(true);
            rule.setAllowDrawCount(0);
            rule.SetAllowJudgeSituation(true);
            rule.setBoardSize(BoardSize.BS_19);
            rule.setChineseRule(false);

            RoomManage.getRoomInstance().BeginGame(blackPlayer, whitePlayer, rule);
            BeginGame(blackPlayer, whitePlayer, rule, 0);
        }

        /// <summary>
        /// Loads a new game into _game and _chessData. The steps run in this order: reset, rule,
        /// both players copied into PlayerEntry objects and marked online, both clocks set from the
        /// rule's totals, the board prepared from the rule's size, handicap, initial pieces, komi
        /// and scoring, and finally the status set to GS_LAYOUT. _calcStep goes back to NotYet so
        /// no earlier count result carries over.
        /// </summary>
        private void fromProto(PlayerInfo black, PlayerInfo white, GameRule gamerule)
        {
            _game.reset();

            _game.setRule(gamerule);

            PlayerEntry blackPlayer = new PlayerEntry();
            blackPlayer.setId(black.id());
            blackPlayer.setNickname(black.nickname());
            blackPlayer.setUsername(black.username());
            blackPlayer.setGrade(black.grade());
            blackPlayer.setCountry(black.country());
            blackPlayer.setIcon(black.icon());
            blackPlayer.set_occupation(black.occupation());
            blackPlayer.set_avatar_md5(black.avatarMd5());

            PlayerEntry whitePlayer = new PlayerEntry();
            whitePlayer.setId(white.id());
            whitePlayer.setNickname(white.nickname());
            whitePlayer.setUsername(white.username());
            whitePlayer.setGrade(white.grade());
            whitePlayer.setCountry(white.country());
            whitePlayer.setIcon(white.icon());
            whitePlayer.set_occupation(white.occupation());
            whitePlayer.set_avatar_md5(white.avatarMd5());

            if (blackPlayer != null)
            {
                _game.setBlackPlayer(blackPlayer, 0, null);
                _game.setOffline(StoneColor.SC_BLACK, (ulong)GameInfoOfflineStatus.OIS_NONE);
            }
            if (whitePlayer != null)
            {
                _game.setWhitePlayer(whitePlayer, 0, null);
                _game.setOffline(StoneColor.SC_WHITE, (ulong)GameInfoOfflineStatus.OIS_NONE);
            }

            // Both colours start with the same total time, countdown time and countdown count, all
            // taken from the rule and stamped with the current tick.
            _game.setCountdownInfo(gamerule.totalTime(), gamerule.countdownTime(), gamerule.countdownCount(),
                gamerule.totalTime(), gamerule.countdownTime(), gamerule.countdownCount(), TimeUtil.GetTickCount());

            // Reads the rule back from _game rather than from gamerule, so the board uses the
            // values that setRule stored.
            _chessData.preFromProto(_game.rule().boardSize(), _game.rule().handicap(), _game.rule().initPieces(), 
                _game.rule().komi(), _game.rule().chineseRule());
            _chessData.postFromProto(0);

            _game.setStatus(GameStatus.GS_LAYOUT);

            _calcStep = CalcSteps.CalcStep_NotYet;
        }

        //对局开始后的真正逻辑
        public virtual bool BeginGame(PlayerInfo black, PlayerInfo white, GameRule rule, long game_no)
        {
            reset();    //上来先这句

            NetErrorCode nErrResult = NetErrorCode.NEC_SUCCESS;   //无重载AsyncCall函数时用

            if (nErrResult == NetErrorCode.NEC_SUCCESS)
            {
                fromProto(black, white, rule);

                Game gameControllerData = gameInfo();
                if (gameControllerData != null)
                {
                    gameControllerData.ResetPlayerData(TimeUtil.GetTickCount());
                    gameControllerData.setStatus(GameStatus.GS_LAYOUT);

                    gameControllerData.SetDrawRemaining(rule._allowDrawCount);          
                    gameControllerData.SetSkipRemaining(clientconstants.MAX_SKIP_PER_GAME);
                    gameControllerData.SetRetractRemaining(rule._allowRetractCount);
                    gameControllerData.SetUsedResearchCount(0);

                    gameControllerData.SetGameNo(game_no);
                }

                setSendingRequest(false);            //officially beginning -- may be plying and waiting at the same time

                SetTimerActive(true);
            }

            return true;
        }

        //返回倒计时是否激活
        public override bool TimerActive()
        {
            return _timerActive && _game.isInGame();
        }

        /// <summary>
        /// Only stores the switch. Whether the clock actually counts is decided by TimerActive.
        /// </summary>
        public override void SetTimerActive(bool active)
        {
            _timerActive = active;
        }

        #region//move from cpp------

        /// <summary>
        /// Swaps the black and white sides of the current game. White's player info is copied into
        /// a new PlayerInfo first, because white's slot is overwritten with black's object. Each
        /// pair of clock values is then swapped: time left, countdown left and count, captures,
        /// both time bases, timeout ticks and offline time left. As a result each set of numbers
        /// follows its player to the new colour.
        /// </summary>
        public void ExchangeBlackWhite()
        {
            PlayerInfo playerInfo = new PlayerInfo();
            playerInfo.setId(gameInfo().GetwhitePlayer().id());
            playerInfo.setNickname(gameInfo().GetwhitePlayer().nickname());
            playerInfo.setUsername(gameInfo().GetwhitePlayer().username());
            playerInfo.setGrade(gameInfo().GetwhitePlayer().grade());
            playerInfo.setCountry(gameInfo().GetwhitePlayer().country());
            playerInfo.setClubID(gameInfo().GetwhitePlayer().clubID());
            playerInfo.setIcon(gameInfo().GetwhitePlayer().icon());
            playerInfo.setOccupation(gameInfo().GetwhitePlayer().occupation());
            playerInfo.setAvatarMd5(gameInfo().GetwhitePlayer().avatarMd5());

            gameInfo()._whitePlayer = gameInfo().GetblackPlayer();
            gameInfo()._blackPlayer = playerInfo;

            int temp_timeleft = gameInfo()._blackTimeLeft;
            int temp_countdownleft = gameInfo()._blackCountdownLeft;
            int temp_countdowncount = gameInfo()._blackCountdownCount;
            int temp_ate = gameInfo()._blackAte;

            gameInfo()._blackTimeLeft = gameInfo()._whiteTimeLeft;
            gameInfo()._blackCountdownLeft = gameInfo()._whiteCountdownLeft;
            gameInfo()._blackCountdownCount = gameInfo()._whiteCountdownCount;
            gameInfo()._blackAte = gameInfo()._whiteAte;

            gameInfo()._whiteTimeLeft = temp_timeleft;
            gameInfo()._whiteCountdownLeft = temp_countdownleft;
            gameInfo()._whiteCountdownCount = temp_countdowncount;
            gameInfo()._whiteAte = temp_ate;

            int temp_blackTimeLeftBase = gameInfo()._blackTimeLeftBase;
            int temp_blackCountdownLeftBase = gameInfo()._blackCountdownLeftBase;
            gameInfo()._blackTimeLeftBase = gameInfo()._whiteTimeLeftBase;
            gameInfo()._blackCountdownLeftBase = gameInfo()._whiteCountdownLeftBase;
            gameInfo()._whiteTimeLeftBase = temp_blackTimeLeftBase;
            gameInfo()._whiteCountdownLeftBase = temp_blackCountdownLeftBase;

            ulong temp_gc_col_timeout_tick = gameInfo()._blackTimeoutTick;
            gameInfo()._blackTimeoutTick = gameInfo()._whiteTimeoutTick;
            gameInfo()._whiteTimeoutTick = temp_gc_col_timeout_tick;

            int temp_offline_time_left = gameInfo()._blackOfflineTimeLeft;
            gameInfo()._blackOfflineTimeLeft = gameInfo()._whiteOfflineTimeLeft;
            gameInfo()._whiteOfflineTimeLeft = temp_offline_time_left;
        }

        #endregion
   
        //跟进直播走~~~~~~~~~~~~~~~~~~End






        #region//------------------------对局房间支持rv模式后添加的成员变量、接口及函数-------------

        //- 是否开启了rv模式 
        public override bool IsRVModeOpened()
        {
            // Every RV-mode getter here returns false or null when the room does not support RV
            // mode. Every setter returns false in that case and leaves the stored value unchanged.
            if (!IsSupportRVMode())
            {
                return false;
            }
            return m_bRVModeOpened;
        }
        public override bool SetRVModeOpenStatus(bool bOpened)
        {
            if (!IsSupportRVMode())
            {
                return false;
            }
            m_bRVModeOpened = bOpened;
            return true;
        }

        //- 若是观战方，是否开启了跟随解说
        public override bool Viewer_IsRVModeExplainOpened()
        {
            if (!IsSupportRVMode())
            {
                return false;
            }
            return m_bRVModeExplainOpened;
        }
        public override bool Viewer_SetRVModeExplainOpenStatus(bool bOpened)
        {
            if (!IsSupportRVMode())
            {
                return false;
            }
            m_bRVModeExplainOpened = bOpened;
            return true;
        }

        /// <summary>
        /// Stores the round where the explainer's branch starts.
        /// Viewer_RVModeDoExplainingGotoRoundEvent and the watch-chess open event read it back.
        /// </summary>
        public override bool Viewer_SetRVModeExplainStartRound(int nRound)
        {
            if (!IsSupportRVMode())
            {
                return false;
            }
            m_nOperatorExplainStartRound = nRound;
            return true;
        }

        /// <summary>
        /// Stores the explainer's current round inside the branch.
        /// Viewer_RVModeDoExplainingGotoRoundEvent jumps the branch board to this round.
        /// </summary>
        public override bool Viewer_SetRVModeExplainNaviRound(int nRound)
        {
            if (!IsSupportRVMode())
            {
                return false;
            }
            m_nOperatorExplainNaviRound = nRound;
            return true;
        }

        /// <summary>
        /// Stores the main-record round to show when the explainer is not in a branch. The
        /// not-explaining goto event and the watch-chess open event use it.
        /// </summary>
        public override bool Viewer_SetRVModeNotExplainNaviRound(int nRound)
        {
            if (!IsSupportRVMode())
            {
                return false;
            }
            m_nOperatorNotExplainNaviRound = nRound;
            return true;
        }

        //- 若是观战方，是否开启了听讲解
        public override bool Viewer_IsRVModeListenVoiceOpened()
        {
            if (!IsSupportRVMode())
            {
                return false;
            }
            return m_bRVModeListenVoiceOpened;
        }
        public override bool Viewer_SetRVModeListenVoiceOpenStatus(bool bOpened)
        {
            if (!IsSupportRVMode())
            {
                return false;
            }

            m_bRVModeListenVoiceOpened = bOpened;
            return true;
        }

        //- 若是观战方，是否开启了看棋盘
        public override bool Viewer_IsRVModeWatchChessOpened()
        {
            if (!IsSupportRVMode())
            {
                return false;
            }
            return m_bRVModeWatchChessOpened;
        }
        public override bool Viewer_SetRVModeWatchChessOpenStatus(bool bOpened)
        {
            if (!IsSupportRVMode())
            {
                return false;
            }
            m_bRVModeWatchChessOpened = bOpened;
            return true;
        }

        //-查询当前看棋盘，是显示正常的（主棋谱）对局信息，还是正常解说的对局信息。
        public override bool IsCurrentShowRVMode()
        {
            if (!IsSupportRVMode())
            {
                return false;
            }

            return m_bCurrentShowRVMode;
        }

        public override bool SetCurrentShowRVModeStatus(bool bShow)
        {
            if (!IsSupportRVMode())
            {
                return false;
            }

            m_bCurrentShowRVMode = bShow;
            return true;
        }


        /// <summary>
        /// Returns the branch record owned by this room, or null when RV mode is not supported.
        /// Callers check for null before using it.
        /// </summary>
        public override ChessData GetRVModeChessData()
        {
            if (!IsSupportRVMode())
            {
                return null;
            }
            return m_clsRVModeChessData;
        }

        /// <summary>
        /// Applies every branch entry in the response to the branch record, in order. It does
        /// nothing if RV mode is unsupported.
        /// </summary>
        public override void RVModeSetPieceFromProto(proto.GameDataSetPieceResponse proto)
        {
            ChessData rvChessData = GetRVModeChessData();
            if (rvChessData == null)
            {
                return;
            }

            for (int i = 0; i < proto.branch.Count; i++)
            {
                rvChessData.fromProto(proto.branch[i]);
            }
        }




        //- 【若是观战方且开启了跟随解说，收到“解说尝试进入解说分支的响应”】
        public override bool Viewer_RVModeBeginExplainTryRemote(int remoteRound)
        {
            if (!IsSupportRVMode() ||
                !IsRVModeOpened())
            {
                return false;
            }

            m_nOperatorExplainStartRound = remoteRound;
            _chessData.CopyMergedTo(m_clsRVModeChessData, remoteRound);  //把数据复制到解说分支棋谱里

            if (Viewer_IsRVModeWatchChessOpened())     //用户开关控制（是否显示分支）
            {
                _boardOpStatus._startRound = remoteRound;
                _boardOpStatus._active = true;
                // _isExplicitTrying marks the board as showing the explainer's branch.
                // Viewer_HandleOperatorExplainSetPieceResponse checks it before moving the shown
                // board.
                _boardOpStatus._isExplicitTrying = true; //关键，区分……
                _chessboardPanelData.SetShowRound(SHOW_ROUND_TYPE.ALL_ROUND, _boardOpStatus._startRound);
            }
            
            return true;
        }

        //- 【若是观战方且开启了跟随解说，收到“解说退出解说分支的响应”】
        public override bool Viewer_RVModeEndExplainTryRemote(int remoteRound)
        {
            if (!IsSupportRVMode() ||
                !IsRVModeOpened())
            {
                return false;
            }

            if (Viewer_IsRVModeWatchChessOpened())
            {
                _chessData.GotoRound(remoteRound, -1);  //针对主棋谱
                _boardOpStatus._active = true;
                _boardOpStatus._opType = BoardOpTypes.BOT_NAV;
                _boardOpStatus._isExplicitTrying = false;//关键，区分……
                _boardOpStatus._startRound = 1;
                _chessboardPanelData.SetShowRound(SHOW_ROUND_TYPE.NO_ROUND, 1);
            }
            return true;
        }

        //- 【当看棋盘方式为正常（用B-BLOCK表示）且解说方进入或退出解说分支探索时】
        public override bool Viewer_RVModeDoNotExplainGotoRoundEvent()
        {
            if (!IsSupportRVMode() ||
                !IsRVModeOpened())
            {
                return false;
            }

            if (Viewer_IsRVModeWatchChessOpened())
            {
                _chessData.GotoRound(m_nOperatorNotExplainNaviRound, -1);  //针对主棋谱
            }

            return true;
        }

        //- 【当看棋盘方式为解说（用A-GO 表示）且解说方进行了跳步】
        public override bool Viewer_RVModeDoExplainingGotoRoundEvent()
        {
            if (!IsSupportRVMode() ||
                !IsRVModeOpened())
            {
                return false;
            }

            _boardOpStatus._startRound = m_nOperatorExplainStartRound;
            m_clsRVModeChessData.GotoRound(m_nOperatorExplainNaviRound, -1);

            return true;
        }

        //-【若是观战方且开启了跟随解说，且开启了看棋盘，从关闭看棋盘到开启看棋盘的一瞬间。】
        public override bool Viewer_RVModeDoWatchChessOpenEvent()
        {
            if (!IsSupportRVMode() ||
                !IsRVModeOpened())
            {
                return false;
            }

            if (Viewer_IsRVModeExplainOpened())
            {
                _boardOpStatus._startRound = m_nOperatorExplainStartRound;
                _boardOpStatus._active = true;
                _boardOpStatus._isExplicitTrying = true;
                _chessboardPanelData.SetShowRound(SHOW_ROUND_TYPE.ALL_ROUND, _boardOpStatus._startRound);
            }
            else
            {
                RVModeShowLiveChessDataBoard(m_nOperatorNotExplainNaviRound);
            }

            SetCurrentShowRVModeStatus(true);

            return true;
        }

        //-【若是观战方且开启了跟随解说，且开启了看棋盘，从开启看棋盘到关闭看棋盘的一瞬间。】
        public override bool Viewer_RVModeDoWatchChessCloseEvent()
        {
            if (!IsSupportRVMode())
            {
                return false;
            }

            RVModeShowLiveChessDataBoard(0);

            SetCurrentShowRVModeStatus(false);
            return true;
        }

        //- 【解说员退出了解说分支数据，显示回正式的数据上来】
        public override bool RVModeShowLiveChessDataBoard(int nRound)
        {
            int atRound = (nRound >= 0 ? nRound : 0);
            int maxRound = _chessData.setPieceData().GetMainBranchRoundNum();

            if (atRound > maxRound)
            {
                atRound = 0;
            }

            if (atRound == 0)
            {
                _chessData.Forward(0, -1); //退出试探分支
            }
            else
            {
                _chessData.GotoRound(atRound, -1);  //针对主棋谱
            }

            _boardOpStatus._active = true;
            _boardOpStatus._opType = BoardOpTypes.BOT_NAV;
            _boardOpStatus._isExplicitTrying = false;//关键，区分……
            _boardOpStatus._startRound = 1;
            _chessboardPanelData.SetShowRound(SHOW_ROUND_TYPE.NO_ROUND, 1);

            return true;
        }

        // @ OperatorExplain的落子。 RVModeExplain是RVMode模式下的解说分支用语，
        // 前缀表示operator时进入解说分支，再事后恢复了主棋谱。
        public override PutStoneResult Viewer_HandleOperatorExplainSetPieceResponse(int x, int y, StoneColor color, ref int taken, int cutToRound)
        {
            ChessData rvChessData = GetRVModeChessData();
            if (rvChessData == null)
            {
                return PutStoneResult.PUTSTONE_INVALID;
            }

            // 只需改变“临时的解说分支的棋谱”即可。
            PutStoneResult ret = rvChessData.PutStoneRemote(x, y, color, ref taken, cutToRound);
            if (ret == PutStoneResult.PUTSTONE_SUCCESS)
            {
                // After a successful move the stored branch round follows the branch board's view
                // round, so a later explaining goto event lands on the newest move.
                m_nOperatorExplainNaviRound = rvChessData.setPieceData().GetViewRound();

                // A cut round earlier than the branch start moves the start back. For example,
                // with the start at 80 and cutToRound 60, both the start round and the
                // not-explaining round become 60. If the viewer is watching the branch, the shown
                // start and the main board also move to round 60.
                if (cutToRound < m_nOperatorExplainStartRound)
                {
                    m_nOperatorExplainStartRound = cutToRound;
                    m_nOperatorNotExplainNaviRound = cutToRound;

                    if (_boardOpStatus._isExplicitTrying)//关键，区分……
                    {
                        _boardOpStatus._startRound = m_nOperatorExplainStartRound;
                        _chessboardPanelData.SetShowRound(_boardOpStatus._startRound);
                        _chessData.GotoRound(cutToRound, -1);
                    }
                }
            }

            return ret;
        }

        //+ 获取棋局数据, 正式场上的棋局数据。
        public override ChessData GetChessData(ChessboardType type)
        {
            return _chessData;
        }

        #endregion




        #region//-------------------------------------------------成员变量-------------------

        // 【存放解说模式的分支棋谱数据】
        protected bool m_bRVModeOpened;                // 解说模式是否开启
        protected bool m_bCurrentShowRVMode;           // 是否当前显示解说的对局信息
        protected bool m_bRVModeExplainOpened;         // 观战方是否开启了解说分支跟随
        protected int m_nOperatorExplainStartRound;    // 解说分支的开始round
        protected int m_nOperatorExplainNaviRound;     // 解说分支解说之后的当前round
        protected int m_nOperatorNotExplainNaviRound;  // 非解说时主棋谱（每走一步棋后被修改）的当前round
        protected bool m_bRVModeListenVoiceOpened;     // 观战方是否开启了听解说
        protected bool m_bRVModeWatchChessOpened;      // 观战方是否开启了看解说棋谱
        /// <summary>
        /// Cleared by reset.
        /// </summary>
        protected bool m_bOperatorHaveSendingRequest;  // operator专用
        /// <summary>
        /// Created here and replaced with a new instance on each reset.
        /// Viewer_RVModeBeginExplainTryRemote refills it from the main record.
        /// </summary>
        protected ChessData m_clsRVModeChessData = new ChessData(); // 对局解说的分支棋谱

        #endregion

        /// <summary>
        /// A plain auto-property with no checks. It is not cleared by reset.
        /// </summary>
        public string VoiceRoomName { get;set; }
    }
}
