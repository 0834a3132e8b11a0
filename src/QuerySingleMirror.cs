/// <summary>
/// A request for the mirror (profile) of the listed users.
/// </summary>
public class QuerySingleMirror
{
    public int iQueryUinNum;
    public uint[] uin;
}
