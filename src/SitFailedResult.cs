/// <summary>
/// Why the player could not sit down (or matching ran out): the server's result id (-1 for a
/// matching time-out) and its text.
/// </summary>
public class SitFailedResult
{
    public int dwResultID;
    public string szResultStr = string.Empty;
}
