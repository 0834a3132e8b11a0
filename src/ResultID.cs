/// <summary>
/// Result id of a game notification (iResultID); 0 is success.
/// </summary>
public enum ResultID
{
    OK = 0
}
