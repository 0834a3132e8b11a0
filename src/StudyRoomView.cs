/*
 * Shows the list of course sections and applies progress from the server. Awake shows a loading
 * ring. A progress response removes it, stores the progress in StudyManager, builds one StudyItem
 * per section, marks finished sections and refreshes an open lesson list. Requests leave through
 * the view dispatcher to StudyMediator.
 */
using strange.extensions.mediation.impl;
using UnityEngine;


public class StudyRoomView : EventView
{
    public static StudyRoomView Instance;
    public Transform StudyTransform;
    private UISprite Node;
    GameObject studyGrid;
    void Awake()
    {
        Instance = this;
        StudyTransform = Instance.transform;
        studyGrid = StudyTransform.FindChild("Bg/weiqiCollege/Bg/Container/Scroll View/Grid").gameObject;
        MessageBox.ShowRing(gameObject, "TimerMum", 10, BaseBox.EnumBoxType.Ring, null);
    }

    /// <summary>
    /// 上课进度返回
    /// </summary>
    /// <param name="evt"></param>
    public void OnGetStudyProgressRspCmdEvent(strange.extensions.dispatcher.eventdispatcher.api.IEvent evt)
    {
        // Removes the loading ring shown in Awake, whether or not the request succeeded.
        BaseBox.Destroy();
        GetStudyProgressRsp getProgressRsp = (GetStudyProgressRsp)evt.data;

        // Any nonzero ret shows a notice whose OK leaves for MainScene.
        if (getProgressRsp.ret == 0)
        {
            SingletonBase<StudyManager>.instance.SetCurrentProgress(getProgressRsp);
            ShowStudy();
            OnComplete();
            // A non-empty guideCourse grid means a section's lessons are on screen, so their
            // finished marks are refreshed for the current section.
            if (StudyTransform.FindChild("Bg/guideCourse/Bg/Container/Scroll View/Grid").gameObject.transform.childCount > 0)
            {
                StudyItemView.Instance.OnComplete(SingletonBase<StudyManager>.instance.GetCurrentProgress().studysection);
            }
        }
        else
        {
            MessageBox.ShowBox(gameObject, "提示", "网络异常请稍后尝试", OnExit, BaseBox.EnumBoxType.OK, 0, BaseBox.OnLabelChooseState.TextLabel, 0, false);
        }
    }
    void ShowStudy()
    {
        // On the first response the grid is empty and one item is added per section; later
        // responses with the same count leave the list as it is.
        if (studyGrid.transform.childCount != SingletonBase<StudyManager>.instance.sectionlist.Count)
        {
            for (int y = 0; y < SingletonBase<StudyManager>.instance.sectionlist.Count; y++)
            {
                GameObject Node = NGUITools.AddChild(studyGrid, (GameObject)Resources.Load("Prefabs/StudyItem"));
                Node.GetComponent<StudyItemView>().ShowStudyNode(SingletonBase<StudyManager>.instance.sectionlist[y]);
                Node.tag = "scroll";
                // Named by section id so OnComplete can find the item by path.
                Node.transform.name = SingletonBase<StudyManager>.instance.sectionlist[y].id.ToString();
                studyGrid.GetComponent<UIGrid>().repositionNow = true;
            }
        }

    }

    void OnComplete()
    {
        GetStudyProgressRsp progress = SingletonBase<StudyManager>.instance.GetCurrentProgress();
        for (int x = 0; x < SingletonBase<StudyManager>.instance.sectionlist.Count; x++)
        {
            // Only strictly earlier sections count as finished; with studysection 3, sections 1
            // and 2 are marked and 3 is not.
            if (progress.studysection > SingletonBase<StudyManager>.instance.sectionlist[x].id)
            {
                GameObject Node = StudyTransform.transform.FindChild("Bg/weiqiCollege/Bg/Container/Scroll View/Grid/" + SingletonBase<StudyManager>.instance.sectionlist[x].id).gameObject;
                Node.GetComponent<UISprite>().spriteName = "图层 257";
                Node.transform.FindChild("Sprite").gameObject.SetActive(true);
                Node.transform.FindChild("NameLabel").GetComponent<UILabel>().color = new Color(0.75686276f, 0.5254902f, 0.41568628f);
                Node.transform.parent.GetComponent<UIGrid>().repositionNow = true;
            }
        }

    }
    bool OnExit(BaseBox.EnumButtonClick result)
    {
        if (result == BaseBox.EnumButtonClick.OK)
        {
            Application.LoadLevel("MainScene");
        }
        return true;
    }
    public void OnPushSudyProgressReq(int studysection, int studynode,int studystep) 
    {
        // Local progress is replaced before sending, so unlock checks use the new values at once;
        // ret keeps its default.
        GetStudyProgressRsp getProgressRsp = new GetStudyProgressRsp();
        getProgressRsp.studysection = studysection;
        getProgressRsp.studynode = studynode;
        getProgressRsp.studystep = studystep;
        SingletonBase<StudyManager>.instance.SetCurrentProgress(getProgressRsp);
        dispatcher.Dispatch(StudyViewEvent.PushStudyProgressViewEvent, new PushStudyProgressReq(studysection, studynode, studystep));

    }
    public void OnGetSudyProgressReq() 
    {
        // The response arrives later through StudyMediator in OnGetStudyProgressRspCmdEvent.
        dispatcher.Dispatch(StudyViewEvent.GetStudyProgressViewEvent);
    }
}
