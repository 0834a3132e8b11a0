namespace RenviNor
{
    /// <summary>
    /// What a chess fetch returns (dwFetchType).
    /// </summary>
    public enum E_CHESS_FETCH_OPT_TYPE
    {
        E_CHESS_FETCH_OPT_COMPLETE = 1
    }
}
