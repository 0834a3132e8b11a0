/*
 * Drives the friends scene, which has two tabs: the player's friends and incoming friend requests.
 * Start finds the UI nodes, registers EventManager handlers that OnDestroy removes, and opens the
 * friends tab through SetTabState. Friend pages of twenty come from FriendData. ShowFriendList
 * hands the loaded Infos to a FriendWrapContent, and MyFriendUpdateItemData fills each row and
 * fetches the next page near the end. Requests are fetched through a dispatched event, and
 * CreatFriendInviteList rebuilds the request list from the answer. The static FriendsceneType
 * records the open tab and is checked when request answers arrive.
 */
using UnityEngine;
using System;
using RenviNor;
using System.Collections.Generic;
using strange.extensions.dispatcher.eventdispatcher.api;

/// <summary>
/// 徽章好友场景脚本
/// </summary>
public class FriendView : EventViewSceneBase {
    /// <summary>
    /// Set in Awake to the most recently woken instance.
    /// </summary>
    public static FriendView Instance;

    /// <summary>
    /// 显示金币
    /// </summary>
    private UILabel Money;
    /// <summary>
    /// 显示钻石
    /// </summary>
    private UILabel Diamond;
    /// <summary>
    /// 按下金币显示商店
    /// </summary>
    private GameObject MoneyBtn;
    /// <summary>
    /// 按下钻石显示商店
    /// </summary>
    private GameObject DiamondBtn;
    /// <summary>
    /// 我的好友选中显示物体
    /// </summary>
    private GameObject MyFriendShow;
    /// <summary>
    /// 我的好友标签按钮
    /// </summary>
    private GameObject MyFriendBtn;
    /// <summary>
    /// 显示我的好友文字
    /// </summary>
    private UISprite MyFriendText;
    /// <summary>
    /// 列表父物体
    /// </summary>
    private GameObject MyFriendList;
    /// <summary>
    /// 我的好友列表滚动条
    /// </summary>
    private UIScrollView MyFriendScroll;
    /// <summary>
    /// 列表
    /// </summary>
    private GameObject MyFriendListGrid;
    /// <summary>
    /// 我的好友列表
    /// </summary>
    private FriendWrapContent MyFriendWrap;
    /// <summary>
    /// 没有好友时显示
    /// </summary>
    private GameObject NoFriendsObj;

    /// <summary>
    /// 好友邀请选中显示物体
    /// </summary>
    private GameObject FriendInviteShow;
    /// <summary>
    /// 好友邀请标签按钮
    /// </summary>
    private GameObject FriendInviteBtn;
    /// <summary>
    /// 显示好友邀请文字
    /// </summary>
    private UISprite FriendInviteText;
    /// <summary>
    /// 好友邀请父物体
    /// </summary>
    private GameObject FriendInvitePar;
    /// <summary>
    /// 列表
    /// </summary>
    private GameObject FriendInviteList;
    /// <summary>
    /// 好友邀请列表滚动条
    /// </summary>
    private UIScrollView FriendInviteScroll;
    /// <summary>
    /// 列表
    /// </summary>
    private GameObject FriendInviteListGrid;
    /// <summary>
    /// 好友邀请列表
    /// </summary>
    private FriendWrapContent FriendInviteWrap;
    /// <summary>
    /// 没有好友邀请时显示
    /// </summary>
    private GameObject NoFriendInviteObj;

    /// <summary>
    /// 设置按钮
    /// </summary>
    private GameObject Setting;
    /// <summary>
    /// 返回按钮
    /// </summary>
    private GameObject Back;

    /// <summary>
    /// Row prefab loaded from Resources in Start and handed to both list wrappers for building
    /// rows.
    /// </summary>
    private GameObject FriendItemObj;
    public XmlSetting setXml;

    /// <summary>
    /// OnGiveDonnerRsp invokes SendCallBack with null on result 0 and SendRepeat on result 20003;
    /// either may be left null.
    /// </summary>
    public CallBack SendCallBack;
    public CallBack SendRepeat;
    /// <summary>
    /// Seconds since FriendData.lastIndex was last reset; see Update.
    /// </summary>
    private float lastIndextime;
    private int lastIndex;
    private int MyFriendLastIndex;
    /// <summary>
    /// Base for AutoPullRankData, which requests page AutoReqIndex + 1; OpenAutoPullRankData sets
    /// it to 0.
    /// </summary>
    private int AutoReqIndex;
    /// <summary>
    /// Absolute realindex of the request row drawn last.
    /// </summary>
    private int FriendInviteLastIndex;

    /// <summary>
    /// Row height given to a FriendWrapContent only when Start has to add the component itself.
    /// </summary>
    private int ItemHeight = 106;
    /// <summary>
    /// Rows handed to the wrappers; MyFriendUpdateItemData pages ahead only once more than this
    /// many friends are loaded.
    /// </summary>
    private int ItemNum = 9;

    /// <summary>
    /// Both singletons are captured when the component is constructed.
    /// </summary>
    private RankManager Rankm = SingletonBase<RankManager>.instance;
    private FriendDataManager FrienddataManager = SingletonBase<FriendDataManager>.instance;

    public enum FriendSceneType
    {
        MyFriend, FriendInvite, No
    }
    /// <summary>
    /// Static, so the open tab outlives a scene instance. BackClick sets it to No, and
    /// CreatFriendInviteList ignores answers while it is MyFriend.
    /// </summary>
    public static FriendSceneType FriendsceneType = FriendSceneType.No;
    public override string SceneName
    {
        get { return "ScenePrefab/FriendScene"; }
    }
    public override void OnEscapeKeyBack()
    {
        BackClick();
    }

    void Awake()
    {
        Instance = this;
    }

    // Use this for initialization
    void Start ()
    {
        // Each handler registered here is removed in OnDestroy, so a new event type needs the
        // matching UnRegister there.
        SingletonBase<EventManager>.instance.Register(WEventType.ShowFriendList, ShowFriendList, null);
        SingletonBase<EventManager>.instance.Register(WEventType.UpdateFriendList, UpdateFriendList, null);
        SingletonBase<EventManager>.instance.Register(WEventType.GetDonner, GetDonner, null);

        SingletonBase<AppData>.instance.SetRankType(RankTypeKey.FriendDanRank);
        setXml = XmlSetting.GetInstance();
        if (!setXml.m_bMusic)
        {
            ShareSounds.Instance.StopMusic();
        }
        else
        {
            ShareSounds.Instance.PlayMusic(GameResPath.MainMusicRes);
        }

        FriendItemObj = Resources.Load<GameObject>("Prefabs/FriendItem");
        
        MoneyBtn = transform.Find("Top/money_Sprite").gameObject;
        DiamondBtn = transform.Find("Top/diamond_Sprite").gameObject;
        //按下添加金币时要显示的商店 
        EventDelegate.Add(MoneyBtn.GetComponent<UIButton>().onClick, MoneyBtnClick);
        //按下添加钻石时要显示的商店
        EventDelegate.Add(DiamondBtn.GetComponent<UIButton>().onClick, DiamondBtnClick);


        Money = transform.Find("Top/money_Sprite/lbl_usermoney").GetComponent<UILabel>();
        Diamond = transform.Find("Top/diamond_Sprite/lbl_userdiamond").GetComponent<UILabel>();
        //获取玩家金币和钻石
        Money.text = PlayerDataMgr.GetInstance().GetPlayerByViewSeat(0).happyBeanNum.ToString();
        Diamond.text = PlayerDataMgr.GetInstance().GetPlayerByViewSeat(0).diamondNum.ToString();


        MyFriendBtn = transform.Find("BG/MyFriendBtn").gameObject;
        EventDelegate.Add(MyFriendBtn.GetComponent<UIButton>().onClick, MyFriendBtnClick);
        MyFriendShow = transform.Find("BG/MyFriendBtn/MyFriendShow").gameObject;
        MyFriendText = transform.Find("BG/MyFriendBtn/text").GetComponent<UISprite>();
        MyFriendList = transform.Find("BG/MyFriendList").gameObject;
        MyFriendScroll = MyFriendList.GetComponent<UIScrollView>();
        MyFriendListGrid = transform.Find("BG/MyFriendList/Grid").gameObject;
        MyFriendWrap = MyFriendListGrid.GetComponent<FriendWrapContent>();
        // A wrapper already on the grid keeps its own itemSize; only one added here gets
        // ItemHeight.
        if (null == MyFriendWrap)
        {
            MyFriendWrap = MyFriendListGrid.AddComponent<FriendWrapContent>();
            MyFriendWrap.itemSize = ItemHeight;
        }
        NoFriendsObj = transform.Find("BG/MyFriendList/NoFriends").gameObject;

        FriendInviteBtn = transform.Find("BG/FriendInviteBtn").gameObject;
        EventDelegate.Add(FriendInviteBtn.GetComponent<UIButton>().onClick, FriendInviteBtnClick);
        FriendInviteShow = transform.Find("BG/FriendInviteBtn/FriendInviteShow").gameObject;
        FriendInviteText = transform.Find("BG/FriendInviteBtn/text").GetComponent<UISprite>();
        FriendInvitePar = transform.Find("BG/FriendInvite").gameObject;
        FriendInviteList = transform.Find("BG/FriendInvite/FriendInviteList").gameObject;
        FriendInviteScroll = FriendInviteList.GetComponent<UIScrollView>();
        FriendInviteListGrid = transform.Find("BG/FriendInvite/FriendInviteList/Grid").gameObject;
        FriendInviteWrap = FriendInviteListGrid.GetComponent<FriendWrapContent>();
        if (null == FriendInviteWrap)
        {
            FriendInviteWrap = FriendInviteListGrid.AddComponent<FriendWrapContent>();
            FriendInviteWrap.itemSize = ItemHeight;
        }
        NoFriendInviteObj = transform.Find("BG/FriendInvite/FriendInviteList/NoFriendInvite").gameObject;

        Back = transform.Find("BG/back").gameObject;
        // Sets the back button's hit area to 77 by 72.
        Back.GetComponent<BoxCollider>().size = new Vector3(77, 72, 0);
        EventDelegate.Add(Back.GetComponent<UIButton>().onClick, BackClick);

        if (FrienddataManager.GetFriendInviteList().m_List.Count > 0)
        {
            FriendsceneType = FriendSceneType.FriendInvite;
        }

        // Start opens the My Friends tab, which also fetches the first page from 0.
        SetTabState();
        // The left count is set to 10000 on every start; OnGiveDonnerRsp later replaces it with
        // the server's LeftNum.
        SingletonBase<RankManager>.instance.SetLeftNum(10000);
	}

    /// <summary>
    /// 更新好友列表
    /// </summary>
    /// <param name="data"></param>
    void UpdateFriendList(object[] data)
    {
       
    }

    /// <summary>
    /// Turns the list in data[0] into a give request with one UIN per friend, in list order. An
    /// empty list still dispatches a request with zero UINs.
    /// </summary>
    void GetDonner(object[] data)
    {
        GiveDonnerPara Req = new GiveDonnerPara();
        List<RankInfo> friends = (List<RankInfo>)data[0];

        int friendCount = friends.Count;
        Req.iFriendNum = friendCount;
        Req.FriendUin = new uint[Req.iFriendNum];
        for (int i = 0; i < friendCount; i++)
        {
            // A zero dwM_uiUin falls back to the friend's uid, cast to uint.
            if (friends[i].dwM_uiUin == 0)
            {
                Req.FriendUin[i] = (uint)friends[i].uid;
            }
            else
            {
                Req.FriendUin[i] = friends[i].dwM_uiUin;
            }
            Log.Info("GiveDonner Uin" + Req.FriendUin[i]);
        }
        Req.szTransparent = 0;
        Req.iReserver = 0;
        this.dispatcher.Dispatch(FriendViewEvent.GiveDonnerParaReq, Req);
    }

    /// <summary>
    /// 好友列表返回
    /// </summary>
    /// <param name="data"></param>
    void ShowFriendList(object[] data)
    {
        // Any open box is closed first. The data argument is never read, so CreateMyFriendList and
        // SetTabState pass null.
        BaseBox.Destroy();         
        List<RankInfo> friends = SingletonBase<FriendData>.instance.Infos;
        RalmevelLog.ShowLog("+GetFriends=.Count" + friends.Count);
        // The empty marker shows only when no friends are loaded.
        NoFriendsObj.SetActive(friends.Count <= 0 );
        MyFriendWrap.onInitializeItem = this.MyFriendUpdateItemData;
        // The wrapper gets the whole Infos list. The fourth argument is -(Count - 1), e.g. -24 for
        // 25 friends, which matches the negative realindex values that MyFriendUpdateItemData
        // turns back into positions with Mathf.Abs.
        MyFriendWrap.RankCustommChildren(friends, ItemNum, this.FriendItemObj,-(friends.Count - 1),0,"pic_mask/pic");
    }

    void OnDestroy()
    {
        SingletonBase<EventManager>.instance.UnRegister(WEventType.ShowFriendList, ShowFriendList);
        SingletonBase<EventManager>.instance.UnRegister(WEventType.UpdateFriendList, UpdateFriendList);
        SingletonBase<EventManager>.instance.UnRegister(WEventType.GetDonner, GetDonner);
    }

    void OnDisable()
    {
        // Stops the repeating AutoPullRankData call while the view is disabled.
        CancelAutoPullRankData();
    }

    void Update()
    {
        //计数器重置
        lastIndextime += Time.deltaTime;
        // FriendData.lastIndex is set to -1 every 20 seconds. The timer restarts at 0, so any time
        // over 20 is dropped.
        if (lastIndextime > 20)
        {
            SingletonBase<FriendData>.instance.lastIndex = -1;
            lastIndextime = 0;
        }
    }

    /// <summary>
    /// 请求我的好友列表
    /// </summary>
    /// <param name="iStartIndex">拉去列表起始位置</param>
    public void ReqMyFriendList(int iStartIndex)
    {
        // From the start the list is fetched anew, so a friend added or deleted shows.
        if (iStartIndex == 0)
        {
            SingletonBase<FriendData>.instance.ResetInfos();
        }
        // Pages hold 20 entries.
        SingletonBase<FriendData>.instance.GetFriends(iStartIndex, 20);
    }

    public void ReqGiveDonnerPara(object evt)
    {
        int cmdId = (int)evt;
        Log.Info("ReqGiveDonnerPara" + cmdId);
        // Only the answer for rank 36901 with result 0 in the friend dan rank list is acted on;
        // any other command, or a failed list, returns without sending.
        if (cmdId != 36901 || Rankm.GetListByType(RankTypeKey.FriendDanRank).data.nM_shResultID != 0)
            return;
        GiveDonnerPara Req = new GiveDonnerPara();
        int friendCount = Rankm.GetListByType(RankTypeKey.FriendDanRank).m_nStepNum;
        // The window is clipped to the loaded list: step 10 at start 15 in a 20-entry list gives
        // 20 - 15 = 5 friends, entries 15 to 19.
        if (Rankm.GetListByType(RankTypeKey.FriendDanRank).m_nStartIndex + friendCount > Rankm.GetListByType(RankTypeKey.FriendDanRank).m_List.Count)
        {
            friendCount = Rankm.GetListByType(RankTypeKey.FriendDanRank).m_List.Count - Rankm.GetListByType(RankTypeKey.FriendDanRank).m_nStartIndex;
        }
        Req.iFriendNum = friendCount;
        Req.FriendUin = new uint[Req.iFriendNum];
        for (int i = 0; i < friendCount; i++)
        {
            Req.FriendUin[i] = Rankm.GetListByType(RankTypeKey.FriendDanRank).m_List[i + Rankm.GetListByType(RankTypeKey.FriendDanRank).m_nStartIndex].dwM_uiUin;
            Log.Info("GiveDonner Uin" + Req.FriendUin[i]);
        }
        // The start index rides back in szTransparent.
        Req.szTransparent = Rankm.GetListByType(RankTypeKey.FriendDanRank).m_nStartIndex;
        Req.iReserver = 0;
        this.dispatcher.Dispatch(FriendViewEvent.GiveDonnerParaReq, Req);
        
        List<RankInfo> info = new List<RankInfo>();
        // Only friends with account type 1 in the same window get extended info requested.
        for (int i = 0; i < friendCount; i++)
        {
           if(Rankm.GetListByType(RankTypeKey.FriendDanRank).m_List[i + Rankm.GetListByType(RankTypeKey.FriendDanRank).m_nStartIndex].iM_iAccountType == 1)
           {
               info.Add(Rankm.GetListByType(RankTypeKey.FriendDanRank).m_List[i + Rankm.GetListByType(RankTypeKey.FriendDanRank).m_nStartIndex]);
           }
        }
        ReqRelationRankExtInfo msg = new ReqRelationRankExtInfo();
        msg.llQueryFlag = 1;
        msg.nUserNum = (short)info.Count;
        // If there are none, the list is drawn at once. Otherwise RelationRankExtInfoReqCmd is
        // dispatched and the list is not drawn here.
        if (msg.nUserNum <=0 )
        {
            CreateMyFriendList();
        }
        else
        {
            msg.astUserInfo = new TUserInfo[msg.nUserNum];
            for (int i = 0; i < msg.nUserNum; ++i)
            {
                msg.astUserInfo[i].dwUin = info[i].dwM_uiUin;
                msg.astUserInfo[i].iAccountType = info[i].iM_iAccountType;
                msg.astUserInfo[i].iClientType = info[i].iClientType;
                msg.astUserInfo[i].szOpenID = info[i].szM_abOpenID;
            }
            this.dispatcher.Dispatch(HallViewEvent.RelationRankExtInfoReqCmd, msg);
        }
    }

    public void CreateMyFriendList()
    {
        ShowFriendList(null);
    }


    void MyFriendUpdateItemData(GameObject go, int index, int realindex)
    {
        
        // Pages ahead when three things hold: the row is within 5 of the loaded end, more than
        // ItemNum friends are loaded, and fewer than friendNum. With 20 loaded, realindex -16
        // gives 16 > 15, so Max(20, 9) = 20 entries are requested from index 20.
        if (Mathf.Abs(realindex) > (SingletonBase<FriendData>.instance.Infos.Count - 5) && SingletonBase<FriendData>.instance.Infos.Count > ItemNum && SingletonBase<FriendData>.instance.infosNum < SingletonBase<FriendData>.instance.friendNum)
        {
            RalmevelLog.ShowLog("realindex=" + Mathf.Abs(realindex) + "Infos.Count=" + SingletonBase<FriendData>.instance.Infos.Count);
            SingletonBase<FriendData>.instance.GetFriends(SingletonBase<FriendData>.instance.Infos.Count, Mathf.Max(20,ItemNum));
        }


        // Rows built by the wrapper may lack a FriendItem, so one is added on first use.
        FriendItem item = go.GetComponent<FriendItem>();
        if (item == null)
        {
            item = go.AddComponent<FriendItem>();
        }
        // A row past the loaded entries is left unchanged.
        if (Mathf.Abs(realindex) < SingletonBase<FriendData>.instance.Infos.Count)
        {
            item.SetMyFriendInfo(SingletonBase<FriendData>.instance.Infos[Mathf.Abs(realindex)]);
        }


    }

    void MyFriendScrollMonitor()
    {
        MyFriendScroll.UpdateScrollbars(true);
        Vector3 offset = MyFriendScroll.panel.CalculateConstrainOffset(MyFriendScroll.bounds.min, MyFriendScroll.bounds.min);
        // When the computed constrain offset's y is at most 1 after a drag, the page after
        // MyFriendLastIndex is requested.
        if (offset.y <= 1)
        {
            Log.Info("请求数据  " + MyFriendLastIndex);
            wReqMyFriendList();
            
        }
    }

    /// <summary>
    /// Called by name through InvokeRepeating and CancelInvoke, so renaming the method breaks the
    /// schedule.
    /// </summary>
    void AutoPullRankData()
    {
        ReqMyFriendList(AutoReqIndex + 1);
    }

    void OpenAutoPullRankData()
    {
        AutoReqIndex = 0;
        lastIndex = 0;
        // Cancelling first stops a second call from stacking two schedules. Both the delay and the
        // period are m_ListRefreshDelay seconds.
        CancelAutoPullRankData();
        InvokeRepeating("AutoPullRankData", (float)ShowTypeManager.GetInstance().m_ListRefreshDelay, (float)ShowTypeManager.GetInstance().m_ListRefreshDelay);
    }
    private void CancelAutoPullRankData()
    {
        CancelInvoke("AutoPullRankData");
    }

    public void wReqMyFriendList()
    {
        //配置列表
        ReqMyFriendList(MyFriendLastIndex + 1);
    }

    /// <summary>
    /// 请求好友邀请列表
    /// </summary>
    public void ReqFriendInviteList()
    {
        this.dispatcher.Dispatch(FriendViewEvent.FetchFriendReq);
    }

    /// <summary>
    /// 收到请求好友邀请列表的回应
    /// </summary>
    /// <param name="evt"></param>
    public void CreatFriendInviteList(IEvent evt)
    {
        // Answers that arrive while the My Friends tab is open are dropped.
        if (FriendsceneType == FriendSceneType.MyFriend)
            return;

        // The wait box is closed unless a person info box is open under the parent.
        if (transform.parent.FindChild("UIPersonInfoBox(Clone)")== null)
        {
            BaseBox.Destroy();
        }
        // A nonzero iResultID leaves the old rows in place.
        if (((RenviNor.T2UMsgFetchFriendRequest)(evt.data)).iResultID!=0)
        {
            return;
        }
        // Profile data for every requester is asked for, then the rows are rebuilt from the
        // manager's current entries.
        ReqQuerySingleMirror();
        NGUITools.DestroyChildren(FriendInviteWrap.transform);
        Log.Info("fetchFriend.FetchFriendRequestRspCommand " + FrienddataManager.GetFriendInviteList().m_List.Count);
        NoFriendInviteObj.SetActive(false);
        RefFriendInviteList();
    }

    public void RefFriendInviteList()
    {
       
        FriendInviteWrap.onInitializeItem = this.FriendInviteUpdateItemData;
        FriendInviteWrap.FriendCustommChildren(FrienddataManager.GetFriendInviteList().m_List.Count, ItemNum, this.FriendItemObj, -(FrienddataManager.GetFriendInviteList().m_List.Count - 1), 0);
        // The empty marker follows the number of rows the wrapper actually built.
        if (FriendInviteWrap.transform.childCount <= 0)
        {
            NoFriendInviteObj.SetActive(true);
        }
        else
        {
            NoFriendInviteObj.SetActive(false);
        }
    }

    /// <summary>
    /// 开始拉取好友邀请里好友的信息
    /// </summary>
    public void ReqQuerySingleMirror()
    {
        QuerySingleMirror Req = new QuerySingleMirror();
        // One UIN per pending request, in list order; an empty list sends a request with none.
        Req.iQueryUinNum = FrienddataManager.GetFriendInviteList().m_List.Count;
        Req.uin = new uint[Req.iQueryUinNum];
        for (int i = 0; i < Req.iQueryUinNum; i++)
        {
            Req.uin[i] = FrienddataManager.GetFriendInviteList().m_List[i].dwUin;
        }

        this.dispatcher.Dispatch(FriendViewEvent.QuerySingleMirrorReq, Req);
    }

    /// <summary>
    /// 更具数据刷新好友邀请列表
    /// </summary>
    void FriendInviteUpdateItemData(GameObject go, int index, int realindex)
    {
        FriendItem item = go.GetComponent<FriendItem>();
        if (item == null)
        {
            item = go.AddComponent<FriendItem>();
        }

        // Rows run in reverse: with 5 requests, realindex 0 shows entry 4 and realindex -4 shows
        // entry 0.
        int _index = FrienddataManager.GetFriendInviteList().m_List.Count - Mathf.Abs(realindex) - 1;
        item.SetFriendInvite(FrienddataManager.GetFriendInviteList().m_List[_index]);


        FriendInviteLastIndex = Mathf.Abs(realindex);
    }

    void FriendInviteScrollMonitor()
    {
        FriendInviteScroll.UpdateScrollbars(true);
        Vector3 offset = FriendInviteScroll.panel.CalculateConstrainOffset(FriendInviteScroll.bounds.min, FriendInviteScroll.bounds.min);
        if (offset.y <= 1)
        {
        }
    }

    void MyFriendBtnClick()
    {
        SetTabState();
    }

    /// <summary>
    /// The requests tab: the list is asked for again and CreatFriendInviteList shows the answer.
    /// </summary>
    void FriendInviteBtnClick()
    {
        FriendsceneType = FriendSceneType.FriendInvite;
        ReqFriendInviteList();
        MyFriendShow.SetActive(false);
        MyFriendText.spriteName = "myFriend2";
        MyFriendList.SetActive(false);

        FriendInviteShow.SetActive(true);
        FriendInviteText.spriteName = "friendInvi1";
        FriendInvitePar.SetActive(true);
        FriendInviteList.SetActive(true);

        // Only the visible list's drag end triggers loading, so the friends monitor is removed and
        // the invite monitor added.
        MyFriendScroll.onDragFinished -= MyFriendScrollMonitor;
        FriendInviteScroll.onDragFinished += FriendInviteScrollMonitor;
    }

    void SetTabState()
    {
        // A ring box is shown, with OnRing as its close handler.
        MessageBox.ShowRing(gameObject, "TimerMun", 5, BaseBox.EnumBoxType.Ring, this.OnRing);
        // After a friend was added or deleted, the cache is dropped and refetched from 0;
        // otherwise the cached Infos are drawn at once.
        if (SingletonBase<FriendData>.instance.isDelorAddFriend)
        {
            SingletonBase<FriendData>.instance.ResetInfos();
            SingletonBase<FriendData>.instance.GetFriends(0, 20);
        }
        else
        {
            ShowFriendList(null);
        }
        FriendsceneType = FriendSceneType.MyFriend;
        // Rows are restacked from the top: with itemSize 106, row 3 goes to y = -318.
        for (int i = 0; i < MyFriendWrap.mChildren.Count;i++ )
        {
            MyFriendWrap.mChildren[i].localPosition = new Vector3(0,-i*MyFriendWrap.itemSize,0);
        }

        // ReqMyFriendList(0) also resets Infos before asking for the first 20 entries.
        ReqMyFriendList(0);
        MyFriendShow.SetActive(true);
        MyFriendText.spriteName = "myFriend1";
        MyFriendList.SetActive(true);

        FriendInviteShow.SetActive(false);
        FriendInviteText.spriteName = "friendInvi2";
        FriendInviteList.SetActive(false);
        FriendInvitePar.SetActive(false);

        NoFriendsObj.SetActive(false);
        NoFriendInviteObj.SetActive(false);
        // Scroll position, list offset and clip offset are reset and the wrapper restarted, so the
        // tab opens at the first row.
        MyFriendScroll.ResetPosition();
        MyFriendList.transform.localPosition = Vector3.zero;
        MyFriendScroll.panel.clipOffset = Vector2.zero;
        MyFriendWrap.Start();

        // Removing before adding leaves exactly one MyFriendScrollMonitor subscription, however
        // often SetTabState runs.
        MyFriendScroll.onDragFinished -= MyFriendScrollMonitor;
        MyFriendScroll.onDragFinished += MyFriendScrollMonitor;
        FriendInviteScroll.onDragFinished -= FriendInviteScrollMonitor;
    }


    public void OnGiveDonnerRsp(IEvent evt)
    {
        MsgCGIGivenDonner msg = (MsgCGIGivenDonner)evt.data;
        RalmevelLog.ShowLog("GivenDonner.result==" + msg.result);
        // Result 0 runs SendCallBack and stores the server's remaining count, 20003 runs
        // SendRepeat, and any other result does nothing.
        if (msg.result == 0)
        {
            if (null != SendCallBack)
                SendCallBack(null);
            SingletonBase<RankManager>.instance.SetLeftNum(msg.LeftNum);
        }
        else if (msg.result == 20003)
        {
            if (null != SendRepeat)
                SendRepeat(null);
        }
    }

    bool OnRing(BaseBox.EnumButtonClick result)
    {
        BaseBox.Destroy();
        // Any result other than Yes shows the timeout notice 0.2 seconds later through OnTitle.
        if (result != BaseBox.EnumButtonClick.Yes)
        {
            Invoke("OnTitle", 0.2f);
        }
        return true;
    }
    /// <summary>
    /// Called by name through Invoke. It shows the notice, empties both lists and shows both empty
    /// markers.
    /// </summary>
    void OnTitle()
    {
        MessageBox.ShowBox(gameObject, "提示", "网络连接超时，请稍后再试。", null);
        NGUITools.DestroyChildren(MyFriendWrap.transform);
        NGUITools.DestroyChildren(FriendInviteWrap.transform);
        NoFriendsObj.SetActive(true);
        NoFriendInviteObj.SetActive(true);

    }


    void MoneyBtnClick()
    {
		ShopView.LoadShop(ShopType.Gold);
    }

    void DiamondBtnClick()
    {
		// Only iOS, Android and the Windows editor open a diamond shop; on other platforms the
		// button does nothing.
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			ShopView.LoadShop(ShopType.IOS_Diamond);
		}
		else if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.WindowsEditor)
		{
			ShopView.LoadShop(ShopType.Android_Diamond);
		}
    }

    void SetClick()
    {
        SettingView.ShowSetting();
    }

    void BackClick()
    {
        // Auto pulling is stopped and the static tab type reset before the main scene is created,
        // so no tab is marked open after leaving.
        CancelAutoPullRankData();
        FriendsceneType = FriendSceneType.No;
        GlobalView.CurrentPrivilegeType = PrivilegeReturnType.Hall;
        SceneManager.Instance.CreatScene("ScenePrefab/MainScene");
    }
}
