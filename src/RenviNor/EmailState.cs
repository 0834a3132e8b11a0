namespace RenviNor
{
    /// <summary>
    /// Mail state flags (nMsgStat).
    /// </summary>
    public enum EmailState
    {
        EMAIL_FLAG_NOT_READ = 1,
        EMAIL_FLAG_ADD = 2
    }
}
