namespace RenviNor
{
    /// <summary>
    /// Kind of a paid-use limit checked with the server.
    /// </summary>
    public enum LIMIT_TYPE
    {
        EM_GAME_POS_JUD = 1,
        EM_BROADCAST_POS_JUD = 2,
        EM_BROADCAST_REF_PIC = 3
    }
}
