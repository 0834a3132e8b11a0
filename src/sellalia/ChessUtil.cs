namespace sellalia
{
    /// <summary>
    /// Move packing shared with the server: x in bits 0-4, y in bits 5-9, colour in bits 10-15
    /// (the layout SetPiece.fromProto reads).
    /// </summary>
    public class ChessUtil
    {
        public static int MakeXYInt(int x, int y, int side)
        {
            return BitUtil.MakeSegment(x, 0, 5) | BitUtil.MakeSegment(y, 5, 5) | BitUtil.MakeSegment(side, 10, 6);
        }

        public static int GetServerSetPiece(int x, int y, StoneColor side)
        {
            return MakeXYInt(x, y, (int)side);
        }

        public static void ParseServerSetPiece(int setPiece, ref int x, ref int y, ref StoneColor side)
        {
            x = BitUtil.GetSegment(setPiece, 0, 5);
            y = BitUtil.GetSegment(setPiece, 5, 5);
            side = (StoneColor)BitUtil.GetSegment(setPiece, 10, 6);
        }

        public static StoneColor GetOpponentStone(StoneColor stone)
        {
            if (stone == StoneColor.SC_BLACK) return StoneColor.SC_WHITE;
            if (stone == StoneColor.SC_WHITE) return StoneColor.SC_BLACK;
            return stone;
        }
    }
}
