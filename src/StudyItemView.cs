/*
 * Drives one course-section entry in the study room and the lesson list it opens. A click waits
 * briefly, checks the progress stored in StudyManager, fills the guideCourse grid with one item
 * per lesson and marks the finished ones through OnComplete. A lesson click records the lesson and
 * checks that it is unlocked. It then reads the local file, or downloads it first, and OnReadStudy
 * hands the file to LADEngine and StudyView. nodeObj, DownFilePath and fileName carry state from a
 * lesson click to the download callbacks.
 */
using UnityEngine; 
using System.Collections; 
using sellalia; 
using System.IO;
using System;

public class StudyItemView : MonoBehaviour
{   
    /// <summary>
    /// Set in every Awake, so with one instance per section it refers to whichever instance woke
    /// last; StudyRoomView calls OnComplete through it.
    /// </summary>
    public static StudyItemView Instance;
    Transform m_transform;
    private StudySection section;
    UILabel NameLabel;
    GameObject NodeGrid;
    GameObject NodeBg;
    private string fileName ;
    private string DownFilePath;
    private UILabel StudyTitleLabel;
    private GameObject nodeObj;
    void Awake()
    {
        Instance = this;
        m_transform = Instance.transform;
        NameLabel = m_transform.FindChild("NameLabel").GetComponent<UILabel>();
    }
  
	void Start ()
    {
        StudyTitleLabel = m_transform.root.transform.FindChild("RoomUIRoot/Bg/guideCourse/Bg/Container/Panel/Title/Label").GetComponent<UILabel>();
        NodeGrid = m_transform.root.transform.FindChild("RoomUIRoot/Bg/guideCourse/Bg/Container/Scroll View/Grid").gameObject;
        NodeBg = m_transform.root.transform.FindChild("RoomUIRoot/Bg/guideCourse").gameObject;
    }

    public void ShowStudyNode(StudySection section)
    {
        this.section = section;
        // Wraps the name in NGUI bold markup and stores it back in the section, so the title label
        // set on click shows the same bolded text.
        section.name = "[b]" + section.name + "[-]";
		NameLabel.text = section.name; 
	}

    void OnClick() {
        StartCoroutine(delayToMusicOver());
    }
    IEnumerator delayToMusicOver()
    {
        yield return new WaitForSeconds(.2f);
        GetStudyProgressRsp progress =SingletonBase<StudyManager>.instance.GetCurrentProgress();
        StudyTitleLabel.text = this.section.name;
        SingletonBase<StudyManager>.instance.Setstudysection(section.id);

        // A section opens when its id is at or below the current section; with studysection 2,
        // sections 1 and 2 open and section 3 shows the notice.
        if (section.id <= progress.studysection)
        {
            NodeBg.SetActive(true);
            m_transform.root.transform.FindChild("RoomUIRoot/Bg/weiqiCollege").gameObject.SetActive(false);
            for (int i = 0; i < section.nodelist.Count; i++)
            {
                GameObject NodeParent = NGUITools.AddChild(NodeGrid, (GameObject)Resources.Load("Prefabs/StudyNodeItem"));
                // Named by lesson id so OnComplete can find it by path and toMusicOver can parse
                // the id back from the name.
                NodeParent.transform.name = section.nodelist[i].id.ToString();
                NodeParent.tag = "scroll";

                UIEventListener.Get(NodeParent.gameObject).onClick =OnNodeClick;
                NodeParent.transform.FindChild("NameLabel").GetComponent<UILabel>().text = "[b]" + section.nodelist[i].name + "[-]";
                NodeGrid.GetComponent<UIGrid>().repositionNow = true;
            }
        }
        else
        {
            MessageBox.ShowBox(gameObject, "提示", "请完成上门课程。", null, BaseBox.EnumBoxType.OK, 0, BaseBox.OnLabelChooseState.TextLabel, 0,false);
        }
        // Runs even for a locked section; there id is above studysection, so neither branch in
        // OnComplete matches and no item is looked up.
        OnComplete(section.id);
    }

    public void OnComplete(int id) 
    {
        GetStudyProgressRsp progress = SingletonBase<StudyManager>.instance.GetCurrentProgress();
        // With studysection 3 and studynode 4, every lesson of sections 1 and 2 is marked, and in
        // section 3 only lessons with id below 4.
        for (int x = 0; x < SingletonBase<StudyManager>.instance.GetSectionById(id).nodelist.Count; x++)
        {
            if (id < progress.studysection)
            {
                GameObject studyNode = m_transform.root.transform.FindChild("RoomUIRoot/Bg/guideCourse/Bg/Container/Scroll View/Grid/" + SingletonBase<StudyManager>.instance.GetSectionById(section.id).nodelist[x].id).gameObject;
                studyNode.GetComponent<UISprite>().spriteName = "图层 257";
                studyNode.transform.FindChild("Sprite").gameObject.SetActive(true);
                studyNode.transform.FindChild("NameLabel").GetComponent<UILabel>().color = new Color(0.75686276f, 0.5254902f, 0.41568628f);
                NodeGrid.GetComponent<UIGrid>().repositionNow = true;
            }
            else if (id == progress.studysection && progress.studynode > SingletonBase<StudyManager>.instance.GetSectionById(id).nodelist[x].id)
            {
                GameObject studyNode = m_transform.root.transform.FindChild("RoomUIRoot/Bg/guideCourse/Bg/Container/Scroll View/Grid/" + SingletonBase<StudyManager>.instance.GetSectionById(section.id).nodelist[x].id).gameObject;
                studyNode.GetComponent<UISprite>().spriteName = "图层 257";
                studyNode.transform.FindChild("Sprite").gameObject.SetActive(true);
                studyNode.transform.FindChild("NameLabel").GetComponent<UILabel>().color = new Color(0.75686276f, 0.5254902f, 0.41568628f);
                NodeGrid.GetComponent<UIGrid>().repositionNow = true;
            }
        }
    }
    void OnNodeClick(GameObject node)
    {
        nodeObj = node;
        Invoke("toMusicOver",.2f);
    }
    void toMusicOver() 
    {
        GetStudyProgressRsp progress = SingletonBase<StudyManager>.instance.GetCurrentProgress();
        SingletonBase<StudyManager>.instance.SetStudynNode(int.Parse(nodeObj.name));
        // Unlocked when the section is earlier than the current one, or it is the current section
        // and the lesson id is at most studynode; with section 2 and studynode 3, lessons 1 to 3
        // open and lesson 4 shows the notice.
        if (section.id < progress.studysection || (section.id == progress.studysection && int.Parse(nodeObj.name) <= progress.studynode))
        {
            // The lesson id minus one is used as the list index, so lesson ids are expected to run
            // from 1 in list order.
            DownFilePath = section.nodelist[int.Parse(nodeObj.name) - 1].downfile;
            int index = DownFilePath.LastIndexOf("/");
            // Keeps the text after the last slash: for "a/b/c.dat" index is 3 and fileName is
            // "c.dat"; with no slash index is -1 and the whole path is kept.
            fileName = DownFilePath.Substring(index + 1, DownFilePath.Length - index - 1);
            string MD5 = FileMD5Helper.GenerateFileMD5Upper((FileManager.GetStudyPath() + fileName));
            if (section.nodelist[int.Parse(nodeObj.name) - 1].md5 != MD5)
            {
                if (File.Exists(FileManager.GetStudyPath() + fileName))
                {
                    File.Delete(FileManager.GetStudyPath() + fileName);
                    FileStream studyFileWrite = File.OpenWrite(FileManager.GetStudyPath() + fileName);
                    studyFileWrite.Close();
                    studyFileWrite.Dispose();
                }
                // Removing before adding keeps each handler subscribed once, however many times a
                // lesson is clicked.
                HttpDownloadHelper.DownloadFailedEvent -= OnDownFailed;
                HttpDownloadHelper.DownloadFailedEvent += OnDownFailed;
                // OnReadStudy runs once the download has written the file.
                HttpDownloadHelper.DownloadCompletedEvent -= OnReadStudy;
                HttpDownloadHelper.DownloadCompletedEvent += OnReadStudy;
                HttpDownloadHelper.Instance.DownloadApkAsyn(DownFilePath, FileManager.GetStudyPath());

            }
            else 
            {
                OnReadStudy();
            }
        }
        else 
        {
            MessageBox.ShowBox(gameObject, "提示", "请完成上门课程。", null, BaseBox.EnumBoxType.OK, 0, BaseBox.OnLabelChooseState.TextLabel, 0, false);
        }
    }
    void OnReadStudy() 
    {
        // Removes only the completion handler, so a later download does not reopen this lesson;
        // OnDownFailed stays attached.
        HttpDownloadHelper.DownloadCompletedEvent -= OnReadStudy;
        if (File.Exists(FileManager.GetStudyPath() + fileName))
        {
            FileStream studyFileWrite = File.OpenWrite(FileManager.GetStudyPath() + fileName);
            studyFileWrite.Close();
            studyFileWrite.Dispose();
        }

        LADEngine.getInstance().InitEngine(FileManager.GetStudyPath() + fileName);        
        StudyView.Instance.StudyStart(true);
        StudyView.Instance.TitleSpriteInfo(nodeObj);
    }
    void OnDownFailed(string error) 
    {
        MessageBox.ShowBox(gameObject, "提示", "连接超时，请检查您的网络。", OnExit, BaseBox.EnumBoxType.OKCancel, 0, BaseBox.OnLabelChooseState.TextLabel, 0,false);
    }
    void OnDestroy()
    {
        // The download events are static, so without removing them here a finished download would
        // call into a destroyed view.
        HttpDownloadHelper.DownloadFailedEvent -= OnDownFailed;
        HttpDownloadHelper.DownloadCompletedEvent -= OnReadStudy;
    }
    /// <summary>
    /// OK restarts the download with the URL from the last toMusicOver; OnReadStudy, still
    /// subscribed, reads the unit when it completes.
    /// </summary>
    bool OnExit(BaseBox.EnumButtonClick result)
    {
        if (result == BaseBox.EnumButtonClick.OK)
        {
            HttpDownloadHelper.Instance.DownloadApkAsyn(DownFilePath, FileManager.GetStudyPath());
        }
        return true;
    }
}
