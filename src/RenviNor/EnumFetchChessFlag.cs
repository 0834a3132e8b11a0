namespace RenviNor
{
    /// <summary>
    /// Flags of dwFetchType in a chess fetch request.
    /// </summary>
    public enum EnumFetchChessFlag
    {
        E_FCF_FETCH_SGF = 1
    }
}
