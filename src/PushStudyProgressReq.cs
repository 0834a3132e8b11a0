/// <summary>
/// Value type holding three study progress integers; the constructor sets all three at once.
/// </summary>
public struct PushStudyProgressReq
{
    //章节、节点、步骤
    public int studysection;
    public int studynode;
    public int studystep;
    public PushStudyProgressReq(int studysection, int studynode, int studystep)
    {
        this.studysection = studysection;
        this.studynode = studynode;
        this.studystep = studystep;
    }
}
