/// <summary>
/// The push-study-progress CGI answer: the result code and message.
/// </summary>
public class MsgCGIPushStudyProgress
{
    public int ret;
    public string msg = string.Empty;
}
