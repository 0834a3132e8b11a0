/// <summary>
/// A request for the gift (champagne) state of ranked friends: their uins, and the page start
/// index carried back in the transparent value.
/// </summary>
public class GiveDonnerPara
{
    public int iFriendNum;
    public uint[] FriendUin;
    public int szTransparent;
    public int iReserver;
}
