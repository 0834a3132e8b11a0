namespace RenviNor
{
    /// <summary>
    /// Where a broadcast list is shown (first int of szTransparent).
    /// </summary>
    public enum BroadcastPosTarget
    {
        BP_GAME_PIC = 1
    }
}
