/// <summary>
/// A player's head picture address, from the chess-header CGI.
/// </summary>
public class MsgChessPlayerInfo
{
    public uint uin;
    public string headerurl = string.Empty;
}
