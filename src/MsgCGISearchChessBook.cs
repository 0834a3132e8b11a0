/// <summary>
/// The answer of a chess-book CGI (search or download): the result code (0 is success) and the
/// answer body; it is never null.
/// </summary>
public class MsgCGISearchChessBook
{
    public int result;
    public byte[] data = new byte[0];
}
