/// <summary>
/// The answer of claiming a system mail: the result code (0 is success).
/// </summary>
public class CGIMailReaded
{
    public int Result;
}
