namespace RenviNor
{
    /// <summary>
    /// Platform an invite is received on (nInvitePlat).
    /// </summary>
    public enum E_INVITE_PLAT
    {
        E_RECEIVE_INVITE_PLAT_WX = 1,
        E_RECEIVE_INVITE_PLAT_QQ = 2
    }
}
