/// <summary>
/// The player's study progress as the study screens keep it: result, message, and section,
/// node and step reached.
/// </summary>
public class GetStudyProgressRsp
{
    public int ret;
    public string msg = string.Empty;
    public int studysection;
    public int studynode;
    public int studystep;
}
