/*
 * Keeps the state of a Go board whose size is a BoardSize value up to 19 lines: stones, side to
 * move, capture counts, ko point, handicap, komi and board marks. It applies moves and end-of-game
 * scoring to that state. Init resets the cells and lays handicap or setup stones. PutStone plays
 * the current side's stone, removes captured groups and rejects occupied, ko-retaking or suicidal
 * points, and Regenerate rebuilds a position by re-running Init and replaying a move sequence
 * through PutStone. Capture tests flood-fill groups, marking visits in a scratch char array with
 * one bit per neighbouring side or in bit 0x01 of each cell's flag; scoring fills use cell bits
 * 0x02, 0x08 and 0x10, which the Unmark methods must clear before the same fill can run again.
 */
using System.Collections.Generic;

namespace sellalia 
{
    /// <summary>
    /// Cells are stored as [y, x], so x is the column and y the row in every method below; range
    /// checks use _size while the array itself is always allocated at 19 by 19.
    /// </summary>
    public class BoardData
    {
        public bool m_roundCountIsWrong;
        /// <summary>
        /// A round counter kept apart from _currRound: only setCurrentRound and getCurrentRound
        /// touch it, and PutStone never updates it.
        /// </summary>
        public int m_currentRoundCount;

        /// <summary>
        /// Allocates the full 19x19 grid whatever size will be played, so Init can change the
        /// active area without reallocating; _size stays at its default until Init runs, and Init
        /// treats a zero size as 19 lines.
        /// </summary>
        public BoardData()
        {
            _cells = new BoardCell[19, 19];
            for (int y = 0; y < (int)BoardSize.BS_19; ++y)
                for (int x = 0; x < (int)BoardSize.BS_19; ++x)
                {
                    _cells[y, x] = new BoardCell();
                }

            _initPieces = new vector<SetPiece>();
            _setPieces = new vector<SetPiece>();
            _refPoints = new vector<ReferencePoint>();
            _takenCells = new List<SetPiece>();
        }

        // for display
        public BoardSize size()
        {
            return _size;
        }
        public int handicap()
        {
            return _handicap;
        }
        public vector<SetPiece> initpieces()
        {
            return _initPieces;
        }
        public int komi()
        {
            return _komi;

        }
        public bool chineseRule()
        {
            return _chineseRule;
        }
        /// <summary>
        /// Each count grows by the stones that side captured with its own moves, as added in
        /// PutStone.
        /// </summary>
        public int whiteTaken() { return _whiteTaken; }
        public int blackTaken() { return _blackTaken; }

        public void setCurrentRound(int temp)
        {
            m_currentRoundCount = temp;
        }

        public int getCurrentRound()
        {
            return m_currentRoundCount;
        }


        /// <summary>
        /// A ko is live while _koX is not -1; PutStone clears it by setting only _koX to -1, which
        /// is enough for this test and for the ko checks in CanMoveAt and PutStone.
        /// </summary>
        public bool hasKo()
        {
            return(_koX != -1 && _koY != -1);
        }

        /// <summary>
        /// Sets the point that PutStone and CanMoveAt treat as the ko stone, the one that may not
        /// be captured back at once.
        /// </summary>
        public void SetKo(int x, int y)
        {
            _koX = x;
            _koY = y;
        }

        public void ResetKo()
        {
            _koX = -1;
            _koY = -1;
        }

        /// <summary>
        /// No bounds check here: callers compare against _size first, except PlaceStone and the
        /// handicap and setup paths; indices outside 0 to 18 make the array access throw
        /// IndexOutOfRangeException.
        /// </summary>
        BoardCell GetCell(int x, int y)
        {
            return _cells[y, x];
        }

        // 取盤面数据
        public void GetData(ref BoardSize size, ref BoardCell[,] cells, ref StoneColor currStone)
        {
            size = _size;
            cells = _cells;
            currStone = _currStone;
        }

        // 获取提子数据
        public void GetTakenData(ref List<SetPiece> takencells)
        {
            // The caller receives the same list object, which holds only the stones removed by the
            // most recent PutStone call because PutStone clears it on entry.
            takencells = _takenCells;
        }

        // 获取初始数据
        public void GetInitData(ref BoardSize size, ref StoneColor currStone, ref int branchStartRound, ref int handicap, ref int komi, ref bool chineseRule)
        {
            size = _size;
            currStone = _currStone;
            handicap = _handicap;
            komi = _komi;
            chineseRule = _chineseRule;
            branchStartRound = 0;
        }

        // 更新初始数据
        public void SetInitData(BoardSize size, int handicap, int komi, bool chineseRule)
        {
            _size = size;
            _handicap = handicap;
            _komi = komi;
            _chineseRule = chineseRule;
        }

        //初始化
        public void Init(BoardSize size=BoardSize.BS_19, int handicap=0, vector<SetPiece> initPieces = null, int komi=0, bool chineseRule = false)
        {
            // A zero size falls back to 19 lines.
            _size = size == 0 ? BoardSize.BS_19 : size;
            for (int y = 0; y < (int)BoardSize.BS_19; ++y)
                for (int x = 0; x < (int)BoardSize.BS_19; ++x)
                {
                    GetCell(x, y).Reset();
                }
            _currRound = 1;
            _currStone = StoneColor.SC_BLACK;
            _blackTaken = 0;
            _whiteTaken = 0;

            // Zeroed here because the SetHandicap methods record the count only when it is 1 to 9;
            // any other value, or a size other than 19, 13 or 9, leaves the game without handicap.
            _handicap = 0;
            // A null list becomes an empty vector so the size check below and later Regenerate
            // calls can use it.
            _initPieces = initPieces != null ? initPieces : new vector<SetPiece>();
            _komi = komi;
            _chineseRule = chineseRule;

            ResetKo();
            // Each size has its own layout; a handicap of 2 to 9 also gives the first move to
            // white.
            if (_size == BoardSize.BS_19)
            {
                SetHandicap(handicap);
            }
            else if (_size == BoardSize.BS_13)
            {
                SetHandicap13(handicap);
            }
            else if (_size == BoardSize.BS_9)
            {
                SetHandicap9(handicap);
            }
            // Initial pieces go on after the handicap stones, so a piece on a handicap point
            // overwrites its colour.
            if (_initPieces.size() > 0)
            {
                SetInitStone(_initPieces);
            }
        }



        //初始化
        public void Init(vector<SetPiece> setPieces, vector<ReferencePoint> refPoints, BoardSize size = BoardSize.BS_19, bool chineseRule = false)
        {
            Init(size, 0, null, 0, chineseRule);

            _setPieces = setPieces;
            _refPoints = refPoints;
            for (int i = 0; i < _setPieces.size(); i++)
            {
                PlaceStone(_setPieces[i].x, _setPieces[i].y, _setPieces[i].side);
            }
            SetReferencePoints(_refPoints);
        }

        /// <summary>
        /// Rebuilds the position from scratch and replays the move sequence of setPieceData so the
        /// board matches the chosen point of the record. The replay takes each move's colour from
        /// the record instead of alternating, ignores each PutStone result, and finishes by
        /// restoring the side to move from the branch.
        /// </summary>
        public void Regenerate(SetPieceData setPieceData, bool force=true)
        {
            int viewround = setPieceData.GetViewRound();
            if(viewround < _currRound && _currRound - viewround > viewround)
            {
                force = true;
            } 
           
            // With no setup pieces and no reference points the game start is rebuilt from the
            // stored size, handicap, initial pieces, komi and rule; otherwise the setup overload
            // of Init runs, which resets komi and handicap to 0.
            if(_setPieces.size() == 0 && _refPoints.size()==0)
            {
                Init(_size, _handicap, _initPieces, _komi, _chineseRule);
            }
            else
            {
                Init(_setPieces, _refPoints, _size, _chineseRule);
            }
            SetPieceBranch branch = new SetPieceBranch();

            setPieceData.GetSetPieceSequence(ref branch);

            foreach (SetPiece data in branch.arraylist)
            {
                // PutStone never changes the side to move, so each replayed move sets its own
                // colour first.
                SetCurrStone(data.side);
                int pTaken = 0;

                PutStone(data.x, data.y, ref pTaken);
     
            }

            // Reference points from the record are applied only past the first round; each
            // successful PutStone above cleared them.
            if (viewround > 1)
                SetReferencePoints(setPieceData.GetReferencePoints(-1));

            
            SetCurrStone(branch.currStone);
        }
        /// <summary>
        /// Handicap 1 only records the count and leaves black to move. For 2 to 9, white moves
        /// first and black stones go on points built from coordinates 3, 9 and 15: 5 gives the four
        /// corner points plus (9,9), 6 gives the corners plus (3,9) and (15,9), 8 adds (9,3) and
        /// (9,15) to those, and 9 fills all nine. Other values change nothing.
        /// </summary>
        public void SetHandicap(int handicap)
        {
            if (handicap == 1)
            {
                _handicap = handicap;
            }
            else if (handicap >= 2 && handicap <= 9)
            {
                _handicap = handicap; 
                _currStone = StoneColor.SC_WHITE;
                PlaceStone(15, 3, StoneColor.SC_BLACK);
                PlaceStone(3, 15, StoneColor.SC_BLACK);
                if (handicap >= 3)
                {
                    PlaceStone(3, 3, StoneColor.SC_BLACK);
                }
                if (handicap >= 4)
                {
                    PlaceStone(15, 15, StoneColor.SC_BLACK);
                }
                if (handicap == 5)
                {
                    PlaceStone(9, 9, StoneColor.SC_BLACK);
                }
                else if (handicap > 5)
                {
                    PlaceStone(3, 9, StoneColor.SC_BLACK);
                }
                if (handicap >= 6)
                {
                    PlaceStone(15, 9, StoneColor.SC_BLACK);
                }
                if (handicap == 7)
                {
                    PlaceStone(9, 9, StoneColor.SC_BLACK);
                }
                else if (handicap > 7)
                {
                    PlaceStone(9, 3, StoneColor.SC_BLACK);
                }
                if (handicap >= 8)
                {
                    PlaceStone(9, 15, StoneColor.SC_BLACK);
                }
                if (handicap >= 9)
                {
                    PlaceStone(9, 9, StoneColor.SC_BLACK);
                }
            }

        }


        /// <summary>
        /// Same selection logic as SetHandicap on coordinates 3, 6 and 9, with (6,6) as the centre:
        /// handicap 7, for example, gives (9,3), (3,9), (3,3), (9,9), (3,6), (9,6) and (6,6).
        /// </summary>
        void SetHandicap13(int handicap)
        {
            if (handicap == 1)
            {
                _handicap = handicap;
            }
            else if (handicap >= 2 && handicap <= 9)
            {
                _handicap = handicap;
                _currStone = StoneColor.SC_WHITE;
                PlaceStone(9, 3, StoneColor.SC_BLACK);
                PlaceStone(3, 9, StoneColor.SC_BLACK);
                if (handicap >= 3)
                {
                    PlaceStone(3, 3, StoneColor.SC_BLACK);
                }
                if (handicap >= 4)
                {
                    PlaceStone(9, 9, StoneColor.SC_BLACK);
                }
                if (handicap == 5)
                {
                    PlaceStone(6, 6, StoneColor.SC_BLACK);
                }
                else if (handicap > 5)
                {
                    PlaceStone(3, 6, StoneColor.SC_BLACK);
                }
                if (handicap >= 6)
                {
                    PlaceStone(9, 6, StoneColor.SC_BLACK);
                }
                if (handicap == 7)
                {
                    PlaceStone(6, 6, StoneColor.SC_BLACK);
                }
                else if (handicap > 7)
                {
                    PlaceStone(6, 3, StoneColor.SC_BLACK);
                }
                if (handicap >= 8)
                {
                    PlaceStone(6, 9, StoneColor.SC_BLACK);
                }
                if (handicap >= 9)
                {
                    PlaceStone(6, 6, StoneColor.SC_BLACK);
                }
            }
        }

        /// <summary>
        /// Same selection logic on coordinates 2, 4 and 6, with (4,4) as the centre; handicap 4,
        /// for example, gives (6,2), (2,6), (2,2) and (6,6).
        /// </summary>
        void SetHandicap9(int handicap)
        {
            if (handicap == 1)
            {
                _handicap = handicap;
            }
            else if (handicap >= 2 && handicap <= 9)
            {
                _handicap = handicap;
                _currStone = StoneColor.SC_WHITE;
                PlaceStone(6, 2, StoneColor.SC_BLACK);
                PlaceStone(2, 6, StoneColor.SC_BLACK);
                if (handicap >= 3)
                {
                    PlaceStone(2, 2, StoneColor.SC_BLACK);
                }
                if (handicap >= 4)
                {
                    PlaceStone(6, 6, StoneColor.SC_BLACK);
                }
                if (handicap == 5)
                {
                    PlaceStone(4, 4, StoneColor.SC_BLACK);
                }
                else if (handicap > 5)
                {
                    PlaceStone(2, 4, StoneColor.SC_BLACK);
                }
                if (handicap >= 6)
                {
                    PlaceStone(6, 4, StoneColor.SC_BLACK);
                }
                if (handicap == 7)
                {
                    PlaceStone(4, 4, StoneColor.SC_BLACK);
                }
                else if (handicap > 7)
                {
                    PlaceStone(4, 2, StoneColor.SC_BLACK);
                }
                if (handicap >= 8)
                {
                    PlaceStone(4, 6, StoneColor.SC_BLACK);
                }
                if (handicap >= 9)
                {
                    PlaceStone(4, 4, StoneColor.SC_BLACK);
                }
            }

        }

        /// <summary>
        /// Places each piece in its own colour, with no capture, ko or bounds check.
        /// </summary>
        void SetInitStone(vector<SetPiece> initPieces)
        {
            for (int i = 0; i < initPieces.size(); i++)
            {
                PlaceStone(initPieces[i].x, initPieces[i].y, initPieces[i].side);
            }
        }

        public void SetCurrStone(StoneColor stone)
        {
            _currStone = stone;
        }

        public StoneColor GetCurrStone()
        {
            return _currStone;
        }

        /// <summary>
        /// Stamps the current round as well as the colour; PlaceStone sets only the colour, so
        /// handicap and setup stones keep the round left by the cell's reset.
        /// </summary>
        public void PutStone(ref BoardCell cell, StoneColor stone)
        {
            cell.stone = stone;
            cell.round = _currRound;
        }
        /// <summary>
        /// Clears a cell without recording it; CanMoveAt uses this to undo its trial stone, and the
        /// cell-flag capture helpers use it for their removals.
        /// </summary>
        public void TakeStone(ref BoardCell cell)
        {
            cell.stone = StoneColor.SC_NONE;
            cell.round = 0;
        }

        /// <summary>
        /// Records the stone's coordinates and former colour in _takenCells before clearing the
        /// cell, so callers of PutStone can see what that move removed.
        /// </summary>
        public void TakeStone(ref BoardCell cell, int x, int y)
        {
            SetPiece newSetPiece = new SetPiece();
            newSetPiece.x = x;
            newSetPiece.y = y;
            newSetPiece.side = cell.stone;

            _takenCells.Add(newSetPiece);

            cell.stone = StoneColor.SC_NONE;
            cell.round = 0;
        }

        /// <summary>
        /// Sets only the colour: no round stamp and no capture, ko or bounds check.
        /// </summary>
        public void PlaceStone(int x, int y, StoneColor stone)
        {
            BoardCell cell = GetCell(x, y);
            cell.stone = stone;
        }

        /// <summary>
        /// Flood-fills the group of colour stone containing (x, y), tagging each visited stone in
        /// flags with this search's bit sd. It returns true as soon as a liberty is found, with
        /// taking reset to 0; if the group has no liberty it returns false and taking ends as the
        /// number of its stones. Off-board points, other colours and stones already tagged by this
        /// same search return false without counting. Example: a lone white stone with black on all
        /// four sides gives taking 1.
        /// </summary>
        bool MarkTaking(ref BoardCell[,] cells, int _size, int x, int y, StoneColor stone, ref int taking, ref char[,] flags, char sd)
        {
            if (x < 0 || x >= _size || y < 0 || y >= _size)
                return false;
            if (cells[y, x].stone == StoneColor.SC_NONE)
            {
                taking = 0;
                return true;
            }
            if (cells[y, x].stone == stone)
            {
                if (flags[y, x] == 0)
                {
                    flags[y, x] |= sd;
                    if (MarkTaking(ref cells, _size, x, y - 1, stone, ref taking, ref flags, sd)
                            || MarkTaking(ref cells, _size, x, y + 1, stone, ref taking, ref flags, sd)
                            || MarkTaking(ref cells, _size, x - 1, y, stone, ref taking, ref flags, sd)
                            || MarkTaking(ref cells, _size, x + 1, y, stone, ref taking, ref flags, sd))
                        return true;
                    ++taking;

                    return false;
                }
                else if ((flags[y, x] & sd) == 0)
                {
                    taking = 0;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Decides whether the stone just put at (x, y) is suicide. Any empty orthogonal neighbour
        /// is a liberty and the move stands; otherwise the mover's own group is filled with bit
        /// 0x10, and a non-zero count means the whole group has no liberty. PutStone and CanMoveAt
        /// call it only when the move captured nothing.
        /// </summary>
        public bool IsInvalidMove(ref BoardCell[,] cells, int _size, int x, int y, StoneColor stone, ref char[,] flags)
        {
            if (x > 0 && cells[y, x - 1].stone == StoneColor.SC_NONE ||
                x < _size - 1 && cells[y, x + 1].stone == StoneColor.SC_NONE ||
                y > 0 && cells[y - 1, x].stone == StoneColor.SC_NONE ||
                y < _size - 1 && cells[y + 1, x].stone == StoneColor.SC_NONE)
                return false;
            int taking = 0;
            MarkTaking(ref cells, _size, x, y, stone, ref taking, ref flags, (char)0x10);

            return taking != 0;
        }

        /// <summary>
        /// Checks one neighbour of the new stone: if it holds the given colour, counts that group
        /// when it has no liberty and adds this side's bit to side, so the captured cells can later
        /// be found by testing flags against side. Empty, off-board or other-colour neighbours
        /// count 0.
        /// </summary>
        public int TryToTakeSide(ref BoardCell[,] cells, int _size, int x, int y,
                                 StoneColor stone, ref char[,] flags, ref int side, char sd)
        {
            if (x < 0 || x >= _size || y < 0 || y >= _size)
                return 0;
            if (cells[y, x].stone != stone)
                return 0;
            int taking = 0;

            MarkTaking(ref cells, _size, x, y, stone, ref taking, ref flags, sd);
            if (taking > 0)
                side |= sd;
            return taking;
        }

        /// <summary>
        /// Tests the four neighbours with bits 0x01 up, 0x02 down, 0x04 left and 0x08 right,
        /// sharing one flags array so a group touching two sides is counted once. Example: the new
        /// stone leaves a two-stone group above it and a single stone to its right without
        /// liberties; taken is 3 and side is 0x01 | 0x08 = 0x09.
        /// </summary>
        public int TryTakeStone(ref BoardCell[,] cells, int _size,
                                int x, int y, StoneColor _currStone, ref char[,] flags, ref int side)
        {
            StoneColor oppStone = ChessUtil.GetOpponentStone(_currStone);
            int taken = 0;

            taken += TryToTakeSide(ref cells, _size, x, y - 1, oppStone, ref flags, ref side, (char)0x01);
            taken += TryToTakeSide(ref cells, _size, x, y + 1, oppStone, ref flags, ref side, (char)0x02);
            taken += TryToTakeSide(ref cells, _size, x - 1, y, oppStone, ref flags, ref side, (char)0x04);
            taken += TryToTakeSide(ref cells, _size, x + 1, y, oppStone, ref flags, ref side, (char)0x08);
            return taken;
        }

        /// <summary>
        /// Answers whether the side to move may play (x, y) without changing the board: it puts a
        /// trial stone, runs the same capture, ko and suicide tests as PutStone, then clears the
        /// cell again in every branch. Captured stones are only tagged in the local array, never
        /// removed.
        /// </summary>
        public bool CanMoveAt(int x, int y)
        {
            if (x < 0 || x >= (int)_size
                || y < 0 || y >= (int)_size
                || (_currStone != StoneColor.SC_BLACK && _currStone != StoneColor.SC_WHITE))
            {
                return false;
            }
            BoardCell cell = GetCell(x, y);
            if (cell.stone != StoneColor.SC_NONE)
            {
                return false;
            }

            char[,] flags = new char[(int)BoardSize.BS_19, (int)BoardSize.BS_19];

            int side = 0;
            // The trial stone must be on the board before the capture test, because an opponent
            // group's last liberty may be this very point.
            PutStone(ref cell, _currStone);
            int taken = TryTakeStone(ref _cells, (int)_size, x, y, _currStone, ref flags, ref side);

            // Capturing more than one stone is allowed; capturing exactly one is allowed unless
            // that stone is on the ko point, found by testing its flags against the capturing side
            // bits.
            if (taken > 1 || (taken == 1 && (_koX == -1 || ((flags[_koY, _koX] & side) == 0))))
            {
                TakeStone(ref cell);
                return true;
            }
            // Arriving here with one capture means it retakes the ko stone; with none, the move is
            // refused only when it leaves its own group without liberties.
            if (taken == 1 || IsInvalidMove(ref _cells, (int)_size, x, y, _currStone, ref flags))
            {
                TakeStone(ref cell);
                return false;
            }
            TakeStone(ref cell);
            return true;
        }


        /// <summary>
        /// Plays the side to move at (x, y) and returns SUCCESS, INVALID or OCCUPIED. On success it
        /// removes captured stones into _takenCells, updates the ko point, advances _currRound,
        /// adds the capture count to the mover's total and clears reference points; it never
        /// switches _currStone, so the caller must set the next side.
        /// </summary>
        public PutStoneResult PutStone(int x, int y, ref int pTaken)
        {
            _takenCells.Clear();

            pTaken = 0;

            if (x < 0 || x >= (int)_size
                || y < 0 || y >= (int)_size
                || (_currStone != StoneColor.SC_BLACK && _currStone != StoneColor.SC_WHITE))
            {
                return PutStoneResult.PUTSTONE_INVALID;
            }
            StoneColor target = ChessUtil.GetOpponentStone(_currStone);
            BoardCell cell = GetCell(x, y);
            if (cell.stone != StoneColor.SC_NONE)
            {
                return PutStoneResult.PUTSTONE_OCCUPIED;
            }
            // The stone goes on before the capture test so an opponent group whose last liberty is
            // this point counts as captured.
            PutStone(ref cell, _currStone);
            // A fresh zeroed array each call, because the fills treat any non-zero entry as
            // already visited.
            char[,] flags = new char[(int)BoardSize.BS_19, (int)BoardSize.BS_19];
            int side = 0;
            int taken = TryTakeStone(ref _cells, (int)_size, x, y, _currStone, ref flags, ref side);

            // Several stones captured: scan the active area row by row, removing every cell tagged
            // with one of the capturing side bits and stopping once the counted stones are gone. A
            // capture of more than one stone ends any ko.
            if (taken > 1)
            {
                int remaining = taken;
                for (int i = 0; i < (int)_size && remaining > 0; ++i)
                    for (int j = 0; j < (int)_size && remaining > 0; ++j)
                    {
                        if ((flags[i, j] & side) != 0)
                        {
                            BoardCell cell2 = GetCell(j, i);
                            TakeStone(ref cell2, j, i);
                            --remaining;
                        }
                    }
                _koX = -1;
            }
            else if (taken == 1 && (_koX == -1 || ((flags[_koY, _koX] & side) == 0)))
            {
                _koX = x;
                _koY = y;
                if (x != 0 && (flags[y, x - 1] & side) != 0)
                    --x;
                else if (x != (int)_size - 1 && (flags[y, x + 1] & side) != 0)
                    ++x;
                else if (y != 0 && (flags[y - 1, x] & side) != 0)
                    --y;
                else
                    ++y;
                BoardCell cell2 = GetCell(x, y);
                TakeStone(ref cell2, x, y);
            }
            else if (taken == 1 || IsInvalidMove(ref _cells, (int)_size, x, y, _currStone, ref flags))
            {
                BoardCell cell2 = GetCell(x, y);
                TakeStone(ref cell2, x, y);
                return PutStoneResult.PUTSTONE_INVALID;
            }
            else
            {
                // No capture and no suicide: any earlier ko no longer holds.
                _koX = -1;
            }
            ++_currRound;
            // The mover's own counter grows by the stones this move captured.
            if (_currStone == StoneColor.SC_BLACK)
            {
                _blackTaken += taken;
            }
            else
            {
                _whiteTaken += taken;
            }
            pTaken = taken;

            ResetReferencePoints();

            return PutStoneResult.PUTSTONE_SUCCESS;
        }


        public void GetTaken(ref int blackTaken, ref int whiteTaken)
        {
            blackTaken = _blackTaken;
            whiteTaken = _whiteTaken;
        }


        /// <summary>
        /// Scores one empty region: fills from (x, y) across cells with status BCPS_NONE, then
        /// gives every filled cell to the colour that alone borders it and adds weight per cell to
        /// that side. Example: a 3-cell region touched only by black stones, black prisoners or
        /// black space, with weight 1, adds 3 to blackPoints. A region bordered by both colours or
        /// by neither becomes BCPS_NONE; the totals are added to, never reset.
        /// </summary>
        public void CalculateFix(int x, int y, int weight, ref int blackPoints, ref int whitePoints)
        {
            StoneColor border = StoneColor.SC_NONE;
            CalculateFix(x, y, ref border);
            BoardCellPrisonerStatus status;
            if (border == StoneColor.SC_BLACK)
                status = BoardCellPrisonerStatus.BCPS_BLACK_SPACE;
            else if (border == StoneColor.SC_WHITE)
                status = BoardCellPrisonerStatus.BCPS_WHITE_SPACE;
            else
                status = BoardCellPrisonerStatus.BCPS_NONE;

            for (int i = 0; i < (int)_size; i++)
            {
                for (int j = 0; j < (int)_size; j++)
                {
                    BoardCell cell = GetCell(j, i);
                    // Every filled cell is rewritten here, so no BCPS_SPACE_AUTO2 is left for the
                    // next region's call to count again.
                    if (cell.prisonerStatus == BoardCellPrisonerStatus.BCPS_SPACE_AUTO2)
                    {
                        cell.prisonerStatus = status;
                        if (status == BoardCellPrisonerStatus.BCPS_BLACK_SPACE)
                            blackPoints += weight;
                        else if (status == BoardCellPrisonerStatus.BCPS_WHITE_SPACE)
                            whitePoints += weight;
                    }
                }
            }
        }

        /// <summary>
        /// Fills across cells with status BCPS_NONE, marking each with flag bit 0x02 and
        /// BCPS_SPACE_AUTO2; every other cell reached adds its side's colour to border by bitwise
        /// OR. Bit 0x02 stays set after the region is resolved, so a neutral region put back to
        /// BCPS_NONE is not filled again until UnmarkCalculate or UnmarkCalculateFlag clears it.
        /// </summary>
        public void CalculateFix(int x, int y, ref StoneColor border)
        {
            if (x < 0 || x >= (int)_size
                || y < 0 || y >= (int)_size)
            {
                return;
            }
            BoardCell cell = GetCell(x, y);
            if (cell.prisonerStatus == BoardCellPrisonerStatus.BCPS_NONE)
            {
                if (!BitUtil.CheckBits(cell.flag, 0x02))
                {
                    BitUtil.SetBits(ref cell.flag, 0x02);
                    cell.prisonerStatus = BoardCellPrisonerStatus.BCPS_SPACE_AUTO2;
                    CalculateFix(x, y - 1, ref border);
                    CalculateFix(x, y + 1, ref border);
                    CalculateFix(x - 1, y, ref border);
                    CalculateFix(x + 1, y, ref border);
                }
            }
            else
            {
                if (cell.prisonerStatus == BoardCellPrisonerStatus.BCPS_BLACK_STONE
                    || cell.prisonerStatus == BoardCellPrisonerStatus.BCPS_BLACK_PRISONER
                    || cell.prisonerStatus == BoardCellPrisonerStatus.BCPS_BLACK_SPACE)
                {
                    border |= StoneColor.SC_BLACK;
                }
                else if (cell.prisonerStatus == BoardCellPrisonerStatus.BCPS_WHITE_STONE
                    || cell.prisonerStatus == BoardCellPrisonerStatus.BCPS_WHITE_PRISONER
                    || cell.prisonerStatus == BoardCellPrisonerStatus.BCPS_WHITE_SPACE)
                {
                    border |= StoneColor.SC_WHITE;
                }
            }
        }

        /// <summary>
        /// Clears the fill mark and both the automatic and the manual status of every active cell,
        /// returning the board to its unscored state; UnmarkCalculateFlag below clears only the
        /// mark and keeps the statuses.
        /// </summary>
        public void UnmarkCalculate()
        {
            for (int i = (int)_size - 1; i >= 0; i--)
            {
                for (int j = (int)_size - 1; j >= 0; j--)
                {
                    BoardCell cell = GetCell(j, i);
                    if (BitUtil.CheckBits(cell.flag, 0x02))
                    {
                        BitUtil.ResetBits(ref cell.flag, 0x02);
                    }
                    cell.prisonerStatus = BoardCellPrisonerStatus.BCPS_NONE;
                    cell.manualStatus = BoardCellPrisonerStatus.BCPS_UNINIT;
                }
            }
        }

        public void UnmarkCalculateFlag()
        {
            for (int i = (int)_size - 1; i >= 0; i--)
            {
                for (int j = (int)_size - 1; j >= 0; j--)
                {
                    BoardCell cell = GetCell(j, i);
                    if (BitUtil.CheckBits(cell.flag, 0x02))
                    {
                        BitUtil.ResetBits(ref cell.flag, 0x02);
                    }
                }
            }
        }

        /// <summary>
        /// Only cells inside _size are cleared.
        /// </summary>
        public void ResetReferencePoints()
        {
            for (int i = (int)_size - 1; i >= 0; i--)
            {
                for (int j = (int)_size - 1; j >= 0; j--)
                {
                    BoardCell cell = GetCell(j, i);
                    cell.referencePointType = ReferencePointType.RPT_NONE;
                    cell.referencePointValue = 0;
                }
            }
        }

        /// <summary>
        /// Replaces all marks with the given list; null just clears them. Letter and number marks
        /// are numbered separately in list order from 1, so the list letter, number, letter gives
        /// values 1, 1 and 2; other types keep value 0, and points off the board are skipped
        /// without using a number.
        /// </summary>
        public void SetReferencePoints(vector<ReferencePoint> pReferencePoints)
        {
            int markNumber = 0;
            int markAlphabet = 0;
            ResetReferencePoints();
            if (pReferencePoints == null)
            {
                return;
            }

            foreach (ReferencePoint referencePoint in pReferencePoints.arraylist)
            {
                int x = referencePoint.x;
                int y = referencePoint.y;
                ReferencePointType type = referencePoint.type;

                if (x < 0 || x >= (int)_size
                    || y < 0 || y >= (int)_size)
                {
                    continue;
                }
                BoardCell cell = GetCell(x, y);
                cell.referencePointType = type;

                // mark
                if (type == ReferencePointType.RPT_ALPHABET)
                {
                    cell.referencePointValue = ++markAlphabet;
                }
                else if (type == ReferencePointType.RPT_NUMBER)
                {
                    cell.referencePointValue = ++markNumber;
                }
            }
        }

        /// <summary>
        /// Cell-flag version of the group fill: returns the number of stones in the group of colour
        /// stone at (x, y) when it has no liberty, or 0 when it has one. Visited cells keep flag
        /// bit 0x01 until UnmarkAllTaking or UnmarkTaking clears it.
        /// </summary>
        public int MarkTaking(int x, int y, StoneColor stone)
        {
            int taking = 0;
            MarkTaking(x, y, stone, ref taking);
            return taking;
        }

        /// <summary>
        /// Follows the same rules as the array-based fill, but any stone already marked returns
        /// false, so marks must be cleared before another group is tested.
        /// </summary>
        public bool MarkTaking(int x, int y, StoneColor stone, ref int taking)
        {
            if (x < 0 || x >= (int)_size || y < 0 || y >= (int)_size)
            {
                return false;
            }
            BoardCell cell = GetCell(x, y);
            if (cell.stone == StoneColor.SC_NONE)
            {
                taking = 0;
                return true;
            }
            if (cell.stone == stone && (!BitUtil.CheckBits(cell.flag, 0x01)))
            {
                BitUtil.SetBits(ref cell.flag, 0x01);
                if (MarkTaking(x, y - 1, stone, ref taking) || MarkTaking(x, y + 1, stone, ref taking)
                    || MarkTaking(x - 1, y, stone, ref taking) || MarkTaking(x + 1, y, stone, ref taking))
                    return true;
                ++taking;
                return false;
            }
            return false;
        }

        /// <summary>
        /// Clears bit 0x01 across the active board; with takeMarked it also removes every marked
        /// stone, without recording it, and returns how many were removed.
        /// </summary>
        private int UnmarkAllTaking(bool takeMarked)
        {
            int taken = 0;
            for (int i = (int)_size - 1; i >= 0; i--)
            {
                for (int j = (int)_size - 1; j >= 0; j--)
                {
                    BoardCell cell = GetCell(j, i);
                    if (BitUtil.CheckBits(cell.flag, 0x01))
                    {
                        BitUtil.ResetBits(ref cell.flag, 0x01);
                        if (takeMarked)
                        {
                            TakeStone(ref cell);
                            taken++;
                        }
                    }
                }
            }
            return taken;
        }

        /// <summary>
        /// Clears the mark of one cell only, which is all a fill that found one stone and no
        /// liberty leaves behind.
        /// </summary>
        public void UnmarkTaking(int x, int y)
        {
            BoardCell cell = GetCell(x, y);
            BitUtil.ResetBits(ref cell.flag, 0x01);
        }

        /// <summary>
        /// Settles a one-stone capture for the cell-flag helpers: a stone on the ko point stays and
        /// gets flag bit 0x04 through BitUtil.SetBits, counting 0; any other stone is removed,
        /// counting 1.
        /// </summary>
        int MarkUndeterminedKo(int x, int y)
        {
            BoardCell cell = GetCell(x, y);
            if (x == _koX && y == _koY)
            {
                BitUtil.SetBits(ref cell.flag, 0x04, 0x04);
                return 0;
            }
            else
            {
                TakeStone(ref cell);
                return 1;
            }
        }

        /// <summary>
        /// Cell-flag counterpart of the array-based side test that also removes stones: a group of
        /// more than one stone without liberty is taken at once, a single stone goes through the ko
        /// check, and a group with a liberty only has its marks cleared. Returns the number
        /// removed.
        /// </summary>
        int TryToTakeSide(int x, int y, StoneColor stone)
        {
            if (x < 0 || x >= (int)_size || y < 0 || y >= (int)_size)
            {
                return 0;
            }
            BoardCell cell = GetCell(x, y);
            if (cell.stone == stone)
            {
                int taking;
                taking = MarkTaking(x, y, cell.stone);
                if (taking > 1)
                {
                    return UnmarkAllTaking(true);
                }
                else if (taking == 1)
                {
                    UnmarkTaking(x, y);
                    return MarkUndeterminedKo(x, y);
                }
                else
                {
                    return UnmarkAllTaking(false);
                }
            }
            return 0;
        }

        /// <summary>
        /// Toggles the life status of what was clicked at (x, y) during scoring, then reassigns the
        /// empty space it touched. The recursive overload flips the clicked cells and marks nearby
        /// space BCPS_SPACE_AUTO1; this method then gives each such space region to the colour that
        /// alone borders it. Returns true for any point on the board.
        /// </summary>
        public bool EditPrisoner(int x, int y)
        {
            if (x < 0 || x >= (int)_size || y < 0 || y >= (int)_size)
            {
                return false;
            }
            BoardCell cell = GetCell(x, y);
            BoardCellPrisonerStatus status = cell.FinalPrisonerStatus();
            EditPrisoner(x, y, status);

            // 计算单空是谁的
            for (int i = 0; i < (int)_size; i++)
            {
                for (int j = 0; j < (int)_size; j++)
                {
                    BoardCell tempCell = GetCell(j, i);
                    // Each AUTO1 cell found starts one region fill; the fill turns its cells into
                    // BCPS_SPACE_AUTO2, so later cells of the same region are no longer AUTO1 and
                    // are skipped.
                    if (tempCell.manualStatus == BoardCellPrisonerStatus.BCPS_SPACE_AUTO1)
                    {
                        StoneColor border = StoneColor.SC_NONE;
                        EditPrisonerSpaceAuto(j, i, ref border);
                        BoardCellPrisonerStatus borderStatus;
                        if (border == StoneColor.SC_BLACK)
                            borderStatus = BoardCellPrisonerStatus.BCPS_BLACK_SPACE;
                        else if (border == StoneColor.SC_WHITE)
                            borderStatus = BoardCellPrisonerStatus.BCPS_WHITE_SPACE;
                        else
                            borderStatus = BoardCellPrisonerStatus.BCPS_NONE;

                        // Whole-board pass setting the region just filled; AUTO2 cells of earlier
                        // regions were already replaced, so only this region changes.
                        for (int n = 0; n < (int)_size; n++)
                        {
                            for (int w = 0; w < (int)_size; w++)
                            {
                                BoardCell cell2 = GetCell(w, n);
                                if (cell2.manualStatus == BoardCellPrisonerStatus.BCPS_SPACE_AUTO2)
                                {
                                    cell2.manualStatus = borderStatus;
                                }
                            }
                        }
                    }
                }
            }

            // Clears bits 0x08 and 0x10 so the next edit can visit these cells again.
            UnmarkAllEditPrisoner();

            //returning true instead of void because, to keep returning integer by TryToTakePrisoner in ProcessMoveBtn
            return true;
        }

        /// <summary>
        /// Flood fill guarded by flag bit 0x08 that picks each cell's new manual status from the
        /// root's status and its own. Example: clicking a black group marks its BCPS_BLACK_STONE
        /// cells BCPS_WHITE_PRISONER, and clicking again maps BCPS_WHITE_PRISONER back to
        /// BCPS_BLACK_STONE. Space next to a toggled group becomes BCPS_SPACE_AUTO1 and keeps
        /// spreading, so other cells of the root's status reached through empty points flip too;
        /// space clicked as space becomes BCPS_NEITHER, and BCPS_NEITHER clicked again becomes
        /// BCPS_SPACE_AUTO1.
        /// </summary>
        public void EditPrisoner(int x, int y, BoardCellPrisonerStatus rootStatus)
        {
            if (x < 0 || x >= (int)_size
                || y < 0 || y >= (int)_size)
            {
                return;
            }

            BoardCell cell = GetCell(x, y);
            if (!BitUtil.CheckBits(cell.flag, 0x08))
            {
                BitUtil.SetBits(ref cell.flag, 0x08);
                BoardCellPrisonerStatus status = cell.FinalPrisonerStatus();
                BoardCellPrisonerStatus toSetStatus = BoardCellPrisonerStatus.BCPS_UNINIT;


                if (rootStatus == BoardCellPrisonerStatus.BCPS_BLACK_STONE)
                {
                    if (status == BoardCellPrisonerStatus.BCPS_BLACK_STONE)
                    {
                        toSetStatus = BoardCellPrisonerStatus.BCPS_WHITE_PRISONER;
                    }
                    else if (status == BoardCellPrisonerStatus.BCPS_NONE
                        || status == BoardCellPrisonerStatus.BCPS_BLACK_SPACE
                        || status == BoardCellPrisonerStatus.BCPS_WHITE_SPACE)
                    {
                        toSetStatus = BoardCellPrisonerStatus.BCPS_SPACE_AUTO1;
                    }
                }
                else if (rootStatus == BoardCellPrisonerStatus.BCPS_WHITE_STONE)
                {
                    if (status == BoardCellPrisonerStatus.BCPS_WHITE_STONE)
                    {
                        toSetStatus = BoardCellPrisonerStatus.BCPS_BLACK_PRISONER;
                    }
                    else if (status == BoardCellPrisonerStatus.BCPS_NONE
                        || status == BoardCellPrisonerStatus.BCPS_BLACK_SPACE
                        || status == BoardCellPrisonerStatus.BCPS_WHITE_SPACE)
                    {
                        toSetStatus = BoardCellPrisonerStatus.BCPS_SPACE_AUTO1;
                    }
                }
                else if (rootStatus == BoardCellPrisonerStatus.BCPS_BLACK_PRISONER)
                {
                    if (status == BoardCellPrisonerStatus.BCPS_BLACK_PRISONER)
                    {
                        toSetStatus = BoardCellPrisonerStatus.BCPS_WHITE_STONE;
                    }
                    else if (status == BoardCellPrisonerStatus.BCPS_NONE
                        || status == BoardCellPrisonerStatus.BCPS_BLACK_SPACE
                        || status == BoardCellPrisonerStatus.BCPS_WHITE_SPACE)
                    {
                        toSetStatus = BoardCellPrisonerStatus.BCPS_SPACE_AUTO1;
                    }
                }
                else if (rootStatus == BoardCellPrisonerStatus.BCPS_WHITE_PRISONER)
                {
                    if (status == BoardCellPrisonerStatus.BCPS_WHITE_PRISONER)
                    {
                        toSetStatus = BoardCellPrisonerStatus.BCPS_BLACK_STONE;
                    }
                    else if (status == BoardCellPrisonerStatus.BCPS_NONE
                        || status == BoardCellPrisonerStatus.BCPS_BLACK_SPACE
                        || status == BoardCellPrisonerStatus.BCPS_WHITE_SPACE)
                    {
                        toSetStatus = BoardCellPrisonerStatus.BCPS_SPACE_AUTO1;
                    }
                }
                else if (rootStatus == BoardCellPrisonerStatus.BCPS_NONE
                    || rootStatus == BoardCellPrisonerStatus.BCPS_BLACK_SPACE
                    || rootStatus == BoardCellPrisonerStatus.BCPS_WHITE_SPACE)
                {
                    if (status == BoardCellPrisonerStatus.BCPS_NONE
                        || status == BoardCellPrisonerStatus.BCPS_BLACK_SPACE
                        || status == BoardCellPrisonerStatus.BCPS_WHITE_SPACE)
                    {
                        toSetStatus = BoardCellPrisonerStatus.BCPS_NEITHER;
                    }
                }
                else if (rootStatus == BoardCellPrisonerStatus.BCPS_NEITHER
                     && status == BoardCellPrisonerStatus.BCPS_NEITHER)
                {
                    toSetStatus = BoardCellPrisonerStatus.BCPS_SPACE_AUTO1;
                }
                // BCPS_UNINIT means no rule matched, so the cell keeps its status and the fill
                // stops there; the 0x08 mark still keeps it from being tested again during this
                // edit.
                if (toSetStatus != BoardCellPrisonerStatus.BCPS_UNINIT)
                {
                    cell.manualStatus = toSetStatus;
                    EditPrisoner(x, y - 1, rootStatus);
                    EditPrisoner(x, y + 1, rootStatus);
                    EditPrisoner(x - 1, y, rootStatus);
                    EditPrisoner(x + 1, y, rootStatus);
                }
            }
        }

        /// <summary>
        /// Fills one region of BCPS_SPACE_AUTO1 cells, marking them with bit 0x10 and
        /// BCPS_SPACE_AUTO2, and ORs into border the colour of each surrounding cell: black stones,
        /// black prisoners and black space count as black, the white ones as white. A dead black
        /// group, shown as BCPS_WHITE_PRISONER, therefore counts toward white owning the space
        /// around it.
        /// </summary>
        public void EditPrisonerSpaceAuto(int x, int y, ref StoneColor border)
        {
            if (x < 0 || x >= (int)_size
                || y < 0 || y >= (int)_size)
            {
                return;
            }
            BoardCell cell = GetCell(x, y);
            BoardCellPrisonerStatus status = cell.FinalPrisonerStatus();
            if (status == BoardCellPrisonerStatus.BCPS_SPACE_AUTO1)
            {
                if (!BitUtil.CheckBits(cell.flag, 0x10))
                {
                    BitUtil.SetBits(ref cell.flag, 0x10);
                    cell.manualStatus = BoardCellPrisonerStatus.BCPS_SPACE_AUTO2;
                    EditPrisonerSpaceAuto(x, y - 1, ref border);
                    EditPrisonerSpaceAuto(x, y + 1, ref border);
                    EditPrisonerSpaceAuto(x - 1, y, ref border);
                    EditPrisonerSpaceAuto(x + 1, y, ref border);
                }
            }
            else
            {
                if (status == BoardCellPrisonerStatus.BCPS_BLACK_STONE
                    || status == BoardCellPrisonerStatus.BCPS_BLACK_PRISONER
                    || status == BoardCellPrisonerStatus.BCPS_BLACK_SPACE)
                {
                    border |= StoneColor.SC_BLACK;
                }
                else if (status == BoardCellPrisonerStatus.BCPS_WHITE_STONE
                    || status == BoardCellPrisonerStatus.BCPS_WHITE_PRISONER
                    || status == BoardCellPrisonerStatus.BCPS_WHITE_SPACE)
                {
                    border |= StoneColor.SC_WHITE;
                }
            }
        }

        public void UnmarkAllEditPrisoner()
        {
            for (int i = 0; i < (int)_size; i++)
            {
                for (int j = 0; j < (int)_size; j++)
                {
                    BoardCell cell = GetCell(j, i);
                    BitUtil.ResetBits(ref cell.flag, 0x08 | 0x10);
                }
            }
        }

        /// <summary>
        /// Totals both scores from scratch using the final cell statuses and the rule chosen by
        /// _chineseRule. Each side starts with its captures times takenWeight; each prisoner it
        /// holds adds takenWeight plus areaWeight, each of its stones stoneWeight, and each of its
        /// spaces areaWeight. Komi then goes to white only.
        /// </summary>
        public void ManualCalculate(ref int blackPoints, ref int whitePoints, ref int totalKomi)
        {
            GameRuleDefine rule = GameRuleDefine.GetRule(_chineseRule);
            blackPoints = _blackTaken * rule.takenWeight;
            whitePoints = _whiteTaken * rule.takenWeight;
            for (int i = 0; i < (int)_size; i++)
            {
                for (int j = 0; j < (int)_size; j++)
                {
                    BoardCell cell = GetCell(j, i);
                    BoardCellPrisonerStatus status = cell.FinalPrisonerStatus();
                    switch (status)
                    {
                        case BoardCellPrisonerStatus.BCPS_BLACK_PRISONER:
                            blackPoints += rule.takenWeight + rule.areaWeight;
                            break;
                        case BoardCellPrisonerStatus.BCPS_BLACK_STONE:
                            blackPoints += rule.stoneWeight;
                            break;
                        case BoardCellPrisonerStatus.BCPS_BLACK_SPACE:
                            blackPoints += rule.areaWeight;
                            break;
                        case BoardCellPrisonerStatus.BCPS_WHITE_PRISONER:
                            whitePoints += rule.takenWeight + rule.areaWeight;
                            break;
                        case BoardCellPrisonerStatus.BCPS_WHITE_STONE:
                            whitePoints += rule.stoneWeight;
                            break;
                        case BoardCellPrisonerStatus.BCPS_WHITE_SPACE:
                            whitePoints += rule.areaWeight;
                            break;
                        default:
                            break;
                    }
                }
            }

            // Even game: the stored komi, or the rule's default when it is 0. Handicap game: the
            // stored komi, plus handicap times 100 halved when the rule returns half the handicap;
            // handicap 3 gives 3 * 100 / 2 = 150 before komi is added. A handicap game with komi 0
            // gets no default.
            totalKomi = 0;
            if (_handicap == 0)
            {
                if (_komi == 0)
                    totalKomi += rule.defaultKomi;
                else
                    totalKomi += _komi;
            }
            else
            {
                if (rule.returnHalfHandicap)
                    totalKomi += _handicap * 100 / 2;    // note here, handicap is an integer
                totalKomi += _komi;
            }

            whitePoints += totalKomi;
        }

        public BoardSize _size;              //!<-大小
        /// <summary>
        /// Always 19x19 and indexed [y, x]; only the first _size rows and columns take part in play
        /// and scoring.
        /// </summary>
        public BoardCell[,] _cells;
        /// <summary>
        /// Starts at 1 after Init and grows by one per successful PutStone; each stone played
        /// through PutStone is stamped with it.
        /// </summary>
        public int _currRound;         //!<-当前顺序
        /// <summary>
        /// PutStone plays this colour but never changes it, and refuses every move while it is
        /// neither black nor white.
        /// </summary>
        public StoneColor _currStone;        //!<-当前落子方
        /// <summary>
        /// PutStone adds the stones captured by black's own moves here, and ManualCalculate credits
        /// this count to black.
        /// </summary>
        public int _blackTaken;        //!<-黑子被提个数
        public int _whiteTaken;
        /// <summary>
        /// Init resets it to 0 and the SetHandicap methods set it for counts 1 to 9; SetInitData
        /// can also set it directly.
        /// </summary>
        public int _handicap;          //!<-让子个数
        public int _komi;              //!<-贴目
        public bool _chineseRule = false;       //!<-是否采用中国规则（默认日本规则）
        //!<-当前劫的横坐标
        public int _koX;
        //!<-当前劫的纵坐标
        public int _koY;
        /// <summary>
        /// Kept so Regenerate can rebuild the starting position; laid after the handicap stones.
        /// </summary>
        public vector<SetPiece> _initPieces;  //!<-初始摆子
        /// <summary>
        /// While this or _refPoints is non-empty, Regenerate rebuilds through the setup overload of
        /// Init.
        /// </summary>
        public vector<SetPiece> _setPieces;   //!<-手动摆设的棋子        
        public vector<ReferencePoint> _refPoints; //!<-标记点列表
        /// <summary>
        /// Stones removed by the latest PutStone call, with their former colour; cleared at the
        /// start of each call.
        /// </summary>
        public List<SetPiece> _takenCells;
    }
}
