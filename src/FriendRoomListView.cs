/*
 * Runs a scene with two tabs, a friend combat-gains ranking and a private-room list, each in its
 * own scroll view whose rows a wrap component recycles. SetTabState stores the chosen tab in
 * AppData, shows a loading ring, starts a repeating refresh timer and requests the first page. The
 * reply arrives through CreateCombatGainsList or CreatPrivateRoomList, which rebuild that tab's
 * rows. UpdateItemData fills each row and requests further pages during scrolling, steered by the
 * AutoReqIndex, lastIndex and lastRealIndex cursors. Leaving the scene stops the timer and stores
 * combat gains as the tab to open next time.
 */
using System;
using UnityEngine;
using RenviNor;
using strange.extensions.dispatcher.eventdispatcher.api;

public class FriendRoomListView : EventViewSceneBase
{
    /// <summary>
    /// Supplies the private-room list and STEPNUM, the page size sent with every list request.
    /// </summary>
    private FriendRoomListManager FrlMgr = SingletonBase<FriendRoomListManager>.instance;
    //顶部信息显示
    private UILabel Money;
    private UILabel Diamond;
    //按钮
    private GameObject MoneyBtn;
    private GameObject DiamondBtn;
    private GameObject CombatGainsBtn;
    private GameObject CombatGainsForground;
    private UISprite CombatGainsBtnSp;

    //列表
    private GameObject CombatGainsList;
    private UIScrollView CombatGainsScroll;
    private GameObject CombatGainsContent;
    private FriendRoomListWrapContent CombatGainsWrap;
    private GameObject NoCombatGainsObj;

    private GameObject PrivateRoomBtn;
    private GameObject PrivateRoomForground;
    private UISprite PrivateRoomBtnSp;
    private UISprite PrivateRoomRefreshSp;

    private GameObject PrivateRoomList;
    private UIScrollView PrivateRoomScroll;
    private GameObject PrivateRoomContent;
    private FriendRoomListWrapContent PrivateRoomWrap;
    private GameObject NoPrivateRoomObj;

    private GameObject Setting;
    private GameObject Back;
    private GameObject SetRoom;
    private GameObject FriendRoomItemObj;
    /// <summary>
    /// One past the row that last triggered a page request, always a multiple of ten;
    /// UpdateItemData compares against it so forward scrolling does not request the same boundary
    /// twice.
    /// </summary>
    private int lastIndex;
    /// <summary>
    /// Absolute index of the last combat-gains row filled; CombatGainsScrollMonitor asks for the
    /// page starting after it.
    /// </summary>
    private int lastRealIndex;
    /// <summary>
    /// Paging cursor that follows the rows being filled; AutoRefreshData re-requests combat gains
    /// from the row after it.
    /// </summary>
    private int AutoReqIndex;
    private int ItemHeight = 106;
    /// <summary>
    /// Number of row objects each wrap creates and recycles, whatever the list length.
    /// </summary>
    private int ItemNum = 9;
	public static FriendRoomListView Instance;
	public static DateInfo curDateInfo = new DateInfo();
	public XmlSetting setXml;
	/// <summary>
	/// True when Start opened on the combat-gains tab; cleared once a combat-gains list has been
	/// built.
	/// </summary>
	public bool combatGainsInit = false;
	public override string SceneName
	{
		get{return "ScenePrefab/FriendRoomListScene";}
	}
	
	
	/// <summary>
	/// The timer is cancelled first so no further list requests are dispatched after leaving;
	/// combat gains is stored as the tab for the next visit.
	/// </summary>
	public override void OnEscapeKeyBack()
	{
		CancelAutoRefreshData ();
		SingletonBase<AppData>.instance.SetFriendRoomListType(FriendRoomListType.CombatGains);
		SceneManager.Instance.CreatScene("ScenePrefab/DanRemouldScene");
	}

    void Awake()
    {
		Instance = this;
    }

    // Use this for initialization
    void Start()
    {
		GameView.CurrentGameType = GameView.GameRoomType.Friend;
		SingletonBase<AppData>.instance.SetRankType(RankTypeKey.FriendDanRank);
        //背景音乐
        setXml = XmlSetting.GetInstance();
        if (!setXml.m_bMusic)
        {
            ShareSounds.Instance.StopMusic();
        }
        else
        {
            ShareSounds.Instance.PlayMusic(GameResPath.MainMusicRes);
        }
        FriendRoomItemObj = Resources.Load<GameObject>("Prefabs/FriendRoomListItem");
        MoneyBtn = transform.Find("Top/money_Sprite").gameObject;
        DiamondBtn = transform.Find("Top/diamond_Sprite").gameObject;

		EventDelegate.Add(MoneyBtn.GetComponent<UIButton>().onClick, MoneyBtnClick);
		EventDelegate.Add(DiamondBtn.GetComponent<UIButton>().onClick, DiamondBtnClick);

		CombatGainsBtn = transform.Find("BG/CombatGainsBtn").gameObject;
		CombatGainsForground = transform.Find("BG/CombatGainsBtn/Forground").gameObject;
		CombatGainsBtnSp = transform.Find("BG/CombatGainsBtn/Sp").GetComponent<UISprite>();
		
		CombatGainsList = transform.Find("BG/CombatGainsList").gameObject;
		CombatGainsScroll = CombatGainsList.GetComponent<UIScrollView>();
		CombatGainsContent = transform.Find("BG/CombatGainsList/Content").gameObject;

		// A content node without a wrap gets one at runtime with a 106-unit row pitch, equal to
		// ItemHeight; FriendRoomCellReset stacks rows by this itemSize.
		CombatGainsWrap = CombatGainsContent.GetComponent<FriendRoomListWrapContent>();
		if (null == CombatGainsWrap)
		{
			CombatGainsWrap = CombatGainsContent.AddComponent<FriendRoomListWrapContent> ();
			CombatGainsWrap.itemSize = 106;
		}

		NoCombatGainsObj = transform.Find("BG/CombatGainsList/NoCombatGains").gameObject;
		PrivateRoomBtn = transform.Find("BG/PrivateRoomBtn").gameObject;
		PrivateRoomForground = transform.Find("BG/PrivateRoomBtn/Forground").gameObject;
		PrivateRoomBtnSp = transform.Find("BG/PrivateRoomBtn/Sp").GetComponent<UISprite>();
		PrivateRoomRefreshSp = transform.Find("BG/RefreshSp").GetComponent<UISprite>();
		// The refresh button starts unclickable; ChangeView enables its collider only on the
		// private-room tab.
		PrivateRoomRefreshSp.GetComponent<BoxCollider> ().enabled = false;

		PrivateRoomList = transform.Find("BG/PrivateRoomList").gameObject;
		PrivateRoomScroll = PrivateRoomList.GetComponent<UIScrollView>();
		PrivateRoomContent = transform.Find("BG/PrivateRoomList/Content").gameObject;

		PrivateRoomWrap = PrivateRoomContent.GetComponent<FriendRoomListWrapContent>();
		if (null == PrivateRoomWrap)
		{
			PrivateRoomWrap = PrivateRoomContent.AddComponent<FriendRoomListWrapContent> ();
			PrivateRoomWrap.itemSize = 106;
		}
		NoPrivateRoomObj = transform.Find("BG/PrivateRoomList/NoPrivateRoom").gameObject;

		Setting = transform.Find("Top/setting").gameObject;
		Back = transform.Find("BG/back").gameObject;
		SetRoom = transform.Find("BG/InRoomBtn").gameObject;

		EventDelegate.Add(CombatGainsBtn.GetComponent<UIEventTrigger>().onClick, CombatGainsBtnClick);
		EventDelegate.Add(PrivateRoomBtn.GetComponent<UIEventTrigger>().onClick, PrivateRoomBtnClick);
		EventDelegate.Add(PrivateRoomRefreshSp.GetComponent<UIEventTrigger>().onClick, PrivateRoomRefreshSpClick);

		EventDelegate.Add(Setting.GetComponent<UIButton>().onClick, SetClick);
		EventDelegate.Add(Back.GetComponent<UIButton>().onClick, BackClick);
		EventDelegate.Add(SetRoom.GetComponent<UIButton>().onClick, SetRoomClick);

		CombatGainsScroll.onDragFinished+=CombatGainsScrollMonitor;
		PrivateRoomScroll.onDragFinished+=PrivateRoomScrollMonitor;

		NoPrivateRoomObj.SetActive (false);
		GlobalView.Instance.MainShowCgiMsg ();
		SetMoneyDiamond ();
		// The starting tab comes from AppData, so returning here reopens the last tab unless a
		// back path reset it to combat gains; SetTabState also sends the first request.
		if (FriendRoomListType.CombatGains == SingletonBase<AppData>.instance.GetFriendRoomListType())
		{
			SetTabState(true);
			combatGainsInit = true;
		}
		else
		{
			SetTabState(false);
		}


        //拉取玩家信息
        PlayerDataVO playerInfo = PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0);
        QueryPersonInfoStruct UpdatePersonInfoReqStruct = new QueryPersonInfoStruct();
        UpdatePersonInfoReqStruct.iDstUin = playerInfo.playerUin;
        TSDKService.dispatcher.Dispatch(TSDKMessageEvnet.GetPersonInfo, UpdatePersonInfoReqStruct);
    }

    public void SetMoneyDiamond()
    {
        Money = transform.Find("Top/money_Sprite/lbl_usermoney").GetComponent<UILabel>();
        Diamond = transform.Find("Top/diamond_Sprite/lbl_userdiamond").GetComponent<UILabel>();
        Money.text = PlayerDataMgr.GetInstance().GetPlayerByViewSeat(0).happyBeanNum.ToString();
        Diamond.text = PlayerDataMgr.GetInstance().GetPlayerByViewSeat(0).diamondNum.ToString();
    }
    void OnDisable()
    {
        CombatGainsScroll.onDragFinished -= CombatGainsScrollMonitor;
        PrivateRoomScroll.onDragFinished -= PrivateRoomScrollMonitor;
    }
    /// <summary>
    /// Builds combat-gains rows from the RankManager list when a rank reply arrives. Replies
    /// received while the private-room tab is active are ignored; a non-zero result ID leaves the
    /// current rows untouched, although the box has already been closed by then.
    /// </summary>
    public void CreateCombatGainsList(IEvent evt)
    {
        if (SingletonBase<AppData>.instance.GetFriendRoomListType() == FriendRoomListType.PrivateRoom)
        {
            return;
        }
        // Closes the open box, such as the loading ring, unless a FriendInviteListBox clone is in
        // the scene.
        if (GameObject.Find("FriendInviteListBox(Clone)") == null)
        {
            BaseBox.Destroy();
        }
        T2UMsgRelationRank T2UMsgRelationRankInfo = (T2UMsgRelationRank)evt.data;
        if (T2UMsgRelationRankInfo.nM_shResultID != 0)
        {
            return;
        }
        CombatGainsWrap.onInitializeItem = UpdateItemData;
        // The index range runs from -(count-1) to 0, so 25 entries give -24 to 0; rows reach
        // UpdateItemData with non-positive real indices, which it maps back to list positions with
        // Mathf.Abs.
        CombatGainsWrap.CombatGainsCustommChildren(SingletonBase<RankManager>.instance.GetListByType(RankTypeKey.FriendCombatGains).m_List, ItemNum, FriendRoomItemObj, -(SingletonBase<RankManager>.instance.GetListByType(RankTypeKey.FriendCombatGains).m_List.Count - 1), 0, "pic_mask/pic");
        // When no rows were created, the empty-list marker is shown instead.
        if (CombatGainsWrap.transform.childCount <= 0)
        {
            NoCombatGainsObj.SetActive(true);
        }
        else 
        {
            NoCombatGainsObj.SetActive(false);
        }

		combatGainsInit = false;
    }
    /// <summary>
    /// Called by a wrap whenever a row object is bound to realindex. Besides filling the row it
    /// pages: rows at absolute index 9, 19, 29 and so on trigger a request for a block of STEPNUM
    /// entries, on the combat-gains tab only.
    /// </summary>
    private void UpdateItemData(GameObject go, int index, int realindex)
    {
		// Forward branch: the row lies past AutoReqIndex, and AutoReqIndex is within ten of
		// lastIndex. From a reset (both 0), realindex -9 sets AutoReqIndex to 1; since 10 is a
		// multiple of ten unequal to lastIndex, lastIndex becomes 10 and the page from 10 is
		// requested. At -19, AutoReqIndex becomes 11, lastIndex 20 and the page from 20 follows.
		if (Mathf.Abs (realindex) > AutoReqIndex&&AutoReqIndex+10>=lastIndex) {
			AutoReqIndex=Mathf.Abs (realindex)-8;
			if(AutoReqIndex<0)
			{
				AutoReqIndex=0;
			}
			if((Mathf.Abs (realindex)+1)%10==0&&Mathf.Abs (realindex)+1!=lastIndex&&Mathf.Abs(realindex)!=0){
				lastIndex=Mathf.Abs (realindex)+1;
				if(SingletonBase<AppData>.instance.GetFriendRoomListType()==FriendRoomListType.CombatGains){
					dispatcher.Dispatch(FriendRoomListViewEvent.FetchCombatGainsReq,new StViewQueryFriendRoomList(Mathf.Abs (realindex)+1,FrlMgr.STEPNUM));
				}
			}
		}
		else{
			// Backward branch, for rows at or before AutoReqIndex: the cursor moves back to this
			// row, and a boundary row re-requests the page ending there. For example, abs 9 after
			// AutoReqIndex 11 sets lastIndex to 10 and requests from 10 - STEPNUM, clamped to 0.
			AutoReqIndex=Mathf.Abs (realindex);
			if((Mathf.Abs(realindex)+1)%10==0){
				lastIndex=Mathf.Abs (realindex)+1;
				int RefreshIndex=Mathf.Abs (realindex)+1-FrlMgr.STEPNUM;
				if(RefreshIndex<0)
				{
					RefreshIndex=0;
				}
				if (SingletonBase<AppData>.instance.GetFriendRoomListType()==FriendRoomListType.CombatGains){
					dispatcher.Dispatch(FriendRoomListViewEvent.FetchCombatGainsReq,new StViewQueryFriendRoomList(RefreshIndex,FrlMgr.STEPNUM));
				}
			}
		}
        FriendRoomItem item = go.GetComponent<FriendRoomItem>();
        if(item == null)
        {
            item = go.AddComponent<FriendRoomItem>();
        }
		if (SingletonBase<AppData>.instance.GetFriendRoomListType() == FriendRoomListType.CombatGains)
		{
			if(Mathf.Abs(realindex)<SingletonBase<RankManager>.instance.GetListByType(RankTypeKey.FriendCombatGains).m_List.Count)
			{
				item.OnShowCombatGainsInfo(SingletonBase<RankManager>.instance.GetListByType(RankTypeKey.FriendCombatGains).m_List[Mathf.Abs(realindex)]);
			}
			lastRealIndex=Mathf.Abs(realindex);
		}
		else if (SingletonBase<AppData>.instance.GetFriendRoomListType() == FriendRoomListType.PrivateRoom)
		{
			// Reads the list from its end: with 5 entries, realindex 0 shows entry 4 and -4 shows
			// entry 0; rows out of range are left unchanged.
			int count=FrlMgr.GetFetchDateList().m_List.Count-Mathf.Abs(realindex)-1;
			if(count>=0&&count<FrlMgr.GetFetchDateList().m_List.Count)
			{
				item.OnShowPrivateRoomInfo(FrlMgr.GetFetchDateList().m_List[count]);
			}
		}

    }
	public void ReqCombatGainsList(int iStartIndex)
	{
		dispatcher.Dispatch(FriendRoomListViewEvent.FetchCombatGainsReq,new StViewQueryFriendRoomList(iStartIndex,FrlMgr.STEPNUM));
	}
	private void CombatGainsScrollMonitor()
	{   
		CombatGainsScroll.UpdateScrollbars(true);
		// With the content's lower bound passed as both corners, the result is how far the panel
		// would move to bring that point into its clip area; a y of at most 1 counts as dragged to
		// the end, so the page after lastRealIndex is requested.
		Vector3 constrain = CombatGainsScroll.panel.CalculateConstrainOffset(CombatGainsScroll.bounds.min, CombatGainsScroll.bounds.min);
		if (constrain.y <= 1)
		{
			Log.Info("请求数据  "+lastRealIndex);
			ReqCombatGainsList(lastRealIndex+1);
		}
	}


	/// <summary>
	/// Timer callback: combat gains re-requests from the row after AutoReqIndex, while private
	/// rooms re-request from the start.
	/// </summary>
	void AutoRefreshData()
	{
		if (SingletonBase<AppData>.instance.GetFriendRoomListType() == FriendRoomListType.CombatGains)
		{
			ReqCombatGainsList(AutoReqIndex+1);
		}
		else if (SingletonBase<AppData>.instance.GetFriendRoomListType() == FriendRoomListType.PrivateRoom)
		{
			ReqPrivateRoomList();
		}
	}
	
	/// <summary>
	/// Cancelling first stops repeated calls, such as SetTabState followed by ChangeView, from
	/// stacking several timers; both the delay and the interval come from m_ListRefreshDelay.
	/// </summary>
	void OpenAutoRefreshData()
	{
		AutoReqIndex=0;
		lastIndex = 0;

		CancelAutoRefreshData ();
		InvokeRepeating("AutoRefreshData",ShowTypeManager.GetInstance().m_ListRefreshDelay,ShowTypeManager.GetInstance().m_ListRefreshDelay);
	}
	void CancelAutoRefreshData()
	{
		CancelInvoke("AutoRefreshData");
	}
	void ResetIndex()
	{
		AutoReqIndex = 0;
		lastIndex = 0;
	}
    /// <summary>
    /// Private-room counterpart of CreateCombatGainsList, with the same tab, box and result checks;
    /// the row count comes from the fetched date list.
    /// </summary>
    public void CreatPrivateRoomList(IEvent evt)
    {
        if (SingletonBase<AppData>.instance.GetFriendRoomListType() == FriendRoomListType.CombatGains)
        {
            return;
        }
        if (GameObject.Find("FriendInviteListBox(Clone)") == null)
        {
            BaseBox.Destroy();
        }
		RenviNor.T2UMsgFetchDateList T2UMsgDateList = (RenviNor.T2UMsgFetchDateList)evt.data;
		if (T2UMsgDateList.nResultID != 0) {
			return;
		}
        PrivateRoomWrap.onInitializeItem = UpdateItemData;
		PrivateRoomWrap.PrivateRoomCustommChildren(FrlMgr.GetFetchDateList().m_List.Count, ItemNum, FriendRoomItemObj, -(FrlMgr.GetFetchDateList().m_List.Count - 1), 0);
        if (PrivateRoomWrap.transform.childCount <= 0)
        {
            NoPrivateRoomObj.SetActive(true);
        }
        else 
        {
            NoPrivateRoomObj.SetActive(false);
        }
    }
    /// <summary>
    /// Always fetches the first STEPNUM rooms; this list is refetched from the start rather than
    /// paged.
    /// </summary>
    public void ReqPrivateRoomList()
    {
		dispatcher.Dispatch(FriendRoomListViewEvent.FetchPrivateRoomReq,new StViewQueryFriendRoomList(0,FrlMgr.STEPNUM));
    }
    void PrivateRoomScrollMonitor()
    {
        PrivateRoomScroll.UpdateScrollbars(true);
        Vector3 constrain = PrivateRoomScroll.panel.CalculateConstrainOffset(PrivateRoomScroll.bounds.min, PrivateRoomScroll.bounds.min);
        if (constrain.y <= 1)
        {
        }
    }
    void PrivateRoomRefreshSpClick()
    {
        ManualRefreshPrivateRoomData();
    }
    
    /// <summary>
    /// Fully resets the private-room tab: it stops the timer, drops the rows and the bind callback,
    /// zeroes the scroll and clip positions and restarts the wrap, then shows the ring, requests
    /// from 0 and restarts the timer, which also clears the paging cursors.
    /// </summary>
    private void ManualRefreshPrivateRoomData()
    {
        CancelAutoRefreshData();
        NGUITools.DestroyChildren(PrivateRoomWrap.transform);
        PrivateRoomWrap.onInitializeItem -= UpdateItemData;
        PrivateRoomScroll.ResetPosition();
        PrivateRoomList.transform.localPosition = Vector3.zero;
        PrivateRoomScroll.panel.clipOffset = Vector2.zero;
        PrivateRoomWrap.Start();
        MessageBox.ShowRing(this.gameObject, "TimerMun", 5, BaseBox.EnumBoxType.Ring, OnRing); 
        ReqPrivateRoomList();
		OpenAutoRefreshData ();

    }

    void CombatGainsBtnClick()
    {
        SetTabState(true);
    }
    void PrivateRoomBtnClick()
    {
        SetTabState(false);
    }
    /// <summary>
    /// Puts each recycled row of the active tab back at its stacked position, y = -i * itemSize;
    /// with 106, row i = 2 sits at -212.
    /// </summary>
    public void FriendRoomCellReset()
    {
        if (FriendRoomListType.CombatGains == SingletonBase<AppData>.instance.GetFriendRoomListType())
        {
            for (int i = 0; i < CombatGainsWrap.mChildren.Count; i++)
            {
				CombatGainsWrap.mChildren[i].localPosition =new Vector3(0,-i*CombatGainsWrap.itemSize,0);
            }
        }
        else if (SingletonBase<AppData>.instance.GetFriendRoomListType() == FriendRoomListType.PrivateRoom)
        {
            for (int i = 0; i < PrivateRoomWrap.mChildren.Count; i++)
            {
				PrivateRoomWrap.mChildren[i].localPosition = new Vector3(0,-i*PrivateRoomWrap.itemSize,0);
            }
        }
    }
    
    /// <summary>
    /// True selects combat gains and false private rooms. The tab type is stored before ChangeView
    /// and the request because UpdateItemData, AutoRefreshData and both list handlers read it from
    /// AppData to decide what to show or ignore.
    /// </summary>
    private void SetTabState(bool leftShow)
    {
       OpenAutoRefreshData();
       MessageBox.ShowRing(this.gameObject, "TimerMun", 5, BaseBox.EnumBoxType.Ring, OnRing);
        if (leftShow)
        {
            SingletonBase<AppData>.instance.SetFriendRoomListType(FriendRoomListType.CombatGains);
            SingletonBase<AppData>.instance.SetRankType(RankTypeKey.FriendCombatGains);
            ResetIndex();
			FriendRoomCellReset();
			ChangeView(FriendRoomListType.CombatGains);
            ReqCombatGainsList(0);
        }
        else
        {
            SingletonBase<AppData>.instance.SetFriendRoomListType(FriendRoomListType.PrivateRoom);
            ResetIndex();
			FriendRoomCellReset();
            ChangeView(FriendRoomListType.PrivateRoom);
            ReqPrivateRoomList();
        }             
    }
    /// <summary>
    /// Swaps the tab button sprites and foregrounds, hides both empty markers until the next reply
    /// and enables the refresh collider only for private rooms; MakePixelPerfect below resizes each
    /// button to its new sprite's native size.
    /// </summary>
    private void ChangeView(FriendRoomListType type)
    {
        if (FriendRoomListType.CombatGains == type)
        {

            CombatGainsForground.SetActive(true);
            CombatGainsBtnSp.spriteName = "hyzjb1";
            CombatGainsList.SetActive(true);
            PrivateRoomForground.SetActive(false);
            PrivateRoomBtnSp.spriteName = "hysrf2";
            PrivateRoomRefreshSp.spriteName = "ref1";
            NoCombatGainsObj.SetActive(false);
            NoPrivateRoomObj.SetActive(false);
            PrivateRoomRefreshSp.GetComponent<BoxCollider>().enabled = false;
        }
        else if (type == FriendRoomListType.PrivateRoom)
        {
			PrivateRoomForground.SetActive(true);
			PrivateRoomBtnSp.spriteName = "hysrf1";
			PrivateRoomList.SetActive(true);
			CombatGainsForground.SetActive(false);
			CombatGainsBtnSp.spriteName = "hyzjb2";
			PrivateRoomRefreshSp.spriteName = "ref2";
			NoCombatGainsObj.SetActive(false);
			NoPrivateRoomObj.SetActive(false);
			PrivateRoomRefreshSp.GetComponent<BoxCollider>().enabled = true;
        }
        CombatGainsBtnSp.MakePixelPerfect();
        PrivateRoomBtnSp.MakePixelPerfect();
		OpenAutoRefreshData();
        ChangeScrollViewStatus(type);
    }
    /// <summary>
    /// Hides the other tab's list and returns the shown one to its origin, zeroing its position and
    /// clip offset.
    /// </summary>
    private void ChangeScrollViewStatus(FriendRoomListType type)
    {
        if (FriendRoomListType.CombatGains == type)
        {
            PrivateRoomList.SetActive(false);
            CombatGainsList.SetActive(true);
            CombatGainsScroll.ResetPosition();
            CombatGainsList.transform.localPosition = Vector3.zero;
            ShowPanel(CombatGainsScroll);
            CombatGainsScroll.panel.clipOffset = Vector2.zero;
        }
        else if (type == FriendRoomListType.PrivateRoom)
        {
            CombatGainsList.SetActive(false);
            PrivateRoomList.SetActive(true);
            PrivateRoomScroll.ResetPosition();
            PrivateRoomList.transform.localPosition = Vector3.zero;
            ShowPanel(PrivateRoomScroll);
            PrivateRoomScroll.panel.clipOffset = Vector2.zero;
        }
    }
    private void ShowPanel(UIScrollView scroll)
    {
        if (scroll.panel == null)
        {
            return;
        }
        scroll.GetComponent<UIPanel>().clipOffset = Vector2.zero;
    }
    /// <summary>
    /// Callback of the loading ring; any result other than OK closes the box and, after 0.2
    /// seconds, runs OnTitle.
    /// </summary>
    private bool OnRing(BaseBox.EnumButtonClick result)
    {
        BaseBox.Destroy();
        if (result != BaseBox.EnumButtonClick.OK)
        {
            Invoke("OnTitle", 0.2f);
        }
        return true;
    }

    /// <summary>
    /// Shows a network-timeout notice and clears the current tab's rows.
    /// </summary>
    private void OnTitle()
    {

        MessageBox.ShowBox(this.gameObject, "提示", "网络连接超时，请稍后再试。", null, BaseBox.EnumBoxType.OK, 0, BaseBox.OnLabelChooseState.TextLabel, 0, false);
        if (FriendRoomListType.CombatGains == SingletonBase<AppData>.instance.GetFriendRoomListType())
        {
            NGUITools.DestroyChildren(CombatGainsWrap.transform);
        }
        else if (SingletonBase<AppData>.instance.GetFriendRoomListType() == FriendRoomListType.PrivateRoom)
        {
            NGUITools.DestroyChildren(PrivateRoomWrap.transform);
        }
    }
    void MoneyBtnClick()
    {
        ShopView.LoadShop(ShopType.Gold);
    }
    /// <summary>
    /// iOS opens the iOS diamond shop, Android and the Windows editor open the Android one, and
    /// other platforms open nothing.
    /// </summary>
    void DiamondBtnClick()
    {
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
		CancelAutoRefreshData ();

		SingletonBase<AppData>.instance.SetFriendRoomListType(FriendRoomListType.CombatGains);
		Log.Info("___AppData.instance.GameType___" + SingletonBase<AppData>.instance.GetRoomType());
		SceneManager.Instance.CreatScene("ScenePrefab/DanRemouldScene");
    }
    /// <summary>
    /// Events without room data are ignored; otherwise a room-full notice appears, and its OK
    /// callback stops the refresh timer.
    /// </summary>
    public void OnRoomFullStatus(IEvent evt)
    {
        DateExt date = (DateExt)evt.data;
        if (date == null)
        {
            return;
        }

        MessageBox.ShowBox(this.gameObject, "提示", "人数已满,请加入其它房间", (BaseBox.EnumButtonClick result) => { CancelAutoRefreshData(); return true; }, BaseBox.EnumBoxType.OK, 0, BaseBox.OnLabelChooseState.TextLabel, 0, false);
    }
    /// <summary>
    /// Stops the refresh timer, shows the loading ring and asks to enter a private room; a timeout
    /// is handled through OnRing.
    /// </summary>
    void SetRoomClick()
    {
		CancelAutoRefreshData ();
		MessageBox.ShowRing(this.gameObject, "TimerMun", 5, BaseBox.EnumBoxType.Ring, OnRing); 
        dispatcher.Dispatch(FriendRoomListViewEvent.FetchEnterPrivateRoomReq);
    }
}
