namespace sellalia
{
    /// <summary>A stone the player placed that waits for the server's confirmation.</summary>
    public class PendingPutStone
    {
        public bool valid;
        public int x;
        public int y;
        public StoneColor side = StoneColor.SC_NONE;

        public void set(int px, int py, StoneColor stone)
        {
            valid = true;
            x = px;
            y = py;
            side = stone;
        }

        public void reset()
        {
            valid = false;
            x = 0;
            y = 0;
            side = StoneColor.SC_NONE;
        }
    }
}
