namespace sellalia
{
    /// <summary>
    /// Offline state of a player in a game, as set by setOfflineByUid.
    /// </summary>
    public enum GameInfoOfflineStatus
    {
        OIS_NONE = 0,
        OIS_SELF = 1
    }
}
