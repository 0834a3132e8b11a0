/*
 * Runs a local room for building and viewing reference branches from another room's game record.
 * Each Can*Local check returns the kind of operation allowed. Retract, skip, comment and
 * reference-point input need the player to be explainer or operator, and the branch still marked
 * RBAS_NOT_ADDED. CreateNewBranch() and OpenOldBranch() copy a room with fromRoom(), then create
 * or switch to a branch and set the start round. Stone placement and reference points follow the
 * explain mode and any pending stone in _boardOpStatus. GetResearchBranch() collects the moves
 * from the start round onward into a new branch.
 */
namespace sellalia
{
    public class RefBookRoom : LocalRoom
    {
        /// <summary>
        /// RBAS_NOT_ADDED lets explainers and operators edit; RBAS_ADDED, set by OpenOldBranch(),
        /// makes the retract, skip, comment and reference-point checks return SPT_INVALID.
        /// </summary>
        RefBranchAddingStatus _addingStatus;
        public RefBookRoom()
        {
        }
        ~RefBookRoom()
        {
        }
        /// <summary>
        /// Clears the room and marks the branch not added before copying, so a null room leaves an
        /// empty room ready for editing.
        /// </summary>
        public void SetRoom(Room pRoom)
        {
            this.reset();
            this._addingStatus = RefBranchAddingStatus.RBAS_NOT_ADDED;
            if (pRoom != null)
            {
                this.fromRoom(pRoom, false);
            }
        }

        RefBranchAddingStatus addingStatus() { return _addingStatus; }

        void setAddingStatus(RefBranchAddingStatus value) { _addingStatus = value; }

        public override RoomType type() { return RoomType.RT_REF_BOOK; }

        /// <summary>
        /// Follows only the explain mode and does not check who the player is: stone input, then
        /// reference-point input, otherwise SPT_INVALID.
        /// </summary>
        public override SetPutType CanSetPutLocal(long playerId, ChessboardType chessboardType)
        {
            if (this._boardOpStatus.isExplainPuting())
            {
                return SetPutType.SPT_REF_INPUT;
            }
            if (this._boardOpStatus.isExplainRping())
            {
                return SetPutType.SPT_REF_INPUT_REF_POINT;
            }
            return SetPutType.SPT_INVALID;
        }

        /// <summary>
        /// Allows navigation for every player and board.
        /// </summary>
        public override SetPutType CanNavChessDataLocal(long playerId, ChessboardType chessboardType)
        {
            //* 在对棋这边，Replay只定义了toNavigate，这不能用。还是先定义一个简单的
            return SetPutType.SPT_NAVIGATE;
        }

        /// <summary>
        /// Needs an active board in stone-input mode. A pending stone colour is applied first and
        /// also passed to PutStone. After a successful stone it is cleared to SC_NONE, so the
        /// forced colour covers only one stone; a failed stone keeps it pending.
        /// </summary>
        public override PutStoneResult PutStoneLocal(long uid, ChessboardType chessboardType, int x, int y, ref StoneColor stone, ref int pTaken)
        {
            if (!this._boardOpStatus._active)
            {
                return PutStoneResult.PUTSTONE_INVALID;
            }
            if (!this._boardOpStatus.isExplainPuting())
            {
                return PutStoneResult.PUTSTONE_INVALID;
            }
            ChessData pChessData = this.GetChessData(chessboardType);
            if (this._boardOpStatus._currStone != StoneColor.SC_NONE)
            {
                pChessData.setCurrStone(this._boardOpStatus._currStone, true);
            }
            PutStoneResult ret = pChessData.PutStone(x, y, ref stone, ref pTaken, this._boardOpStatus.explainNeedSwapStone(), true, this._boardOpStatus._currStone);
            if (ret == PutStoneResult.PUTSTONE_SUCCESS)
            {
                this._boardOpStatus._currStone = StoneColor.SC_NONE;
            }
            return ret;
        }

        public override SetPutType CanRetractLocal(long playerId, ChessboardType chessboardType)
        {
            if (this._game.isExplainer(playerId) || this._game.isOperator(playerId))
            {
                if (this._addingStatus == RefBranchAddingStatus.RBAS_NOT_ADDED)
                {
                    if (this._boardOpStatus.isExplainPuting())
                    {
                        return SetPutType.SPT_REF_INPUT;
                    }
                    if (this._boardOpStatus.isExplainRping())
                    {
                        return SetPutType.SPT_REF_INPUT_REF_POINT;
                    }
                }
            }
            return SetPutType.SPT_INVALID;
        }

        public override SetPutType CanSkipRoundLocal(long playerId, ChessboardType chessboardType)
        {
            if (this._game.isExplainer(playerId) || this._game.isOperator(playerId))
            {
                if (this._addingStatus == RefBranchAddingStatus.RBAS_NOT_ADDED)
                {
                    if (this._boardOpStatus.isExplainPuting())
                    {
                        return SetPutType.SPT_REF_INPUT;
                    }
                    if (this._boardOpStatus.isExplainRping())
                    {
                        return SetPutType.SPT_REF_INPUT_REF_POINT;
                    }
                }
            }
            return SetPutType.SPT_INVALID;
        }

        /// <summary>
        /// Allows judging the position for every player and board.
        /// </summary>
        public override SetPutType CanJudgeSituationLocal(long playerId, ChessboardType chessboardType)
        {
            return SetPutType.SPT_CHESS;
        }

        public override SetPutType CanAddCommentLocal(long playerId)
        {
            if (this._game.isExplainer(playerId) || this._game.isOperator(playerId))
            {
                if (this._addingStatus == RefBranchAddingStatus.RBAS_NOT_ADDED)
                {
                    return SetPutType.SPT_REF_INPUT;
                }
            }
            return SetPutType.SPT_INVALID;
        }

        public override SetPutType CanSetInputRefPointLocal(long playerId, ChessboardType chessboardType)
        {
            if (this._game.isExplainer(playerId) || this._game.isOperator(playerId))
            {
                if (this._addingStatus == RefBranchAddingStatus.RBAS_NOT_ADDED)
                {
                    return SetPutType.SPT_REF_INPUT_REF_POINT;
                }
            }
            return SetPutType.SPT_INVALID;
        }

        /// <summary>
        /// A missing board ends the call silently, and an inactive board changes nothing. Setting
        /// the explain index while a stone colour is pending reapplies that colour to the board.
        /// </summary>
        public override void SetInputRefPointLocal(ChessboardType chessboardType, int refPointType)
        {
            ChessData pChessData = this.GetChessData(chessboardType);
            if (pChessData == null)
            {
                return;
            }
            if (this._boardOpStatus._active)
            {
                this._boardOpStatus.setExplainTypeIndex(refPointType);
                /* 如果设置参考点是在输入状态, 而且输入状态是索引型的, 则设置输入状态是落子状态 */
                if (this._boardOpStatus._currStone != StoneColor.SC_NONE)
                {
                    pChessData.setCurrStone(this._boardOpStatus._currStone, true);
                }
            }
        }

        //! Replay模式加载或往对局中添加参考点
        public override bool ReplayAddRefPointLocal(long playerId, ChessboardType chessboardType, int x, int y, int round)
        {
            // Needs an active board in reference-point mode. It stores the point with the current
            // explain reference type and the given round, and returns true without checking the
            // coordinates.
            if (!this._boardOpStatus._active)
            {
                return false;
            }
            if (!this._boardOpStatus.isExplainRping())
            {
                return false;
            }
            ChessData pChessData = this.GetChessData(chessboardType);
            pChessData.SetReferencePoint(x, y, this._boardOpStatus.getExplainRefPoint(), round);
            return true;
        }

        /// <summary>
        /// fromRoom() must run before CreateBranch because the board data and _startRound come from
        /// the copied room. When creation fails, false is returned with the room already copied and
        /// the adding status unchanged. On success the branch is open for editing in try mode and
        /// shows all rounds from the start round.
        /// </summary>
        public bool CreateNewBranch(ref Room pRoom, int branchtype = 2)
        {
            this.reset();
            this.fromRoom(pRoom, false);
            if (!this._chessData.CreateBranch(this._boardOpStatus._startRound, branchtype))
            {
                return false;
            }
            this.setAddingStatus(RefBranchAddingStatus.RBAS_NOT_ADDED);
            this._boardOpStatus._opType = BoardOpTypes.BOT_TRY;
            this._chessboardPanelData.SetShowRound(SHOW_ROUND_TYPE.ALL_ROUND, this._boardOpStatus._startRound);
            return true;
        }

        /// <summary>
        /// With res false, the current state is kept and the room is copied over it. Explain and
        /// play rooms are copied with the true flag, others with false. On success the branch is
        /// marked added, so editing checks refuse it, and the start round becomes the branch's
        /// first round.
        /// </summary>
        public bool OpenOldBranch(ref Room pRoom, int nBranchRound, int nBranchIndex, int branchtype, bool res = true)
        {
            if (res)
                this.reset();
            if (pRoom.type() == RoomType.RT_EXPLAIN || pRoom.type() == RoomType.RT_PLAY)
            {
                this.fromRoom(pRoom, true);
            }
            else
            {
                this.fromRoom(pRoom, false);
            }
            if (!this._chessData.SwitchToBranch(nBranchRound, nBranchIndex, branchtype))
            {
                return false;
            }
            this.setAddingStatus(RefBranchAddingStatus.RBAS_ADDED);
            this._boardOpStatus._startRound = this._chessData.setPieceData().BranchFirstRound();
            this._boardOpStatus._opType = BoardOpTypes.BOT_TRY;
            this._chessboardPanelData.SetShowRound(SHOW_ROUND_TYPE.ALL_ROUND, this._boardOpStatus._startRound);
            return true;
        }

        public int GetBranchRound()
        {
            return this._chessData.setPieceData().GetBranchRound();
        }

        public int GetBranchIndex()
        {
            return this._chessData.setPieceData().GetBranchIndex();
        }

        /**
	     *  将应变表中对应的阵法和下子取出
	     *  这里直接取走,用于保存到文件中. 注意这里如果没有下子，stone取回来是不正确的
	     */
        public SetPieceBranch GetBranch()
        {
            return this._chessData.setPieceData().GetCurrBranch();
        }
        /** 获得调研栈 */
        public SetPieceBranch GetResearchBranch(out int startround)
        {
            int tmp_round = this.GetBoardOpStatus()._startRound;
            startround = tmp_round;
            if (tmp_round <= 0)
            {
                return null;
            }
            SetPieceBranch pResMainBranch = new SetPieceBranch();
            int lastViewRound = GetChessData(ChessboardType.CT_MAIN).setPieceData().GetLastViewRound();

            for (int i = tmp_round; i <= lastViewRound; i++)
            {
                pResMainBranch.push_back(GetChessData(ChessboardType.CT_MAIN).GetPieceData().GetSetPiece(i));
            }

            pResMainBranch.currStone = GetChessData(ChessboardType.CT_MAIN).setPieceData().CurrStone();
            if (pResMainBranch.empty())
            {
                return null;
            }
            pResMainBranch.desc = string.Empty;
            return pResMainBranch;
        }
    }
}
