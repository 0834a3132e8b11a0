namespace RenviNor
{
    /// <summary>
    /// Mail box (nServerTag): system or friend mail.
    /// </summary>
    public enum EmailType
    {
        ET_MSG_TYPE_SYS = 1,
        ET_MSG_TYPE_FREIEND = 2
    }
}
