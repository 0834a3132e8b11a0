namespace sellalia
{
    /// <summary>
    /// A player's clock after a move: main time left, byo-yomi time left and byo-yomi periods
    /// left.
    /// </summary>
    public class GameTime
    {
        public int TimeLeft;
        public int CountdownLeft;
        public int CountdownCount;

        public GameTime(int timeLeft, int countdownLeft, int countdownCount)
        {
            TimeLeft = timeLeft;
            CountdownLeft = countdownLeft;
            CountdownCount = countdownCount;
        }
    }
}
