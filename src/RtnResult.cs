/// <summary>
/// Result code of a chat message.
/// </summary>
public enum RtnResult
{
    RESULT_SUCCESS = 0,
    SPEAK_TIMELIMIT = 1
}
