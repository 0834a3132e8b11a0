/// <summary>
/// A pending invite: who sent it and the invite itself.
/// </summary>
public class CgiMsgInviteList
{
    public uint uin;
    public RenviNor.MsgCGIInvite MsgCgi = new RenviNor.MsgCGIInvite();
}
