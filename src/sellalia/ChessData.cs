namespace sellalia
{
    /// <summary>
    /// One board's record (SetPieceData) and the position at its view (BoardData, which holds the
    /// Go rules). Every change of the view rebuilds the position from the record; a move at the
    /// view is played on the board and added to the record.
    /// </summary>
    public class ChessData
    {
        public BoardData _board = new BoardData();
        public SetPieceData _setPieceData = new SetPieceData();
        public PendingPutStone _pendingPutStone = new PendingPutStone();

        public ChessData()
        {
            reset(BoardSize.BS_19, 0, null, 0, false);
        }

        public BoardData boardData() { return _board; }
        public BoardData GetBoardData() { return _board; }
        public SetPieceData setPieceData() { return _setPieceData; }
        public SetPieceData GetPieceData() { return _setPieceData; }

        /// <summary>An empty record on a new board of the rule.</summary>
        public void reset(BoardSize size, int handicap, vector<SetPiece> initPieces, int komi, bool chineseRule)
        {
            preFromProto(size, handicap, initPieces, komi, chineseRule);
            postFromProto(0);
        }

        /// <summary>
        /// Starts loading a record: the board is set up and the record emptied. The board object
        /// stays the same, with its round count of the server's sequence (m_currentRoundCount).
        /// </summary>
        public void preFromProto(BoardSize size, int handicap, vector<SetPiece> initPieces, int komi, bool chineseRule)
        {
            _board.Init(size, handicap, initPieces, komi, chineseRule);
            _setPieceData.reset(_board.GetCurrStone());
            _pendingPutStone.reset();
        }

        /// <summary>Ends loading: the view goes to round (0: the end) and the board follows.</summary>
        public void postFromProto(int round = 0)
        {
            _setPieceData.SetViewRound(round > 0 ? round : _setPieceData.GetLastRound() + 1);
            Regenerate();
        }

        /// <summary>Moves of a server branch replace the main line from the branch's start round.</summary>
        public void fromProto(proto.SetPieceBranch branch)
        {
            if (branch == null) return;
            bool atEnd = IsLastRound();
            SetPieceBranch moves = new SetPieceBranch();
            moves.fromProto(branch);
            _setPieceData.SwitchToMain();
            _setPieceData.CutFrom(branch.start_round.HasValue && branch.start_round.Value > 0 ? branch.start_round.Value : 1);
            foreach (SetPiece piece in moves.arraylist) _setPieceData.Append(piece);
            _setPieceData._mainBranch.currStone = moves.currStone;
            if (atEnd) _setPieceData.SetViewRound(_setPieceData.GetLastRound() + 1);
            Regenerate();
        }

        public void Regenerate()
        {
            _board.Regenerate(_setPieceData, true);
        }

        public StoneColor currStone() { return _board.GetCurrStone(); }

        /// <summary>Forces the colour of the next stone; with toRecord the line keeps it too.</summary>
        public void setCurrStone(StoneColor stone, bool toRecord = false)
        {
            _board.SetCurrStone(stone);
            if (toRecord) _setPieceData.GetCurrBranch().currStone = stone;
        }

        public bool IsLastRound() { return _setPieceData.GetViewRound() > _setPieceData.GetLastRound(); }
        public bool HasPending() { return _pendingPutStone.valid; }

        /// <summary>
        /// Plays a stone at the view: the colour is forced when given, else the board's. If the
        /// line's next move is the same it is followed, else the line is cut at the view and the
        /// move added. needSwap passes the turn to the other colour; toRecord false only plays
        /// on the board.
        /// </summary>
        public PutStoneResult PutStone(int x, int y, ref StoneColor stone, ref int taken, bool needSwap, bool toRecord, StoneColor forceStone = StoneColor.SC_NONE)
        {
            if (forceStone == StoneColor.SC_BLACK || forceStone == StoneColor.SC_WHITE) _board.SetCurrStone(forceStone);
            StoneColor color = _board.GetCurrStone();
            PutStoneResult result = _board.PutStone(x, y, ref taken);
            if (result != PutStoneResult.PUTSTONE_SUCCESS) return result;
            stone = color;
            StoneColor next = needSwap ? ChessUtil.GetOpponentStone(color) : color;
            _board.SetCurrStone(next);
            if (!toRecord) return result;

            int round = _setPieceData.GetViewRound();
            SetPiece existing = _setPieceData.GetSetPiece(round);
            if (existing == null || existing.x != x || existing.y != y || existing.side != color)
            {
                _setPieceData.CutFrom(round);
                SetPiece piece = new SetPiece();
                piece.x = x;
                piece.y = y;
                piece.side = color;
                _setPieceData.Append(piece);
                _setPieceData.GetCurrBranch().currStone = next;
            }
            _setPieceData.SetViewRound(round + 1);
            return result;
        }

        public PutStoneResult PutStoneNoCheckLastRound(int x, int y, ref StoneColor stone, ref int taken, bool needSwap, bool toRecord, StoneColor forceStone)
        {
            return PutStone(x, y, ref stone, ref taken, needSwap, toRecord, forceStone);
        }

        /// <summary>
        /// A move from the server. A stone placed locally and waiting is taken off the board
        /// first. With cutToRound the line is cut so that the move is at that round. The board
        /// follows only when it was showing the end of the line.
        /// </summary>
        public PutStoneResult PutStoneRemote(int x, int y, StoneColor color, ref int taken, int cutToRound = 0)
        {
            if (HasPending()) Regenerate();
            _pendingPutStone.reset();
            bool atEnd = IsLastRound();
            if (cutToRound > 0 && cutToRound <= _setPieceData.GetLastRound())
            {
                atEnd = atEnd || _setPieceData.GetViewRound() > cutToRound;
                _setPieceData.CutFrom(cutToRound);
                if (atEnd) { _setPieceData.SetViewRound(cutToRound); Regenerate(); }
            }
            if (atEnd)
            {
                StoneColor stone = StoneColor.SC_NONE;
                return PutStone(x, y, ref stone, ref taken, true, true, color);
            }
            SetPiece piece = new SetPiece();
            piece.x = x;
            piece.y = y;
            piece.side = color;
            _setPieceData.Append(piece);
            _setPieceData.GetCurrBranch().currStone = ChessUtil.GetOpponentStone(color);
            return PutStoneResult.PUTSTONE_SUCCESS;
        }

        /// <summary>Several server moves; each packs x, y and its colour (ChessUtil), colour 0 alternates from color.</summary>
        public PutStoneResult PutSequenceRemote(vector<int> pieces, StoneColor color, ref int taken, int cutToRound = 0)
        {
            PutStoneResult result = PutStoneResult.PUTSTONE_SUCCESS;
            for (int i = 0; i < pieces.size(); i++)
            {
                int x = 0, y = 0;
                StoneColor side = StoneColor.SC_NONE;
                ChessUtil.ParseServerSetPiece(pieces[i], ref x, ref y, ref side);
                if (side != StoneColor.SC_BLACK && side != StoneColor.SC_WHITE) side = color;
                int moveTaken = 0;
                result = PutStoneRemote(x, y, side, ref moveTaken, i == 0 ? cutToRound : 0);
                taken += moveTaken;
                color = ChessUtil.GetOpponentStone(side);
            }
            return result;
        }

        /// <summary>
        /// Takes back the last round of the line: the opponent's reply and the requester's own
        /// move (a player may ask only on their own turn), so the requester moves again.
        /// </summary>
        public void UnputStoneOnRound()
        {
            UnputStoneRemote(System.Math.Min(2, _setPieceData.GetLastRound()));
        }

        /// <summary>Takes back the last n moves of the line; the view stays at the end if it was.</summary>
        public void UnputStoneRemote(int n)
        {
            _pendingPutStone.reset();
            bool atEnd = IsLastRound();
            int last = _setPieceData.GetLastRound();
            if (n <= 0 || last <= 0) return;
            int from = last - n + 1;
            SetPiece first = _setPieceData.GetSetPiece(from < 1 ? 1 : from);
            _setPieceData.CutFrom(from);
            if (first != null) _setPieceData.GetCurrBranch().currStone = first.side;
            if (atEnd) _setPieceData.SetViewRound(_setPieceData.GetLastRound() + 1);
            Regenerate();
        }

        /// <summary>A pass: the other colour is to move.</summary>
        public void SkipRoundRemote()
        {
            _pendingPutStone.reset();
            StoneColor next = ChessUtil.GetOpponentStone(_board.GetCurrStone());
            if (IsLastRound()) _board.SetCurrStone(next);
            _setPieceData.GetCurrBranch().currStone = next;
        }

        /// <summary>The view goes forward n moves; option -1 first goes back to the main line.</summary>
        public bool Forward(int n, int option = 0)
        {
            if (option == -1) _setPieceData.SwitchToMain();
            _setPieceData.SetViewRound(_setPieceData.GetViewRound() + n);
            Regenerate();
            return true;
        }

        public bool Backward(int n, int option = 0)
        {
            if (option == -1) _setPieceData.SwitchToMain();
            _setPieceData.SetViewRound(_setPieceData.GetViewRound() - n);
            Regenerate();
            return true;
        }

        /// <summary>The view goes to round (the round of the next move shown).</summary>
        public bool GotoRound(int round, int option = 0)
        {
            if (option == -1) _setPieceData.SwitchToMain();
            _setPieceData.SetViewRound(round);
            Regenerate();
            return true;
        }

        /// <summary>Adds an empty variation at round and views it from its start.</summary>
        public bool CreateBranch(int round, int branchtype)
        {
            if (round < 1 || round > _setPieceData.GetLastRound() + 1) return false;
            int index = 0;
            _setPieceData.SwitchToMain();
            _setPieceData.CreateBranch(round, ref index, branchtype);
            _setPieceData.SwitchToBranch(round, index, branchtype);
            _setPieceData.SetViewRound(round);
            Regenerate();
            return true;
        }

        /// <summary>Views a stored variation with all its moves shown.</summary>
        public bool SwitchToBranch(int round, int index, int branchtype)
        {
            if (!_setPieceData.SwitchToBranch(round, index, branchtype)) return false;
            _setPieceData.SetViewRound(_setPieceData.GetLastRound() + 1);
            Regenerate();
            return true;
        }

        /// <summary>Stores a variation (of the server's number num) at round; returns its index.</summary>
        public int AddBranch(int round, ref SetPieceBranch branch, int branchtype, int num)
        {
            int index = 0;
            SetPieceBranch stored = _setPieceData.CreateBranch(round, ref index, branchtype);
            foreach (SetPiece piece in branch.arraylist) stored.push_back(piece);
            stored.currStone = branch.currStone;
            stored.desc = branch.desc;
            return index;
        }

        public bool DeleteBranch(int round, int index, int branchtype)
        {
            bool ok = _setPieceData.DeleteBranch(round, index, branchtype);
            if (ok) Regenerate();
            return ok;
        }

        /// <summary>Toggles a mark on the move at round (-1: the last move shown).</summary>
        public void SetReferencePoint(int x, int y, ReferencePointType type, int round = -1)
        {
            if (round < 0) round = _setPieceData.GetLastViewRound();
            if (round == 0)
            {
                SetPiece root = new SetPiece();
                root.referencePoints = _setPieceData._rootRefPoints;
                root.setReferencePoint(x, y, type);
            }
            else
            {
                SetPiece piece = _setPieceData.GetSetPiece(round);
                if (piece == null) return;
                piece.setReferencePoint(x, y, type);
            }
            if (round == _setPieceData.GetLastViewRound())
                _board.SetReferencePoints(_setPieceData.GetReferencePoints(round));
        }

        /// <summary>Adds a comment (and its rich part) to the move at round (0: the last move shown).</summary>
        public void AddCommentEx(string comment, SP_RichComment richComment, SetPieceType type, int round)
        {
            SetPiece piece = _setPieceData.GetSetPiece(round > 0 ? round : _setPieceData.GetLastViewRound());
            if (piece == null) return;
            piece.comment = comment ?? string.Empty;
            piece.type = type;
            if (richComment != null) piece.spRichCommentAry.Add(richComment);
        }

        public bool GetComment(out string comment, out SetPieceType type, out SP_RichCommentArray richComments, int round)
        {
            SetPiece piece = _setPieceData.GetSetPiece(round);
            comment = piece != null ? piece.comment : string.Empty;
            type = piece != null ? piece.type : SetPieceType.SPT_NORMAL;
            richComments = piece != null ? piece.spRichCommentAry : null;
            return piece != null && (!string.IsNullOrEmpty(comment) || richComments.Count > 0);
        }

        /// <summary>A full copy; with round >= 0 the copy's view goes to that round.</summary>
        public void Clone(ref ChessData target, int round = -1)
        {
            if (target == null) target = new ChessData();
            target._board.Init(_board.size(), _board.handicap(), _board.initpieces(), _board.komi(), _board.chineseRule());
            target._setPieceData = _setPieceData.Clone();
            target._pendingPutStone = new PendingPutStone();
            if (round >= 0) target._setPieceData.SetViewRound(round);
            target.Regenerate();
        }

        /// <summary>
        /// The target gets the line being viewed up to before round as a plain main line, without
        /// variations, and shows its end.
        /// </summary>
        public void CopyMergedTo(ChessData target, int round)
        {
            ChessData copy = target;
            Clone(ref copy);
            SetPieceData data = new SetPieceData();
            data.reset(_setPieceData._firstStone);
            for (int r = 1; r < round; r++)
            {
                SetPiece piece = _setPieceData.GetSetPiece(r);
                if (piece == null) break;
                data.Append(SetPieceData.ClonePiece(piece));
            }
            data._rootRefPoints = _setPieceData._rootRefPoints;
            data.SetViewRound(data.GetLastRound() + 1);
            target._setPieceData = data;
            target.Regenerate();
        }
    }
}
