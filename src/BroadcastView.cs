/*
 * Shows a scene that lists live rooms under two tabs, chosen by AppData's BWType (1 broadcast, 2
 * watch-chess) and mirrored in typeKey. Pages are requested by dispatching
 * QueryBroadcastListViewEvent with a start index and telMgr.STEPNUM. The reply handler reads the
 * per-type lists cached in GameTelecastManager's fetch result and hands them through
 * OnBroadcastListCreate to AddRoom. AddRoom rebuilds a FriendWrapContent grid whose
 * onInitializeItem callback fills cells and asks for more pages while scrolling. A repeating
 * invoke re-requests the list, and a coroutine polls viewer counts.
 */
using sellalia;
using proto;
using strange.extensions.dispatcher.eventdispatcher.api;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using RenviNor;
using UnityEngine;

/// <summary>
/// Relies on EventViewSceneBase for the dispatcher that every list and search request goes through.
/// </summary>
public class BroadcastView : EventViewSceneBase
{
    /// <summary>
    /// Set in Awake to the most recently awakened view and never cleared in this class.
    /// </summary>
    public static BroadcastView Instance;
    public XmlSetting setXml;
    private GameObject LiveListItem;
    private GameObject Money;
    private GameObject Diamond;
    private UILabel MoneyLabel;
    private UILabel DiamondLabel;
    private GameObject Back;
    private GameObject Refresh;
    public GameObject searchResult;
    private UIScrollView telecastScroll;
    private FriendWrapContent telecastGrid;
    private UIScrollView watchChessScroll;
    private FriendWrapContent watchChessGrid;
    private UISprite BroadcastTabBtnForeground;
    private GameObject BroadcastNoLive;
    private GameObject WatchChessNoLive;
    private GameObject thisBg;
    public GameObject seach;
    private UIButton searchBtn;
    private UILabel seachLabel;
    private int key;
    /// <summary>
    /// Lengths of the last broadcast and watch-chess lists passed to OnBroadcastListCreate;
    /// RefreshBroacastList resets the active one to zero.
    /// </summary>
    private int lastBroadTotalNum;
    private int lastWatchTotalNum;
    /// <summary>
    /// Active tab. Every handler that chooses between the two scroll views or grids branches on it,
    /// and it is kept in step with AppData's BWType (1 = BROADCAST, 2 = WATCHCHESS).
    /// </summary>
    private ShowTypeKey typeKey;
    /// <summary>
    /// Set once a search reply arrives; from then on every auto refresh starts from index 0.
    /// </summary>
    private bool hasSearch;
    public bool isManual;
    private int upOrDownIndex;
    /// <summary>
    /// Start of a window that CalculateIndex moves in steps of 10; ScrolloDataInit puts it back to
    /// 0.
    /// </summary>
    public int m_LastIndex;
    private int lastPosion;
    /// <summary>
    /// The list that grid cells read from. AddRoom points it at the list it is given, and List is a
    /// reference type, so it shares entries with the cached fetch result rather than copying them.
    /// </summary>
    private List<BroadcastShowInfo> CurShowInfolist;
    private bool isne;
    /// <summary>
    /// Start index sent by AutoRefreshBroadcastList; UpdateItemData keeps it a little behind the
    /// row being bound, and a search forces it to 0.
    /// </summary>
    private int AutoReqIndex;
    /// <summary>
    /// Start of the latest page asked for while scrolling; OnGameTelecastList asks for it again
    /// when a drag ends at the bottom.
    /// </summary>
    private int lastIndex;
    public List<BroadcastShowInfo> reslst;
    private int wrapContentMaxCount = 10;
    /// <summary>
    /// Read once when the component is constructed, before Awake; used as both the first delay and
    /// the period, in seconds, of the auto refresh.
    /// </summary>
    private int refreshTime = ShowTypeManager.GetInstance().m_ListRefreshDelay;
    private GameTelecastManager telMgr = SingletonBase<GameTelecastManager>.instance;
    private List<BroadcastShowInfo> m_ShowInfoList = new List<BroadcastShowInfo>();
    private List<BroadcastShowInfo> m_WatchChessInfoList = new List<BroadcastShowInfo>();
    public Vector3 m_startPos = new Vector3(0f, 0f, 0f);
    /// <summary>
    /// GetFrameCount divides these y values: 1250 / 125 = 10, the same step of 10 that
    /// CalculateIndex and UpdateItemData use.
    /// </summary>
    public Vector3 m_FrameSize = new Vector3(0f, 1250f, 0f);
    public Vector3 m_PrefabSize = new Vector3(0f, 125f, 0f);
    public Vector3 m_LastPos = new Vector3(0f, 0f, 0f);

    public override string SceneName
    {
        get
        {
            // AddRoom compares SceneManager's current scene name against this same path before
            // building cells.
            return "ScenePrefab/LiveListScene";
        }
    }

    public override void OnEscapeKeyBack()
    {
        // Same route as OnBack, but it leaves pending invokes running.
        GlobalView.CurrentPrivilegeType = PrivilegeReturnType.Hall;
        SceneManager.Instance.CreatScene("ScenePrefab/MainScene");
    }

    private void Awake()
    {
        Instance = this;

        // Marks the cached fetch result for replay. The first OnQueryBroadcastListRspCmd then
        // treats the cache as a successful reply without reading its event. AddRoom clears the
        // flag after restoring scrollPosY, which is zeroed on the next line.
        SingletonBase<GameTelecastManager>.instance.GetTFetchResultData().isNeedGetInfo = true;
        SingletonBase<GameTelecastManager>.instance.GetTFetchResultData().scrollPosY = 0f;
        // Bet info is requested only when guessing is enabled.
        if (SingletonBase<AppData>.instance.IsGuessingEnabled)
        {
            BetNetEvents.dispatcher.Dispatch(MsgTypeID.MTID_CS_MY_ROOM_BET_INFO);
        }
    }

    private void Start()
    {

        transform.localPosition = new Vector3(0f, 40f, 0f);
        SingletonBase<AppData>.instance.SceneID = 2;
        setXml = XmlSetting.GetInstance();
        if (!setXml.m_bMusic)
        {
            ShareSounds.Instance.StopMusic();
        }
        else
        {
            ShareSounds.Instance.PlayMusic(GameResPath.MainMusicRes);
        }
        // One cell prefab serves both grids.
        LiveListItem = Resources.Load<GameObject>("Prefabs/TelecastCell");
        thisBg = transform.Find("BG").gameObject;
        Money = transform.Find("Top/money_Sprite").gameObject;
        EventDelegate.Add(Money.GetComponent<UIButton>().onClick, OnMoneyClick);
        MoneyLabel = transform.Find("Top/money_Sprite/lbl_usermoney").GetComponent<UILabel>();
        Diamond = transform.Find("Top/diamond_Sprite").gameObject;
        EventDelegate.Add(Diamond.GetComponent<UIButton>().onClick, OnDiamondClick);
        DiamondLabel = transform.Find("Top/diamond_Sprite/lbl_userdiamond").GetComponent<UILabel>();
        // Assigning onClick replaces any earlier listener, unlike the EventDelegate.Add calls used
        // for the other buttons.
        UIEventListener.Get(transform.Find("BG/SearchBtn").gameObject).onClick = ClickSerch;
        // seach is not looked up here, so it has to be set on the component before Start runs.
        seachLabel = seach.GetComponent<UIInput>().label;
        BroadcastNoLive = transform.Find("BG/BroadcastList/NOLIVE").gameObject;
        WatchChessNoLive = transform.Find("BG/WatchChesstList/NOLIVE").gameObject;
        telecastScroll = transform.Find("BG/BroadcastList").GetComponent<UIScrollView>();
        telecastGrid = transform.Find("BG/BroadcastList/Grid").GetComponent<FriendWrapContent>();
        watchChessScroll = transform.Find("BG/WatchChesstList").GetComponent<UIScrollView>();
        watchChessGrid = transform.Find("BG/WatchChesstList/Grid").GetComponent<FriendWrapContent>();
        BroadcastTabBtnForeground = transform.Find("BG/BroadcastTabBtn/Forground").GetComponent<UISprite>();
        Back = transform.Find("Panel/back").gameObject;
        EventDelegate.Add(Back.GetComponent<UIButton>().onClick, OnBack);
        Back.GetComponent<BoxCollider>().size = new Vector3(80f, 80f, 0f);
        Refresh = transform.Find("Panel/Refresh").gameObject;
        EventDelegate.Add(Refresh.GetComponent<UIButton>().onClick, OnRefresh);
        Refresh.GetComponent<BoxCollider>().size = new Vector3(80f, 80f, 0f);
        // Both empty markers start hidden; OnQueryBroadcastListRspCmd and OnTitle decide when they
        // show.
        BroadcastNoLive.SetActive(false);
        WatchChessNoLive.SetActive(false);
        // Reset runs only if isNeedGetInfo was cleared after Awake. Otherwise the cached lists are
        // replayed at once: through OnBroadcastListShow for tab 1, which replays because the flag
        // is still set, or directly for any other tab.
        if (!telMgr.GetTFetchResultData().isNeedGetInfo)
        {
            telMgr.GetTFetchResultData().Reset();
        }
        else if (SingletonBase<AppData>.instance.GetBWType() == 1)
        {
            this.OnBroadcastListShow();
        }
        else
        {
            this.OnQueryBroadcastListRspCmd(null);
        }
        SingletonBase<AppData>.instance.SetMarquee(true);
        // Lays out the chosen tab. The selected tab's label gets the first color and the other tab
        // gets the second. It then requests a first page from index 0 behind a ring box answered
        // by OnRing. A BWType other than 1 or 2 leaves both scroll views and typeKey untouched.
        if (SingletonBase<AppData>.instance.GetBWType() == 1)
        {
            this.watchChessScroll.gameObject.SetActive(false);
            this.telecastScroll.gameObject.SetActive(true);

            telecastScroll.panel.Awake();
            telecastScroll.panel.Start();
            this.typeKey = ShowTypeKey.BROADCAST;
            SingletonBase<AppData>.instance.SetBWType(1);
            transform.Find("BG/BroadcastTabBtn").GetComponent<UISprite>().spriteName = "changtai";
            this.BroadcastTabBtnForeground.gameObject.SetActive(true);
            BroadcastTabBtnForeground.Awake();
            BroadcastTabBtnForeground.Start();
            transform.Find("BG/BroadcastTabBtn/sp").GetComponent<UILabel>().color = new Color(0.772549f, 0.4117647f, 0.2f, 1f);
            transform.Find("BG/WatchChessTabBtn").GetComponent<UISprite>().spriteName = "changtai";
            transform.Find("BG/WatchChessTabBtn/Forground").gameObject.SetActive(false);
            transform.Find("BG/WatchChessTabBtn/sp").GetComponent<UILabel>().color = new Color(0.05098039f, 0.2941176f, 0.1647059f, 1f);
            MessageBox.ShowRing(base.gameObject, "TimerMum", 5, BaseBox.EnumBoxType.Ring, this.OnRing);
            this.dispatcher.Dispatch(BroadViewEvent.QueryBroadcastListViewEvent, new StViewQueryBroadcastList(0, this.telMgr.STEPNUM));

        }
        else if (SingletonBase<AppData>.instance.GetBWType() == 2)
        {
            this.watchChessScroll.gameObject.SetActive(true);
            this.telecastScroll.gameObject.SetActive(false);
            this.typeKey = ShowTypeKey.WATCHCHESS;
            SingletonBase<AppData>.instance.SetBWType(2);
            transform.Find("BG/BroadcastTabBtn").GetComponent<UISprite>().spriteName = "changtai";
            this.BroadcastTabBtnForeground.gameObject.SetActive(false);
            transform.Find("BG/BroadcastTabBtn/sp").GetComponent<UILabel>().color = new Color(0.05098039f, 0.2941176f, 0.1647059f, 1f);
            transform.Find("BG/WatchChessTabBtn").GetComponent<UISprite>().spriteName = "changtai";
            transform.Find("BG/WatchChessTabBtn/Forground").gameObject.SetActive(true);
            transform.Find("BG/WatchChessTabBtn/sp").GetComponent<UILabel>().color = new Color(0.772549f, 0.4117647f, 0.2f, 1f);
            MessageBox.ShowRing(base.gameObject, "TimerMum", 5, BaseBox.EnumBoxType.Ring, this.OnRing);
            this.dispatcher.Dispatch(BroadViewEvent.QueryBroadcastListViewEvent, new StViewQueryBroadcastList(0, this.telMgr.STEPNUM));

        }
        // Drag end may load the next page, drag start records an offset, and stopping refreshes
        // viewer counts. OnDisable removes these same six handlers.
        telecastScroll.onDragFinished += new UIScrollView.OnDragNotification(OnGameTelecastList);

        telecastScroll.onDragStarted += new UIScrollView.OnDragNotification(OnTelecastListStart);

        telecastScroll.onStoppedMoving += new UIScrollView.OnDragNotification(this.OnScrollViewStopMoving);
        watchChessScroll.onDragFinished += new UIScrollView.OnDragNotification(OnGameTelecastList);

        watchChessScroll.onDragStarted += new UIScrollView.OnDragNotification(OnTelecastListStart);
        watchChessScroll.onStoppedMoving += new UIScrollView.OnDragNotification(this.OnScrollViewStopMoving);
        // Bean and diamond counts come from the player at view seat 0.
        BeanDiamandInfo beanInfo = default(BeanDiamandInfo);
        beanInfo.beanNumber = PlayerDataMgr.GetInstance().GetPlayerByViewSeat(0).happyBeanNum;
        beanInfo.diamondNumber = PlayerDataMgr.GetInstance().GetPlayerByViewSeat(0).diamondNum;
        this.SetBeanAndDiamond(beanInfo);
        // Cancelling first keeps a single repeating refresh even if one was already scheduled.
        CancelInvoke("AutoRefreshBroadcastList");
        InvokeRepeating("AutoRefreshBroadcastList", (float)this.refreshTime, (float)this.refreshTime);
        // When the search type is still GuanZhanSerch, the search scene is opened again straight
        // away; ClickSerch sets that same value, so this happens after returning from it.
        if (SingletonBase<PCChessBookManager>.instance.serchType == SerchType.GuanZhanSerch)
        {
            this.ClickSerch(null);
        }

        // Started once per Start and stopped by Unity when this object is disabled or destroyed.
        StartCoroutine(requestAutoFetchOnLinePeopleNumber());
    }

    /// <summary>
    /// Queries first and then waits, so the first poll happens immediately.
    /// </summary>
    IEnumerator requestAutoFetchOnLinePeopleNumber()
    {
        while (true)
        {
            fetchRoomOnLinePeopleNumber();
            yield return new WaitForSeconds(5);
        }
    }

    /// <summary>
    /// Sends one query for every child cell of the active tab's grid, using each cell's (server id,
    /// room id). Nothing is sent when the grid has no children.
    /// </summary>
    private void fetchRoomOnLinePeopleNumber()
    {
        FriendWrapContent grid = this.watchChessGrid;
        if (this.typeKey == ShowTypeKey.BROADCAST)
        {
            grid = this.telecastGrid;
        }

        List<MiscCommands.RoomPair> roomsInfo = new List<MiscCommands.RoomPair>();
        for (int i = 0, imax = grid.mChildren.Count; i < imax; i++)
        {
            BroadCellView cell = grid.mChildren[i].GetComponent<BroadCellView>();
            int serverId = cell.showInfo.showConfig.iSvrID;
            int roomId = cell.showInfo.showConfig.iRoomID;
            MiscCommands.RoomPair pair = new MiscCommands.RoomPair(serverId, roomId);
            roomsInfo.Add(pair);
        }

        if (roomsInfo.Count > 0)
            SingletonBase<NetCommandsFactory>.instance.MiscCommands.RequestGetRoomsPeopleNums(roomsInfo);
    }

    /// <summary>
    /// Matches each returned RoomIdentifier to cells by server id and room id, then shows mobile
    /// plus PC viewers; cells without a match keep their count. The grid is chosen from typeKey
    /// when the reply arrives, so after a tab change only rooms present in both lists match.
    /// </summary>
    public void responseAutoFetchOnLinePeopleNumber(List<RoomIdentifier> list)
    {
        FriendWrapContent grid = this.watchChessGrid;
        if (this.typeKey == ShowTypeKey.BROADCAST)
        {
            grid = this.telecastGrid;
        }

        if (grid == null) return;

        for (int i = 0, imax = grid.mChildren.Count; i < imax; i++)
        {
            BroadCellView cell = grid.mChildren[i].GetComponent<BroadCellView>();
            RoomIdentifier data = list.Find((RoomIdentifier o) => { return o.serverid == cell.showInfo.showConfig.iSvrID && o.roomid == cell.showInfo.showConfig.iRoomID; });
            if (data != null)
            {
                cell.UpdateWatchCount(data.mobile_num.Value + data.pc_num.Value);
            }
        }
    }

    /// <summary>
    /// The go argument is ignored, which lets Start call this with null. The search type is set
    /// before the scene switch so that Start can detect it on return.
    /// </summary>
    private void ClickSerch(GameObject go)
    {
        SingletonBase<PCChessBookManager>.instance.serchType = SerchType.GuanZhanSerch;
        thisBg.SetActive(false);
        Refresh.SetActive(false);
        SceneManager.Instance.CreatScene("ScenePrefab/ChessBookListScene");
    }

    /// <summary>
    /// Exits through LoginView only on OK; every button result returns true.
    /// </summary>
    private bool OnUserEixt(BaseBox.EnumButtonClick result)
    {
        if (result == BaseBox.EnumButtonClick.OK)
        {
            LoginView.Instance.Exit();
        }
        return true;
    }

    /// <summary>
    /// Writes each count with plain ToString.
    /// </summary>
    public void SetBeanAndDiamond(BeanDiamandInfo msg)
    {
        MoneyLabel.text = msg.beanNumber.ToString();
        DiamondLabel.text = msg.diamondNumber.ToString();
    }

    private void OnMoneyClick()
    {
        // Without arguments, CancelInvoke stops every invoke on this behaviour, including the auto
        // refresh and any pending OnTitle.
        CancelInvoke();
        ShopView.LoadShop(ShopType.Gold);
    }

    private void OnDiamondClick()
    {
        CancelInvoke();
        // On platforms other than iPhone, Android or the Windows editor no shop opens, though
        // invokes are already cancelled.
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            ShopView.LoadShop(ShopType.IOS_Diamond);
        }
        else if ((Application.platform == RuntimePlatform.Android) || (Application.platform == RuntimePlatform.WindowsEditor))
        {
            ShopView.LoadShop(ShopType.Android_Diamond);
        }
    }

    private void OnBack()
    {
        CancelInvoke();
        GlobalView.CurrentPrivilegeType = PrivilegeReturnType.Hall;
        SceneManager.Instance.CreatScene("ScenePrefab/MainScene");
    }

    /// <summary>
    /// Saves the active tab's scroll y into the shared fetch result. AddRoom applies it, as
    /// position y and clip offset -y, when it replays the cache.
    /// </summary>
    public void setScrollPosY()
    {
        if (SingletonBase<AppData>.instance.GetBWType() == 1)
        {
            telMgr.GetTFetchResultData().scrollPosY = telecastScroll.transform.localPosition.y;
        }
        else
        {
            telMgr.GetTFetchResultData().scrollPosY = watchChessScroll.transform.localPosition.y;
        }
    }

    /// <summary>
    /// Empties the cached list of the active tab only (key 1 with BWType 1, key 2 with BWType 2),
    /// skipping an entry whose totalNum is negative. It then re-shows the tab, which resets the
    /// view and requests page 0. The view's list fields that were assigned from this cache are
    /// emptied too, because they hold the same list.
    /// </summary>
    private void OnRefresh()
    {
        Dictionary<int, TFetchResultData> tmpDataDic = telMgr.GetTFetchResultData().m_TFetchResultDic;
        foreach (KeyValuePair<int, TFetchResultData> kvp in tmpDataDic)
        {
            //得到分类Key------kvp.Key
            //得到分类下的列表------kvp.Value
            if (kvp.Key == 1 && SingletonBase<AppData>.instance.GetBWType() == 1)
            {
                if (kvp.Value.totalNum < 0)
                {
                    continue;
                }
                kvp.Value.m_showInfoList.Clear();
                continue;
            }
            if (kvp.Key == 2 && SingletonBase<AppData>.instance.GetBWType() == 2)
            {
                if (kvp.Value.totalNum >= 0)
                {
                    kvp.Value.m_showInfoList.Clear();
                }
                else
                {
                    continue;
                }
            }
        }
        if (typeKey == ShowTypeKey.BROADCAST)
        {
            OnBroadcastListShow();
        }
        else if (typeKey == ShowTypeKey.WATCHCHESS)
        {
            this.OnWatchChessListShow();
        }
    }

    /// <summary>
    /// Handles both a real reply and a replay of the cache. evt may be null only while
    /// isNeedGetInfo is set, because then success is faked and evt is never read.
    /// </summary>
    public void OnQueryBroadcastListRspCmd(IEvent evt)
    {
        RalmevelLog.ShowLog("telMgr.GetTFetchResultData().isNeedGetInfo=");
        T2UMsgBroadcastListRsp pResp = default(T2UMsgBroadcastListRsp);
        if (telMgr.GetTFetchResultData().isNeedGetInfo)
        {
            pResp.iResultID = 0;
        }
        else
        {
            pResp = (T2UMsgBroadcastListRsp)evt.data;
        }

        // Destroys the open box, which is the ring shown when the request went out, whether or not
        // the reply succeeded.
        BaseBox.Destroy();
        if (pResp.iResultID == 0)
        {
            Dictionary<int, TFetchResultData> tmpDataDic = telMgr.GetTFetchResultData().m_TFetchResultDic;
            foreach (KeyValuePair<int, TFetchResultData> kvp in tmpDataDic)
            {
                // Only the cache entry whose key matches the active BWType is used. A negative
                // totalNum skips it, so no cells are rebuilt.
                if (kvp.Key == 1 && SingletonBase<AppData>.instance.GetBWType() == 1)
                {
                    if (kvp.Value.totalNum < 0)
                    {
                        continue;
                    }
                    this.m_ShowInfoList = kvp.Value.m_showInfoList;
                    this.OnBroadcastListCreate(kvp.Key, this.m_ShowInfoList, kvp);
                    continue;
                }
                else if (kvp.Key == 2 && SingletonBase<AppData>.instance.GetBWType() == 2)
                {
                    if (kvp.Value.totalNum >= 0)
                    {
                        this.m_WatchChessInfoList = kvp.Value.m_showInfoList;
                    }
                    else
                    {
                        continue;
                    }
                    this.OnBroadcastListCreate(kvp.Key, this.m_WatchChessInfoList, kvp);
                }
            }
        }
        // The empty markers follow the child counts of both grids, not the reply. A failed reply
        // that leaves earlier cells in place therefore keeps the marker hidden.
        if (this.telecastGrid.transform.childCount > 0)
        {
            BroadcastNoLive.SetActive(false);
        }
        else
        {
            BroadcastNoLive.SetActive(true);
        }
        if (watchChessGrid.transform.childCount > 0)
        {
            WatchChessNoLive.SetActive(false);
        }
        else
        {
            WatchChessNoLive.SetActive(true);
        }
        Debug.Log("typekey" + this.typeKey);
        // Dragging is enabled only above 7 children: 7 cells give a fixed list, 8 a draggable one.
        if (telecastGrid.transform.childCount > 7)
        {
            telecastScroll.GetComponent<UIScrollView>().enabled = true;
        }
        else
        {
            telecastScroll.GetComponent<UIScrollView>().enabled = false;
        }
        if (watchChessGrid.transform.childCount > 7)
        {
            watchChessScroll.GetComponent<UIScrollView>().enabled = true;
        }
        else
        {
            watchChessScroll.GetComponent<UIScrollView>().enabled = false;
        }
    }

    /// <summary>
    /// Callback of the ring box. Any result other than OK sets the telecast flag and runs OnTitle
    /// 0.2 s later. The callback returns true for every result.
    /// </summary>
    private bool OnRing(BaseBox.EnumButtonClick result)
    {
        BaseBox.Destroy();
        if (result != BaseBox.EnumButtonClick.OK)
        {
            SingletonBase<AppData>.instance.SetTelecast(true);
            base.Invoke("OnTitle", 0.2f);
        }
        return true;
    }

    /// <summary>
    /// Called by name through Invoke. It removes the active tab's cells and shows that tab's empty
    /// marker behind an OK notice box.
    /// </summary>
    private void OnTitle()
    {
        this.TelecastCellClear();
        MessageBox.ShowBox(base.gameObject, "提示", "网络连接超时，请稍后再试。", null, BaseBox.EnumBoxType.OK, 0, BaseBox.OnLabelChooseState.TextLabel, 0, false);
        if (typeKey == ShowTypeKey.BROADCAST)
        {
            BroadcastNoLive.SetActive(true);
            return;
        }
        if (typeKey == ShowTypeKey.WATCHCHESS)
        {
            WatchChessNoLive.SetActive(true);
            return;
        }
    }

    private void OnDisable()
    {
        // Stops the refresh and removes the scroll handlers that Start added; nothing in this
        // class adds them back except Start.
        CancelInvoke("AutoRefreshBroadcastList");
        telecastScroll.onDragFinished -= new UIScrollView.OnDragNotification(OnGameTelecastList);

        telecastScroll.onDragStarted -= new UIScrollView.OnDragNotification(OnTelecastListStart);

        telecastScroll.onStoppedMoving -= new UIScrollView.OnDragNotification(this.OnScrollViewStopMoving);
        watchChessScroll.onDragFinished -= new UIScrollView.OnDragNotification(OnGameTelecastList);

        watchChessScroll.onDragStarted -= new UIScrollView.OnDragNotification(OnTelecastListStart);
        watchChessScroll.onStoppedMoving -= new UIScrollView.OnDragNotification(this.OnScrollViewStopMoving);
    }

    public void OnConnDisconect(IEvent evt)
    {
        Log.Info("BroadcastView::OnConnDisconect net is DisConnected,  stop refresh data ");
        // Refreshing stops while the connection is down; OnConnSuccess starts it again.
        CancelInvoke("AutoRefreshBroadcastList");
    }

    public void OnConnSuccess(IEvent evt)
    {
        Log.Info("BroadcastView::OnConnSuccess net is connected, refresh data");
        CancelInvoke("AutoRefreshBroadcastList");
        // After reconnecting, the first refresh comes after 1 second instead of refreshTime; later
        // ones follow every refreshTime.
        InvokeRepeating("AutoRefreshBroadcastList", 1f, (float)refreshTime);
    }

    /// <summary>
    /// Records, at drag start, the panel's constraint offset for the content's lower bound in the
    /// active tab.
    /// </summary>
    public void OnTelecastListStart()
    {
        if (this.typeKey == ShowTypeKey.BROADCAST)
        {
            this.m_startPos = this.telecastScroll.panel.CalculateConstrainOffset(this.telecastScroll.bounds.min, this.telecastScroll.bounds.min);
        }
        else if (this.typeKey == ShowTypeKey.WATCHCHESS)
        {
            this.m_startPos = this.watchChessScroll.panel.CalculateConstrainOffset(this.watchChessScroll.bounds.min, this.watchChessScroll.bounds.min);
        }
    }

    /// <summary>
    /// When a drag ends, the scrollbars are updated and the panel is asked how far the content's
    /// lower bound must move to fit the clip. A y of 1 or less is taken as the bottom having been
    /// reached, and the page at lastIndex is requested again.
    /// </summary>
    public void OnGameTelecastList()
    {
        Vector3 constraint;
        if (this.typeKey == ShowTypeKey.BROADCAST)
        {
            this.telecastScroll.UpdateScrollbars(true);
            constraint = this.telecastScroll.panel.CalculateConstrainOffset(this.telecastScroll.bounds.min, this.telecastScroll.bounds.min);
            if (constraint.y <= 1f)
            {
                this.dispatcher.Dispatch(BroadViewEvent.QueryBroadcastListViewEvent, new StViewQueryBroadcastList(this.lastIndex, this.telMgr.STEPNUM));
            }
        }
        else if (this.typeKey == ShowTypeKey.WATCHCHESS)
        {
            this.watchChessScroll.UpdateScrollbars(true);
            constraint = this.watchChessScroll.panel.CalculateConstrainOffset(this.watchChessScroll.bounds.min, this.watchChessScroll.bounds.min);
            if (constraint.y <= 1f)
            {
                this.dispatcher.Dispatch(BroadViewEvent.QueryBroadcastListViewEvent, new StViewQueryBroadcastList(this.lastIndex, this.telMgr.STEPNUM));
            }
        }
    }

    /// <summary>
    /// Cells that scrolled into view get fresh viewer counts once motion stops.
    /// </summary>
    private void OnScrollViewStopMoving()
    {
        fetchRoomOnLinePeopleNumber();
    }

    public void ScrolloDataInit()
    {
        m_LastPos = new Vector3(0f, 0f, 0f);
        this.m_LastIndex = 0;
    }

    public Vector3 GetLastPos()
    {
        return this.m_LastPos;
    }

    public int GetLastIndex()
    {
        return this.m_LastIndex;
    }

    public Vector3 GetPrefabSize()
    {
        return this.m_PrefabSize;
    }

    public Vector3 GetFrameSize()
    {
        return this.m_FrameSize;
    }

    /// <summary>
    /// Truncating division of frame height by prefab height: 1250 / 125 = 10.
    /// </summary>
    public int GetFrameCount()
    {
        Vector3 size = this.GetFrameSize();
        return (int)(size[1] / this.GetPrefabSize()[1]);
    }

    public Vector2 GetContentSize()
    {
        if (this.typeKey == ShowTypeKey.BROADCAST)
        {
            Bounds size = this.telecastScroll.bounds;
            return size.size;
        }
        if (this.typeKey == ShowTypeKey.WATCHCHESS)
        {
            return this.watchChessScroll.bounds.size;
        }
        return default(Vector2);
    }

    /// <summary>
    /// Turns content height minus the constraint y into a row number by dividing by the prefab
    /// height and truncating, then clamps negatives to 0. For example, content height 2500 and
    /// constraint y 500 give 2000 / 125 = 16.
    /// </summary>
    public int CalculateIndex(Vector3 constraint)
    {
        int oindex = (int)((this.GetContentSize().y - constraint[1]) / this.GetPrefabSize()[1]);
        oindex = ((oindex >= 0) ? ((int)oindex) : 0);
        return oindex;
    }

    /// <summary>
    /// Moves the m_LastIndex window by exactly 10 and returns its new start, or -1 when it stays
    /// put. With portrait 1, any index below the window steps it back, clamped at 0. Otherwise it
    /// steps forward once index reaches start + 10. With m_LastIndex 10: index 25 gives 20, index 5
    /// with portrait 1 gives 0, index 15 gives -1.
    /// </summary>
    public int CalculateIndex(Vector3 constraint, int portrait)
    {
        int index = this.CalculateIndex(constraint);
        int nextindex = -1;
        if (portrait == 1)
        {
            if (index < this.m_LastIndex)
            {
                nextindex = this.m_LastIndex - 10;
                nextindex = ((nextindex >= 0) ? ((int)nextindex) : 0);
                this.m_LastIndex = nextindex;
            }
        }
        else if (index >= this.m_LastIndex + 10)
        {
            nextindex = this.m_LastIndex + 10;
            this.m_LastIndex = nextindex;
        }
        return nextindex;
    }

    public int GetNexteIndex(Vector3 constraint, int portrait)
    {
        return this.CalculateIndex(constraint, portrait);
    }

    private IEnumerator DelayRefresh()
    {
        yield return new WaitForSeconds(20f);
    }

    /// <summary>
    /// Branches on the cached entry's own showType, not on the argument. It computes statIndex +
    /// showInfoNum clipped to the list length; for example, 20 + 10 with 25 items gives 25. The
    /// caller has just stored the same list in m_ShowInfoList or m_WatchChessInfoList, so the
    /// argument and the field agree. AddRoom sizes the grid from the whole list.
    /// </summary>
    public void OnBroadcastListCreate(int showType, List<BroadcastShowInfo> showInfoList, KeyValuePair<int, TFetchResultData> dataKvp)
    {
        if (dataKvp.Value.showType == 1)
        {
            int startIndex = dataKvp.Value.statIndex;
            int showInfoNum = dataKvp.Value.showInfoNum;
            int endIndex = startIndex + showInfoNum;
            this.lastBroadTotalNum = showInfoList.Count;
            if (endIndex >= this.m_ShowInfoList.Count)
            {
                endIndex = this.m_ShowInfoList.Count;
            }
            this.AddRoom(showType, this.m_ShowInfoList, startIndex, endIndex);
        }
        else if (dataKvp.Value.showType == 2)
        {
            int startIndex2 = dataKvp.Value.statIndex;
            int showInfoNum2 = dataKvp.Value.showInfoNum;
            int endIndex2 = startIndex2 + showInfoNum2;
            this.lastWatchTotalNum = showInfoList.Count;
            if (endIndex2 >= this.m_WatchChessInfoList.Count)
            {
                endIndex2 = this.m_WatchChessInfoList.Count;
            }
            this.AddRoom(showType, this.m_WatchChessInfoList, startIndex2, endIndex2);
        }

        // Viewer counts are polled right after the cells are rebuilt.
        fetchRoomOnLinePeopleNumber();
    }

    /// <summary>
    /// Makes reslst the list that cells read from and restores the saved scroll position once
    /// during a cache replay. It rebuilds the type's grid only while the live-list scene is
    /// current, then scrolls the active view by -0.001.
    /// </summary>
    private void AddRoom(int showType, List<BroadcastShowInfo> reslst, int startIndex, int count)
    {
        RalmevelLog.ShowLog("ad room");
        this.CurShowInfolist = new List<BroadcastShowInfo>();
        this.CurShowInfolist = reslst;

        if (telMgr.GetTFetchResultData().isNeedGetInfo)
        {
            float scrollPosY = telMgr.GetTFetchResultData().scrollPosY;
            telMgr.GetTFetchResultData().isNeedGetInfo = false;

            // Position and clip offset move in opposite directions so the clip stays over the same
            // content: a saved y of 300 gives position (0, 300) and clipOffset (0, -300).
            Vector2 offset = new Vector3(0, scrollPosY);
            Vector2 clipoffset = new Vector2(0, -scrollPosY);

            if (SingletonBase<AppData>.instance.GetBWType() == 1) 
            {
                this.telecastScroll.transform.localPosition = offset;
                this.telecastScroll.panel.clipOffset = clipoffset;    
            }
            else
			{
				this.watchChessScroll.transform.localPosition = offset;
				this.watchChessScroll.panel.clipOffset = clipoffset;
			}
        }

        if ((showType == 1 && SceneManager.Instance.CurrentSceneName == "ScenePrefab/LiveListScene"))
        {

            // Hooking the callback before building lets the grid fill each new cell through
            // UpdateItemData. The grid gets the list length and -(length - 1), for example 25 and
            // -24; UpdateItemData turns a realindex into a list position with Mathf.Abs.
            telecastGrid.onInitializeItem = UpdateItemData;
            telecastGrid.FriendCustommChildren(this.CurShowInfolist.Count, wrapContentMaxCount, LiveListItem, -(this.CurShowInfolist.Count - 1), 0);
            RalmevelLog.ShowLog("CurShowInfolist.Count" + this.CurShowInfolist.Count + "telecastGrid" + telecastGrid.mChildren.Count);
        }
        else if (showType == 2 && SceneManager.Instance.CurrentSceneName == "ScenePrefab/LiveListScene")
        {
            RalmevelLog.ShowLog("CurShowInfolist.Count" + this.CurShowInfolist.Count + "watchChessGrid" + telecastGrid.mChildren.Count);
            this.watchChessGrid.onInitializeItem = UpdateItemData;
            watchChessGrid.FriendCustommChildren(this.CurShowInfolist.Count, wrapContentMaxCount, LiveListItem, -(this.CurShowInfolist.Count - 1), 0);
        }
        if (SingletonBase<AppData>.instance.GetBWType() == 1)
        {
            telecastScroll.Scroll(-0.001f);
        }
        else
        {
            watchChessScroll.Scroll(-0.001f);
        }

    }

    /// <summary>
    /// Fills a cell and drives paging from the list position p = |realindex|. Moving forward past
    /// AutoReqIndex, while it is within 10 of lastIndex, sets AutoReqIndex to p - 8. A nonzero p
    /// ending in 9 then requests the page starting at p + 1. Otherwise AutoReqIndex becomes p, and
    /// a p ending in 9 requests the page starting at p + 1 - STEPNUM, floored at 0.
    /// </summary>
    private void UpdateItemData(GameObject go, int index, int realindex)
    {

        // Trace from 0 and 0. p = 9 gives AutoReqIndex 1, lastIndex 10 and a request from 10. p =
        // 19 gives 11, 20 and a request from 20. Back at p = 9, 9 is not above 11, so the else
        // branch sets lastIndex 10 and requests from 10 - STEPNUM.
        if (Mathf.Abs(realindex) > AutoReqIndex && AutoReqIndex + 10 >= lastIndex)
        {
            AutoReqIndex = Mathf.Abs(realindex) - 8;
            if (AutoReqIndex < 0)
            {
                AutoReqIndex = 0;
            }
            if ((Mathf.Abs(realindex) + 1) % 10 == 0 && Mathf.Abs(realindex) + 1 != lastIndex && Mathf.Abs(realindex) != 0)
            {
                lastIndex = Mathf.Abs(realindex) + 1;
                dispatcher.Dispatch(BroadViewEvent.QueryBroadcastListViewEvent, new StViewQueryBroadcastList(lastIndex, telMgr.STEPNUM));
            }
        }
        else
        {
            AutoReqIndex = Mathf.Abs(realindex);
            if ((Mathf.Abs(realindex) + 1) % 10 == 0)
            {
                lastIndex = Mathf.Abs(realindex) + 1;
                int tempIndex = Mathf.Abs(realindex) + 1 - telMgr.STEPNUM;
                if (tempIndex < 0)
                {
                    tempIndex = 0;
                }

                dispatcher.Dispatch(BroadViewEvent.QueryBroadcastListViewEvent, new StViewQueryBroadcastList(tempIndex, telMgr.STEPNUM));
            }
        }

        BroadCellView temp = go.GetComponent<BroadCellView>();

        // A cell bound past the end of the list keeps whatever it showed before.
        if (Mathf.Abs(realindex) < CurShowInfolist.Count)
        {
            temp.OnShowTelecastInfo((int)typeKey, CurShowInfolist[Mathf.Abs(realindex)], Mathf.Abs(realindex));
        }
    }

    /// <summary>
    /// Finds grid children by name, for example "BG/BroadcastList/Grid/12". Names from lastTotalNum
    /// - 1 down to the new list length are removed, skipping ones not found. Each child from
    /// startIndex onward is then refilled with index -1, and both grids are told to reposition. The
    /// second loop expects a child named for every index.
    /// </summary>
    private void DelRoom(int showType, int startIndex, int lastTotalNum, List<BroadcastShowInfo> reslst)
    {
        for (int j = lastTotalNum - 1; j >= reslst.Count; j--)
        {
            if (showType == 1)
            {
                Transform trans = base.transform.Find("BG/BroadcastList/Grid/" + j.ToString());
                if (trans == null)
                {
                    continue;
                }
                // Removing at once keeps a removed child from being found later in this same call.
                DestroyImmediate(trans.gameObject);
            }
            else if (showType == 2)
            {
                Transform trans = base.transform.Find("BG/WatchChesstList/Grid/" + j.ToString());
                if (trans == null)
                {
                    continue;
                }
                DestroyImmediate(trans.gameObject);
            }
        }
        for (int i = startIndex; i < reslst.Count; i++)
        {
            if (showType == 1)
            {
                Transform trans = base.transform.Find("BG/BroadcastList/Grid/" + i.ToString());
                trans.GetComponent<BroadCellView>().OnShowTelecastInfo(showType, reslst[i], -1);
            }
            else if (showType == 2)
            {
                Transform trans = base.transform.Find("BG/WatchChesstList/Grid/" + i.ToString());
                trans.GetComponent<BroadCellView>().OnShowTelecastInfo(showType, reslst[i], -1);
            }
        }
        flushGameTelecastGrid();
    }

    /// <summary>
    /// Setting repositionNow asks each UIGrid to lay out its children again on its next update.
    /// </summary>
    public void flushGameTelecastGrid()
    {
        telecastGrid.GetComponent<UIGrid>().repositionNow = true;
        watchChessGrid.GetComponent<UIGrid>().repositionNow = true;


    }

    public void TelecastCellClear()
    {
        if (typeKey == ShowTypeKey.BROADCAST)
        {
            // Unhooking before destroying keeps the grid from calling back into this view for
            // cells being removed; AddRoom hooks it again on the next build.
            telecastGrid.onInitializeItem -= UpdateItemData;
            telecastGrid.DestroyChild();

            return;
        }
        if (typeKey == ShowTypeKey.WATCHCHESS)
        {
            watchChessGrid.onInitializeItem -= UpdateItemData;
            watchChessGrid.DestroyChild();
            return;
        }
    }

    /// <summary>
    /// Resets the active tab. Existing children are placed at -i * itemSize (itemSize 125 gives 0,
    /// -125, -250). The callback is unhooked until AddRoom runs again. The scroll view, the
    /// m_LastIndex window and the stored total are reset, then page 0 is requested behind a ring
    /// box.
    /// </summary>
    private void RefreshBroacastList()
    {
        if (typeKey == ShowTypeKey.BROADCAST)
        {
            for (int i = 0; i < telecastGrid.mChildren.Count; i++)
            {
                telecastGrid.mChildren[i].localPosition = new Vector3(0f, (float)(-i * telecastGrid.itemSize), 0f);

            }

            telecastGrid.onInitializeItem -= UpdateItemData;
            telecastScroll.ResetPosition();
            this.telecastScroll.transform.localPosition = new Vector3(0f, -11f, 0f);
            this.telecastScroll.GetComponent<UIPanel>().clipOffset = new Vector2(0f, 5f);
            telecastGrid.Start();
            this.ScrolloDataInit();
            this.lastBroadTotalNum = 0;
            SingletonBase<AppData>.instance.SetTelecast(true);
            if (SingletonBase<AppData>.instance.GetTelecast())
            {
                MessageBox.ShowRing(base.gameObject, "TimerMum", 5, BaseBox.EnumBoxType.Ring, this.OnRing);
                this.dispatcher.Dispatch(BroadViewEvent.QueryBroadcastListViewEvent, new StViewQueryBroadcastList(0, this.telMgr.STEPNUM));
            }
        }
        else if (typeKey == ShowTypeKey.WATCHCHESS)
        {
            for (int i = 0; i < watchChessGrid.mChildren.Count; i++)
            {
                watchChessGrid.mChildren[i].localPosition = new Vector3(0f, (float)(-i * watchChessGrid.itemSize), 0f);

            }
            watchChessGrid.onInitializeItem -= UpdateItemData;
            watchChessScroll.ResetPosition();

            this.watchChessScroll.transform.localPosition = new Vector3(0f, -11f, 0f);
            this.watchChessScroll.GetComponent<UIPanel>().clipOffset = new Vector2(0f, 5f);
            watchChessGrid.Start();
            this.ScrolloDataInit();
            this.lastWatchTotalNum = 0;
            SingletonBase<AppData>.instance.SetWatchChesst(true);
            if (SingletonBase<AppData>.instance.GetWatchChess())
            {
                MessageBox.ShowRing(base.gameObject, "TimerMum", 5, BaseBox.EnumBoxType.Ring, this.OnRing);
                this.dispatcher.Dispatch(BroadViewEvent.QueryBroadcastListViewEvent, new StViewQueryBroadcastList(0, this.telMgr.STEPNUM));
            }
        }
    }

    public void ManualRefreshBroadcastList()
    {
        searchResult.SetActive(false);
        // isManual is set here; this class does not reset it.
        isManual = true;
        this.RefreshBroacastList();
    }

    /// <summary>
    /// Each tick hides the search result and asks for STEPNUM items starting at AutoReqIndex, or at
    /// 0 once a search has happened. Any AutoReqIndex below 1 is sent as 0.
    /// </summary>
    private void AutoRefreshBroadcastList()
    {
        searchResult.SetActive(false);
        int tempIndex = m_LastIndex - 10;
        tempIndex = ((tempIndex >= 0) ? ((int)tempIndex) : 0);
        if (hasSearch)
        {
            AutoReqIndex = 0;
        }

        if (AutoReqIndex - 1 < 0)
            AutoReqIndex = 0;

        this.dispatcher.Dispatch(BroadViewEvent.QueryBroadcastListViewEvent, new StViewQueryBroadcastList(AutoReqIndex, telMgr.STEPNUM));
    }

    public void OnJoinRoom(IEvent evt)
    {
        // Success leaves for LiveScene. A failure shows a box whose callback refreshes once
        // straight away and then restarts the repeating refresh.
        if (((T2UMsgBroadcastDataPara)evt.data).iResultID == 0)
        {
            Application.LoadLevel("LiveScene");
        }
        else
        {
            MessageBox.ShowBox(base.gameObject, "提示", "进房失败", delegate(BaseBox.EnumButtonClick ptrResult)
            {
                CancelInvoke("AutoRefreshBroadcastList");
                AutoRefreshBroadcastList();
                InvokeRepeating("AutoRefreshBroadcastList", (float)(this.refreshTime), (float)(this.refreshTime));
                return true;
            }, BaseBox.EnumBoxType.OK, 0, BaseBox.OnLabelChooseState.TextLabel, 0, false);
        }
    }

    /// <summary>
    /// Same restart as after a failed join, without a box: one refresh now, then one every
    /// refreshTime.
    /// </summary>
    public void FailRefList()
    {
        CancelInvoke("AutoRefreshBroadcastList");
        this.AutoRefreshBroadcastList();
        InvokeRepeating("AutoRefreshBroadcastList", (float)(this.refreshTime), (float)(this.refreshTime));
    }

    /// <summary>
    /// Switches to the broadcast tab. Existing children are laid out, the callback is unhooked, the
    /// tabs are restyled, and the view is reset to y -11 with clip offset 5. During a cache replay
    /// it rebuilds from the cache at once; otherwise it requests page 0.
    /// </summary>
    public void OnBroadcastListShow()
    {
        if (telecastGrid.transform.childCount > 0)
        {
            for (int i = 0; i < telecastGrid.mChildren.Count; i++)
            {
                telecastGrid.mChildren[i].localPosition = new Vector3(0f, (float)(-i * telecastGrid.itemSize), 0f);

            }
        }
        telecastGrid.onInitializeItem -= UpdateItemData;
        transform.Find("BG/BroadcastTabBtn").GetComponent<UISprite>().spriteName = "changtai";
        transform.Find("BG/BroadcastTabBtn/Forground").gameObject.SetActive(true);
        transform.Find("BG/BroadcastTabBtn/sp").GetComponent<UILabel>().color = new Color(0.772549f, 0.4117647f, 0.2f, 1f);
        transform.Find("BG/WatchChessTabBtn").GetComponent<UISprite>().spriteName = "changtai";
        transform.Find("BG/WatchChessTabBtn/Forground").gameObject.SetActive(false);
        transform.Find("BG/WatchChessTabBtn/sp").GetComponent<UILabel>().color = new Color(0.05098039f, 0.2941176f, 0.1647059f, 1f);
        watchChessScroll.gameObject.SetActive(false);
        telecastScroll.gameObject.SetActive(true);
        telecastScroll.ResetPosition();
        this.telecastScroll.transform.localPosition = new Vector3(0f, -11f, 0f);
        this.telecastScroll.GetComponent<UIPanel>().clipOffset = new Vector2(0f, 5f);
        telecastGrid.Start();
        BroadcastNoLive.SetActive(false);
        this.typeKey = ShowTypeKey.BROADCAST;
        SingletonBase<AppData>.instance.SetBWType(1);
        MessageBox.ShowRing(base.gameObject, "TimerMum", 5, BaseBox.EnumBoxType.Ring, this.OnRing);
        if (!telMgr.GetTFetchResultData().isNeedGetInfo)
        {
            this.dispatcher.Dispatch(BroadViewEvent.QueryBroadcastListViewEvent, new StViewQueryBroadcastList(0, telMgr.STEPNUM));
        }
        else
        {
            this.OnQueryBroadcastListRspCmd(null);
        }
    }

    /// <summary>
    /// Switches to the watch-chess tab in the same way, but it always requests page 0 and never
    /// replays the cache.
    /// </summary>
    public void OnWatchChessListShow()
    {
        for (int i = 0; i < watchChessGrid.mChildren.Count; i++)
        {
            watchChessGrid.mChildren[i].localPosition = new Vector3(0f, (float)(-i * watchChessGrid.itemSize), 0f);

        }

        watchChessGrid.onInitializeItem -= UpdateItemData;
        transform.Find("BG/BroadcastTabBtn").GetComponent<UISprite>().spriteName = "changtai";
        transform.Find("BG/BroadcastTabBtn/Forground").gameObject.SetActive(false);
        transform.Find("BG/BroadcastTabBtn/sp").GetComponent<UILabel>().color = new Color(0.05098039f, 0.2941176f, 0.1647059f, 1f);
        transform.Find("BG/WatchChessTabBtn").GetComponent<UISprite>().spriteName = "changtai";
        transform.Find("BG/WatchChessTabBtn/Forground").gameObject.SetActive(true);
        transform.Find("BG/WatchChessTabBtn/sp").GetComponent<UILabel>().color = new Color(0.772549f, 0.4117647f, 0.2f, 1f);
        telecastScroll.gameObject.SetActive(false);
        watchChessScroll.gameObject.SetActive(true);
        watchChessScroll.ResetPosition();
        this.watchChessScroll.transform.localPosition = new Vector3(0f, -11f, 0f);
        this.watchChessScroll.GetComponent<UIPanel>().clipOffset = new Vector2(0f, 5f);
        watchChessGrid.Start();
        WatchChessNoLive.SetActive(false);
        this.typeKey = ShowTypeKey.WATCHCHESS;
        SingletonBase<AppData>.instance.SetBWType(2);
        MessageBox.ShowRing(base.gameObject, "TimerMum", 5, BaseBox.EnumBoxType.Ring, this.OnRing);
        this.dispatcher.Dispatch(BroadViewEvent.QueryBroadcastListViewEvent, new StViewQueryBroadcastList(0, this.telMgr.STEPNUM));
    }

    /// <summary>
    /// The pattern accepts only digits or an empty string, and the empty check removes the latter.
    /// Input longer than an int can hold, such as 99999999999, makes int.Parse throw. The auto
    /// refresh stays stopped until the search reply restarts it.
    /// </summary>
    public void SeachRoomIdBtnClick()
    {
        if (Regex.IsMatch(seachLabel.text, "^[0-9]*$") && !string.IsNullOrEmpty(seachLabel.text))
        {
            watchChessGrid.onInitializeItem -= UpdateItemData;
            CancelInvoke("AutoRefreshBroadcastList");
            int roomUniId = int.Parse(this.seachLabel.text);
            this.dispatcher.Dispatch(BroadViewEvent.SeachWatchChessReqViewEvent, roomUniId);
        }
    }

    /// <summary>
    /// Clears the active tab's cells and resets the watch-chess view. Results are shown only when
    /// the reply succeeds with entries and the watch-chess tab is active. Otherwise the list is
    /// emptied, the search-result object is shown and the input is reset to its prompt. In both
    /// cases the next auto refreshes start from 0.
    /// </summary>
    public void TelecastSeachMatchingEnd(IEvent evt)
    {
        T2UMsgSearchBroadcastRsp pResp = (T2UMsgSearchBroadcastRsp)evt.data;
        BaseBox.Destroy();
        this.TelecastCellClear();
        watchChessGrid.onInitializeItem -= UpdateItemData;
        watchChessScroll.ResetPosition();
        this.watchChessScroll.transform.localPosition = new Vector3(0f, -11f, 0f);
        this.watchChessScroll.GetComponent<UIPanel>().clipOffset = new Vector2(0f, 5f);
        watchChessGrid.Start();
        if (pResp.iResultID == 0 && pResp.m_showInfoList.Count > 0)
        {
            if (this.typeKey == ShowTypeKey.WATCHCHESS)
            {
                searchResult.SetActive(false);
                WatchChessNoLive.SetActive(false);
                this.AddRoom(2, pResp.m_showInfoList, 0, pResp.m_showInfoList.Count);
            }
        }
        else
        {
            pResp.m_showInfoList.Clear();
            searchResult.SetActive(true);
            seach.GetComponent<UIInput>().value = string.Empty;
            seachLabel.text = "  输入对局ID查询";
            WatchChessNoLive.SetActive(false);
        }
        this.hasSearch = true;
        InvokeRepeating("AutoRefreshBroadcastList", (float)(this.refreshTime), (float)(this.refreshTime));
    }

    /// <summary>
    /// Sorts m_ShowInfoList in place and returns that same list object.
    /// </summary>
    private List<BroadcastShowInfo> SortShowID()
    {
        this.m_ShowInfoList.Sort(new BroadcastView.SortRoom());
        return this.m_ShowInfoList;
    }

    /// <summary>
    /// Orders entries by ascending iOrder. List.Sort is not stable, so entries with equal iOrder
    /// may change places.
    /// </summary>
    private class SortRoom : IComparer<BroadcastShowInfo>
    {
        public SortRoom()
        {
        }

        public int Compare(BroadcastShowInfo info1, BroadcastShowInfo info2)
        {
            int cmp = info1.showConfig.iOrder.CompareTo(info2.showConfig.iOrder);
            if (cmp < 0)
            {
                return -1;
            }
            if (cmp > 0)
            {
                return 1;
            }
            return cmp;
        }
    }
}
