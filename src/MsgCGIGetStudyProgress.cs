/// <summary>
/// The get-study-progress CGI answer: result code, message, and where the player stands
/// (section, node, step).
/// </summary>
public class MsgCGIGetStudyProgress
{
    public int ret;
    public string msg = string.Empty;
    public int studysection;
    public int studynode;
    public int studystep;
}
