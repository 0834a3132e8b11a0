namespace sellalia
{
    /// <summary>
    /// The move record of a board, a tree one level deep: the main line, and variations that each
    /// replace the main line from one round on. Rounds count from 1 (round r is the r-th move of a
    /// line). Variations of type 1 are the record's own; other types (reference branches) are kept
    /// apart. The view is the round of the next move shown: GetLastViewRound() moves are on the
    /// board.
    /// </summary>
    public class SetPieceData
    {
        public SetPieceBranch _mainBranch = new SetPieceBranch();
        public hash_map<int, SetPieceBranchArray> _branches = new hash_map<int, SetPieceBranchArray>();
        public hash_map<int, SetPieceBranchArray> _refBranches = new hash_map<int, SetPieceBranchArray>();
        public vector<ReferencePoint> _rootRefPoints = new vector<ReferencePoint>();
        public int _branchtype;            // type of the branch being viewed, 0 on the main line
        public int _branchRound;           // first round of the branch being viewed, 0 on the main line
        public int _branchIndex;
        public int _viewRound = 1;
        public StoneColor _firstStone = StoneColor.SC_BLACK;   // who moves first (white after a handicap)

        public void reset(StoneColor firstStone)
        {
            _mainBranch = new SetPieceBranch();
            _mainBranch.currStone = firstStone;
            _branches = new hash_map<int, SetPieceBranchArray>();
            _refBranches = new hash_map<int, SetPieceBranchArray>();
            _rootRefPoints = new vector<ReferencePoint>();
            _branchtype = 0;
            _branchRound = 0;
            _branchIndex = 0;
            _viewRound = 1;
            _firstStone = firstStone;
        }

        hash_map<int, SetPieceBranchArray> Branches(int type) { return type == 1 ? _branches : _refBranches; }

        public SetPieceBranch GetCurrBranch()
        {
            if (_branchRound > 0)
            {
                SetPieceBranch branch = GetBranch(_branchRound, _branchIndex, _branchtype);
                if (branch != null) return branch;
            }
            return _mainBranch;
        }

        /// <summary>The first round of the current line that is stored in GetCurrBranch().</summary>
        public int BranchFirstRound() { return _branchRound > 0 ? _branchRound : 1; }
        public int GetBranchRound() { return _branchRound; }
        public int GetBranchIndex() { return _branchIndex; }
        public int GetMainBranchRoundNum() { return _mainBranch.size(); }

        public SetPieceBranch GetBranch(int round, int index, int type)
        {
            SetPieceBranchArray arr = Branches(type).find(round);
            if (arr == null || index < 0 || index >= arr.size()) return null;
            return arr[index];
        }

        public int GetBranchNum(int round, int type)
        {
            SetPieceBranchArray arr = Branches(type).find(round);
            return arr == null ? 0 : arr.size();
        }

        /// <summary>Adds an empty variation whose first move is at round; index is its place.</summary>
        public SetPieceBranch CreateBranch(int round, ref int index, int type)
        {
            hash_map<int, SetPieceBranchArray> map = Branches(type);
            SetPieceBranchArray arr = map.find(round);
            if (arr == null)
            {
                arr = new SetPieceBranchArray();
                map.insert(round, arr);
            }
            SetPieceBranch branch = new SetPieceBranch();
            arr.push_back(branch);
            index = arr.size() - 1;
            return branch;
        }

        public bool DeleteBranch(int round, int index, int type)
        {
            SetPieceBranchArray arr = Branches(type).find(round);
            if (arr == null || index < 0 || index >= arr.size()) return false;
            arr.arraylist.RemoveAt(index);
            if (_branchRound == round && _branchtype == type)
            {
                if (_branchIndex == index) SwitchToMain();
                else if (_branchIndex > index) _branchIndex--;
            }
            return true;
        }

        /// <summary>Views a variation; the view stays where it is as long as the line has it.</summary>
        public bool SwitchToBranch(int round, int index, int type)
        {
            if (GetBranch(round, index, type) == null) return false;
            _branchRound = round;
            _branchIndex = index;
            _branchtype = type;
            ClampView();
            return true;
        }

        public void SwitchToMain()
        {
            _branchRound = 0;
            _branchIndex = 0;
            _branchtype = 0;
            ClampView();
        }

        /// <summary>The number of moves of the line being viewed.</summary>
        public int GetLastRound()
        {
            if (_branchRound > 0) return _branchRound - 1 + GetCurrBranch().size();
            return _mainBranch.size();
        }

        public int GetViewRound() { return _viewRound; }
        public int GetLastViewRound() { return _viewRound - 1; }
        public void SetViewRound(int round) { _viewRound = round; ClampView(); }
        void ClampView()
        {
            int last = GetLastRound() + 1;
            if (_viewRound > last) _viewRound = last;
            if (_viewRound < 1) _viewRound = 1;
        }

        /// <summary>The move of the line at round, or null.</summary>
        public SetPiece GetSetPiece(int round)
        {
            if (round < 1) return null;
            if (_branchRound > 0 && round >= _branchRound)
                return GetCurrBranch().GetSetPiece(round - _branchRound);
            return _mainBranch.GetSetPiece(round - 1);
        }

        public SetPiece GetLastPiece() { return GetSetPiece(GetLastRound()); }

        /// <summary>The colour to move at the view: the next move's side, else the line's.</summary>
        public StoneColor CurrStone()
        {
            SetPiece next = GetSetPiece(_viewRound);
            if (next != null) return next.side;
            StoneColor stone = GetCurrBranch().currStone;
            if (stone == StoneColor.SC_BLACK || stone == StoneColor.SC_WHITE) return stone;
            SetPiece last = GetSetPiece(_viewRound - 1);
            return last != null ? ChessUtil.GetOpponentStone(last.side) : _firstStone;
        }

        /// <summary>The moves on the board at the view, and the colour to move next.</summary>
        public void GetSetPieceSequence(ref SetPieceBranch branch)
        {
            branch.clear();
            for (int round = 1; round < _viewRound; round++)
            {
                SetPiece piece = GetSetPiece(round);
                if (piece != null) branch.push_back(piece);
            }
            branch.currStone = CurrStone();
        }

        /// <summary>The marks of the move at round (-1: the last move shown).</summary>
        public vector<ReferencePoint> GetReferencePoints(int round)
        {
            if (round < 0) round = GetLastViewRound();
            if (round == 0) return _rootRefPoints;
            SetPiece piece = GetSetPiece(round);
            return piece != null ? piece.referencePoints : null;
        }

        /// <summary>Drops the moves of the line from round on.</summary>
        public void CutFrom(int round)
        {
            if (round < 1) round = 1;
            if (_branchRound > 0 && round < _branchRound) SwitchToMain();
            if (_branchRound > 0)
            {
                SetPieceBranch branch = GetCurrBranch();
                int keep = round - _branchRound;
                if (keep < branch.size()) branch.arraylist.RemoveRange(keep, branch.size() - keep);
            }
            else if (round - 1 < _mainBranch.size())
            {
                _mainBranch.arraylist.RemoveRange(round - 1, _mainBranch.size() - (round - 1));
            }
            ClampView();
        }

        /// <summary>Appends a move at the end of the line being viewed.</summary>
        public void Append(SetPiece piece)
        {
            GetCurrBranch().push_back(piece);
        }

        public SetPieceData Clone()
        {
            SetPieceData copy = (SetPieceData)MemberwiseClone();
            copy._mainBranch = CloneBranch(_mainBranch);
            copy._branches = CloneMap(_branches);
            copy._refBranches = CloneMap(_refBranches);
            copy._rootRefPoints = new vector<ReferencePoint>();
            copy._rootRefPoints.arraylist.AddRange(_rootRefPoints.arraylist);
            return copy;
        }

        static SetPieceBranch CloneBranch(SetPieceBranch branch)
        {
            SetPieceBranch copy = new SetPieceBranch();
            foreach (SetPiece piece in branch.arraylist) copy.push_back(ClonePiece(piece));
            copy.currStone = branch.currStone;
            copy.desc = branch.desc;
            return copy;
        }

        public static SetPiece ClonePiece(SetPiece piece)
        {
            SetPiece copy = new SetPiece();
            copy.side = piece.side;
            copy.x = piece.x;
            copy.y = piece.y;
            copy.type = piece.type;
            copy.comment = piece.comment;
            copy.spRichCommentAry = piece.spRichCommentAry.Clone();
            copy.referencePoints.arraylist.AddRange(piece.referencePoints.arraylist);
            return copy;
        }

        static hash_map<int, SetPieceBranchArray> CloneMap(hash_map<int, SetPieceBranchArray> map)
        {
            hash_map<int, SetPieceBranchArray> copy = new hash_map<int, SetPieceBranchArray>();
            foreach (var pair in map.hashmap)
            {
                SetPieceBranchArray arr = new SetPieceBranchArray();
                foreach (SetPieceBranch branch in pair.Value.arraylist) arr.push_back(CloneBranch(branch));
                copy.insert(pair.Key, arr);
            }
            return copy;
        }
    }
}
