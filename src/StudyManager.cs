/*
 * Loads the study curriculum from an XML file into StudyManager's section list and turns raw
 * server progress into a position in that list. GetStartReadData also pushes version and MatchLive
 * attributes into XmlSetting and AppData, and appends one StudySection with its StudyNodes for
 * each Root/section element. TranformProgress looks up sections and nodes in that list, so
 * SetCurrentProgress needs the list loaded first.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;
/// <summary>
/// studyManager用来管理具体的任务信息，包括完整的本地教材数据。
/// </summary>

public class StudyListManage
{
    static StudyListManage instance;
    /// <summary>
    /// Created on the first call and reused afterwards.
    /// </summary>
    public static StudyListManage GetInstance()
    {
        if (instance == null)
        {
            instance = new StudyListManage();
        }
        return instance;
    }

    /// <summary>
    /// 获取文本上的数据
    /// </summary>
    public void GetStartReadData(string pathText)
    {

        XmlDocument xDoc = new XmlDocument();
        // With no resolver, external references in the file are not fetched while loading.
        xDoc.XmlResolver = null;
        xDoc.Load(pathText);
        XmlNodeList listversion = xDoc.SelectNodes("//version");
        if (listversion.Count > 0){
            XmlSetting setXml = XmlSetting.GetInstance();
            // If there are several version elements, each is applied in turn, so the last one
            // wins; MatchLive below works the same way.
            foreach (XmlElement node in listversion){
                setXml.SetIOSSsignVersion(node.GetAttribute("assignVersion"), node.GetAttribute("assignVersionCode"), true);//设置IOS数据
                SingletonBase<AppData>.instance.SetVersionXML(node.GetAttribute("assignVersion"));
            }
        }
        XmlNodeList matchlive = xDoc.SelectNodes("//MatchLive");
        if (matchlive.Count>0){
            foreach (XmlElement element in matchlive){
                SingletonBase<AppData>.instance.matchliveshow = element.GetAttribute("show");
                SingletonBase<AppData>.instance.matchliveurl = element.GetAttribute("url");
                SingletonBase<AppData>.instance.matchcontent = element.GetAttribute("content");
            }
        }
        // Sections are appended and never cleared here, so loading twice duplicates them unless
        // RemoveAll runs first. int.Parse throws on a missing or non-numeric id.
        XmlNodeList root_Node = xDoc.SelectNodes("//Root/section");
        if (root_Node.Count > 0) {
            foreach (XmlElement uu in root_Node) {
                StudySection section = new StudySection();
                section.name = uu.GetAttribute("name");
                section.id = int.Parse(uu.GetAttribute("id"));
                XmlNodeList node_list = uu.SelectNodes("node");
                if (node_list.Count > 0) {
                    foreach (XmlElement element in node_list) {
                        StudyNode node = new StudyNode();
                        node.id = int.Parse(element.GetAttribute("id"));
                        node.sectionid = section.id;
                        node.name = element.GetAttribute("name");
                        node.downfile = element.GetAttribute("downfile");
                        node.md5 = element.GetAttribute("md5");
                        section.nodelist.Add(node);
                    }
                }
                SingletonBase<StudyManager>.instance.sectionlist.Add(section);
            }
        }
    }
}

public class StudyManager : SingletonBase<StudyManager> {
  //study section info;
    public int studysection = 0;
    /// <summary>
    /// These three fields are separate from CurrentProgress, and the setters below change only the
    /// fields.
    /// </summary>
    public int studynode = 0;
    public int studystep = 0;

    /// <summary>
    /// Stays an empty response until SetCurrentProgress runs.
    /// </summary>
    public GetStudyProgressRsp CurrentProgress=new GetStudyProgressRsp();

    public List<StudySection> sectionlist = new List<StudySection>();
    public void RemoveAll() {
        sectionlist.Clear();
    }

    public int Getstudysection(){
        return studysection;
    }
    public void Setstudysection(int value){
        studysection = value;
    }
    public int GetStudynNode(){
        return studynode;
    }
    public void SetStudynNode(int value){
        studynode = value;
    }
    public int GetStudynStep(){
        return studystep;
    }
    public void SetStudynStep(int value){
        studystep = value;
    }
    public void SetCurrentProgress(GetStudyProgressRsp progress)
    {
        // 这边做个转化，我们有可能接收到的section和node是无效数据;
        GetStudyProgressRsp info = TranformProgress(progress);
        CurrentProgress = info;
    }

    public GetStudyProgressRsp GetCurrentProgress()
    {
        return CurrentProgress;
    }

    /// <summary>
    /// Handles three cases. If section is 0 and the list is loaded, the result is the first node of
    /// the first section at step 0. If step is 10000, step becomes 0 and the result is the next
    /// node in the same section, else the first node of the next section, else section 10000.
    /// Anything else passes through unchanged. Example: sections 1 (nodes 5, 6) and 2 (node 9) with
    /// input section 1, node 6, step 10000 give section 2, node 9, step 0.
    /// </summary>
    GetStudyProgressRsp TranformProgress(GetStudyProgressRsp tempprogress)
    {
        GetStudyProgressRsp outProgress = tempprogress;
        //1. progress两边做下判断，确定大于或者如果两ge都相等，也不用转化，否则只用count;
        if (tempprogress.studysection == 0 && SingletonBase<StudyManager>.instance.sectionlist.Count != 0)
        {
            outProgress.studysection = SingletonBase<StudyManager>.instance.sectionlist[0].id;
            // Throws if the first section has no nodes.
            outProgress.studynode = SingletonBase<StudyManager>.instance.sectionlist[0].nodelist[0].id;
            outProgress.studystep = 0;
        }
        else if (tempprogress.studystep == 10000)
        {
            //取得下一个id最小的section;
            outProgress.studystep = 0;
            // GetSectionById returns null for an unknown section id, and then this call throws.
            StudyNode tempnode = SingletonBase<StudyManager>.instance.GetSectionById(tempprogress.studysection).GetNextNode(tempprogress.studynode);
            if (tempnode == null)
            {
                //这里需要完成进教室的判断；取得下一个教室，防止没有教室，已经是最后一个教室的情况;
                StudySection section = SingletonBase<StudyManager>.instance.GetNextSection(tempprogress.studysection);
                if (section != null)
                {
                    outProgress.studysection = section.id;
                    outProgress.studynode = section.nodelist[0].id;//取得下一教室第一个task
                }
                else
                {
                    //强制为最后的状态;
                    outProgress.studysection = 10000;//要求服务器不要这样包装，这里没办法解决，不用直接判断最后一个教室是个办法;
                }
            }
            else
            {
                outProgress.studynode = tempnode.id;
            }
        }
        else
        {
            outProgress = tempprogress;
        }
        return outProgress;
    }

    /// <summary>
    /// Returns the first section in list order whose id is greater than cursection, or null when
    /// none is.
    /// </summary>
    public StudySection GetNextSection(int cursection)
    {
        StudySection section =null;
        for (int i = 0; i < sectionlist.Count;i++ )
        {
            if (sectionlist[i].id > cursection)
            {
                section = sectionlist[i];
                break;
            }
        }
        return section;
    }
    /// <summary>
    /// Linear search that returns null when no section has that id.
    /// </summary>
    public StudySection GetSectionById(int cursection)
    {
        StudySection section = null;
        for (int i = 0; i < sectionlist.Count; i++)
        {
            if (sectionlist[i].id == cursection)
            {
                section = sectionlist[i];
                break;
            }
        }
        return section;
    }
}

   

public class StudySection {
    public int id;
    public string name;
    public List<StudyNode> nodelist = new List<StudyNode>();

    public bool IsFinished() {
        return true;
    }

    /// <summary>
    /// Returns the first node in list order with a larger id, or null past the end. It gives the
    /// next node only when ids ascend; with ids 3, 7, 5 and curNode 3, the result is 7.
    /// </summary>
    public StudyNode GetNextNode(int curNode)
    {
        StudyNode node = null;
        for (int i = 0;i < nodelist.Count;i++)
        {
            if (nodelist[i].id > curNode)
            {
                node = nodelist[i];
                break;
            }
        }
        return node;
    }
}
/// <summary>
/// Plain record filled by GetStartReadData, where sectionid points back to the owning StudySection.
/// </summary>
public class StudyNode {
    public int sectionid;
    public int id;
    public string name;
    public string downfile;
    public string md5;
}
