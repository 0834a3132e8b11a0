namespace sellalia
{
    /// <summary>
    /// A room whose moves are decided by the server. A stone placed here is shown on the board at
    /// once but kept pending, out of the board's record, until the server's echo plays it
    /// (PutStoneRemote).
    /// </summary>
    public class RemoteRoom : Room
    {
        public RemoteRoom()
        {
        }

        public override void reset()
        {
            base.reset();
        }

        public override void resetGameData()
        {
            base.resetGameData();
        }

        /// <summary>
        /// A legal stone of the side to move is kept pending and shown on the board (the caller's
        /// refresh draws it at once); the server's echo replaces it (ChessData.PutStoneRemote).
        /// </summary>
        public override PutStoneResult PutStoneLocal(long uid, ChessboardType chessboardType, int x, int y, ref StoneColor stone, ref int pTaken)
        {
            ChessData chessData = GetChessData(chessboardType);
            if (chessData.HasPending())
                return PutStoneResult.PUTSTONE_INVALID;
            BoardData board = chessData.boardData();
            if (x < 0 || y < 0 || x >= (int)board.size() || y >= (int)board.size())
                return PutStoneResult.PUTSTONE_INVALID;
            if (board._cells[y, x].stone != StoneColor.SC_NONE)
                return PutStoneResult.PUTSTONE_OCCUPIED;
            if (!board.CanMoveAt(x, y))
                return PutStoneResult.PUTSTONE_INVALID;
            stone = chessData.currStone();
            pTaken = 0;
            chessData._pendingPutStone.set(x, y, stone);
            board.PutStone(x, y, ref pTaken);
            PutStone(true);
            return PutStoneResult.PUTSTONE_SUCCESS;
        }
    }
}
