/*
 * Runs a Go lesson screen that has a course list and a board. Each lesson step from LADEngine is
 * drawn as stones and marks, with teacher text and previous/next buttons. StudyStart switches
 * between the list and the board, and after a delay DelayDrawPiece renders the engine's current
 * step. lastStepClick and nextStepClick move the engine and redraw the same way, and each drawing
 * path first clears the board through DestoryStone. Update reads clicks by raycast: on question
 * steps the clicked point's mark label is compared with the step answer, and on walkthrough steps
 * a click advances. Moving forward records the step in StudyManager and may push progress through
 * StudyRoomView.
 */
using System;
using System.Collections;
using System.Text;
using UnityEngine;
using sellalia;

public class StudyView : MonoBehaviour
{
    /// <summary>
    /// Set in Start, so other views can reach this component only after it has started; a second
    /// instance would overwrite it.
    /// </summary>
    public static StudyView Instance;

    public GameObject qipan;//棋板
    public GameObject Whiteqizi;//白棋
    public GameObject Blackqizi;//黑棋
    public GameObject BigWhiteqizi;//大白子
    public GameObject BigBlackqizi;//大黑子
    public GameObject Leave;//离开学习页面*棋盘
    /// <summary>
    /// Rebuilt on every DrawPiece call from the children of qipan; it carries nothing from one call
    /// to the next.
    /// </summary>
    GameObject[] arrgo;//棋盘枚举
    /// <summary>
    /// Reassigned for every stone drawn, so after a redraw it points at the wrapper of the last
    /// stone placed.
    /// </summary>
    public static GameObject Temp;//每次落在棋盘上的棋子父级游戏物体
    public static GameObject currentqizi;//保存落在棋盘上的棋子

    private GameObject Money;//银子按钮
    private GameObject Diamond;//钻石按钮
    private GameObject Setting;//设置按钮
    private GameObject Back;//返回按钮
    private GameObject Time;//时间显示
    private GameObject weiqiCollege;//围棋学院
    private GameObject guideCourse;//入门教程
    private GameObject weiqiCollege_guideCourse;//围棋学院入门教程——由于场景问题，获取此物是为了再次进入时重绘
    private GameObject guidCourse_basicRule;//入门教程基础规则选项
    private GameObject lastStep;//上一步
    private GameObject nextStep;//下一步
    private GameObject Title;//标题
    private GameObject Npc;//老师
    private GameObject qiPan;

    public GameObject LearnMarkLabel;//围棋学院标注文字预制
    public GameObject LearnMarkSprite;

    private XmlSetting setXml;//系统设置信息

    private GameObject board;//围棋学院棋盘有无方向样式
    private GameObject num_letter;//围棋学院数字字母样式
    private GameObject left_Top;//围棋学院标题样式


    /// <summary>
    /// Filled by reference from LADEngine each time a step is loaded; every entry gives an x, y and
    /// side that DrawPiece turns into a stone.
    /// </summary>
    private vector<SetPiece> setpiecelist;//设置关卡表
    /// <summary>
    /// Also filled by LADEngine; each entry puts a letter, number or shape on an x,y intersection.
    /// The letter labels made from it are what Update reads back as the player's answer.
    /// </summary>
    private vector<ReferencePoint> referencePoint;//设置标记点表
    private LADType ladType;//当前围棋学院关卡类型
    /// <summary>
    /// Static, so the value outlives this instance; it is overwritten each time a step is loaded.
    /// </summary>
    private static string strAnser;//关卡答案
    /// <summary>
    /// Holds the text of the mark label on the last clicked intersection, or empty when that point
    /// has no label.
    /// </summary>
    private static string isAnser;//用于判断答案对错
    private string strContent;//围棋学院当前关卡讲解内容


    StoneColor color;//当前围棋学院落子为何颜色
    /// <summary>
    /// The overlay last made by AnserResultShow or nextStepClick; nextStepClick destroys it before
    /// creating the end-of-section overlay.
    /// </summary>
    GameObject result;//围棋学院结果

    /// <summary>
    /// Read and flipped only by OnPushStudyProgress, which uses it to hold back one push once the
    /// last step is reached.
    /// </summary>
    bool studyState = true;//标示用户是否正常结束

    void Start()
    {
        // Every Find below must resolve in the prefab; a missing child makes .gameObject throw and
        // stops Start before the button listeners are added.
        Instance = this;

        setXml = XmlSetting.GetInstance();

        isAnser = string.Empty;

        //获取相关游戏物体
        Npc = transform.parent.Find("NPC").gameObject;
        Money = transform.Find("money_Sprite").gameObject;
        Diamond = transform.Find("diamond_Sprite").gameObject;
        Setting = transform.Find("setting").gameObject;
        Back = transform.Find("back/back").gameObject;
        Time = transform.Find("Time").gameObject;
        lastStep = transform.Find("left").gameObject;
        nextStep = transform.Find("right").gameObject;
        Title = transform.Find("Title").gameObject;
        // qiPan and board below point to the same object; qiPan is used for clearing stones, board
        // for the style sprite.
        qiPan = transform.Find("ParentRoot/Board").gameObject;

        weiqiCollege = transform.Find("weiqiCollege").gameObject;
        guideCourse = transform.Find("guideCourse").gameObject;
        weiqiCollege_guideCourse = transform.Find("weiqiCollege/Bg/Container/Scroll View/Grid").gameObject;

        board = transform.Find("ParentRoot/Board").gameObject;
        num_letter = transform.Find("ParentRoot/num_letter").gameObject;
        left_Top = transform.Find("ParentRoot/Left_Top").gameObject;

        //按钮监听事件
        EventDelegate.Add(Money.GetComponent<UIButton>().onClick, MoneyClick);
        EventDelegate.Add(Diamond.GetComponent<UIButton>().onClick, DiamondClick);
        EventDelegate.Add(Setting.GetComponent<UIButton>().onClick, SettingClick);
        EventDelegate.Add(Back.GetComponent<UIButton>().onClick, BackClick);
        EventDelegate.Add(Leave.GetComponent<UIButton>().onClick, LeaveClick);
        EventDelegate.Add(lastStep.GetComponent<UIButton>().onClick, lastStepClick);
        EventDelegate.Add(nextStep.GetComponent<UIButton>().onClick, nextStepClick);

        //获取豆钻数量标签
        BeanDiamandInfo msg = default(BeanDiamandInfo);
        // Both counts come from the player in view seat 0.
        msg.beanNumber = PlayerDataMgr.GetInstance().GetPlayerByViewSeat(0).happyBeanNum;
        msg.diamondNumber = PlayerDataMgr.GetInstance().GetPlayerByViewSeat(0).diamondNum;
        SetBeanAndDiamond(msg);
    }
    void SetBeanAndDiamond(BeanDiamandInfo msg)
    {
        UILabel lbBean = Money.transform.Find("lbl_usermoney").GetComponent<UILabel>();
        UILabel lbDiamand = Diamond.transform.Find("lbl_userdiamond").GetComponent<UILabel>();
        lbBean.text = msg.beanNumber.ToString();
        lbDiamand.text = msg.diamondNumber.ToString();
    }
    void Update()
    {
        // Escape only acts on Android: with the board root visible it leaves the lesson, otherwise
        // it goes back one level.
        if (Application.platform == RuntimePlatform.Android)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                if (transform.Find("ParentRoot").active)
                {
                    LeaveClick();
                }
                else
                {
                    BackClick();
                }
            }
        }
        // Rebuilt every frame; D2 pads to two digits, so 9:05 shows as 09:05.
        Time.GetComponent<UILabel>().text = string.Format("{0:D2}", System.DateTime.Now.Hour) + ":" + string.Format("{0:D2}", System.DateTime.Now.Minute);//更新时间

        //把自身设置选项中的位置移开，以防遮挡  
        if (transform.parent.transform.Find("SystemSetingPanel(Clone)") != null)
        {
            transform.parent.transform.Find("SystemSetingPanel(Clone)").localPosition = new Vector3(0, 550, 0);
        }
        //关于界面
        if (transform.parent.transform.Find("AboutPanel(Clone)") != null)
        {
            transform.parent.transform.Find("AboutPanel(Clone)").localPosition = new Vector3(0, 550, 0);
        }
        //意见反馈界面
        if (transform.parent.transform.Find("FeedBackPanel(Clone)") != null)
        {
            transform.parent.transform.Find("FeedBackPanel(Clone)").localPosition = new Vector3(0, 550, 0);
        }
        //帮助界面  
        if (transform.parent.transform.Find("HelpPanel(Clone)") != null)
        {
            transform.parent.transform.Find("HelpPanel(Clone)").localPosition = new Vector3(0, 550, 0);
        }
        //退出界面    
        if (transform.parent.transform.Find("UserExitPanel(Clone)") != null)
        {
            transform.parent.transform.Find("UserExitPanel(Clone)").localPosition = new Vector3(0, 550, 0);
        }

        int px, py;
        GameObject gameobj;
        if (Input.GetMouseButtonDown(0))
        {
            // RaycastHit returns true only for objects tagged qizi, so clicks elsewhere leave
            // isAnser unchanged.
            if (RaycastHit(out px, out py, out gameobj))//答题信息
            {
                // The answer is the text of the mark label on the clicked intersection; a point
                // labelled B gives isAnser B.
                if (gameobj.transform.Find("LearnMarkLabel(Clone)") != null)
                {
                    isAnser = gameobj.transform.Find("LearnMarkLabel(Clone)").GetComponent<UILabel>().text;
                }
                else
                {
                    isAnser = string.Empty;
                }
                // Only question steps are graded. Any earlier result overlay is removed first so
                // they don't stack. Case 1 is a match, case 2 a labelled but wrong point, case 3 a
                // point with no label.
                if (ladType == LADType.LAD_AQ)
                {
                    if (QuestionJuge(strAnser, isAnser))
                    {
                        if (transform.Find("ParentRoot").transform.Find("LearnMarkSprite(Clone)") != null)
                        {
                            DestroyImmediate(transform.Find("ParentRoot").transform.Find("LearnMarkSprite(Clone)").gameObject);
                        }
                        AnserResultShow(true, 1);
                    }
                    else
                    {
                        if (transform.Find("ParentRoot").transform.Find("LearnMarkSprite(Clone)") != null)
                        {
                            DestroyImmediate(transform.Find("ParentRoot").transform.Find("LearnMarkSprite(Clone)").gameObject);
                        }
                        if (gameobj.transform.Find("LearnMarkLabel(Clone)") != null)
                        {
                            AnserResultShow(false, 2);
                        }
                        else
                        {
                            AnserResultShow(false, 3);
                        }
                    }
                }
            }
            // UICamera.selectedObject is the NGUI object last pressed; on walkthrough steps
            // pressing a qizi-tagged object moves to the next step, whether or not the raycast
            // hit.
            if (ladType == LADType.LAD_STEP && UICamera.selectedObject.tag == "qizi")//如果关卡类型为围棋步骤，则进入下一步
            {
                nextStepClick();
            }
        }
    }
    /// <summary>
    /// 答题结果展示
    /// </summary>
    void AnserResultShow(bool state, int stateNumber)
    {
        // state enables or disables the next-step button at the end; stateNumber picks what is
        // shown. Only the wrong-answer overlay is removed on a timer. The correct one stays until
        // the board is cleared or the overlay is replaced. Both overlays are centered on
        // ParentRoot at depth 7, above the board.
        switch (stateNumber)
        {
            case 1:
                result = Instantiate(LearnMarkSprite, Vector3.zero, Quaternion.identity) as GameObject;
                result.transform.parent = transform.Find("ParentRoot").transform;
                result.GetComponent<UISprite>().spriteName = "正确";
                result.GetComponent<BoxCollider>().enabled = true;
                result.GetComponent<BoxCollider>().enabled = true;
                result.GetComponent<UISprite>().MakePixelPerfect();
                result.transform.localPosition = Vector3.zero;
                result.GetComponent<UISprite>().depth = 7;
                // Child 0 of the next-step button is shown with the active sprite and hidden with
                // the grey one, everywhere the button's look is changed.
                nextStep.transform.GetChild(0).active = true;
                nextStep.GetComponent<UISprite>().spriteName = "矩形 5";
                break;
            case 2:
                result = Instantiate(LearnMarkSprite, Vector3.zero, Quaternion.identity) as GameObject;
                result.transform.parent = transform.Find("ParentRoot").transform;
                result.GetComponent<UISprite>().spriteName = "错误";
                result.GetComponent<BoxCollider>().enabled = true;
                result.GetComponent<BoxCollider>().enabled = true;
                result.GetComponent<UISprite>().MakePixelPerfect();
                result.transform.localPosition = Vector3.zero;
                result.GetComponent<UISprite>().depth = 7;
                nextStep.transform.GetChild(0).active = false;
                nextStep.GetComponent<UISprite>().spriteName = "Study灰态下一步";
                // Removed 0.8 seconds later by DestoryResult, so the player can try another point.
                StartCoroutine(DestoryResult(result));
                break;
            case 3:
                // No overlay in this case, only a tip box.
                MessageBox.ShowBoxCopy(gameObject, "请在待选点处落子", BaseBox.EnumBoxType.Tip, 0, false, 1.5f, null);
                nextStep.transform.GetChild(0).active = false;
                nextStep.GetComponent<UISprite>().spriteName = "Study灰态下一步";
                break;
        }
        nextStep.GetComponent<UIButton>().enabled = state;
    }
    /// <summary>
    /// 销毁答题结果
    /// </summary>
    IEnumerator DestoryResult(GameObject resultObj)
    {
        // Waits in scaled time, so a zero time scale would keep the overlay up.
        yield return new WaitForSeconds(0.8f);
        DestroyImmediate(resultObj);
    }
    /// <summary>
    /// 在棋盘上画子
    /// </summary>
    public GameObject DrawPiece(GameObject gameobj, int x, int y, StoneColor color)
    {
        // Looks up the intersection named GameObject{x}-{y} next to gameobj; callers pass that
        // same intersection, so gameobj and x,y must agree. Returns the new stone, or null in four
        // cases: the color is neither black nor white, qipan isn't tagged qipan, gameobj isn't a
        // child of qipan, or the point already holds two or more children.
        int childCount = qipan.transform.childCount;
        arrgo = new GameObject[childCount];
        //棋盘孩子交点枚举
        for (int i = 0; i < childCount; i++)
        {
            arrgo[i] = qipan.transform.GetChild(i).gameObject;
        }
        GameObject go = null;
        for (int i = 0; i < arrgo.Length; i++)
        {
            // GetComponent<Collider>().gameObject is gameobj itself, so this only checks that
            // gameobj is a direct child of qipan.
            if (qipan.tag == "qipan" && gameobj.GetComponent<Collider>().gameObject == arrgo[i])
            {
                //当黑白子未落下时
                if (color == StoneColor.SC_BLACK && gameobj.transform.parent.FindChild("GameObject" + x + "-" + y).transform.childCount < 2)
                {
                    // Each stone sits under a fresh wrapper parented to the intersection, so
                    // DestoryStone removes it by clearing that intersection's children.
                    Temp = new GameObject();
                    Temp.transform.localPosition = gameobj.transform.parent.FindChild("GameObject" + x + "-" + y).transform.position;
                    Temp.transform.parent = gameobj.transform.parent.FindChild("GameObject" + x + "-" + y).transform;
                    Temp.transform.localScale = new Vector3(1, 1, 1);
                    go = Instantiate(BigBlackqizi, gameobj.transform.parent.FindChild("GameObject" + x + "-" + y).transform.position, Quaternion.identity) as GameObject;
                    go.transform.parent = Temp.transform;
                    // Fixed scale for the big stone prefab; the next line sets world z to 0 so the
                    // stone lies at depth 0.
                    go.transform.localScale = new Vector3(0.0065f, 0.005842001f, 1f);
                    go.transform.position = new Vector3(go.transform.position.x, go.transform.position.y, 0);
                }
                else if (color == StoneColor.SC_WHITE && gameobj.transform.parent.FindChild("GameObject" + x + "-" + y).transform.childCount < 2)
                {
                    Temp = new GameObject();
                    Temp.transform.localPosition = gameobj.transform.parent.FindChild("GameObject" + x + "-" + y).transform.position;
                    Temp.transform.parent = gameobj.transform.parent.FindChild("GameObject" + x + "-" + y).transform;
                    Temp.transform.localScale = new Vector3(1, 1, 1);
                    go = Instantiate(BigWhiteqizi, gameobj.transform.parent.FindChild("GameObject" + x + "-" + y).transform.position, Quaternion.identity) as GameObject;
                    go.transform.parent = Temp.transform;
                    go.transform.localScale = new Vector3(0.0065f, 0.005842001f, 1f);
                    go.transform.position = new Vector3(go.transform.position.x, go.transform.position.y, 0);
                }
                // Stops at the first matching child.
                break;
            }
        }
        return go;
    }
    /// <summary>
    /// 射线检测是否有碰撞的棋子或交点
    /// </summary>
    public bool RaycastHit(out int x, out int y, out GameObject gameobj)
    {
        // Outputs stay -1, -1 and null when nothing is hit; gameobj is still set for a hit that
        // isn't tagged qizi, though false is returned.
        x = -1;
        y = -1;
        gameobj = null;
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hitinfo;
        if (Physics.Raycast(ray, out hitinfo))
        {
            Debug.DrawLine(ray.origin, hitinfo.point);
            gameobj = hitinfo.collider.gameObject;
            if (gameobj.tag == "qizi")
            {
                string name = gameobj.name;
                // Names follow GameObject{x}-{y}: GameObject4-16 gives x 4 and y 16. A qizi-tagged
                // object named otherwise makes Convert.ToInt32 or the index throw.
                name = name.Replace("GameObject", string.Empty);
                string[] xy = name.Split(new string[] { "-" }, StringSplitOptions.None);
                x = Convert.ToInt32(xy[0]);
                y = Convert.ToInt32(xy[1]);
                return true;
            }
        }
        return false;
    }

    #region 顶部按钮集合
    /// <summary>
    /// 金钱按钮监听事件
    /// </summary>
    void MoneyClick()
    {
        MessageBox.ShowRing(gameObject, "TimerMum", 10, BaseBox.EnumBoxType.Ring);
        LoadShopCommand.Load(ShopStyle.bean);
    }
    /// <summary>
    /// 钻石按钮监听事件
    /// </summary>
    void DiamondClick()
    {
        MessageBox.ShowRing(gameObject, "TimerMum", 10, BaseBox.EnumBoxType.Ring);
        // The diamond shop opens with Buy on iPhone and BuyCoupn on Android or the Windows editor;
        // other platforms open nothing after the ring box.
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            LoadShopCommand.Load(ShopStyle.Buy);
        }
        else if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.WindowsEditor)
        {
            LoadShopCommand.Load(ShopStyle.BuyCoupn);
        }
    }

    /// <summary>
    /// 设置按钮监听事件
    /// </summary>
    void SettingClick()
    {
        // The setting panel must exist under this object's parent as soon as ShowSetting returns,
        // because the paths below are looked up at once and a null result throws.
        SettingView.ShowSetting();

        #region 围棋学院中的设置选项初始化
        GameObject followStone = transform.parent.transform.Find("SystemSetingPanel(Clone)/BackGround/Operate/PutStonePotion/bg/followStone").gameObject;
        GameObject fixBottom = transform.parent.transform.Find("SystemSetingPanel(Clone)/BackGround/Operate/PutStonePotion/bg/fixBottom").gameObject;
        GameObject isLineBtn = transform.parent.transform.Find("SystemSetingPanel(Clone)/BackGround/Operate/Axis/SoundOffetButton").gameObject;
        GameObject noneLineBtn = transform.parent.transform.Find("SystemSetingPanel(Clone)/BackGround/Operate/Number/MuicButton").gameObject;

        // Both put-stone options get the same collider size and offset.
        followStone.GetComponent<BoxCollider>().size = new Vector3(200, 60, 0);
        followStone.GetComponent<BoxCollider>().center = new Vector3(-17.16f, 0, 0);
        fixBottom.GetComponent<BoxCollider>().size = new Vector3(200, 60, 0);
        fixBottom.GetComponent<BoxCollider>().center = new Vector3(-17.16f, 0, 0);
        EventDelegate.Add(fixBottom.GetComponent<UIButton>().onClick, downBtnClick);
        EventDelegate.Add(followStone.GetComponent<UIButton>().onClick, followStoneClick);

        EventDelegate.Add(isLineBtn.GetComponent<UIButton>().onClick, AxisBtnClick);
        EventDelegate.Add(noneLineBtn.GetComponent<UIButton>().onClick, HandNumberClick);
        #endregion
    }
    /// <summary>
    /// 坐标轴线显示监听事件
    /// </summary>
    void AxisBtnClick()
    {
    }
    /// <summary>
    /// 手数显示监听事件
    /// </summary>
    void HandNumberClick()
    {
    }

    /// <summary>
    /// 落子设置监听事件
    /// </summary>
    void isLineClick()
    {
        // Values written by the four handlers: followStone 0, noneLine 1, isLine 2, fixBottom 3.
        // Each sets the field and then passes the same value to SetPutStoneSwitch.
        setXml.m_putStoneSwitch = 2;
        setXml.SetPutStoneSwitch(2, true);
    }
    /// <summary>
    /// 落子设置监听事件
    /// </summary>
    void noneLineClick()
    {
        setXml.m_putStoneSwitch = 1;
        setXml.SetPutStoneSwitch(1, true);
    }
    /// <summary>
    /// 落子设置监听事件
    /// </summary>
    void downBtnClick()
    {
        setXml.m_putStoneSwitch = 3;
        setXml.SetPutStoneSwitch(3, true);
    }
    /// <summary>
    /// 落子设置监听事件
    /// </summary>
    void followStoneClick()
    {
        setXml.m_putStoneSwitch = 0;
        setXml.SetPutStoneSwitch(0, true);
    }
    /// <summary>
    /// 返回按钮监听事件
    /// </summary>
    void BackClick()
    {
        //学院界面
        if (weiqiCollege.active)
        {
            Application.LoadLevel("MainScene");
        }
        //详细讲解界面
        else
        {
            //先销毁内容
            GameObject DeleteStudyNode = guideCourse.transform.FindChild("Bg/Container/Scroll View/Grid").gameObject;
            // Destroy is deferred to the end of the frame, so childCount and indices stay stable
            // while this loop runs.
            for (int k = 0; k < DeleteStudyNode.transform.childCount; k++)
            {
                Destroy(DeleteStudyNode.transform.GetChild(k).gameObject);
            }
            //再设置讲解界面的遮罩掩藏
            guideCourse.SetActive(false);
            weiqiCollege.SetActive(true);
        }
    }
    /// <summary>
    /// 离开按钮监听事件
    /// </summary>
    void LeaveClick()
    {
        // Dispatches the progress event first and tears the board down 0.2 seconds later in
        // LeaveDelay.
        StudyRoomView.Instance.dispatcher.Dispatch(StudyViewEvent.GetStudyProgressViewEvent);
        Invoke("LeaveDelay", 0.2f);
    }

    void LeaveDelay()
    {
        StudyStart(false);
        lastStep.active = false;
        DestoryStone();
        // When the guide grid still has entries, OnComplete runs with the current section after a
        // further 0.7 seconds.
        if (transform.FindChild("guideCourse/Bg/Container/Scroll View/Grid").gameObject.transform.childCount > 0)//处理超出范围引导失败问题
        {
            Invoke("OnHideNode", 0.7f);
        }
    }

    void OnHideNode()
    {
        StudyItemView.Instance.OnComplete(SingletonBase<StudyManager>.instance.Getstudysection());
    }
    #endregion
    /// <summary>
    /// 销毁所有的棋子
    /// </summary>
    public void DestoryStone()
    {
        // Clears the result overlay, then every child under each board intersection: stone
        // wrappers and marks alike. Only the first LearnMarkSprite(Clone) under ParentRoot is
        // removed.
        if (transform.Find("ParentRoot").transform.Find("LearnMarkSprite(Clone)") != null)
        {
            DestroyImmediate(transform.Find("ParentRoot").transform.Find("LearnMarkSprite(Clone)").gameObject);
        }
        //销毁棋盘和标记点
        for (int i = 0; i < qiPan.transform.childCount; i++)
        {
            // DestroyImmediate detaches the child at once, so childCount drops each pass and index
            // 0 moves on; with deferred Destroy this loop would not end.
            while (qiPan.transform.GetChild(i).childCount >= 1)
            {
                DestroyImmediate(qiPan.transform.GetChild(i).GetChild(0).gameObject);
            }
        }
    }
    /// <summary>
    /// 用户在进入学习之前修改了设置，所以当进入学院时进行初始化
    /// </summary>
    void BoardStyleInit()
    {
        #region 围棋学院中围棋棋盘方向样式显示
        //围棋学院中围棋棋盘有无方向样式显示
        if (setXml.m_ChessBoardStyle)
        {
            board.GetComponent<UISprite>().spriteName = "石质结算";

            //开启边缘数字
            for (int i = 0; i < 36; i++)
            {
                // Children 0–17 are shown and 18–35 hidden; each second-half child copies the
                // scale of its counterpart 18 places earlier.
                if (i < 18)
                {
                    left_Top.transform.GetChild(i).active = true;
                    num_letter.transform.GetChild(i).active = true;
                }
                else
                {
                    left_Top.transform.GetChild(i).active = false;
                    left_Top.transform.GetChild(i).transform.localScale = new Vector3(left_Top.transform.GetChild(i - 18).transform.localScale.x, left_Top.transform.GetChild(i - 18).transform.localScale.y, left_Top.transform.GetChild(i - 18).transform.localScale.z);
                    num_letter.transform.GetChild(i).active = false;
                }
            }
            //开启4天元
            for (int i = 0; i < 18; i++)
            {
                // point0–point4 are shown and point5–point13 hidden; indices 14–17 are left as
                // they are.
                if (i < 5)
                {
                    board.transform.parent.Find("point" + i).active = true;
                }
                else if (i < 14)
                {
                    board.transform.parent.Find("point" + i).active = false;
                }

            }
        }
        else
        {
            board.GetComponent<UISprite>().spriteName = "木质结算";

            //开启边缘数字
            for (int i = 0; i < 36; i++)
            {
                if (i < 18)
                {
                    left_Top.transform.GetChild(i).active = false;
                    num_letter.transform.GetChild(i).active = false;
                }
                else
                {
                    left_Top.transform.GetChild(i).active = true;
                    left_Top.transform.GetChild(i).transform.localScale = new Vector3(left_Top.transform.GetChild(i - 18).transform.localScale.x, left_Top.transform.GetChild(i - 18).transform.localScale.y, left_Top.transform.GetChild(i - 18).transform.localScale.z);
                    num_letter.transform.GetChild(i).active = true;
                }
            }
            //开启4天元
            for (int i = 0; i < 18; i++)
            {
                // point0–point8 are hidden and point9–point13 shown; 14–17 stay untouched.
                if (i < 9)
                {
                    board.transform.parent.Find("point" + i).active = false;
                }
                else if (i < 14)
                {
                    board.transform.parent.Find("point" + i).active = true;
                }

            }
        }
        #endregion
    }
    /// <summary>
    /// 围棋学院学习开始
    /// </summary>
    /// <param name="isStudy"></param>
    public void StudyStart(bool isStudy)
    {
        #region 围棋学院
        // true shows the board, title, teacher and step buttons and hides the top bar and guide
        // course; false does the reverse.
        Money.SetActive(!isStudy);
        Diamond.SetActive(!isStudy);
        Back.SetActive(!isStudy);
        guideCourse.SetActive(!isStudy);
        Time.active = isStudy;
        Leave.active = isStudy;
        nextStep.active = isStudy;
        qiPan.transform.parent.gameObject.SetActive(isStudy);
        Title.active = isStudy;
        Npc.active = isStudy;
        nextStep.GetComponent<UIButton>().enabled = isStudy;
        //围棋学院学习相关
        if (isStudy)
        {
            //获取当前讲解步数
            if (SingletonBase<StudyManager>.instance.GetCurrentProgress().studystep <= 0)
            {
                LADEngine.getInstance().SetCurrentLADIndex(0);
            }
            else
            {
                if (SingletonBase<StudyManager>.instance.GetCurrentProgress().studystep <=
                   LADEngine.getInstance().GetMAXLADIndex())
                {
                    LADEngine.getInstance().SetCurrentLADIndex(SingletonBase<StudyManager>.instance.GetCurrentProgress().studystep);
                }
            }
            // Drawing waits 0.5 seconds after the board is activated.
            Invoke("DelayDrawPiece", 0.5f);
        }
        #endregion

    }

    void DelayDrawPiece()
    {
        // Renders the engine's current step without moving it, then applies the board style.
        // lastStepClick and nextStepClick repeat this drawing after moving the engine, but don't
        // call BoardStyleInit.
        DestoryStone();

        //获取相关信息
        LADEngine.getInstance().GetCurrentLAD(ref ladType, ref strAnser, ref strContent, ref setpiecelist, ref referencePoint);
        // The previous-step button is hidden only at index 0.
        if (LADEngine.getInstance().GetCurrentLADIndex() == 0)
        {
            lastStep.active = false;
        }
        else
        {
            lastStep.active = true;
        }
        // On question steps the next-step button stays disabled until AnserResultShow enables it
        // after a correct answer.
        if (ladType == LADType.LAD_AQ)
        {
            nextStep.GetComponent<UIButton>().enabled = false;
            nextStep.GetComponent<UISprite>().spriteName = @"Study灰态下一步";
            nextStep.transform.GetChild(0).active = false;
        }
        else
        {
            nextStep.GetComponent<UIButton>().enabled = true;
            nextStep.transform.GetChild(0).active = true;
            nextStep.GetComponent<UISprite>().spriteName = @"矩形 5";
        }

        Npc.transform.Find("Panel/Label").GetComponent<UILabel>().text = strContent;//npc讲解内容


        //引导解说围棋棋盘界面显示
        GameObject qipan = transform.Find("ParentRoot/Board").gameObject;
        for (int i = 0; i < setpiecelist.arraylist.Count; i++)
        {
            GameObject gameobj = qipan.transform.Find("GameObject" + setpiecelist[i].x + "-" + setpiecelist[i].y).gameObject;
            LearnDrawPieceShow(gameobj, setpiecelist[i].x, setpiecelist[i].y, setpiecelist[i].side);
        }

        //显示解说节目
        for (int i = 0; i < referencePoint.arraylist.Count; i++)
        {
            GameObject gameobj = qipan.transform.Find("GameObject" + referencePoint[i].x + "-" + referencePoint[i].y).gameObject;
            //字母、符号
            if (referencePoint[i].type == ReferencePointType.RPT_ALPHABET || referencePoint[i].type == ReferencePointType.RPT_NUMBER)
            {
                GameObject go = Instantiate(LearnMarkLabel, Vector3.zero, Quaternion.identity) as GameObject;
                go.transform.parent = gameobj.transform;
                // The character is cut to one byte and read as ASCII, so 'C' becomes C; bytes
                // above 127 come out as '?'.
                byte[] ch = { (byte)referencePoint[i].character };

                string markText = System.Text.Encoding.ASCII.GetString(ch);
                go.GetComponent<UILabel>().text = (markText);
                // Labels are scaled 0.05 and shape sprites 0.025, all centered on the intersection
                // at depth 7.
                go.transform.localScale = new Vector3(0.05f, 0.05f, 0.05f);
                go.transform.localPosition = Vector3.zero;
                go.GetComponent<UILabel>().depth = 7;
            }
            //大圆
            if (referencePoint[i].type == ReferencePointType.RPT_CIRCLE)
            {
                GameObject go = Instantiate(LearnMarkSprite, Vector3.zero, Quaternion.identity) as GameObject;
                go.transform.parent = gameobj.transform;
                go.GetComponent<UISprite>().spriteName = @"yuanquan";
                go.GetComponent<UISprite>().MakePixelPerfect();
                go.transform.localScale = new Vector3(0.025f, 0.025f, 0.025f);
                go.transform.localPosition = Vector3.zero;
                go.GetComponent<UISprite>().depth = 7;

            }
            //小方
            if (referencePoint[i].type == ReferencePointType.RPT_SQUARE)
            {
                GameObject go = Instantiate(LearnMarkSprite, Vector3.zero, Quaternion.identity) as GameObject;
                go.transform.parent = gameobj.transform;
                go.GetComponent<UISprite>().spriteName = @"juxing";
                go.GetComponent<UISprite>().MakePixelPerfect();
                go.transform.localScale = new Vector3(0.025f, 0.025f, 0.025f);
                go.transform.localPosition = Vector3.zero;
                go.GetComponent<UISprite>().depth = 7;

            }
            //小三
            if (referencePoint[i].type == ReferencePointType.RPT_TRIANGLE)
            {
                GameObject go = Instantiate(LearnMarkSprite, Vector3.zero, Quaternion.identity) as GameObject;
                go.transform.parent = gameobj.transform;
                go.GetComponent<UISprite>().spriteName = @"sanjiao";
                go.GetComponent<UISprite>().MakePixelPerfect();
                go.transform.localScale = new Vector3(0.025f, 0.025f, 0.025f);
                go.transform.localPosition = Vector3.zero;
                go.GetComponent<UISprite>().depth = 7;
            }
            //小叉
            if (referencePoint[i].type == ReferencePointType.RPT_X)
            {
                GameObject go = Instantiate(LearnMarkSprite, Vector3.zero, Quaternion.identity) as GameObject;
                go.transform.parent = gameobj.transform;
                go.GetComponent<UISprite>().spriteName = @"chahao";
                go.GetComponent<UISprite>().MakePixelPerfect();
                go.transform.localScale = new Vector3(0.025f, 0.025f, 0.025f);
                go.transform.localPosition = Vector3.zero;
                go.GetComponent<UISprite>().depth = 7;

            }
        }

        //界面各颜色样式显示
        BoardStyleInit();
    }
    /// <summary>
    /// 围棋学院答题判断
    /// </summary>
    public bool QuestionJuge(string normalAnser, string otherAnser)
    {
        // Plain ordinal equality, so the match is case-sensitive: a does not match A.
        if (normalAnser == otherAnser)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// 返回学习界面时，设置标题信息
    /// </summary>
    public void TitleSpriteInfo(GameObject entry)
    {
        // Copies the NameLabel text of the chosen entry into the title.
        Title.GetComponent<UILabel>().text = entry.transform.FindChild("NameLabel").GetComponent<UILabel>().text;
    }
    /// <summary>
    /// 围棋学院世界上一步棋监听事件
    /// </summary>
    void lastStepClick()
    {
        // Steps the engine back and redraws as DelayDrawPiece does; no progress is recorded or
        // pushed here.
        DestoryStone();

        LADEngine.getInstance().GetPreLAD(ref ladType, ref strAnser, ref strContent, ref setpiecelist, ref referencePoint);
        if (LADEngine.getInstance().GetCurrentLADIndex() == 0)
        {
            lastStep.active = false;
        }
        else
        {
            lastStep.active = true;
        }
        Npc.transform.Find("Panel/Label").GetComponent<UILabel>().text = strContent;
        //答题
        if (ladType == LADType.LAD_AQ)
        {
            nextStep.GetComponent<UIButton>().enabled = false;
            nextStep.transform.GetChild(0).active = false;
            nextStep.GetComponent<UISprite>().spriteName = @"Study灰态下一步";
        }
        else
        {
            nextStep.GetComponent<UIButton>().enabled = true;
            nextStep.transform.GetChild(0).active = true;
            nextStep.GetComponent<UISprite>().spriteName = @"矩形 5";
        }

        //引导解说围棋棋盘界面显示
        GameObject qipan = transform.Find("ParentRoot/Board").gameObject;
        for (int i = 0; i < setpiecelist.arraylist.Count; i++)
        {
            LearnDrawPieceShow(transform.Find("ParentRoot/Board").Find("GameObject" + setpiecelist[i].x + "-" + setpiecelist[i].y).gameObject, setpiecelist[i].x,
                 setpiecelist[i].y, setpiecelist[i].side);
        }
        //显示解说节目
        for (int i = 0; i < referencePoint.arraylist.Count; i++)
        {
            GameObject gameobj = qipan.transform.Find("GameObject" + referencePoint[i].x + "-" + referencePoint[i].y).gameObject;
            //字母、符号
            if (referencePoint[i].type == ReferencePointType.RPT_ALPHABET || referencePoint[i].type == ReferencePointType.RPT_NUMBER)
            {
                GameObject go = Instantiate(LearnMarkLabel, Vector3.zero, Quaternion.identity) as GameObject;
                go.transform.parent = gameobj.transform;
                byte[] ch = { (byte)referencePoint[i].character };

                string markText = System.Text.Encoding.ASCII.GetString(ch);
                go.GetComponent<UILabel>().text = (markText);
                go.transform.localScale = new Vector3(0.05f, 0.05f, 0.05f);
                go.transform.localPosition = Vector3.zero;
                go.GetComponent<UILabel>().depth = 7;
            }
            //大圆
            if (referencePoint[i].type == ReferencePointType.RPT_CIRCLE)
            {
                GameObject go = Instantiate(LearnMarkSprite, Vector3.zero, Quaternion.identity) as GameObject;
                go.transform.parent = gameobj.transform;
                go.GetComponent<UISprite>().spriteName = @"yuanquan";
                go.GetComponent<UISprite>().MakePixelPerfect();
                go.transform.localScale = new Vector3(0.025f, 0.025f, 0.025f);
                go.transform.localPosition = Vector3.zero;
                go.GetComponent<UISprite>().depth = 7;

            }
            //小方
            if (referencePoint[i].type == ReferencePointType.RPT_SQUARE)
            {
                GameObject go = Instantiate(LearnMarkSprite, Vector3.zero, Quaternion.identity) as GameObject;
                go.transform.parent = gameobj.transform;
                go.GetComponent<UISprite>().spriteName = @"juxing";
                go.GetComponent<UISprite>().MakePixelPerfect();
                go.transform.localScale = new Vector3(0.025f, 0.025f, 0.025f);
                go.transform.localPosition = Vector3.zero;
                go.GetComponent<UISprite>().depth = 7;

            }
            //小三
            if (referencePoint[i].type == ReferencePointType.RPT_TRIANGLE)
            {
                GameObject go = Instantiate(LearnMarkSprite, Vector3.zero, Quaternion.identity) as GameObject;
                go.transform.parent = gameobj.transform;
                go.GetComponent<UISprite>().spriteName = @"sanjiao";
                go.GetComponent<UISprite>().MakePixelPerfect();
                go.transform.localScale = new Vector3(0.025f, 0.025f, 0.025f);
                go.transform.localPosition = Vector3.zero;
                go.GetComponent<UISprite>().depth = 7;
            }
            //小叉
            if (referencePoint[i].type == ReferencePointType.RPT_X)
            {
                GameObject go = Instantiate(LearnMarkSprite, Vector3.zero, Quaternion.identity) as GameObject;
                go.transform.parent = gameobj.transform;
                go.GetComponent<UISprite>().spriteName = @"chahao";
                go.GetComponent<UISprite>().MakePixelPerfect();
                go.transform.localScale = new Vector3(0.025f, 0.025f, 0.025f);
                go.transform.localPosition = Vector3.zero;
                go.GetComponent<UISprite>().depth = 7;

            }
        }
    }

    /// <summary>
    /// 围棋学院世界下一步棋监听事件
    /// </summary>
    void nextStepClick()
    {
        // Moves forward, stores the new index as the study step, and pushes progress only when the
        // position reaches or passes the saved one.
        DestoryStone();

        LADEngine.getInstance().GetNextLAD(ref ladType, ref strAnser, ref strContent, ref setpiecelist, ref referencePoint);

        if (LADEngine.getInstance().GetCurrentLADIndex() == 0)
        {
            lastStep.active = false;
        }
        else
        {
            lastStep.active = true;
        }
        if (ladType == LADType.LAD_AQ)
        {
            nextStep.GetComponent<UIButton>().enabled = false;
            nextStep.transform.GetChild(0).active = false;
            nextStep.GetComponent<UISprite>().spriteName = @"Study灰态下一步";
        }
        else
        {
            nextStep.GetComponent<UIButton>().enabled = true;
            nextStep.transform.GetChild(0).active = true;
            nextStep.GetComponent<UISprite>().spriteName = @"矩形 5";
        }

        StudyManager study = SingletonBase<StudyManager>.instance;
        study.SetStudynStep(LADEngine.getInstance().GetCurrentLADIndex());
        //向服务器推送进度
        if (study.Getstudysection() > study.GetCurrentProgress().studysection)
        {
            OnPushStudyProgress();
        }
        else if (study.Getstudysection() == study.GetCurrentProgress().studysection && study.GetStudynNode() > study.GetCurrentProgress().studynode)
        {
            OnPushStudyProgress();
        }
        else if (study.Getstudysection() == study.GetCurrentProgress().studysection && study.GetStudynNode() == study.GetCurrentProgress().studynode
            && (study.GetStudynStep() >= study.GetCurrentProgress().studystep || study.GetCurrentProgress().studystep == 10000))
        {
            OnPushStudyProgress();
        }

        #region 对局结束并向服务器推送进度
        //对局结束
        if (strContent == Npc.transform.Find("Panel/Label").GetComponent<UILabel>().text)
        {
            if (result != null)
            {
                // Any earlier overlay is destroyed first, so result holds only one.
                DestroyImmediate(result);
                result = Instantiate(LearnMarkSprite, Vector3.zero, Quaternion.identity) as GameObject;
            }
            else
                result = Instantiate(LearnMarkSprite, Vector3.zero, Quaternion.identity) as GameObject;

            result.transform.parent = transform.Find("ParentRoot").transform;
            result.GetComponent<UISprite>().spriteName = "本节背景";
            result.transform.FindChild("Sprite").gameObject.SetActive(true);
            result.transform.FindChild("Sprite").GetComponent<UISprite>().spriteName = "本节结束";
            result.GetComponent<BoxCollider>().enabled = true;
            result.GetComponent<UISprite>().MakePixelPerfect();
            result.transform.localPosition = Vector3.zero;
            result.GetComponent<UISprite>().depth = 7;
            nextStep.transform.GetChild(0).active = false;
            nextStep.GetComponent<UISprite>().spriteName = "Study灰态下一步";
        }
        #endregion
        // Set only after the end check above, which relies on the old text.
        Npc.transform.Find("Panel/Label").GetComponent<UILabel>().text = strContent;
        //引导解说围棋棋盘界面显示
        GameObject qipan = transform.Find("ParentRoot/Board").gameObject;
        for (int i = 0; i < setpiecelist.arraylist.Count; i++)
        {
            LearnDrawPieceShow(transform.Find("ParentRoot/Board").Find("GameObject" + setpiecelist[i].x + "-" + setpiecelist[i].y).gameObject, setpiecelist[i].x,
             setpiecelist[i].y, setpiecelist[i].side);
        }

        //显示解说节目
        for (int i = 0; i < referencePoint.arraylist.Count; i++)
        {
            GameObject gameobj = qipan.transform.Find("GameObject" + referencePoint[i].x + "-" + referencePoint[i].y).gameObject;
            //字母、符号
            if (referencePoint[i].type == ReferencePointType.RPT_ALPHABET || referencePoint[i].type == ReferencePointType.RPT_NUMBER)
            {
                GameObject go = Instantiate(LearnMarkLabel, Vector3.zero, Quaternion.identity) as GameObject;
                go.transform.parent = gameobj.transform;
                byte[] ch = { (byte)referencePoint[i].character };

                string markText = System.Text.Encoding.ASCII.GetString(ch);
                go.GetComponent<UILabel>().text = (markText);
                go.transform.localScale = new Vector3(0.05f, 0.05f, 0.05f);
                go.transform.localPosition = Vector3.zero;
                go.GetComponent<UILabel>().depth = 7;
            }
            //大圆
            if (referencePoint[i].type == ReferencePointType.RPT_CIRCLE)
            {
                GameObject go = Instantiate(LearnMarkSprite, Vector3.zero, Quaternion.identity) as GameObject;
                go.transform.parent = gameobj.transform;
                go.GetComponent<UISprite>().spriteName = @"yuanquan";
                go.GetComponent<UISprite>().MakePixelPerfect();
                go.transform.localScale = new Vector3(0.025f, 0.025f, 0.025f);
                go.transform.localPosition = Vector3.zero;
                go.GetComponent<UISprite>().depth = 7;

            }
            //小方
            if (referencePoint[i].type == ReferencePointType.RPT_SQUARE)
            {
                GameObject go = Instantiate(LearnMarkSprite, Vector3.zero, Quaternion.identity) as GameObject;
                go.transform.parent = gameobj.transform;
                go.GetComponent<UISprite>().spriteName = @"juxing";
                go.GetComponent<UISprite>().MakePixelPerfect();
                go.transform.localScale = new Vector3(0.025f, 0.025f, 0.025f);
                go.transform.localPosition = Vector3.zero;
                go.GetComponent<UISprite>().depth = 7;

            }
            //小三
            if (referencePoint[i].type == ReferencePointType.RPT_TRIANGLE)
            {
                GameObject go = Instantiate(LearnMarkSprite, Vector3.zero, Quaternion.identity) as GameObject;
                go.transform.parent = gameobj.transform;
                go.GetComponent<UISprite>().spriteName = @"sanjiao";
                go.GetComponent<UISprite>().MakePixelPerfect();
                go.transform.localScale = new Vector3(0.025f, 0.025f, 0.025f);
                go.transform.localPosition = Vector3.zero;
                go.GetComponent<UISprite>().depth = 7;
            }
            //小叉
            if (referencePoint[i].type == ReferencePointType.RPT_X)
            {
                GameObject go = Instantiate(LearnMarkSprite, Vector3.zero, Quaternion.identity) as GameObject;
                go.transform.parent = gameobj.transform;
                go.GetComponent<UISprite>().spriteName = @"chahao";
                go.GetComponent<UISprite>().MakePixelPerfect();
                go.transform.localScale = new Vector3(0.025f, 0.025f, 0.025f);
                go.transform.localPosition = Vector3.zero;
                go.GetComponent<UISprite>().depth = 7;

            }
        }
    }

    /// <summary>
    /// 绘制学习时返回学习画面
    /// </summary>
    public void LearnDrawPieceShow(GameObject gameobj, int x, int y, StoneColor color)
    {
        // The stone returned by DrawPiece is discarded.
        DrawPiece(gameobj, x, y, color);
    }
    /// <summary>
    /// 服务器推送学习记录
    /// </summary>
    void OnPushStudyProgress()
    {
        //学习进度信息封装
        StudyManager studyManager = SingletonBase<StudyManager>.instance;

        StudyRoomView studyRoomView = StudyRoomView.Instance;
        if (!studyState)
        {
            studyState = true;
            studyRoomView.OnPushSudyProgressReq(studyManager.Getstudysection(), studyManager.GetStudynNode(), 10000);
        }
        else if (LADEngine.getInstance().GetCurrentLADIndex() == LADEngine.getInstance().GetMAXLADIndex())
        {
            studyState = false;
        }
        else
            studyRoomView.OnPushSudyProgressReq(studyManager.Getstudysection(), studyManager.GetStudynNode(), studyManager.GetStudynStep());
    }
}
