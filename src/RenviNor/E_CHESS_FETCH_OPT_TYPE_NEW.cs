namespace RenviNor
{
    /// <summary>
    /// Further flags of a chess fetch (dwFetchType).
    /// </summary>
    public enum E_CHESS_FETCH_OPT_TYPE_NEW
    {
        E_CHESS_FETCH_OPT_MOVE = 2
    }
}
