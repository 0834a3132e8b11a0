using System.Collections.Generic;

/// <summary>
/// The chess-header CGI answer: result code (0 is success) and the head picture of each player.
/// </summary>
public class MsgCGIGetChessHeaderUrl
{
    public int cgiresult;
    public List<MsgChessPlayerInfo> playerlist = new List<MsgChessPlayerInfo>();
}
