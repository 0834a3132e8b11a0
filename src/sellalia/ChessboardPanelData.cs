namespace sellalia
{
    /// <summary>
    /// What the board panel shows of the move numbers: which kind (none, all) and from which
    /// round, and the round shown first when the panel opens.
    /// </summary>
    public class ChessboardPanelData
    {
        public SHOW_ROUND_TYPE showRoundType = SHOW_ROUND_TYPE.NO_ROUND;
        public int nShowStartRound = 1;
        public int nInitShownRound = 0;

        public void SetShowRound(SHOW_ROUND_TYPE type, int startRound)
        {
            showRoundType = type;
            nShowStartRound = startRound;
        }

        public void SetShowRound(int startRound)
        {
            nShowStartRound = startRound;
        }

        public void ResetShowRound()
        {
            showRoundType = SHOW_ROUND_TYPE.NO_ROUND;
            nShowStartRound = 1;
        }
    }
}
