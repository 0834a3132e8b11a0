/*
 * Drives the chess-record list scene: it finds its NGUI widgets, wires the buttons, and fills
 * wrapped grids with records from several sources. Those sources are HTTP form posts to CGI
 * endpoints, a protobuf request through NetRRManager, dispatcher queries, and the list XmlSetting
 * keeps locally. A tab click goes through ClickBtn, which resets the paging state, and GetChess,
 * which picks the fetch coroutine for the current ClickType. Each response is parsed by
 * ChangeChees into PCChessBook objects, added by id to the lists held in the PCChessBookManager
 * singleton, and drawn by ShowChessList. The row callback SearchChessBookUpdateItemData fills rows
 * and asks for the next page near the end of the list, throttled by cantcontinue, which Update
 * clears after three seconds. BackClick unwinds one level at a time: the search panel, then a
 * sub-list, then the tab view, then the scene.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;

using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using MiniJSON;
using RenviNor;
using sellalia;
using proto;

/// <summary>
/// Scene view for the chess-record lists. Most navigation state (clicktype, serchType, the record
/// lists, the saved scroll position) lives in PCChessBookManager rather than here, so it survives
/// when this scene is rebuilt.
/// </summary>
public class ChessBookListView: EventViewSceneBase {
	/// <summary>
	/// Set in Awake, so it always points at the most recently awakened instance of this view.
	/// </summary>
	public static  ChessBookListView Instance;

	/// <summary>
	/// Static, so it keeps its value across scene reloads. initChessBook, SearchAllChessEvent,
	/// SearchScrollMonitor and OnGetPCChessHeaderUrl branch on it. BackClick sets it back to Mobile
	/// when leaving the scene.
	/// </summary>
	public static ChessBookType chessbookType = ChessBookType.Mobile;

    UILabel Money;
    UILabel Diamond;
    GameObject MoneyBtn;
    GameObject DiamondBtn;


    GameObject MyChessTip; //我的收藏提示

    //SNS数据
    GameObject Setting;
	GameObject Back;
    GameObject recordTip; //棋谱提示

    UIScrollView RecentChessScroll;
    FriendWrapContent RecentChessContent;

    //职业棋谱数据
    UIScrollView LiveChessScroll;
    FriendWrapContent LiveChessContent;
    //学术棋谱数据
    UIScrollView ProfessionalChessScroll;
    FriendWrapContent ProfessionalChessContent;

    UIScrollView MyChessScroll;
    GameObject RecentChessGrid;
    GameObject MyChessGrid;

    UIInput UserNameInput;
    UIButton SearchBtn;
    GameObject SearchPanel;
    GameObject ContentRoot;

    int recentIndex;
    int MyFaverateIndex;

    /// <summary>
    /// Set to true by OnWodeShoucangButtonClick. MyGetInfo then clears the favourite grid once and
    /// sets it back to false, so later pages are appended instead of replacing the grid.
    /// </summary>
    bool MyChessListInitState;
    /// <summary>
    /// First-fill flags set by initChessBook. On their first use, OnRecentChessBookCreate and
    /// MyGetInfo stretch the row range to the whole cached list, then clear the flag.
    /// </summary>
    bool recent;
    bool faverate;
    /// <summary>
    /// The touched object recorded by OnClickChessbookGameObject. OnAddFavoriteChessRspCmd climbs
    /// three parents from it to reach the RecenChessbookView and marks that row once the add
    /// succeeds.
    /// </summary>
    GameObject chessId;
    /// <summary>
    /// Row object chosen in the favourite grid. OnCancelFavoriteChessRspCmd destroys its parent
    /// when a cancel succeeds.
    /// </summary>
    GameObject FavoriteId;
    /// <summary>
    /// Id of the record last chosen for a favourite add or cancel. The cancel response uses it to
    /// find the matching row in the recent grid and the favourite list.
    /// </summary>
    ulong OperateChessID;


    /// <summary>
    /// Both managers are read once, when the field is initialised. They are singletons, so they
    /// hold the list state shared with other scenes.
    /// </summary>
    ChessBookManage chessbookManage = SingletonBase<ChessBookManage>.instance;
    PCChessBookManager pcChessBookManager = SingletonBase<PCChessBookManager>.instance;

    public XmlSetting setXml;
    /// <summary>
    /// Paging throttle. It is set to true whenever a fetch starts; Update adds frame time to
    /// continuetime and clears the flag after more than 3 seconds. The row callbacks skip their
    /// automatic next-page fetch while it is true.
    /// </summary>
    bool cantcontinue;
    float continuetime;
    public bool combatGainsInit = false;
    /// <summary>
    /// Assigned outside Start, since Start never looks it up; updateTime writes to it, so it must
    /// be set before that coroutine's first pass.
    /// </summary>
    public UILabel NowTime;


    GameObject MyBtn;
    GameObject ZuijinBtn;
    GameObject ShouchangBtn;
    GameObject FriendBtn;
    GameObject JieshuoBtn;
    GameObject ZhiboBtn;
    GameObject AllBtn;
    GameObject AiBtn;
    GameObject JueyiBtn;

    GameObject BtnParent;
    GameObject playerGo;
    GameObject Player;

    GameObject chessGo;
    GameObject chess;
    GameObject playermore;
    GameObject chessmore;


    /// <summary>
    /// Number-named counter that none of the methods here read.
    /// </summary>
    int CreateCount = 10;
    GameObject PCParent;

    UILabel TitleLable;
    UILabel serchScrollLable;
    public UILabel playerlable;
    /// <summary>
    /// Id of the last record already received. It is sent as the form field lastCode, so the server
    /// continues after it. ClickBtn clears it for a new tab.
    /// </summary>
    string lastCode;

    /// <summary>
    /// Pool of player result rows. Index 0 is the template Player itself; more rows are cloned on
    /// demand, up to three, and reused by later searches.
    /// </summary>
    List<GameObject> listplayer = new List<GameObject>();
    /// <summary>
    /// Pool of chess preview rows for search results, reused across searches in the same way, up to
    /// three rows.
    /// </summary>
    List<PCChessBookItem> listit = new List<PCChessBookItem>();


    UIScrollView Daquanscroll;
    FriendWrapContent DaquanContent;
    UIScrollView ScrollView;
    FriendWrapContent ChessContent;

    UIScrollView SerchScrollView;
    FriendWrapContent SerchContent;

    UISprite PersonZhannei;
    UISprite PersonBishai;

    /// <summary>
    /// Uid and client type of the first player in the latest search result; Getsearch sets both.
    /// </summary>
    int serchuid;
    int clientType;
    /// <summary>
    /// Number of records asked for in each list request.
    /// </summary>
    int fetchnum = 100;

    /// <summary>
    /// Picks which category list GetAllChessType requests: 1 leads to the all and allnext click
    /// types, 2 to ai and ainext. BackClick also sets it before reloading categories.
    /// </summary>
    int QorAtype;


    PlayerDataVO playerInfo;

    /// <summary>
    /// Paging counters for the recent-record grid, kept by RecentChessBookUpdateItemData.
    /// RecentChessBookLastIndex is the last row index drawn, and OnRecentChessBook asks for the
    /// page after it.
    /// </summary>
    int AutoReqIndex;
    int lastIndex;
    int RecentChessBookLastIndex;

    /// <summary>
    /// The same paging counters for the search and PC lists. SearchAllChessEvent resets all three,
    /// and the PC request methods treat a last index of 0 as "first page".
    /// </summary>
    int SearchAutoReqIndex;
    int SearchlastIndex;
    int SearchRecentChessBookLastIndex;

    /// <summary>
    /// Maps each ClickType to its title text. person1 and person2 share one title, as do ai/ainext
    /// and all/allnext. Null is the title shown with the tab buttons.
    /// </summary>
    Dictionary<ClickType, string> TitleDic = new Dictionary<ClickType, string>();
    /// <summary>
    /// Player entries from the latest Getsearch response. SearchUpdateItemData indexes into it for
    /// the full player list.
    /// </summary>
    List<object> Players=new List<object>();

    /// <summary>
    /// Text filled into the record rows by SearchUpdateItem and SearchChessBookUpdateItemData.
    /// OnWodeShoucangButtonClick clears it, and SearchPCChessBookReqByName refuses to run while it
    /// is empty.
    /// </summary>
    string daquankey = string.Empty;
    string userName =string.Empty;

    /// <summary>
    /// Prefab path the scene system loads this view from.
    /// </summary>
    public override string SceneName { get { return "ScenePrefab/ChessBookListScene"; } }

    /// <summary>
    /// The device back key takes the same multi-level path as the on-screen back button.
    /// </summary>
    public override void OnEscapeKeyBack()
    {
        BackClick();
    }
	/// <summary>
	/// Awake runs once per instance, so the Add calls below cannot hit a duplicate key. Instance is
	/// published before Start so other code can reach the view early.
	/// </summary>
	void Awake(){
		Instance = this;
        TitleDic.Add(ClickType.Null, "棋谱");
        TitleDic.Add(ClickType.all, "棋谱大全");
        TitleDic.Add(ClickType.ai, "AI棋谱");
        TitleDic.Add(ClickType.ainext, "AI棋谱");
        TitleDic.Add(ClickType.myzhannei, "我的站内");
        TitleDic.Add(ClickType.shouchang, "我的收藏");
        TitleDic.Add(ClickType.zuijin, "最近棋谱");
        TitleDic.Add(ClickType.zhiye, "职业棋谱");
        TitleDic.Add(ClickType.zhibo, "大赛直播棋谱");
        TitleDic.Add(ClickType.jieshuo, "解说棋谱");
        TitleDic.Add(ClickType.person1, "个人棋谱");
        TitleDic.Add(ClickType.person2, "个人棋谱");
        TitleDic.Add(ClickType.allnext, "棋谱大全");

    }
	
	/// <summary>
	/// Builds the scene: it finds the widgets and wires the handlers, then restores whatever list
	/// the manager singleton says was open before this scene was loaded.
	/// </summary>
	void Start () {

        //设置游戏场景
        AppData.instance.SceneID = 3;
        GameView.CurrentGameType = GameView.GameRoomType.Friend;
        AppData.instance.SetRankType(RankTypeKey.FriendDanRank);

        setXml = XmlSetting.GetInstance();
        // Called with the logged-in uin as a string, before any zuijin tab reads XmlSetting's
        // chessBookList.
        setXml.InitZuijin(PlayerLoginDataMgr.GetInstance().GetLoginDataUin().ToString());
        serchScrollLable = transform.Find("SearchPanel/scrolllable").GetComponent<UILabel>();
        serchScrollLable.gameObject.SetActive(false);
        TitleLable = transform.Find("Top/title/Label").GetComponent<UILabel>();
        playerGo = transform.Find("SearchPanel/players/").gameObject;
        Player = transform.Find("SearchPanel/players/parent/player").gameObject;
        playermore = transform.Find("SearchPanel/players/parent/more").gameObject;
        chessGo = transform.Find("SearchPanel/chess").gameObject;
        chess = transform.Find("SearchPanel/chess/parent/myCollect").gameObject;
        chessmore = transform.Find("SearchPanel/chess/parent/more").gameObject;
        BtnParent = transform.Find("BG/Btn").gameObject; ;
        MyBtn = transform.Find("BG/Btn/btnbg/myzhannei").gameObject;
        ZuijinBtn = transform.Find("BG/Btn/btnbg/zuijin").gameObject;
        ShouchangBtn = transform.Find("BG/Btn/btnbg/shouchang").gameObject;
        FriendBtn = transform.Find("BG/Btn/btnbg/zhiye").gameObject;
        JieshuoBtn = transform.Find("BG/Btn/btnbg/jieshuo").gameObject;
        ZhiboBtn = transform.Find("BG/Btn/btnbg/zhibo").gameObject;
        AllBtn = transform.Find("BG/Btn/btnbg/all").gameObject;
        AiBtn = transform.Find("BG/Btn/btnbg/ai").gameObject;
        JueyiBtn = transform.Find("BG/Btn/btnbg/jueyi").gameObject;
        PersonZhannei = transform.Find("BG/PersonZhanei").GetComponent<UISprite>();
        PersonBishai = transform.Find("BG/PersonBishai").GetComponent<UISprite>();

        // The two person toggles stay hidden until ShowPersonChess shows them for a person list.
        UIEventListener.Get(PersonZhannei.gameObject).onClick = ClickPersonZhannei;
        UIEventListener.Get(PersonBishai.gameObject).onClick = ClickPersonBishai;
        PersonZhannei.gameObject.SetActive(false);
        PersonBishai.gameObject.SetActive(false);

        // All nine tabs share ClickBtn, which parses the button's GameObject name into a
        // ClickType. Each button must therefore be named exactly like an enum member, for example
        // "zuijin", or Enum.Parse throws.
        UIEventListener.Get(MyBtn).onClick = ClickBtn;
        UIEventListener.Get(ZuijinBtn).onClick = ClickBtn;
        UIEventListener.Get(ShouchangBtn).onClick = ClickBtn;
        UIEventListener.Get(FriendBtn).onClick = ClickBtn;
        UIEventListener.Get(JieshuoBtn).onClick = ClickBtn;
        UIEventListener.Get(AllBtn).onClick = ClickBtn;
        UIEventListener.Get(ZhiboBtn).onClick = ClickBtn;
        UIEventListener.Get(AiBtn).onClick = ClickBtn;
        UIEventListener.Get(JueyiBtn).onClick = ClickBtn;

        // daquanscroll holds the category list; qipuScroll holds the record list that
        // ShowChessList fills.
        Daquanscroll = transform.Find("BG/ChessBookList/daquanscroll").GetComponent<UIScrollView>();
        DaquanContent = transform.Find("BG/ChessBookList/daquanscroll/Grid").GetComponent<FriendWrapContent>();

        ScrollView = transform.Find("BG/ChessBookList/qipuScroll").GetComponent<UIScrollView>();
        ChessContent = transform.Find("BG/ChessBookList/qipuScroll/Grid").GetComponent<FriendWrapContent>();

        SerchScrollView = transform.Find("SearchPanel/SerchScroll").GetComponent<UIScrollView>();
        SerchContent = transform.Find("SearchPanel/SerchScroll/Grid").GetComponent<FriendWrapContent>();


        // ResetScroll uses ScrollView, ChessContent and Daquanscroll, so it can only run after the
        // lookups above.
        ResetScroll();


        if (!setXml.m_bMusic)
        {
            ShareSounds.Instance.StopMusic();
        }
        else
        {
            ShareSounds.Instance.PlayMusic(GameResPath.MainMusicRes);


        }


        // Tip shown by OnQueryPlayerChessRspCmd when the recent list comes back empty.
        recordTip = transform.FindChild("BG/ChessBookList/jinqiduijuScroll/recordTip").gameObject;


		MoneyBtn = transform.Find("Top/money_Sprite").gameObject;
		DiamondBtn = transform.Find("Top/diamond_Sprite").gameObject;
		
		EventDelegate.Add (MoneyBtn.GetComponent<UIButton>().onClick,MoneyBtnClick);
		EventDelegate.Add (DiamondBtn.GetComponent<UIButton>().onClick,DiamondBtnClick);
		Money = transform.Find("Top/money_Sprite/lbl_usermoney").GetComponent<UILabel>();
		Diamond = transform.Find("Top/diamond_Sprite/lbl_userdiamond").GetComponent<UILabel>();
		 Money.text = PlayerDataMgr.GetInstance ().GetPlayerByViewSeat (0).happyBeanNum.ToString();
		Diamond.text =PlayerDataMgr.GetInstance ().GetPlayerByViewSeat (0).diamondNum.ToString();

        Setting = transform.Find("Top/setting").gameObject;
        // The setting and back buttons get a 72 by 70 collider, a larger touch area than the
        // sprite might have.
        Setting.GetComponent<BoxCollider>().size = new Vector3(72, 70, 0);
		
		Back = transform.Find("Top/back").gameObject;
        Back.GetComponent<BoxCollider>().size = new Vector3(72, 70, 0);

        EventDelegate.Add(Setting.GetComponent<UIButton>().onClick, SetClick);
		EventDelegate.Add(Back.GetComponent<UIButton>().onClick, BackClick);
	    UserNameInput = transform.Find("SearchPanel/Input").GetComponent<UIInput>();


        SearchBtn = transform.Find("BG/SearchBtn").GetComponent<UIButton>();
        EventDelegate.Add(SearchBtn.onClick, SearchChessBtnClick);

        ContentRoot = transform.Find("BG").gameObject;

        RalmevelLog.ShowLog("SearchPanel start");
        SearchPanel = transform.Find("SearchPanel").gameObject;
		SearchPanel.SetActive (false); 

        // The clock coroutine runs for as long as this component is enabled; it has no stop
        // condition.
        StartCoroutine(updateTime());


        // Returning to a person list: the toggles are shown again. With no saved scroll position
        // the list is fetched again and Start stops here. With a saved position, Start falls
        // through to ShowChessList(false, false), which restores the position from the cached
        // list.
        if (pcChessBookManager.clicktype == ClickType.person1 || pcChessBookManager.clicktype == ClickType.person2)
        {
            pcChessBookManager.serchType = SerchType.Null;
            ShowPersonChess();
            if (!pcChessBookManager.isSavePos)
            {
                SearchChessEvent();
                return;
            }
        }

        //棋谱查找过来后，返回也要返回查找界面。
        if (pcChessBookManager.serchType != SerchType.Null)
        {
            // Reopens the search panel. When the search came from the live list, the top bar is
            // also hidden below, but only if a live-list scene object exists.
            SearchChessBtnClick();

            if (pcChessBookManager.serchType == SerchType.GuanZhanSerch)
            {

                // The scene object is looked up both by its plain name and with the "(Clone)"
                // suffix Unity gives instantiated copies.
                GameObject liveList = GameObject.Find("LiveListScene");
                GameObject liveList2 = GameObject.Find("LiveListScene(Clone)");
                if (liveList == null && liveList2 == null)
                {
                    return;
                }
                transform.Find("Top").gameObject.SetActive(false);

            }
        }

        // Redraws the cached list without fetching. needInit false makes ShowChessList move the
        // scroll view by the saved PcScrollPosY.
        if (pcChessBookManager.clicktype != ClickType.Null)
        {
            ShowChessList(false, false);
        }
	}

    /// <summary>
    /// MyBtn is only assigned in Start. The short delay lets a caller use this right after the
    /// scene is created.
    /// </summary>
    public void EnterMy()
    {
        StartCoroutine(ClickMy());
    }

    

    IEnumerator ClickMy()
    {
        yield return new WaitForSeconds(0.1f);
        ClickBtn(MyBtn);
    }

    IEnumerator ClickJueyi()
    {
        yield return new WaitForSeconds(0.1f);
        ClickBtn(JueyiBtn);
    }

    /// <summary>
    /// Same delayed click as EnterMy, for the jueyi tab.
    /// </summary>
    public void EnterJueyi()
    {
        StartCoroutine(ClickJueyi());
    }


    /// <summary>
    /// Opens the player's record list with FindChessType 7. It needs the user's mark to be above 0,
    /// otherwise a message is shown and nothing is fetched. lastclicktype is only recorded when
    /// coming from the all or ai category lists, so BackClick can return there.
    /// </summary>
    void ClickPersonBishai(GameObject go)
    {
        if (SingletonBase<UserInfoData>.instance.user.mark <= 0)
        {
            MessageBox.ShowBox(null, "提示", "棋谱不存在", null, BaseBox.EnumBoxType.OK);
            return;
        }
      
        if (pcChessBookManager.clicktype == ClickType.all || pcChessBookManager.clicktype == ClickType.ai)
        {
            pcChessBookManager.lastclicktype = pcChessBookManager.clicktype;
        }
        pcChessBookManager.clicktype = ClickType.person1;
        chessbookType = ChessBookType.PC_Professional;
        AppData.instance.SetLastClickTab(ChessBookType.PC_Professional);
        // SearchChessEvent hands this type code and name to GetOtherChess, which posts them as
        // "type" and "username".
        AppData.instance.FindChessType = 7;
        AppData.instance.FindChessBookName = pcChessBookManager.PlayerNickName;

        SearchChessEvent();
    }

    /// <summary>
    /// Same as ClickPersonBishai but with FindChessType 4, and without the mark check.
    /// </summary>
    void ClickPersonZhannei(GameObject go)
    {
        if (pcChessBookManager.clicktype == ClickType.all || pcChessBookManager.clicktype == ClickType.ai)
        {
            pcChessBookManager.lastclicktype = pcChessBookManager.clicktype;
        }
        pcChessBookManager.clicktype = ClickType.person2;
        chessbookType = ChessBookType.PC_Professional; 
       AppData.instance.SetLastClickTab(ChessBookType.PC_Professional);
       AppData.instance.FindChessType = 4;


       AppData.instance.FindChessBookName = pcChessBookManager.PlayerNickName;
      
        SearchChessEvent();
    }

    /// <summary>
    /// Starts a new tab. getPage -1 lets GetJueyiChess accept page 0, the record list is replaced
    /// by a new empty one, and lastCode is cleared so the first request has no continuation id.
    /// cantcontinue blocks the row callbacks from fetching more while the first page is loading.
    /// </summary>
    void ClickBtn(GameObject go)
    {
        string nameStr = go.name;
        // Enum.Parse throws for a name that is not a ClickType member, so an unknown button name
        // stops the click here.
        ClickType itemType = (ClickType)Enum.Parse(typeof(ClickType), nameStr);
        pcChessBookManager.clicktype = itemType;

        pcChessBookManager.getPage = -1;
        pcChessBookManager.pcChessBookList = new List<PCChessBook>();
        lastCode = string.Empty;

        // OnRing receives the loading ring's result; any result other than YES is reported as a
        // network timeout.
        MessageBox.ShowRing(gameObject, "TimerMum", 8, BaseBox.EnumBoxType.Ring, OnRing);
        cantcontinue = true;
        if (itemType == ClickType.zuijin)
        {
         
            // The zuijin tab is served from XmlSetting's stored list with no network request.
            pcChessBookManager.pcChessBookList = XmlSetting.GetInstance().chessBookList;
            ShowChessList(true, false);
            
        }
        else
        {

			GetChess(true);
        }

    }

    /// <summary>
    /// Posts QorAtype and the user's uid to the category endpoint. On result 0 it rebuilds
    /// qipudaquanlist, where each entry is [fetchtype, keytype, key, title], and dicQipu, keyed by
    /// title, then draws the categories. A network error or a non-zero result shows no message
    /// here.
    /// </summary>
    IEnumerator  GetAllChessType()
    {
        string cgiroot = GameUrlConfigManager.GetInstance().CGI_QPRootUrl;
        string root = cgiroot + "/cgi-bin/CommonMobileCGI/VELSATIAFetchChessCfg";
      
        WWWForm form = new WWWForm();
        string uid = SingletonBase<UserInfoData>.instance.self.uid.ToString();

        Debug.Log("uid" + uid);
        form.AddField("type", QorAtype);


        form.AddField("srcuid", uid);
        Dictionary<string, string> headers = new Dictionary<string, string>();
        // The Content-Type is copied from the form with its double quotes removed, so
        // boundary="abc" becomes boundary=abc. Every request in this class builds its headers the
        // same way.
        string newValue = form.headers["Content-Type"] as string;
        newValue = newValue.Replace("\"", string.Empty);
        headers["Content-Type"] = newValue;
        headers["referer"] = "http://www.qq.com";
        RalmevelLog.ShowLog("GetAllChessType url =" + root + "?" + System.Text.Encoding.UTF8.GetString(form.data));
        WWW www = new WWW(root, form.data, headers);
        yield return www;
        if (www.error == null)
        {
            string str = System.Text.Encoding.UTF8.GetString(www.bytes);
            RalmevelLog.ShowLog("GetAllChessType str=" + str);

            Dictionary<string, object> jsonobjs = Json.Deserialize(str) as Dictionary<string, object>;




            int reslut = CGIMaker.GetJsonInt(jsonobjs, "result");
            if (reslut == 0)
            {

                List<object> listdaquan = CGIMaker.GetJsonList(jsonobjs, "cfglist");
                pcChessBookManager.qipudaquanlist.Clear();
                pcChessBookManager.dicQipu.Clear();

                // Every entry goes into the list, but dicQipu keeps one entry per title: a
                // repeated title replaces the earlier one. The list drives the grid, while the
                // dictionary serves lookups by label text in GetQipudaquanList.
                for (int i = 0; i < listdaquan.Count; i++)
                {
                    List<string> stringlist = new List<string>();
                    Dictionary<string, object> ItemData = listdaquan[i] as Dictionary<string, object>;
                    string fetchtype = CGIMaker.GetJsonString(ItemData, "fetchtype");
                    string keytype = CGIMaker.GetJsonString(ItemData, "keytype");
                    string key=CGIMaker.GetJsonString(ItemData,"key");
                    string title = CGIMaker.GetJsonString(ItemData,"title");
                    stringlist.Add(fetchtype);
                    stringlist.Add(keytype);
                    stringlist.Add(key);
                    stringlist.Add(title);
                    pcChessBookManager.qipudaquanlist.Add(stringlist);
                    
                    if (pcChessBookManager.dicQipu.ContainsKey(title))
                    {
                        pcChessBookManager.dicQipu[title] = stringlist;
                    }
                    else {
                        pcChessBookManager.dicQipu.Add(title, stringlist);
                    }
                }
                ShowAllChessType();
            }
            else
            {
                Log.Info("GetAllChessType reslut=" + reslut);
            }

        }
    }

    /// <summary>
    /// Shows the category grid. With no categories it closes the ring and shows the empty message.
    /// Otherwise it sets clicktype to all or ai from QorAtype, hides the tabs and the record grid,
    /// and builds the grid with 75-unit rows.
    /// </summary>
    void  ShowAllChessType()
    {
        // Places the category grid at y 360 before it is rebuilt.
        DaquanContent.transform.localPosition = new Vector3(0, 360);
        int count = pcChessBookManager.qipudaquanlist.Count;
        if (count<=0)
	        {
                BaseBox.Destroy();
                MessageBox.ShowBox(gameObject, "提示", "还没有棋谱哦！", null, BaseBox.EnumBoxType.OK);
                return;
	        }

        BaseBox.Destroy();

        if (QorAtype == 1)
        {
            pcChessBookManager.clicktype = ClickType.all;
        }
        else
        {
            pcChessBookManager.clicktype = ClickType.ai;
        }
        if (TitleDic.ContainsKey(pcChessBookManager.clicktype))
        {
            TitleLable.text = TitleDic[pcChessBookManager.clicktype];
        }
        BtnParent.SetActive(false);
        ChessContent.gameObject.SetActive(false);
        DaquanContent.gameObject.SetActive(true);
        GameObject item = Daquanscroll.transform.Find("daquanitem").gameObject;
        DaquanContent.itemSize = 75;
        DaquanContent.DestroyChild();
        DaquanContent.onInitializeItem = QipuTypeUpdateItemData;
        // Passes the range -(count-1) to 0. QipuTypeUpdateItemData takes Math.Abs of realindex to
        // get the list index back, so -3 becomes entry 3.
        DaquanContent.FriendCustommChildren(count, 12, item, -(count - 1), 0);
        // Click handlers are attached after the children are created. The children are recycled,
        // so the handler reads the row's label text rather than a fixed index.
        for (int i = 0; i < DaquanContent.mChildren.Count; i++)
        {
            UIEventListener.Get(DaquanContent.mChildren[i].gameObject).onClick = ClickQipudaquanitem;

        }


        }
    /// <summary>
    /// The label text is the category title, which is the key into dicQipu. pcChessBookList is
    /// cleared first, so the sub-list starts empty.
    /// </summary>
    void ClickQipudaquanitem(GameObject go)
    {
        SingletonBase<PCChessBookManager>.instance.pcChessBookList.Clear();
        string typename = go.transform.Find("Label").GetComponent<UILabel>().text;

        StartCoroutine(GetQipudaquanList(typename));
    }

    void  GetPersionInfo(string key)
    {
       SingletonBase<UserInfoData>.instance.ShowUserInfoPanel(key, dstEnum.name);

    }

  /// <summary>
  /// Looks up the category by title; dicQipu throws KeyNotFoundException for a title it does not
  /// hold. When keytype is "1" the key is a username: under the all or ai lists that opens the
  /// player's info panel instead of fetching. Otherwise the key is sent as searchkey. Results are
  /// added unless their id is already present.
  /// </summary>
  IEnumerator  GetQipudaquanList(string key)
    {
        string cgiroot = GameUrlConfigManager.GetInstance().CGI_QPRootUrl;
        string root = cgiroot + "/cgi-bin/CommonMobileCGI/VELSATIAFetchChessList";
        WWWForm form = new WWWForm();
        string uid = SingletonBase<UserInfoData>.instance.self.uid.ToString();
        form.AddField("srcuid", uid);
        List<string> liststring = pcChessBookManager.dicQipu[key];
        form.AddField("type", liststring[0]);
        form.AddField("fetchnum", fetchnum.ToString());

        RalmevelLog.ShowLog("liststring[1]=" + liststring[1]);
        if (liststring[1] == "1")
        {
           
            form.AddField("username", liststring[2]);
            if (pcChessBookManager.clicktype == ClickType.all || TitleLable.text == "棋谱大全" || pcChessBookManager.clicktype == ClickType.ai || TitleLable.text == "AI棋谱")
            {
                GetPersionInfo(liststring[2]);
                yield break;
            }
        
        }
        else
        {
            form.AddField("searchkey", liststring[2]);
        }

        // One fixed category title also opens the user panel for that name instead of fetching
        // records.
        if (key == "AlphaGo")
        {
         GetPersionInfo("AlphaGo");
         yield break;
        }

        // Stored so ShowChessList can use the category key as the title of the allnext and ainext
        // lists.
        pcChessBookManager.Title = liststring[2];
        Dictionary<string, string> headers = new Dictionary<string, string>();
        string newValue = form.headers["Content-Type"] as string;
        newValue = newValue.Replace("\"", string.Empty);
        headers["Content-Type"] = newValue;
        headers["referer"] = "http://www.qq.com";
        RalmevelLog.ShowLog(root + "?" + System.Text.Encoding.UTF8.GetString(form.data));
        WWW www = new WWW(root, form.data, headers);
        yield return www;
        if (www.error == null)
        {
            string str = System.Text.Encoding.UTF8.GetString(www.bytes);
            Log.Info("chesslist str=" + str);

            Dictionary<string, object> jsonobjs = Json.Deserialize(str) as Dictionary<string, object>;

            int reslut = CGIMaker.GetJsonInt(jsonobjs, "result");
            if (reslut == 0)
            {
                List<object> list = CGIMaker.GetJsonList(jsonobjs, "chesslist");

                for (int i = 0; i < list.Count; i++)
                {
                    Dictionary<string, object> ItemData = list[i] as Dictionary<string, object>;
                    PCChessBook pcChessBook = new PCChessBook();

                    ChangeChees(ItemData, pcChessBook);

                    if (SingletonBase<PCChessBookManager>.instance.FindChessbookByid(pcChessBook._id) == null)
                    {
                        SingletonBase<PCChessBookManager>.instance.pcChessBookList.Add(pcChessBook);
                    }

                }
                Log.Info("PCChessBookManager.instance.pcChessBookListCount==" + SingletonBase<PCChessBookManager>.instance.pcChessBookList.Count);
                // Only a non-empty result switches clicktype to allnext or ainext. This makes
                // BackClick return to the category list and the header show the stored Title.
                if (SingletonBase<PCChessBookManager>.instance.pcChessBookList.Count > 0)
                {
                    DaquanContent.DestroyChild();
                    if (QorAtype == 1)
                    {
                        pcChessBookManager.clicktype = ClickType.allnext;
                    }
                    else
                    {
                        pcChessBookManager.clicktype = ClickType.ainext;
                    }
                }    

                // Called even when the result is empty, in which case ShowChessList shows the
                // no-records message.
                ShowChessList(true, false);
            }
            else
            {

                Log.Info("GetQipudaquanList reslut=" + reslut);
            }
        }
    }

    /// <summary>
    /// Fills one category row. For example, realindex -2 gives entry 2, whose fourth field, the
    /// title, goes into the label. Indices at or past the list count are left untouched.
    /// </summary>
    void QipuTypeUpdateItemData(GameObject go, int index, int realindex)
    {

        int relindex = Math.Abs(realindex);
        Log.Info(relindex.ToString());
        if (relindex < pcChessBookManager.qipudaquanlist.Count)
        {
            go.SetActive(true);

            go.transform.Find("Label").GetComponent<UILabel>().text = pcChessBookManager.qipudaquanlist[relindex][3];
        }
    }

    /// <summary>
    /// Routes a fetch by clicktype. all and ai load the category list with QorAtype 1 or 2,
    /// shouchang loads favourites, and jueyi goes through the protobuf request on its first load
    /// only. Every other type, including jueyi paging, posts the enum's numeric value as "type" to
    /// the list endpoint.
    /// </summary>
    void GetChess(bool isinit) {
        string cgiroot = GameUrlConfigManager.GetInstance().CGI_QPRootUrl;
        string url = cgiroot + "/cgi-bin/CommonMobileCGI/VELSATIAFetchChessList";
        ClickType type = pcChessBookManager.clicktype;

        if(type == ClickType.all)
        {
            QorAtype = 1;
            StartCoroutine(GetAllChessType());
            return;
        }
        if(type == ClickType.ai)
        {
            QorAtype = 2;
            StartCoroutine(GetAllChessType());
            return;


        }
        if (type == ClickType.shouchang)
        {
            StartCoroutine(getShouchangList());
            return;
        }
        if (type == ClickType.jueyi)
        {
            if (isinit)
            {
                GetJueyiChess(0);
                return;
            }
          
        }


		Log.Info ("type"+type);
		// The ClickType integer is sent to the server as the list type, so reordering or
		// renumbering the enum changes what is requested.
		int typeint = (int)type;

		Log.Info("typeint="+typeint);
        string strResultType = typeint.ToString();
		StartCoroutine(GetChessList(url, strResultType, isinit));
		
       
        
    }


    /// <summary>
    /// Only requests pages moving forward: the page must be above getPage, and any page other than
    /// 0 must be below totalPage. getPage is recorded before the reply arrives, so a repeated call
    /// for the same page returns early.
    /// </summary>
    void GetJueyiChess(int page)
    {

        if (page <= pcChessBookManager.getPage)
        {
            return;
        }
   
        if (page != 0 && page >= pcChessBookManager.totalPage)
        {
            return;
        }
        pcChessBookManager.getPage = page;
        proto.ChessBookReqMobile ReqData = new proto.ChessBookReqMobile();

        ReqData.uid = SingletonBase<UserInfoData>.instance.self.uid;
        ReqData.page = 0;

        // The reply is delivered to JueyiMenu through the callback given here.
        SingletonBase<NetRRManager>.instance.Request(sellalia.MsgTypeID.MTID_CS_MENUMOBILE,
     sellalia.MsgTypeID.MTID_SC_MENUMOBILE, ReqData, new CallBack(JueyiMenu),true);
    }

    /// <summary>
    /// Unregisters the JueyiMenu callback for the reply message. A late reply then does not reach a
    /// destroyed view. Delegates built from the same method on the same target compare equal, so
    /// this matches the callback that was registered.
    /// </summary>
    void OnDestroy()
    {
        SingletonBase<EventManager>.instance.UnRegister(sellalia.MsgTypeID.MTID_SC_MENUMOBILE.ToString(), new CallBack(JueyiMenu));
    }
    
    /// <summary>
    /// Unpacks ChessBookResp from the raw bytes in data[0]. On errcode 0 it advances getPage to
    /// curPage if that is higher and stores totalPage. It then parses each item's JSON content into
    /// a record, taking isJueyiOk from the item status, and draws the list.
    /// </summary>
    void JueyiMenu(object[] data)
    {
        proto.ChessBookResp Resp;
        byte[] revData = (byte[])data[0];

        TransitNetEvents.upPack<proto.ChessBookResp>(out Resp, revData);

        if (Resp.errcode == 0)
        {
            if (Resp.curPage.Value > pcChessBookManager.getPage)
            {
                pcChessBookManager.getPage = (int)Resp.curPage;
            }
            pcChessBookManager.totalPage = (int)Resp.totalpage;


            List<proto.ChessBookItem> list = Resp.item;
            for (int i = 0; i < list.Count; i++)
            {

                RalmevelLog.ShowLog("ChessBookItem content=" + list[i].content);
                // A malformed item is logged and skipped, so one bad entry does not drop the rest
                // of the page.
                try
                {
                    Dictionary<string, object> ItemData = Json.Deserialize(list[i].content) as Dictionary<string, object>;


                    PCChessBook pcChessBook = new PCChessBook();
                    ChangeChees(ItemData, pcChessBook);
					
					pcChessBook.isJueyiOk = Common.Value (list[i].status); 
                   
                    // Records whose id is already in the list are not added again, so a repeated
                    // page does not duplicate rows.
                    if (SingletonBase<PCChessBookManager>.instance.FindChessbookByid(pcChessBook._id) == null)
                    {
                        SingletonBase<PCChessBookManager>.instance.pcChessBookList.Add(pcChessBook);
                    }
                }
                catch (Exception ex)
                {
                    RalmevelLog.ShowLog("ChessBookListView+ JueyiMenu" + ex.ToString());
                }
                
            }
            

            Log.Info("PCChessBookManager.instance.pcChessBookListCount==" + SingletonBase<PCChessBookManager>.instance.pcChessBookList.Count);
            ShowChessList(true, false);
        }
        else
        {
            RalmevelLog.ShowLog("JueyiMenu Resp.errcode=" + Resp.errcode);
            // errcode -1 and -9 both show the no-records message; other codes are only logged, and
            // no message is shown.
            if (Resp.errcode == -1)
            {
              	 BaseBox.Destroy();
                 MessageBox.ShowBox(gameObject, "提示", "还没有棋谱哦！", null, BaseBox.EnumBoxType.OK);
            }
            else if (Resp.errcode == -9)
            {
                BaseBox.Destroy();
                MessageBox.ShowBox(gameObject, "提示", "还没有棋谱哦！", null, BaseBox.EnumBoxType.OK); 
            }
         
        
        }
    }

    /// <summary>
    /// 删除收藏的item
    /// </summary>
    /// <param name="book"></param>
    public void RemoveAndUpdateChessbook(PCChessBook book)
    {
        // Removes the record with the given id (the last match if there are several), then
        // refreshes the visible rows. Each row's list index is rebuilt from its y position, for
        // example y -348 with size 116 gives -3, and the row is refilled through
        // SearchChessBookUpdateItemData.
        PCChessBook delbook=null;
        Log.Info("qian mian pcChessBookManager.pcChessBookListcout=" + pcChessBookManager.pcChessBookList.Count);
        for (int i = 0; i < pcChessBookManager.pcChessBookList.Count; i++)
        {
            if (book._id == pcChessBookManager.pcChessBookList[i]._id)
            {
                delbook=pcChessBookManager.pcChessBookList[i];
            }

        }
        if (delbook!=null)
        {
            pcChessBookManager.pcChessBookList.Remove(delbook);
        }
        Log.Info("qian mian pcChessBookManager.pcChessBookListcout=" + pcChessBookManager.pcChessBookList.Count);
        List<GameObject> listgo = SortByY(ChessContent.mChildren);
        int itesize = ChessContent.itemSize;
        int listcount = pcChessBookManager.pcChessBookList.Count;
        for (int i = 0; i < listgo.Count; i++)
        {
            Log.Info("listgo" + listgo[i].name);
           int realindex=(int)(listgo[i].transform.localPosition.y / itesize);

           SearchChessBookUpdateItemData(listgo[i], i, realindex);
           Log.Info("relindex"+Mathf.Abs(realindex)+"pcListCount="+listcount);
           // With more than 7 records, a row that now points past the list end makes the scroll
           // view move by one 116-unit row and the grid be rebuilt for the new count.
           if (listcount>7)
            {
                if (Mathf.Abs(realindex) >= listcount)
                {
                    float y = ScrollView.transform.localPosition.y;
                    float offset = y - 116;
                    // The panel's clipOffset is set to the negated position, the usual NGUI
                    // pairing that keeps the visible area in step with the moved transform.
                    ScrollView.transform.localPosition = new Vector3(0, offset);
                    ScrollView.panel.clipOffset= new Vector2(0,-offset);
                    if (listcount>=8)
                    {

                        ChessContent.FriendCustommChildren(listcount, 8, listgo[i], -(listcount - 1), 0);
                    }
                    else
                    {
                        if (ChessContent.mChildren.Contains(listgo[i].transform))
                        {

                            ChessContent.mChildren.Remove(listgo[i].transform);
                            Destroy(listgo[i]);
                        }
                    }


                }
            }
            else
            {
                // With 7 or fewer records the list fits on screen, so the scroll view goes back to
                // the origin.
                ScrollView.transform.localPosition = new Vector3(0, 0);
                ScrollView.panel.clipOffset = new Vector2(0, 0);
            }

            
        }
       
    }

    /// <summary>
    /// Returns the GameObjects of the given transforms. Each one is inserted at the last position
    /// whose entry has a higher y than it, or at the front when no entry does.
    /// </summary>
    List<GameObject> SortByY(List<Transform> list)
    {
        List<GameObject> listgo = new List<GameObject>();

        for (int i = 0; i < list.Count; i++)
        {
            int index=0;
            for (int j = 0; j < listgo.Count; j++)
            {
               
             if(list[i].localPosition.y< listgo[j].transform.localPosition.y )
             {
                    index=j;
              } 
             
            }
            listgo.Insert(index, list[i].gameObject); 
        }
        return listgo;
    }

    public void Remove()
    {
    }

    /// <summary>
    /// Writes the local time as HH:mm, for example 9:05 as "09:05", right away and then every 60
    /// seconds. The label can therefore lag the wall clock by up to a minute.
    /// </summary>
    IEnumerator updateTime() {
        while (true) {
            DateTime now = DateTime.Now;
            NowTime.text = string.Format("{0:D2}:{1:D2}", now.Hour, now.Minute);
            yield return new WaitForSeconds(60);
        }
    }

    /// <summary>
    /// Waits for the end of the current frame before building the lists.
    /// </summary>
    IEnumerator DelayInitChessBook() {
        yield return new WaitForEndOfFrame();
        initChessBook();
    }

    /// <summary>
    /// Counts frame time while the paging throttle is on and releases it once more than 3 seconds
    /// have passed.
    /// </summary>
    void Update(){
        if (cantcontinue)
        {
            continuetime = continuetime + Time.deltaTime;
            if (continuetime > 3f)
            {
                cantcontinue = false;
                continuetime = 0f;
            }
        }
    }

    /// <summary>
    /// Finds the grids of the older list views, resets both query start indices to 0, and arms the
    /// first-fill flags. It then chooses what to load: a PC list type starts a search, and the
    /// last-used tab from AppData picks the button handler to run.
    /// </summary>
    void initChessBook() {
		
        RecentChessScroll = transform.FindChild("BG/ChessBookList/jinqiduijuScroll").GetComponent<UIScrollView>();
		
         RecentChessContent = transform.FindChild("BG/ChessBookList/jinqiduijuScroll/Grid").GetComponent<FriendWrapContent>();
		 


        
        RecentChessGrid = transform.FindChild("BG/ChessBookList/jinqiduijuScroll/Grid").gameObject;
       	
		LiveChessScroll = transform.FindChild("BG/ChessBookList/LiveChessScroll").GetComponent<UIScrollView>();
		LiveChessContent = transform.FindChild("BG/ChessBookList/LiveChessScroll/Grid").GetComponent<FriendWrapContent>();
        ProfessionalChessScroll = transform.FindChild("BG/ChessBookList/ProfessionalChessScroll").GetComponent<UIScrollView>();
        ProfessionalChessContent = transform.FindChild("BG/ChessBookList/ProfessionalChessScroll/Grid").GetComponent<FriendWrapContent>();
		MyChessScroll = transform.FindChild ("BG/ChessBookList/myCollectScroll").GetComponent<UIScrollView>();
        MyChessGrid = transform.FindChild("BG/ChessBookList/myCollectScroll/Grid").gameObject;

		chessbookManage.GetChessBook ().startidx = 0;
		chessbookManage.GetFaverateList().startidx = 0;
        
		recent = true;
		faverate = true;
		
        MyChessTip = transform.FindChild("BG/ChessBookList/Panel").gameObject;

        if(chessbookType == ChessBookType.Mobile){
        }else if(chessbookType == ChessBookType.PC_Professional || chessbookType == ChessBookType.PC_LiveChess){
			if(chessbookType == ChessBookType.PC_LiveChess){
				setTabSelected (1);	
			}else if(chessbookType == ChessBookType.PC_Professional){
				setTabSelected (2);	
			}

            // A stored player name means a single player's records are wanted; with no name, the
            // whole PC list for the type is requested.
            if (string.IsNullOrEmpty(AppData.instance.FindChessBookName))
            {
                SearchAllChessEvent();
            }
            else
            {
                SearchChessEvent();
            }
		}

        switch (AppData.instance.GetLastClickTab())
        {
            case ChessBookType.PC_Professional:
                OnZhiyeqipuButtonClick();
                break;
            case ChessBookType.PC_LiveChess:
                OnZhiboqipuButtonClick();
                break;
            case ChessBookType.Mobile:
                OnWodeqipuButtonClick();
                break;
            case ChessBookType.Favourate:
                OnWodeShoucangButtonClick();
                break;

            default:
                OnWodeqipuButtonClick();
                break;

        }
        
	}

    /// <summary>
    /// Start reads isSavePos on the next load. ResetScroll has put the scroll view at 0 by then, so
    /// ShowChessList(false)'s relative move by the saved y puts the list back where it was.
    /// </summary>
    public void SaveScrollPosY()
    {
        pcChessBookManager.isSavePos = true;
        pcChessBookManager.PcScrollPosY = ScrollView.transform.localPosition.y;

    }

    public void OnClickFavoriteChessGameObject(MyChessbookView chessBookView, GameObject selectedGameObject)
    {
        FavoriteId = selectedGameObject;
        this.OperateChessID = chessBookView.ChessID;
    }
    /// <summary>
    /// Takes the object under the current touch. Its great-grandparent must carry a
    /// RecenChessbookView, or reading ChessID throws.
    /// </summary>
    public void OnClickChessbookGameObject()
    {
        
        chessId = UICamera.currentTouch.current;
        this.OperateChessID = chessId.transform.parent.parent.parent.GetComponent<RecenChessbookView>().ChessID;
    }
	/// <summary>
	/// Asks for the recent records starting at the stored start index, STEPNUM at a time.
	/// </summary>
	public void OnWodeqipuButtonClick(){
		SingletonBase<AppData>.instance.SetLastClickTab (ChessBookType.Mobile);
        this.dispatcher.Dispatch(ChessBookListViewEvent.QueryPlayerChessReqViewEvent,
            new StViewQueryChess(chessbookManage.GetChessBook().startidx, ChessBookManage.STEPNUM));

	}

    /// <summary>
    /// For the live and professional types, lays out the existing rows at multiples of the recent
    /// grid's itemSize and swaps the drag handlers. Each handler is removed before it is added, so
    /// repeated calls leave one subscription. It then clears the manager, resets the search
    /// counters, and sends the request.
    /// </summary>
    public void SearchAllChessEvent()
    {
        if (chessbookType == ChessBookType.PC_LiveChess)
        {
            setTabSelected(1);
            for (int i = 0; i < LiveChessContent.mChildren.Count; i++)
            {
                LiveChessContent.mChildren[i].localPosition = new Vector3(0, -i * RecentChessContent.itemSize, 0);
            }
            MyChessScroll.onDragFinished -= OnMyChessBook;
            LiveChessScroll.onDragFinished -= SearchScrollMonitor;
            LiveChessScroll.onDragFinished -= OnRecentChessBook;
            LiveChessContent.onInitializeItem -= RecentChessBookUpdateItemData;
            LiveChessContent.onInitializeItem -= SearchChessBookUpdateItemData;
            LiveChessContent.Start();
            LiveChessScroll.onDragFinished += SearchScrollMonitor;
        }
        else if (chessbookType == ChessBookType.PC_Professional)
        {
            setTabSelected(2);
            for (int i = 0; i < ProfessionalChessContent.mChildren.Count; i++)
            {
                ProfessionalChessContent.mChildren[i].localPosition = new Vector3(0, -i * RecentChessContent.itemSize, 0);
            }
            MyChessScroll.onDragFinished -= OnMyChessBook;
            ProfessionalChessScroll.onDragFinished -= SearchScrollMonitor;
            ProfessionalChessScroll.onDragFinished -= OnRecentChessBook;
            ProfessionalChessContent.onInitializeItem -= RecentChessBookUpdateItemData;
            ProfessionalChessContent.onInitializeItem -= SearchChessBookUpdateItemData;
            ProfessionalChessContent.Start();
            ProfessionalChessScroll.onDragFinished += SearchScrollMonitor;
        }

        // Clears the manager state. Because SearchRecentChessBookLastIndex is also zeroed below,
        // SearchAllPCChessBookReq sends start id 0.
        pcChessBookManager.Reset();


        MessageBox.ShowRing(gameObject, "TimerMum", 5, BaseBox.EnumBoxType.Ring, OnRing);
        SearchAutoReqIndex = 0;
        SearchlastIndex = 0;
        SearchRecentChessBookLastIndex = 0;
        SearchAllPCChessBookReq();
    }

    /// <summary>
    /// Forwards to SearchAllChessEvent with whatever chessbookType is already set.
    /// </summary>
    public void OnZhiboqipuButtonClick()
    {
        SearchAllChessEvent();
    }
	
    //我的收藏按钮
    IEnumerator getShouchangList() 
	   {
        // Posts the uid, opttype 1, and the login OpenId and OpenKey to the favourites endpoint.
        // Each returned record is flagged as a favourite regardless of its own favorite field,
        // skipped if its id is already listed, and the list is drawn from the top.
        string cgiroot = GameUrlConfigManager.GetInstance().CGI_QPRootUrl;
        string url = cgiroot + "/cgi-bin/CommonMobileCGI/VELSATIAFavoriteChess";
        WWWForm form = new WWWForm();


        long uid = SingletonBase<UserInfoData>.instance.self.uid;
        form.AddField("uid", uid.ToString());
        Log.Info("uid=" + uid);

        form.AddField("opttype", 1);
        Log.Info("opttype=" + 1);

        LoginInfo info = ApolloCommon.GetApolloLoginInfo();

        string openid = info.OpenId;
        form.AddField("openid", openid);
        Log.Info("openid=" + openid);


        string openkey = info.OpenKey;
        form.AddField("openkey", openkey);
        // lastCode is one field shared with GetChessList and GetOtherChess; ClickBtn clears it
        // before this list is asked for.
        if (!String.IsNullOrEmpty(lastCode))
        {
            form.AddField("lastCode", lastCode);
        }
		
        Dictionary<string, string> headers = new Dictionary<string, string>();
        string newValue = form.headers["Content-Type"] as string;
        newValue = newValue.Replace("\"", string.Empty);
        headers["Content-Type"] = newValue;
        headers["referer"] = "http://www.qq.com";
        WWW chess = new WWW(url, form.data, headers);

        yield return chess;
        if (chess.error == null)
        {
            string chesslistStr = System.Text.Encoding.UTF8.GetString(chess.bytes);
            Log.Info("shouchang chesslist str=" + chesslistStr);

            Dictionary<string, object> jsonobjs = Json.Deserialize(chesslistStr) as Dictionary<string, object>;
            int reslut = CGIMaker.GetJsonInt(jsonobjs, "result");
            if (reslut == 0)
            {

                List<object> list = CGIMaker.GetJsonList(jsonobjs, "chesslist");
				
                for (int i = 0; i < list.Count; i++)
                {
					
                    Dictionary<string, object> ItemData = list[i] as Dictionary<string, object>;
                    PCChessBook pcChessBook = new PCChessBook();
					
                    ChangeChees(ItemData, pcChessBook);
					
                    //生成chessbook
					pcChessBook.isFavorate = true; //只加载收藏的
                    if (SingletonBase<PCChessBookManager>.instance.FindChessbookByid(pcChessBook._id) == null)
                    {
                        SingletonBase<PCChessBookManager>.instance.pcChessBookList.Add(pcChessBook);
                    }

                }
				
				
                Log.Info("PCChessBookManager.instance.pcChessBookListCount==" + SingletonBase<PCChessBookManager>.instance.pcChessBookList.Count);



                ShowChessList(true, false);
            }
            else
            {

                Log.Info("reslut error==" + reslut + "    resultstr==" + CGIMaker.GetJsonInt(jsonobjs, "resultstr"));
            }

        }
        else
        {
            Log.Info("chess erro==" + chess.error);
        }
    }

    /// <summary>
    /// Copies one JSON record into the fields of a PCChessBook; the JSON keys differ from the field
    /// names, for example chessid becomes _id and movenum becomes _rounds. A favorite value other
    /// than 0 means true.
    /// </summary>
    void ChangeChees(Dictionary<string, object> ItemData, PCChessBook pcChessBook)
    {
        pcChessBook._id = CGIMaker.GetJsonLong(ItemData, "chessid");
        pcChessBook._black_uid = CGIMaker.GetJsonLong(ItemData, "blackuid");
        pcChessBook._blackGrade = CGIMaker.GetJsonInt(ItemData, "blackdan");
        pcChessBook._blackNickname = CGIMaker.GetJsonString(ItemData, "blacknick");
		pcChessBook._blackUsername = CGIMaker.GetJsonString(ItemData, "blackenname");
        pcChessBook._blackCountry = CGIMaker.GetJsonInt(ItemData, "blackcountry");
        pcChessBook._white_uid = CGIMaker.GetJsonLong(ItemData, "whiteuid");
        pcChessBook._whiteGrade = CGIMaker.GetJsonInt(ItemData, "whitedan");
        pcChessBook._whiteNickname = CGIMaker.GetJsonString(ItemData, "whitenick");
		pcChessBook._whiteUsername = CGIMaker.GetJsonString(ItemData, "whiteenname");
        pcChessBook._whiteCountry = CGIMaker.GetJsonInt (ItemData, "whitecountry");
        pcChessBook._winner = CGIMaker.GetJsonInt(ItemData, "winner");
        pcChessBook._points = CGIMaker.GetJsonInt(ItemData, "point");
        pcChessBook._gameType = (PCChessBookType)CGIMaker.GetJsonInt(ItemData, "gametype");
        pcChessBook._rounds = CGIMaker.GetJsonInt(ItemData, "movenum");
		pcChessBook._rulefirstsel=CGIMaker.GetJsonInt(ItemData,"firstcolor");
        pcChessBook._date = CGIMaker.GetJsonString(ItemData, "endtime");
		pcChessBook._desc = CGIMaker.GetJsonString(ItemData, "title");

        pcChessBook.isFavorate = CGIMaker.GetJsonInt(ItemData, "favorite") == 0 ? false : true;
        pcChessBook.clienttype = CGIMaker.GetJsonInt(ItemData, "clienttype");
        pcChessBook.commenttype = CGIMaker.GetJsonInt(ItemData, "commenttype");
        RalmevelLog.ShowLog("commenttype=" + pcChessBook.commenttype+ "title=" + pcChessBook._desc);


        //中文，数据库不区分UserName 与nickname

        if(pcChessBook._blackCountry != 86){
            pcChessBook._blackNickname = pcChessBook._blackUsername;
        }

        if (pcChessBook._whiteCountry != 86)
        {
            pcChessBook._whiteNickname = pcChessBook._whiteUsername;
        }
		
    }

    /// <summary>
    /// Fetches one player's records, with the type code from AppData.FindChessType (4 or 7, set by
    /// the person toggles) and the player name. Results go into otherChessBookList, skipping known
    /// ids. SearchChessEvent clears that list first, so the first page has no continuation id;
    /// later pages send the last id held.
    /// </summary>
    IEnumerator GetOtherChess(string url, bool isninit = false, bool iscontinue = false)
    {
        Log.Info("GetOtherChess start");
        int type =AppData.instance.FindChessType;
        

        WWWForm form = new WWWForm();
        string uid = SingletonBase<UserInfoData>.instance.self.uid.ToString();
        form.AddField("type", type);
        form.AddField("frommobile", 1);
        form.AddField("fetchnum", fetchnum.ToString());
        form.AddField("srcuid", uid);
		form.AddField("username",AppData.instance.FindChessBookName);

        // A non-empty list means this is a follow-up page, so the last record's id is sent as
        // lastCode.
        if (pcChessBookManager.otherChessBookList != null && pcChessBookManager.otherChessBookList.Count > 0)
        {
            lastCode = pcChessBookManager.otherChessBookList[pcChessBookManager.otherChessBookList.Count - 1]._id.ToString();
            form.AddField("lastCode", lastCode);
        }


        Dictionary<string, string> headers = new Dictionary<string, string>();
        string newValue = form.headers["Content-Type"] as string;
        newValue = newValue.Replace("\"", string.Empty);
        headers["Content-Type"] = newValue;
        headers["referer"] = "http://www.qq.com";
        RalmevelLog.ShowLog("chess url=" + url + "?" + System.Text.Encoding.UTF8.GetString(form.data));
        WWW chess = new WWW(url, form.data, headers);

        yield return chess;
        if (chess.error == null)
        {
            string chesslistStr = System.Text.Encoding.UTF8.GetString(chess.bytes);
            Log.Info("chesslist str=" + chesslistStr);

            Dictionary<string, object> jsonobjs = Json.Deserialize(chesslistStr) as Dictionary<string, object>;
            int reslut = CGIMaker.GetJsonInt(jsonobjs, "result");
            if (reslut == 0)
            {

                List<object> list = CGIMaker.GetJsonList(jsonobjs, "chesslist");

                for (int i = 0; i < list.Count; i++)
                {
                    Dictionary<string, object> ItemData = list[i] as Dictionary<string, object>;
                    PCChessBook pcChessBook = new PCChessBook();

                    ChangeChees(ItemData, pcChessBook);

                   
                    if (SingletonBase<PCChessBookManager>.instance.FindOtherChessbookByid(pcChessBook._id) == null)
                    {
                        SingletonBase<PCChessBookManager>.instance.otherChessBookList.Add(pcChessBook);
                    }

                }
                ShowChessList(isninit, iscontinue);
            }
            else
            {
                Log.Info("GetOtherChess reslut =" + reslut);
            }
        }
        else
        {
            Log.Info("GetOtherChess error =" + chess.error);
        }
    }


    /// <summary>
    /// Posts the type code, page size and uid; the myzhannei tab also sends the user's own uid as
    /// dstuid. When records are already listed, the last id goes out as lastCode and iscontinue is
    /// forced to true. ShowChessList then skips the scroll reset and row refresh for follow-up
    /// pages.
    /// </summary>
    IEnumerator GetChessList(string url, string type, bool isninit, bool iscontinue = false)
    {

        Log.Info("chess url=" + url );
        
        WWWForm form = new WWWForm();
        string uid = SingletonBase<UserInfoData>.instance.self.uid.ToString();

        Debug.Log("uid" + uid);
        form.AddField("type", type);
        form.AddField("fetchnum", fetchnum.ToString());
        form.AddField("srcuid", uid);
        if (pcChessBookManager.clicktype == ClickType.myzhannei)
        {
            form.AddField("dstuid", uid);
        }
        

        RalmevelLog.ShowLog(url + "?type=" + type + "&fetchnum=" + fetchnum + "&srcuid=" + uid + "&dstuid" + uid);
		
		Log.Info("gameuin="+PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).playerUin.ToString());
        if (pcChessBookManager.pcChessBookList != null && pcChessBookManager.pcChessBookList.Count > 0)
        {
            lastCode = pcChessBookManager.pcChessBookList[pcChessBookManager.pcChessBookList.Count - 1]._id.ToString();
            form.AddField("lastCode", lastCode);
            iscontinue = true;

        }

        Dictionary<string, string> headers = new Dictionary<string, string>();
        string newValue = form.headers["Content-Type"] as string;
        newValue = newValue.Replace("\"", string.Empty);
        headers["Content-Type"] = newValue;
        headers["referer"] = "http://www.qq.com";
        WWW chess = new WWW(url, form.data, headers);

        // The WWW request already started when it was constructed; this one-second wait only
        // delays handling of the reply.
        yield return new WaitForSeconds(1f);
        yield return chess;
        if (chess.error == null)
        {
            string chesslistStr = System.Text.Encoding.UTF8.GetString(chess.bytes);
            Log.Info("chesslist str=" + chesslistStr);

            Dictionary<string, object> jsonobjs = Json.Deserialize(chesslistStr) as Dictionary<string, object>;
            int reslut = CGIMaker.GetJsonInt(jsonobjs, "result");
            if (reslut == 0)
            {
              
                List<object> list = CGIMaker.GetJsonList(jsonobjs, "chesslist");
              
                for (int i = 0; i < list.Count; i++)
                {
                    Dictionary<string, object> ItemData = list[i] as Dictionary<string, object>;
                    PCChessBook pcChessBook = new PCChessBook();
                    
	
                    ChangeChees(ItemData, pcChessBook);
					
                        //生成chessbook
                        if (SingletonBase<PCChessBookManager>.instance.FindChessbookByid(pcChessBook._id) == null)
                        {
                            SingletonBase<PCChessBookManager>.instance.pcChessBookList.Add(pcChessBook);
                        }
					 	   
                     }
				          
                Log.Info("PCChessBookManager.instance.pcChessBookListCount==" + SingletonBase<PCChessBookManager>.instance.pcChessBookList.Count);

                ShowChessList(isninit, iscontinue);
            }
            else
            {
                Log.Info("reslut error==" + reslut + "    resultstr==" + CGIMaker.GetJsonInt(jsonobjs, "resultstr"));
            }

        }
        else
        {
            Log.Info("chess erro==" + chess.error);
        }
    }

    /// <summary>
    /// Runs one second after the empty-list message and switches to the person1 list.
    /// </summary>
    IEnumerator ShowPersonBishai()
    {
        yield return new WaitForSeconds(1);
        ClickPersonBishai(null);
    }

    /// <summary>
    /// Draws the record list. person1 and person2 read otherChessBookList; every other type reads
    /// pcChessBookList. An empty list shows a message instead; for person2 the view then moves on
    /// to the person1 list by itself.
    /// </summary>
    void ShowChessList(bool needInit, bool iscontinue = false)
    {
       	RalmevelLog.ShowLog("needInit" + needInit);
        int pcListCount = 0;
        if (pcChessBookManager.clicktype == ClickType.person1 || pcChessBookManager.clicktype == ClickType.person2)
        {
            pcListCount = pcChessBookManager.otherChessBookList.Count;
        }
        else
        {
            pcListCount = pcChessBookManager.pcChessBookList.Count;
        }
		
		Log.Info("pcListCount1=="+pcListCount);
        if (pcListCount <= 0)
        {
            if (pcChessBookManager.clicktype == ClickType.person2)
            {
                BaseBox.Destroy();
                MessageBox.ShowBox(gameObject, "提示", "站内还没有棋谱!正在为你跳转 比赛棋谱...", null, BaseBox.EnumBoxType.OK);
                StartCoroutine(ShowPersonBishai());
            }
            else
            {
                BaseBox.Destroy();
                RalmevelLog.ShowLog("1205 还没有棋谱哦");
                MessageBox.ShowBox(gameObject, "提示", "还没有棋谱哦！", null, BaseBox.EnumBoxType.OK); 
         

            }
         
		return;

        }

        // The category scroll is reset before the record list replaces it on screen.
        InitDaquan();




        BaseBox.Destroy();
        if (SearchPanel.activeSelf)
        {
            ContentRoot.SetActive(true);
            ChessContent.gameObject.SetActive(true);

            SearchPanel.SetActive(false);


        }

        // The record grid starts at y 290 for every rebuild.
        ChessContent.transform.localPosition = new Vector3(0, 290f);
        if (pcChessBookManager.clicktype == ClickType.person1 || pcChessBookManager.clicktype == ClickType.person2)
        {
            pcChessBookManager.serchType = SerchType.Null;

        }

        if (TitleDic.ContainsKey(pcChessBookManager.clicktype))
        {
            TitleLable.text = TitleDic[pcChessBookManager.clicktype];

        }
        // allnext and ainext replace the fixed title with the category key stored by
        // GetQipudaquanList.
        if (pcChessBookManager.clicktype == ClickType.ainext || pcChessBookManager.clicktype == ClickType.allnext)
        {
            TitleLable.text = pcChessBookManager.Title;
        }

        DaquanContent.gameObject.SetActive(false);

       
        BtnParent.SetActive(false);
        ChessContent.gameObject.SetActive(true);
        
        ChessContent.itemSize = 116;
        GameObject item = Resources.Load("Prefabs/myCollect") as GameObject;
        Log.Info("pcListCount==" + pcListCount);
		ChessContent.onInitializeItem = SearchChessBookUpdateItemData;

        // At most 8 row objects are created and recycled for any count. With 30 records, the 8
        // rows are reused as the list scrolls. The range -(count-1) to 0 gives the negative
        // realindex values the row callback turns back with Abs.
        ChessContent.FriendCustommChildren(pcListCount, 8 , item, -(pcListCount - 1), 0);

        // A continued fetch leaves the scroll position and rows as they are. A fresh list either
        // goes to the top (needInit) or moves by the saved y.
        if (!iscontinue)
        {
            Log.Warning("iscontinue=" + iscontinue);
            if (needInit)
            {
                Vector2 vector = Vector2.zero;
                if (ScrollView.panel != null)
                {
                    ScrollView.transform.localPosition = vector;
                    ScrollView.panel.clipOffset = -vector;
                }
            }
            else
            {
                var sss = pcChessBookManager.PcScrollPosY;


                Vector2 vector = new Vector2(0, sss);
                if (ScrollView.panel != null)
                {
                    ScrollView.MoveRelative(vector);
                }

            }
            UpdateChessItems();
            // Runs the same placement again on the next frame.
            StartCoroutine(UpdateCheesItem());
        }
       
	}
	
	IEnumerator UpdateCheesItem(){

		yield return 0;
        UpdateChessItems();
		
	}

    /// <summary>
    /// Places each pooled row at the list row it should show for the current scroll. With t = |y| /
    /// 116 and N rows, child i takes the row in [t, t+N) that equals i modulo N. Example: N = 8 and
    /// y = 580 give t = 5, coefficient 1 and remainder 5. Children 0–4 take rows 8–12 and children
    /// 5–7 take rows 5–7. Only rows below the list count are refilled.
    /// </summary>
    void UpdateChessItems()
    {
       
        float scrollposy = Mathf.Abs(ScrollView.transform.localPosition.y);


      

        int tmpRelIndex = (int)(scrollposy / 116);

        int childrencount = ChessContent.mChildren.Count;
        for (int i = 0; i < childrencount; i++)
        {
            int coefficient = (tmpRelIndex + childrencount) / childrencount;
            int remainder = (tmpRelIndex + childrencount) % childrencount;
            int newIndex = 0;
            if (i < remainder)
            {
                newIndex = coefficient * childrencount + i;

            }
            else
            {
                newIndex = (coefficient - 1) * childrencount + i;
            }

            ChessContent.mChildren[i].localPosition = new Vector3(0, -newIndex * 116);

            List<PCChessBook> listchessbook = new List<PCChessBook>();
            if (pcChessBookManager.clicktype == ClickType.person1 || pcChessBookManager.clicktype == ClickType.person2)
            {
                listchessbook = (List<PCChessBook>)pcChessBookManager.otherChessBookList;
            }
            else
            {
                listchessbook = (List<PCChessBook>)pcChessBookManager.pcChessBookList;
            }

            int listCount = listchessbook.Count;
            if (newIndex < listCount)
            {
                GameObject go = ChessContent.mChildren[i].gameObject;
                PCChessBookItem chessBookItem = go.GetComponent<PCChessBookItem>();
                if (chessBookItem == null)
                {
                    chessBookItem = go.AddComponent<PCChessBookItem>();
                }
                chessBookItem.OnShowPCChessBookInfo(listchessbook[newIndex],string.Empty);

            }

            ChessContent.mChildren[i].gameObject.SetActive(true);
        }
    }

    void UpdateScroll()
    {
    }


    /// <summary>
    /// Both PC types put the view at y 15 with a clip offset of (0, 40); the Mobile type puts both
    /// at zero. The clip offset is applied to LiveChessScroll's panel, and the method returns early
    /// when that scroll has no panel.
    /// </summary>
    void RestScrollViewPos(UIScrollView scrollView,ChessBookType type)
    {

        if (type == ChessBookType.PC_LiveChess || type == ChessBookType.PC_Professional)
        {
            scrollView.ResetPosition();
            scrollView.transform.localPosition = new Vector3(0, 15, 0);
            if (LiveChessScroll.panel == null) return;
            LiveChessScroll.GetComponent<UIPanel>().clipOffset = new Vector2(0, 40);
        }
        else if (type == ChessBookType.Mobile)
        {
            scrollView.ResetPosition();
            scrollView.transform.localPosition = new Vector3(0, 0, 0);
			if(LiveChessScroll.panel == null) return;
            LiveChessScroll.GetComponent<UIPanel>().clipOffset = new Vector2(0, 0);
        }
    }

    void ScrollViewItemSetActive(FriendWrapContent content)
    {
        for (int i = 0; i < content.mChildren.Count; i++)
        {
            content.mChildren[i].gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Records the professional tab as the last one used, so initChessBook restores it, and starts
    /// the full search for that type.
    /// </summary>
    public void OnZhiyeqipuButtonClick()
    {
        //棋谱类型
        SingletonBase<AppData>.instance.SetLastClickTab(ChessBookType.PC_Professional);

	    chessbookType = ChessBookType.PC_Professional;
        SearchAllChessEvent();
    }

    /// <summary>
    /// Resets the favourite list and sets MyChessListInitState so MyGetInfo clears the old grid. It
    /// requests the first STEPNUM favourites, swaps in the favourite drag handler, and shows the
    /// favourite scroll in place of the recent one.
    /// </summary>
    public void OnWodeShoucangButtonClick()
    {
      	
        SingletonBase<AppData>.instance.SetLastClickTab(ChessBookType.Favourate);

        setTabSelected(3);

        MyChessTip.SetActive(true);
        UserNameInput.value = string.Empty;

        
        // The favourite flag in AppData is cleared before the query; the add and cancel responses
        // set it back to true.
        SingletonBase<AppData>.instance.SetFavoriteChessbook(false);
        SingletonBase<ChessBookManage>.instance.GetFaverateList().Reset();
        MyChessListInitState = true;

        MessageBox.ShowRing(gameObject, "TimerMum", 10, BaseBox.EnumBoxType.Ring, OnRing);
        this.dispatcher.Dispatch(ChessBookListViewEvent.QueryFavoriteChessReqViewEnvet,
            new StViewQueryChess(0, ChessBookManage.STEPNUM));
        userName = string.Empty;
        MyChessScroll.onDragFinished -= OnMyChessBook;
        RecentChessScroll.onDragFinished -= SearchScrollMonitor;
        RecentChessScroll.onDragFinished -= OnRecentChessBook;
        MyChessScroll.onDragFinished += OnMyChessBook;

        transform.FindChild("BG/ChessBookList/jinqiduijuScroll").gameObject.SetActive(false);
        transform.FindChild("BG/ChessBookList/myCollectScroll").gameObject.SetActive(true);

        flushRankMyChessGrid();
	    chessbookType = ChessBookType.Mobile;
    }

    private void setTabSelected(int index)
    {
    }
    /// <summary>
    /// Ignores an empty query. Getsearch reads the input before its first yield, which runs inside
    /// StartCoroutine, so it gets the typed text. The old results are hidden and cleared while the
    /// reply is pending.
    /// </summary>
    public void OnSubmitSearchChessBook()
    {
        if (string.IsNullOrEmpty(UserNameInput.value))
        {
            return;
        }

              string cgiroot = GameUrlConfigManager.GetInstance().CGI_QPRootUrl;
              string url = cgiroot+"/cgi-bin/CommonMobileCGI/VELSATIASearchChess";
       

		MessageBox.ShowRing(gameObject, "TimerMum", 5, BaseBox.EnumBoxType.Ring,OnRing);
     
		StartCoroutine(Getsearch(url));

       
        playerGo.SetActive(false);
        chessGo.SetActive(false);
        serchScrollLable.gameObject.SetActive(false);
        if (SerchScrollView.panel != null)
        {
            SerchScrollView.transform.localPosition = new Vector3(0, -440);
            SerchScrollView.panel.clipOffset = Vector2.zero;
        }
        SerchContent.gameObject.SetActive(false);
        ClearGrid(SerchContent);
    }

    /// <summary>
    /// Opens the info panel for the typed search text, not for the name shown in the row.
    /// </summary>
    void ClickSerchPlayer(GameObject go)
    {
       
        SingletonBase<UserInfoData>.instance.ShowUserInfoPanel(UserNameInput.value, dstEnum.name);
    }

    /// <summary>
    /// Posts the search text. On result 0 it previews up to 3 players and 3 records, and shows the
    /// "more" buttons when the totals playernum or chessnum exceed 3. An error, a non-zero result,
    /// or no players and no records all end in SerchNull.
    /// </summary>
    IEnumerator Getsearch(string url)
    {
        WWWForm form = new WWWForm();
        string uid = SingletonBase<UserInfoData>.instance.self.uid.ToString();
        form.AddField("srcuid",uid);

		form.AddField("searchkey", UserNameInput.value);
		Dictionary<string, string> headers = new Dictionary<string, string>();
        string newValue = form.headers["Content-Type"] as string;
        newValue = newValue.Replace("\"", string.Empty);
        headers["Content-Type"] = newValue;
        headers["referer"] = "http://www.qq.com";
        RalmevelLog.ShowLog("Getsearch url=" + url + "?" + System.Text.Encoding.UTF8.GetString(form.data));
        WWW www = new WWW(url, form.data, headers);
        yield return www;
        if (string.IsNullOrEmpty(www.error))
        {

            string listStr = System.Text.Encoding.UTF8.GetString(www.bytes);
            Log.Info("Getsearch chesslist str=" + listStr);

            Dictionary<string, object> jsonobjs = Json.Deserialize(listStr) as Dictionary<string, object>;

            int reslut = CGIMaker.GetJsonInt(jsonobjs, "result");
            if (reslut == 0)
            {
				BaseBox.Destroy();
                serchScrollLable.gameObject.SetActive(false);
                SerchScrollView.ResetPosition();
                SerchContent.gameObject.SetActive(false);

                Players = CGIMaker.GetJsonList(jsonobjs, "playerlist");
                List<object> chesslist = CGIMaker.GetJsonList(jsonobjs, "chesslist");
                int chescount = CGIMaker.GetJsonInt(jsonobjs, "chessnum");
                int playercount = CGIMaker.GetJsonInt(jsonobjs, "playernum");
                playerGo.SetActive(Players.Count>0);
                chessGo.SetActive(chesslist.Count > 0);
                playermore.SetActive(playercount > 3);
                chessmore.SetActive(chescount > 3);
                UIEventListener.Get(playermore).onClick = Clickmore;
                UIEventListener.Get(chessmore).onClick = Clickmore;

                if (Players.Count > 0)
                {
                    for (int i = 0; i < Players.Count; i++)
                    {
                        if (i < 3)
                        {
                            Dictionary<string, object> ItemData = Players[i] as Dictionary<string, object>;
                            Transform trans;
                            // Row 0 reuses the template itself and is the only row that gets the
                            // click handler. The uid and client type of the first player are
                            // stored at the same time.
                            if (i == 0)
                            {
                                trans = Player.transform;
                                if (listplayer.Count == 0)
                                {
                                    listplayer.Add(trans.gameObject);
                                }

                                serchuid = CGIMaker.GetJsonInt(ItemData, "uid");
                                clientType = CGIMaker.GetJsonInt(ItemData, "clienttype");
                                UIEventListener.Get(trans.gameObject).onClick = ClickSerchPlayer;



                            }
                            else if (listplayer.Count > i)
                            {
                                trans = listplayer[i].transform;
                            }
                            else
                            {

                                GameObject go = Instantiate(Player, Vector3.zero, Quaternion.identity) as GameObject;
                                trans = go.transform;
                                trans.SetParent(Player.transform.parent);
                                trans.localScale = Vector3.one;
                                listplayer.Add(go);
                            }


                            trans.localScale = Vector3.one;
                            // Player rows are 80 units apart: 0, -80, -160.
                            trans.localPosition = new Vector3(0, -i * 80);
                            UILabel nameLabel = trans.Find("Label").GetComponent<UILabel>();
                            nameLabel.text = CGIMaker.GetJsonString(ItemData, "username");
                            // Falls back to the English name when the username is empty.
                            if (String.IsNullOrEmpty(nameLabel.text))
                            {
                                nameLabel.text = CGIMaker.GetJsonString(ItemData, "englishname");
                            }

                        }
                    }
                }

                for (int i = 0; i < listplayer.Count; i++)
                {
                    // Pooled rows past the current player count are hidden; with 1 player, rows 1
                    // and 2 are hidden.
                    listplayer[i].SetActive(i < Players.Count);
                }

                if (chesslist.Count > 0)
                {
                    int playercout = Players.Count;
                    float y = 0;

                    // Moves the record block below the player block: 0, 1, 2 or 3 players give
                    // offsets of 0, 140, 220 or 360.
                    if (playercout == 0)
                    {
                        y = 0;
                    }
                    else if (playercout == 1)
                    {
                        y = 140;
                    }
                    else if (playercout == 2)
                    {
                        y = 220;
                    }
                    else if (playercout == 3)
                    {
                        y = 360;
                    }
                    chessGo.transform.localPosition = new Vector3(0, -y);
                    for (int i = 0; i < chesslist.Count; i++)
                    {
                        Dictionary<string, object> ItemData = chesslist[i] as Dictionary<string, object>;
                        PCChessBook book = new PCChessBook();
                        ChangeChees(ItemData, book);
                        // Every returned record is added to serchChessBookList, not just the three
                        // shown. The list is not cleared here; Clickmore and BackClick clear it.
                        pcChessBookManager.serchChessBookList.Add(book);
                        if (i < 3)
                        {
                            Transform tans;
                            if (i == 0)
                            {
                                tans = chess.transform;
                            }
                            else if (listit.Count > i)
                            {
                                tans = listit[i].transform;
                            }
                            else
                            {
                                GameObject go = Instantiate(chess, Vector3.zero, Quaternion.identity) as GameObject;
                                tans = go.transform;

                            }
                            PCChessBookItem it = tans.GetComponent<PCChessBookItem>();
                            tans.SetParent(chessGo.transform);
                            tans.localScale = Vector3.one;
                            // Record rows start 140 below the block and are 120 apart, so row 2
                            // sits at -380.
                            tans.localPosition = new Vector3(0, -i * 120 - 140);
                            if (it == null)
                            {
                                it = tans.gameObject.AddComponent<PCChessBookItem>();
                            }
                            if (listit.Count <= i)
                            {
                                listit.Add(it);
                            }
                            it.OnShowPCChessBookInfo(book, string.Empty);

                        }
                    }
                }


                // Hides pooled record rows whose index is at or beyond the reported total
                // chessnum.
                for (int i = 0; i < listit.Count; i++)
                {
                    if (i >= chescount)
                    {
                        listit[i].gameObject.SetActive(false);
                    }
                }

                if (chesslist.Count == 0 && Players.Count == 0)
                {
                    SerchNull();
                }


            }
            else
            {
                Log.Info("reslut error=" + reslut);
                SerchNull();
            }
        }
        else
        {
            Log.Info("www  error =" + www.error);
            SerchNull();
        }

    }

    /// <summary>
    /// Shows the no-results message, clears the input, and leaves the search panel open and empty
    /// over the hidden list.
    /// </summary>
    void SerchNull()
    {
        MessageBox.ShowBox(gameObject, "提示", "没有查询到任何内容！", null, BaseBox.EnumBoxType.OK);
        UserNameInput.value = string.Empty;
        ContentRoot.SetActive(false);
        ChessContent.gameObject.SetActive(false);

        SearchPanel.SetActive(true);

        playerGo.SetActive(false);
        chessGo.SetActive(false);
    }

    /// <summary>
    /// Tells which "more" button was pressed from its grandparent's name. For players, the full
    /// cached player list goes into the search grid with 75-unit rows and 12 recycled children. For
    /// records, the result list is cleared and the full list is fetched.
    /// </summary>
    void Clickmore(GameObject go)
    {
        int itemsiz = 9;
        int datacount = 0;
        GameObject item = null;
        if (go.transform.parent.parent.name == "players")
        {

            playerGo.SetActive(false);
            chessGo.SetActive(false);
            serchScrollLable.gameObject.SetActive(true);
            serchScrollLable.text = go.transform.parent.parent.Find("Label").GetComponent<UILabel>().text;
            SerchContent.gameObject.SetActive(true);
            SerchContent.itemSize = 75;
            itemsiz = 12;
            SerchContent.onInitializeItem = SearchUpdateItemData;
            datacount = Players.Count;
            item = Player;
            SerchContent.transform.localPosition = new Vector3(0, 360);

            SerchContent.FriendCustommChildren(datacount, itemsiz, item, -(datacount - 1), 0);

           
        }

        if (go.transform.parent.parent.name == "chess")
        {
            SingletonBase<PCChessBookManager>.instance.serchChessBookList.Clear();
            StartCoroutine(GetSerchChess());
        }




    }

    /// <summary>
    /// Posts type 5 with the search text. It fills serchChessBookList with every returned record,
    /// without an id check, and shows them in the search grid with 116-unit rows, 8 recycled
    /// children and the SearchUpdateItem callback.
    /// </summary>
    IEnumerator GetSerchChess()
    {
        string cgiroot = GameUrlConfigManager.GetInstance().CGI_QPRootUrl;
        string root = cgiroot + "/cgi-bin/CommonMobileCGI/VELSATIAFetchChessList";
        WWWForm form = new WWWForm();
        string uid = SingletonBase<UserInfoData>.instance.self.uid.ToString();
        form.AddField("srcuid", uid);
        form.AddField("type", 5);
        form.AddField("searchkey", UserNameInput.value);


        Dictionary<string, string> headers = new Dictionary<string, string>();
        string newValue = form.headers["Content-Type"] as string;
        newValue = newValue.Replace("\"", string.Empty);
        headers["Content-Type"] = newValue;
        headers["referer"] = "http://www.qq.com";
        Log.Info("GetSerchChess url=" + root + "?" + System.Text.Encoding.UTF8.GetString(form.data));
        WWW www = new WWW(root, form.data, headers);
        yield return www;
        if (www.error == null)
        {

            string str = System.Text.Encoding.UTF8.GetString(www.bytes);
            Log.Info("chesslist str=" + str);

            Dictionary<string, object> jsonobjs = Json.Deserialize(str) as Dictionary<string, object>;

            int reslut = CGIMaker.GetJsonInt(jsonobjs, "result");
            if (reslut == 0)
            {
                List<object> list = CGIMaker.GetJsonList(jsonobjs, "chesslist");

                for (int i = 0; i < list.Count; i++)
                {
                    Dictionary<string, object> ItemData = list[i] as Dictionary<string, object>;
                    PCChessBook pcChessBook = new PCChessBook();

                    ChangeChees(ItemData, pcChessBook);

                    SingletonBase<PCChessBookManager>.instance.serchChessBookList.Add(pcChessBook);

                }
                Log.Info("PCChessBookManager.instance.pcChessBookListCount==" + SingletonBase<PCChessBookManager>.instance.pcChessBookList.Count);



                playerGo.SetActive(false);
                chessGo.SetActive(false);
                serchScrollLable.gameObject.SetActive(true);
                serchScrollLable.text = "大赛直播棋谱";
                SerchScrollView.ResetPosition();
                SerchContent.gameObject.SetActive(true);
                SerchContent.itemSize = 116;
                SerchContent.onInitializeItem = SearchUpdateItem;
                int listcout = SingletonBase<PCChessBookManager>.instance.serchChessBookList.Count;
                GameObject item = chess; ;
                SerchContent.transform.localPosition = new Vector3(0, 290f);
                SerchContent.FriendCustommChildren(listcout, 8, item, -(listcout - 1), 0);
            }
            else
            {

                Log.Info("GetQipudaquanList reslut=" + reslut);
            }
        }
    }

    /// <summary>
    /// Writes the username of player |realindex| into the recycled row; indices past the list are
    /// left alone.
    /// </summary>
    void SearchUpdateItemData(GameObject go, int index, int realindex)
    {

        int relindex = Math.Abs(realindex);
        Log.Info(relindex.ToString());
        if (relindex < Players.Count)
        {
            Dictionary<string, object> ItemData = Players[relindex] as Dictionary<string, object>;
            go.transform.Find("Label").GetComponent<UILabel>().text = CGIMaker.GetJsonString(ItemData, "username");
        }
    }

    public void CancelSearchPanel()
    {
        ContentRoot.SetActive(true);
		ChessContent.gameObject.SetActive(true);
        SearchPanel.SetActive(false);
    }

	/// <summary>
	/// Opens the search panel over the list and clears the previous results. Destroying the
	/// SpringPanel stops a running spring animation from moving the record list while it is hidden.
	/// serchType is set so BackClick knows to close the panel; a GuanZhanSerch value is kept so
	/// Back returns to the live list.
	/// </summary>
	public void SearchChessBtnClick()
	{
        ContentRoot.SetActive(false);
        ChessContent.gameObject.SetActive(false);
		SearchPanel.SetActive(true); 
        ClearSerchInfo();
        SpringPanel springPanel = ScrollView.GetComponent<SpringPanel>();
        if (springPanel != null)
        {
            Destroy(springPanel);
        }
        ChessContent.gameObject.SetActive(false);
	    UICamera.selectedObject = UserNameInput.gameObject;

	    if (pcChessBookManager.serchType != SerchType.GuanZhanSerch)
	    {
	        pcChessBookManager.serchType = SerchType.QipuSerch;
	    }
        
	}

    /// <summary>
    /// Puts the search scroll back at y -440 with zero clip offset and destroys the old result
    /// rows.
    /// </summary>
    void ClearSerchInfo()
    {
        UserNameInput.value = string.Empty;
        playerGo.SetActive(false);
        chessGo.SetActive(false);
        serchScrollLable.gameObject.SetActive(false);
        if (SerchScrollView.panel != null)
        {
            SerchScrollView.transform.localPosition = new Vector3(0, -440);
            SerchScrollView.panel.clipOffset = Vector2.zero;
        }
        SerchContent.gameObject.SetActive(false);
        ClearGrid(SerchContent);
    }

    void ClearGrid(FriendWrapContent Content)
    {
        Content.DestroyChild();
    }

    /// <summary>
    /// uid 0 means no such player: the InterOverTime timer is cancelled and a message is shown.
    /// Otherwise the info is copied into the player in view seat 1. Client type 0 sums wins and
    /// losses over the three modes; other types use won and lost plus the platform album as the
    /// head picture.
    /// </summary>
    public void ShowPCPersonInfo(IEvent evt)
    {
        MsgCGIChessPlayerInfo info = (MsgCGIChessPlayerInfo)evt.data;
        if (info.uid == 0)
        {
            CancelInvoke("InterOverTime");
            MessageBox.ShowBox(gameObject, "提示", "无此用户", null, BaseBox.EnumBoxType.OK);
            return;
        }
        PlayerDataVO tmpinfo = PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(1);
        tmpinfo.playerUin =(uint) info.uid;
        tmpinfo.gender =(byte) info.gender;
        tmpinfo.nickName = info.nickname;
        tmpinfo.userName =  info.surename;
        tmpinfo.nGrade = info.grade;
        tmpinfo.suregrade = info.suregrade;
        tmpinfo.nWin = info.promotion_won + info.friend_won + info.match_won;
        tmpinfo.nLose = info.promotion_lost + info.friend_lost + info.match_lost;
        tmpinfo.occupation = info.occupation;
        if (info.clienttype == 0)
        {
            // An avatarid of -1 or lower means a custom head URL built from the uin and md5. Any
            // other id is padded to two digits, so 7 becomes "07".
            if (info.avatarid <= -1)
            {
                tmpinfo.headPicUrl = string.Format(ShowTypeManager.GetInstance().m_PCCustomHeaderUrl, (tmpinfo.playerUin + "/" + info.avatar_md5));
            }
            else
            {
                string headId = string.Format("{0:D2}", info.avatarid);
                tmpinfo.headPicUrl = string.Format(ShowTypeManager.GetInstance().m_PCDefaultHeaderUrl, headId);
            }
        }
        else
        {
            tmpinfo.headPicUrl = info.platalbum;
            tmpinfo.nWin = info.won;
            tmpinfo.nLose = info.lost;
        }

        // The win rate is rounded to two places through a string: 3 wins and 4 losses give 0.428…,
        // then "0.43", then 0.43. With no games, nWinRate keeps its old value.
        if ((tmpinfo.nWin + tmpinfo.nLose) != 0)
        {
            tmpinfo.nWinRate = float.Parse(((float)tmpinfo.nWin / (float)(tmpinfo.nWin + tmpinfo.nLose)).ToString("0.00"));
        }
        UIHelper.GetRecentPerf(info.last_perf, ref tmpinfo.szRecent);
        UIHelper.GetCurrentGradeConditon(info.grade, UIHelper.GetRecentWin(info.last_perf), UIHelper.GetRecentLost(info.last_perf), info.last_perf, ref tmpinfo.nCondition, info.occupation);
        tmpinfo.mark = info.mark;
        Invoke("ShowInfoDelay", 0.1f);

    }



    void ShowInfoDelay()
    {
    }

    /// <summary>
    /// Cancels the pending ShowInfoDelay and reports the timeout.
    /// </summary>
    void InterOverTime()
    {
        CancelInvoke("ShowInfoDelay");
        MessageBox.ShowBox(gameObject, "提示", "网络连接超时，请重试", null, BaseBox.EnumBoxType.OK
		);
    }

    /// <summary>
    /// Clears otherChessBookList so GetOtherChess sends no continuation id, sets the throttle,
    /// shows the person toggles, and fetches the first page.
    /// </summary>
    public void SearchChessEvent()
    {
        pcChessBookManager.otherChessBookList.Clear();
        MessageBox.ShowRing(gameObject, "TimerMum", 5, BaseBox.EnumBoxType.Ring, OnRing);
        string cgiroot = GameUrlConfigManager.GetInstance().CGI_QPRootUrl;
        string url = cgiroot + "/cgi-bin/CommonMobileCGI/VELSATIAFetchChessList";
        cantcontinue = true;
        ShowPersonChess();
        StartCoroutine(GetOtherChess(url,true,false));
    }

    /// <summary>
    /// Hides the categories and tabs and shows both person toggles. The toggle that matches the
    /// current clicktype gets the "juanzhouwzbg" sprite and the other gets "changtai".
    /// </summary>
    void ShowPersonChess()
    {
        DaquanContent.gameObject.SetActive(false);
       
        BtnParent.SetActive(false);

        PersonZhannei.gameObject.SetActive(true);
        PersonBishai.gameObject.SetActive(true);

        PersonBishai.spriteName = pcChessBookManager.clicktype != ClickType.person1 ? "changtai" : "juanzhouwzbg";
        PersonZhannei.spriteName = pcChessBookManager.clicktype != ClickType.person2 ? "changtai" : "juanzhouwzbg";
    }



    /// <summary>
    /// Runs after a drag on the favourite list. When the constrain offset at the lower bound is at
    /// most 1 and the grid holds fewer rows than the reported total, it asks for the next STEPNUM
    /// favourites after startidx.
    /// </summary>
    void OnMyChessBook()
    {
        MyChessScroll.UpdateScrollbars(true);
        Vector3 constraintOffset = MyChessScroll.panel.CalculateConstrainOffset(MyChessScroll.bounds.min, MyChessScroll.bounds.min);
        int allcount = SingletonBase<ChessBookManage>.instance.GetFaverateList().GetbookListCount();
        if (constraintOffset.y <= 1f && MyChessGrid.transform.childCount < SingletonBase<ChessBookManage>.instance.GetFaverateList().total)
        {
            MessageBox.ShowRing(gameObject, "TimerMum", 5, BaseBox.EnumBoxType.Ring, OnRing);
            this.dispatcher.Dispatch(ChessBookListViewEvent.QueryFavoriteChessReqViewEnvet,
                new StViewQueryChess(SingletonBase<ChessBookManage>.instance.GetFaverateList().startidx + ChessBookManage.STEPNUM, ChessBookManage.STEPNUM));
        }
    } 

    /// <summary>
    /// Closes the ring. On success it builds the recent grid and shows the tip only when the list
    /// is empty. On failure it raises the recent-record flag and shows the server text or the code.
    /// Either way, dragging is enabled only when the grid has 7 or more children.
    /// </summary>
    public void OnQueryPlayerChessRspCmd(IEvent evt)
    {
		T2UMsgQueryPlayerChessRsp rSData = (T2UMsgQueryPlayerChessRsp)evt.data;
        BaseBox.Destroy();
        if (rSData.iResultID == 0)
        {
            OnRecentChessBookCreate();
         	if (SingletonBase<ChessBookManage>.instance.GetChessBook().GetbookListCount() <= 0)
            {
                recordTip.SetActive(true);	
            }
			else
			{
			  	recordTip.SetActive(false);
			}
        }
        else
        {
            AppData.instance.SetRecentChessbook(true);
            if (rSData.nDescLen > 0)
            {
                MessageBox.ShowBox(gameObject, "提示", rSData.szDesc, null, BaseBox.EnumBoxType.OK);
            }
			else
 			{
               MessageBox.ShowBox(gameObject, "提示", "系统错误("+ rSData.iResultID + "）", null, BaseBox.EnumBoxType.OK);
             }



        }

        if (RecentChessContent.transform.childCount < 7) 
		{
			RecentChessScroll.GetComponent<UIScrollView> ().enabled = false;
		} else {
			RecentChessScroll.GetComponent<UIScrollView> ().enabled = true;
		}
    }

    /// <summary>
    /// Closes the ring. On success it adds the new favourite rows and reports an empty list;
    /// otherwise it shows the server text, or the result code when there is no text.
    /// </summary>
    public void OnQueryFavoriteChessRspCmd(IEvent evt)
    {
   
        T2UMsgQueryFavoriteChessRsp rSData = (T2UMsgQueryFavoriteChessRsp)evt.data;
        BaseBox.Destroy();
        if (rSData.iResultID == 0)
        {
            MyGetInfo();
		    if (SingletonBase<ChessBookManage>.instance.GetFaverateList().GetbookListCount() <= 0)
            {
					MessageBox.ShowBox(gameObject, "提示", "您还没有收藏棋谱哦！", null, BaseBox.EnumBoxType.OK);
             }
        }
        else if (rSData.nDescLen > 0)
        {
            MessageBox.ShowBox(gameObject, "提示", rSData.szDesc, null, BaseBox.EnumBoxType.OK);
        }
		else
 		{
            MessageBox.ShowBox(gameObject, "提示", "系统错误("+ rSData.iResultID +"）", null, BaseBox.EnumBoxType.OK);
        }
    }

    /// <summary>
    /// Raises the favourite flag before the result is checked. On success, when a recent row was
    /// recorded, it marks the record in ChessBookManage and on the row's view, and shows the row's
    /// star.
    /// </summary>
    public void OnAddFavoriteChessRspCmd(IEvent evt)
    {
        T2UMsgAddFavoriteChessRsp rSData = (T2UMsgAddFavoriteChessRsp)evt.data;
        BaseBox.Destroy();
        AppData.instance.SetFavoriteChessbook(true);
        if (rSData.iResultID == 0)
        {
			if(chessId != null)
			{
		        ulong deleteID = chessId.transform.parent.parent.parent.GetComponent<RecenChessbookView>().ChessID;
		        SingletonBase<ChessBookManage>.instance.GetChessBook().SetFavoriteFlag(deleteID);
		        chessId.transform.parent.parent.parent.GetComponent<RecenChessbookView>().chessTitle.iFavoriteFlag = 1;
		        chessId.transform.FindChild("star").gameObject.SetActive(true);
			}
        }
        else if (rSData.nDescLen > 0)
        {
            MessageBox.ShowBox(gameObject, "提示", rSData.szDesc, null, BaseBox.EnumBoxType.OK);
        }
		else
		{
		    MessageBox.ShowBox(gameObject, "提示", "系统错误("+ rSData.iResultID +"）", null, BaseBox.EnumBoxType.OK);
        }
    }

    /// <summary>
    /// On success it updates the record's flag, finds the recent-grid row with OperateChessID (the
    /// last match), clears its flag and hides its star. It then drops the id from the favourite
    /// list, lowering total and startidx only while they are above 0.
    /// </summary>
    public void OnCancelFavoriteChessRspCmd(IEvent evt)
    {
        T2UMsgCancelFavoriteChessRsp rSData = (T2UMsgCancelFavoriteChessRsp)evt.data;
        BaseBox.Destroy();

        
        if (rSData.iResultID == 0)
        {
            SingletonBase<ChessBookManage>.instance.GetChessBook().SetFavoriteFlag(OperateChessID);
			Transform chessbookGo=null;
            Transform tran = transform.FindChild("BG/ChessBookList/jinqiduijuScroll/Grid");
            for (int i = 0; i < tran.childCount; i++)
            {
               
                if (OperateChessID == tran.GetChild(i).GetComponent<RecenChessbookView>().ChessID)
                { 
                  chessbookGo= tran.GetChild(i); 

                }
            }


            if (chessbookGo != null)
            {
                chessbookGo.GetComponent<RecenChessbookView>().chessTitle.iFavoriteFlag = 0;
                chessbookGo.transform.FindChild("changci/color/starBG").GetChild(0).gameObject.SetActive(false);
            }
            
            SingletonBase<ChessBookManage>.instance.GetFaverateList().DelChessbookID(OperateChessID);
	    	if (SingletonBase<ChessBookManage>.instance.GetFaverateList().total > 0) {
	       		SingletonBase<ChessBookManage>.instance.GetFaverateList().total--;
	   		}
	   		if (SingletonBase<ChessBookManage>.instance.GetFaverateList().startidx > 0) {
	       		SingletonBase<ChessBookManage>.instance.GetFaverateList().startidx--;
	   		}

		    
            // A cancel made from the favourite grid destroys that row and re-lays out the grid.
            // Otherwise only the favourite flag is raised.
            if (FavoriteId != null)
            {
                Destroy(FavoriteId.transform.parent.gameObject);
                flushRankMyChessGrid();
            }
            else
            {
                AppData.instance.SetFavoriteChessbook(true);
            }
		}
	    else
 		{
            AppData.instance.SetFavoriteChessbook(true);
			if(rSData.nDescLen > 0)
			{
                MessageBox.ShowBox(gameObject, "提示", rSData.szDesc, null, BaseBox.EnumBoxType.OK);
            }
			else
			{
				MessageBox.ShowBox(gameObject, "提示", "系统错误("+ rSData.iResultID +"）", null, BaseBox.EnumBoxType.OK);
				
            }
        }
    }
    /// <summary>
    /// 从新排序
    /// </summary>
    public void flushRankMyChessGrid()
    {
        // Reposition lays out the grid now, and repositionNow makes UIGrid do it once more on its
        // next update, after the destroyed row is really gone.
        MyChessGrid.GetComponent<UIGrid>().Reposition();
        MyChessGrid.GetComponent<UIGrid>().repositionNow = true;
        NGUITools.SetDirty(MyChessGrid);
    }
    /// <summary>
    /// Called when the loading ring closes. Any result other than YES is treated as a timeout: the
    /// recent-record flag is raised and the message follows 0.2 seconds later. It always returns
    /// true.
    /// </summary>
    bool OnRing(BaseBox.EnumButtonClick result)
	{
		BaseBox.Destroy();
        if (result != BaseBox.EnumButtonClick.YES)
        {
            AppData.instance.SetRecentChessbook(true);
	        Invoke("OnTitle", 0.2f);
        }
		
		return true;
	}

    void OnTitle()
    {
        MessageBox.ShowBox(gameObject, "提示", "网络连接超时，请稍后再试。", null, BaseBox.EnumBoxType.OK);
    }

    /// <summary>
    /// Adds favourite rows from startidx up to startidx + stepidx, capped at the cached count. On
    /// the first fill the whole list is used: startidx 20, stepidx 10 and 25 books give rows 20–24.
    /// </summary>
    public void MyGetInfo()
    {
        int bookListCount = chessbookManage.GetFaverateList().GetbookListCount();
        int startIndex = chessbookManage.GetFaverateList().startidx;
        int stepIndex = chessbookManage.GetFaverateList().stepidx;
        int totalCount = stepIndex + startIndex;
        if (MyChessListInitState)
        {
            MyChessListInitState = false;
            // DestroyImmediate is required here: Destroy only acts at the end of the frame, so
            // childCount would never drop and the loop would not end.
            while (MyChessGrid.transform.childCount > 0)
            {
                DestroyImmediate(MyChessGrid.transform.GetChild(0).gameObject);
            }
        }
        if (faverate || totalCount > bookListCount)
        {
            faverate = false;
            totalCount = bookListCount;
        }
        for (int i = startIndex; i < totalCount; i++)
        {

            GameObject go = NGUITools.AddChild(MyChessGrid, (GameObject)Resources.Load("Prefabs/myCollect"));
            // Named after adding, so the first row is "Myitem1".
            go.name = "Myitem" + MyChessGrid.transform.childCount;

            go.AddComponent<MyChessbookView>();

            go.GetComponent<MyChessbookView>().OnShowMyChessbookInfo(chessbookManage.GetFaverateList().m_bookList[i], chessbookManage.GetFaverateList().m_bochessTitle[i]);


        }
        flushRankMyChessGrid();
    }

    /// <summary>
    /// Same end-of-list check as OnMyChessBook for the recent grid. The next query starts after the
    /// last row drawn.
    /// </summary>
    public void OnRecentChessBook()
    {
        RecentChessScroll.UpdateScrollbars(true);
        Vector3 constraintOffset = RecentChessScroll.panel.CalculateConstrainOffset(RecentChessScroll.bounds.min, RecentChessScroll.bounds.min);
        int allcount = chessbookManage.GetChessBook().GetbookListCount();
        if (constraintOffset.y <= 1f && RecentChessGrid.transform.childCount < chessbookManage.GetChessBook().total)
        {
            MessageBox.ShowRing(gameObject, "TimerMum", 5, BaseBox.EnumBoxType.Ring, OnRing);
            this.dispatcher.Dispatch(ChessBookListViewEvent.QueryPlayerChessReqViewEvent,
                new StViewQueryChess(RecentChessBookLastIndex + 1, ChessBookManage.STEPNUM));
        }
    }


    /// <summary>
    /// Builds the recent grid over the full cached count, with 8 recycled children from the
    /// recent-row prefab, and clears the first-fill flag.
    /// </summary>
    public void OnRecentChessBookCreate()
    {
        int bookListCount = chessbookManage.GetChessBook().GetbookListCount();
        int startIndex = chessbookManage.GetChessBook().startidx;
        int stepIndex = chessbookManage.GetChessBook().stepidx;
        int totalCount = stepIndex + startIndex;
        if (recent || totalCount > bookListCount)
        {
            recent = false;
            totalCount = bookListCount;
        }
        GameObject item = Resources.Load("Prefabs/jinqiduijuItem") as GameObject;
		

        RecentChessContent.onInitializeItem = RecentChessBookUpdateItemData;
        RecentChessContent.FriendCustommChildren(bookListCount, 8, item, -(bookListCount-1),0);
    }

    /// <summary>
    /// Fills one recent row and may request the next page. Moving forward within 10 of lastIndex, a
    /// row whose number is a multiple of 10 starts a query at that number. For example, realindex
    /// -19 gives 20, which is requested unless lastIndex is already 20. AutoReqIndex trails the row
    /// by 8, never below 0.
    /// </summary>
    void RecentChessBookUpdateItemData(GameObject go, int index, int realindex)
    {
		int tmpbookListCount ;
		if (Mathf.Abs (realindex) > AutoReqIndex && AutoReqIndex + 10 >= lastIndex) 
		{
			AutoReqIndex = Mathf.Abs (realindex) - 8;
			if (AutoReqIndex < 0) {
				AutoReqIndex = 0;
			}
			if ((Mathf.Abs (realindex) + 1) % 10 == 0 && Mathf.Abs (realindex) + 1 != lastIndex && Mathf.Abs (realindex) != 0) {
				lastIndex = Mathf.Abs (realindex) + 1;
				this.dispatcher.Dispatch (ChessBookListViewEvent.QueryPlayerChessReqViewEvent,
					new StViewQueryChess (lastIndex, ChessBookManage.STEPNUM));
			}
		} 
		else 
		{
			AutoReqIndex = Mathf.Abs (realindex);
			if ((Mathf.Abs (realindex) + 1) % 10 == 0) {
				lastIndex = Mathf.Abs (realindex) + 1;
				tmpbookListCount = Mathf.Abs (realindex) + 1 - chessbookManage.stempnum;
				if (tmpbookListCount < 0) {
					tmpbookListCount = 0;
				}
				
			}
		}
        RecenChessbookView chessBookView = go.GetComponent<RecenChessbookView>();
        if (chessBookView == null)
        {
            chessBookView = go.AddComponent<RecenChessbookView>();
        }
        // Both the record list and the title list must hold the index; otherwise the row keeps its
        // old content.
        if (Mathf.Abs(realindex) < chessbookManage.GetChessBook().m_bookList.Count && Mathf.Abs(realindex) < chessbookManage.GetChessBook().m_bochessTitle.Count)
        {
            chessBookView.OnShowRecentChessbookInfo(chessbookManage.GetChessBook().m_bookList[Mathf.Abs(realindex)], chessbookManage.GetChessBook().m_bochessTitle[Mathf.Abs(realindex)]);
        }
		RecentChessBookLastIndex = Mathf.Abs(realindex);
    }

    /// <summary>
    /// Shows the list as a continuation, so the scroll position and rows are kept as they are.
    /// </summary>
    public void SearchChessBookRsp(IEvent evt)
    {
        SearchPlayerChessRsp Rsp = (SearchPlayerChessRsp)evt.data;

        if (Rsp.result == 0)
        {
  
            BaseBox.Destroy();
            SearchPanel.SetActive(false);
            ContentRoot.SetActive(true);
        
            ChessContent.gameObject.SetActive(true);
            ShowChessList(true, true);

            
        }
        else
        {
            MessageBox.ShowBox(gameObject, "提示", "网络连接超时，请稍后再试。", null, BaseBox.EnumBoxType.OK);
        }
    }

    /// <summary>
    /// Sets the favourite flag on every stored recent record with the same id, so the zuijin tab,
    /// which reads this list, shows the change. Then it calls SaveChessBookList.
    /// </summary>
    public void UpDateZuijinCollect(PCChessBook book,bool iscollect)
    {
        int count = XmlSetting.GetInstance().chessBookList.Count;
        for (int i = 0; i < count; i++)
        {
            if (book._id == XmlSetting.GetInstance().chessBookList[i]._id)
            {
                XmlSetting.GetInstance().chessBookList[i].isFavorate=iscollect;
            }

        }
        XmlSetting.GetInstance().SaveChessBookList(null);

    }

    /// <summary>
    /// Row callback for the full search-result list. Indices past the list hide the row. The paging
    /// counters step by 30, and the row is filled with result |realindex| and the current userName.
    /// </summary>
    void SearchUpdateItem(GameObject go, int index, int realindex)
    {
    		Log.Info("item realindex="+realindex);
		int listcout = pcChessBookManager.serchChessBookList.Count;
		if (Mathf.Abs (realindex) >= pcChessBookManager.serchChessBookList.Count) {

			Log.Info("item realindex="+realindex+"|pcChessBookManager.pcChessBookList.Count="+pcChessBookManager.serchChessBookList.Count);
			go.SetActive (false);
			return;
		} 
        int tmpbookListCount;
        if (Mathf.Abs(realindex) > SearchAutoReqIndex && SearchAutoReqIndex + 30 >= SearchlastIndex)
        {
            SearchAutoReqIndex = Mathf.Abs(realindex) - 8;
            if (SearchAutoReqIndex < 0)
            {
                SearchAutoReqIndex = 0;
            }
            if ((Mathf.Abs(realindex) + 1) % 30 == 0 && Mathf.Abs(realindex) + 1 != SearchlastIndex && Mathf.Abs(realindex) != 0)
            {
				if (pcChessBookManager.clicktype != ClickType.person1 && pcChessBookManager.clicktype == ClickType.person2) 
				{
				
				}
                
            }
        }
        else
        {
            SearchAutoReqIndex = Mathf.Abs(realindex);
            if ((Mathf.Abs(realindex) + 1) % 30 == 0)
            {
                SearchlastIndex = Mathf.Abs(realindex) + 1;
                tmpbookListCount = Mathf.Abs(realindex) + 1 - chessbookManage.stempnum;
                if (tmpbookListCount < 0)
                {
                    tmpbookListCount = 0;
                }

            }
        }
        PCChessBookItem chessBookView = go.GetComponent<PCChessBookItem>();
        if (chessBookView == null)
        {
            chessBookView = go.AddComponent<PCChessBookItem>();
        }
        if (Mathf.Abs(realindex) < pcChessBookManager.serchChessBookList.Count)
        {
            chessBookView.OnShowPCChessBookInfo(pcChessBookManager.serchChessBookList[Mathf.Abs(realindex)],userName);
        }
        SearchRecentChessBookLastIndex = Mathf.Abs(realindex);
     
    }


   
    /// <summary>
    /// Row callback for the main record list. Indices past the list hide the row and stop there.
    /// Near the end of the list, and only while the throttle is off, it fetches the next page.
    /// Person lists use GetOtherChess; other types use GetChess, except all, allnext, zuijin,
    /// shouchang, ai and ainext, which never page.
    /// </summary>
    void SearchChessBookUpdateItemData(GameObject go, int index, int realindex)
    {
    	
    	RalmevelLog.ShowLog("item realindex="+realindex+"||y=="+go.transform.localPosition.y);
        int listcout=0;
        if(pcChessBookManager .clicktype == ClickType.person1 || pcChessBookManager .clicktype == ClickType.person2){
			listcout = pcChessBookManager.otherChessBookList.Count;
		}else{
			listcout = pcChessBookManager.pcChessBookList.Count;
		}
        
		if (Mathf.Abs (realindex) >= listcout) {

			Log.Info("item realindex="+realindex+"|pcChessBookManager.pcChessBookList.Count="+listcout);
			go.SetActive (false);
			return;
		} 
        int tmpbookListCount;
        if (Mathf.Abs(realindex) > SearchAutoReqIndex && SearchAutoReqIndex + 30 >= SearchlastIndex)
        {
            SearchAutoReqIndex = Mathf.Abs(realindex) - 8;
            if (SearchAutoReqIndex < 0)
            {
                SearchAutoReqIndex = 0;
            }
						if ((Mathf.Abs (realindex) + 1) % 30 == 0 && Mathf.Abs (realindex) + 1 != SearchlastIndex && Mathf.Abs (realindex) != 0) 
						{
							
								if (pcChessBookManager.clicktype == ClickType.person1 || pcChessBookManager.clicktype == ClickType.person2) {
							
							SearchlastIndex = Mathf.Abs (realindex) + 1;
						} 
                
            }
        }
        else
        {
            SearchAutoReqIndex = Mathf.Abs(realindex);
            if ((Mathf.Abs(realindex) + 1) % 30 == 0)
            {
                SearchlastIndex = Mathf.Abs(realindex) + 1;
                tmpbookListCount = Mathf.Abs(realindex) + 1 - chessbookManage.stempnum;
                if (tmpbookListCount < 0)
                {
                    tmpbookListCount = 0;
                }

            }
        }

		if (pcChessBookManager.clicktype == ClickType.person1 || pcChessBookManager.clicktype == ClickType.person2) 
        {
            // With 100 records, row 96 passes 96 > 95 and starts a fetch. cantcontinue then blocks
            // further fetches until Update clears it 3 seconds later.
            int offsit = listcout - 5;
			int relIndex=Mathf.Abs(realindex);
			if(relIndex>offsit && !cantcontinue){
                string cgiroot = GameUrlConfigManager.GetInstance().CGI_QPRootUrl;
                string url = cgiroot + "/cgi-bin/CommonMobileCGI/VELSATIAFetchChessList";
				
				StartCoroutine( GetOtherChess(url,false,false));
				cantcontinue=true;
			}
        }
		else if (pcChessBookManager.clicktype != ClickType.all && 
			pcChessBookManager.clicktype !=ClickType.allnext &&
			pcChessBookManager.clicktype != ClickType.zuijin &&
		    pcChessBookManager.clicktype != ClickType.shouchang &&
            pcChessBookManager.clicktype != ClickType.ai &&
		    pcChessBookManager.clicktype != ClickType.ainext &&
		    Mathf.Abs (realindex) > listcout-5 && !cantcontinue)
		{
			//更新更多
            GetChess(false);

		    cantcontinue = true;
		}
        PCChessBookItem chessBookView = go.GetComponent<PCChessBookItem>();
        if (chessBookView == null)
        {
            chessBookView = go.AddComponent<PCChessBookItem>();
        }
        if (Mathf.Abs(realindex) < listcout)
        {
            if(pcChessBookManager.clicktype == ClickType.person1  || pcChessBookManager.clicktype == ClickType.person2){
				chessBookView.OnShowPCChessBookInfo(pcChessBookManager.otherChessBookList[Mathf.Abs(realindex)],userName);
			}else{
				
				chessBookView.OnShowPCChessBookInfo(pcChessBookManager.pcChessBookList[Mathf.Abs(realindex)],userName);
				
			}
            
        }
        SearchRecentChessBookLastIndex = Mathf.Abs(realindex);
    }

    /// <summary>
    /// Updates the first row of the active PC list whose black or white head id matches the player,
    /// then stops. Later rows with the same player are not updated by this event.
    /// </summary>
    public void OnGetPCChessHeaderUrl(IEvent evt)
    {
		RenviNor.MsgPCChessPlayerInfo info=(MsgPCChessPlayerInfo)evt.data;
		if (chessbookType == ChessBookType.PC_LiveChess)
		{
			for(int i=0;i<LiveChessContent.mChildren.Count;i++)
			{
				PCChessBookItem item = LiveChessContent.mChildren[i].GetComponent<PCChessBookItem>();
				if(item.BlackHeadId == info.userid || item.WhiteHeadId == info.userid)
				{
					item.GetHeardInfo(info);
					break;
				}
			}
		}
		else if(chessbookType == ChessBookType.PC_Professional)
		{
			for(int i=0;i<ProfessionalChessContent.mChildren.Count;i++){
				
				PCChessBookItem item = ProfessionalChessContent.mChildren[i].GetComponent<PCChessBookItem>();
				if(item.BlackHeadId == info.userid || item.WhiteHeadId == info.userid){
					item.GetHeardInfo(info);
					break;
				}
			}
		}
    }

    //进去棋谱对战接口
    public void OnLoadRecordScene()
    {	
		SceneManager.Instance .CreatScene ("ScenePrefab/RecordScene");
    }

    /// <summary>
    /// On success, caches each player's head URL by uin, then lets every favourite row reload its
    /// head picture from that cache.
    /// </summary>
    public void OnOnGetChessHeaderUrlEvent(IEvent evt)
    {
        MsgCGIGetChessHeaderUrl msg = (MsgCGIGetChessHeaderUrl)evt.data;
        if (msg.cgiresult == 0)
        {
            for (int i = 0; i < msg.playerlist.Count; i++)
            {
                MsgChessPlayerInfo info = msg.playerlist[i];
                SingletonBase<UidHeaderUrlDic>.instance.Add(info.uin, info.headerurl);

            }
            for (int i = 0; i < MyChessGrid.transform.childCount; i++)
            {
                MyChessbookView view = MyChessGrid.transform.GetChild(i).GetComponent<MyChessbookView>();
                if (view != null)
                {
                    view.SetHeadUrl();
                }
            }
        }
    }

    /// <summary>
    /// After a drag, refreshes the scrollbars of whichever PC list type is active.
    /// </summary>
    void SearchScrollMonitor()
    {
        
        if (chessbookType == ChessBookType.PC_LiveChess)
        {
            LiveChessScroll.UpdateScrollbars(true);
        }
        else if (chessbookType == ChessBookType.PC_Professional)
        {
            ProfessionalChessScroll.UpdateScrollbars(true);
        }
    }

    /// <summary>
    /// Needs a user name. The first request starts at id 0 and shows no ring; follow-ups start
    /// after the last listed id. Both use type code 3.
    /// </summary>
    void SearchPCChessBookReqByName()
    {
        if (string.IsNullOrEmpty(userName))
        {
            MessageBox.ShowBox(gameObject, "提示", "请输入用户昵称", null, BaseBox.EnumBoxType.OK);
            return;
        }
        if (SearchRecentChessBookLastIndex == 0)
        {
            this.dispatcher.Dispatch(ChessBookListViewEvent.SearchPlayerChessReqViewEvent,
 new SearchPlayerChessReq(3, 0, userName));
        }
        else
        {

            MessageBox.ShowRing(gameObject, "TimerMum", 5, BaseBox.EnumBoxType.Ring, OnRing);
            this.dispatcher.Dispatch(ChessBookListViewEvent.SearchPlayerChessReqViewEvent,
                new SearchPlayerChessReq(3, pcChessBookManager.pcChessBookList[pcChessBookManager.pcChessBookList.Count - 1]._id, userName));

        }
    }

    /// <summary>
    /// Same first-page and follow-up logic as the name search, with type code 5 for the live type
    /// and 2 for the professional type.
    /// </summary>
    void SearchAllPCChessBookReq()
    {
        if (chessbookType == ChessBookType.PC_LiveChess)
        {
            if (SearchRecentChessBookLastIndex == 0)
            {
                this.dispatcher.Dispatch(ChessBookListViewEvent.SearchPlayerChessReqViewEvent,
     new SearchPlayerChessReq(5, 0, null));
            }
            else
            {
                MessageBox.ShowRing(gameObject, "TimerMum", 5, BaseBox.EnumBoxType.Ring, OnRing);
                this.dispatcher.Dispatch(ChessBookListViewEvent.SearchPlayerChessReqViewEvent,
                    new SearchPlayerChessReq(5, pcChessBookManager.pcChessBookList[pcChessBookManager.pcChessBookList.Count - 1]._id, null));
            }
        }
        else if (chessbookType == ChessBookType.PC_Professional)
        {
            if (SearchRecentChessBookLastIndex == 0)
            {
                this.dispatcher.Dispatch(ChessBookListViewEvent.SearchPlayerChessReqViewEvent,
     new SearchPlayerChessReq(2, 0, null));
            }
            else
            {
                MessageBox.ShowRing(gameObject, "TimerMum", 5, BaseBox.EnumBoxType.Ring, OnRing);
                this.dispatcher.Dispatch(ChessBookListViewEvent.SearchPlayerChessReqViewEvent,
                    new SearchPlayerChessReq(2, pcChessBookManager.pcChessBookList[pcChessBookManager.pcChessBookList.Count - 1]._id, null));
            }
        }
    }

	void MoneyBtnClick(){

		ShopView.LoadShop(ShopType.Gold);
	}

	/// <summary>
	/// iPhone opens the iOS diamond shop; Android and the Windows editor open the Android one. Any
	/// other platform opens nothing.
	/// </summary>
	void DiamondBtnClick(){
		if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			ShopView.LoadShop(ShopType.IOS_Diamond);
		}else if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.WindowsEditor){
			ShopView.LoadShop(ShopType.Android_Diamond);
		}
	}

    void SetClick()
    {

         SettingView.ShowSetting();
    }
	
	/// <summary>
	/// When the record scroll has a panel, puts it at the origin with zero clip offset, stops any
	/// spring animation, and hides the record grid. The category scroll is reset in every case.
	/// </summary>
	void ResetScroll(){
		
		 
		if (ScrollView.panel != null) {
            ScrollView.panel.clipOffset = Vector2.zero;
            ScrollView.transform.localPosition = Vector2.zero;

            SpringPanel springPanel = ScrollView.GetComponent<SpringPanel>();
            if (springPanel != null)
            {
                Destroy(springPanel);
            }

            ChessContent.gameObject.SetActive (false); 
            Log.Info ("ResetScroll");
        }
        InitDaquan();
        

        
	}

    /// <summary>
    /// Resets the category scroll only once its panel exists.
    /// </summary>
    void InitDaquan()
    {
        if (Daquanscroll.panel != null)
        {
            Daquanscroll.ResetPosition();
            Daquanscroll.panel.clipOffset = Vector2.zero;
            
            Daquanscroll.transform.localPosition = Vector2.zero;
           
        }


    }

	/// <summary>
	/// Goes back one level per press. From a live-list search it returns to that scene. From any
	/// other search it closes the panel, shows the list again only when the tabs are hidden and no
	/// category list is open, and clears the results. From a list it returns to the category list
	/// or to the tabs. From the tabs it leaves for the main scene.
	/// </summary>
	void BackClick()
	{   
        if (pcChessBookManager.serchType == SerchType.GuanZhanSerch)
        {
            SingletonBase<PCChessBookManager>.instance.serchType = SerchType.Null;
            SceneManager.Instance.CreatScene("ScenePrefab/LiveListScene");
           

			return;
        }
		
        if (pcChessBookManager.serchType != SerchType.Null)
        {

            Log.Info("serchType != SerchType.Null==" + pcChessBookManager.serchType);

            SearchPanel.SetActive(false);
            ContentRoot.SetActive(true);

            if (SingletonBase<PCChessBookManager>.instance.clicktype != ClickType.ai && SingletonBase<PCChessBookManager>.instance.clicktype != ClickType.all)
            {
                if (!BtnParent.activeSelf)
                {
                    ChessContent.gameObject.SetActive(true);
                }
            }
            pcChessBookManager.serchType = SerchType.Null;
            pcChessBookManager.serchChessBookList.Clear();

        }
        else if ((ContentRoot.activeSelf && pcChessBookManager.clicktype != ClickType.Null))
        {
            PersonZhannei.gameObject.SetActive(false);
            PersonBishai.gameObject.SetActive(false);
            // A sub-list of all, or a person list opened from all, reloads the all categories
            // (QorAtype 1). lastclicktype is cleared so the next Back goes on to the tabs.
            if (pcChessBookManager.clicktype == ClickType.allnext || pcChessBookManager.lastclicktype == ClickType.all)
            {
                QorAtype = 1;
                pcChessBookManager.lastclicktype = ClickType.Null;
                StartCoroutine(GetAllChessType());
                return;

            }
            else if (pcChessBookManager.clicktype == ClickType.ainext || pcChessBookManager.lastclicktype == ClickType.ai)
            {
                pcChessBookManager.lastclicktype = ClickType.Null;
                QorAtype = 2;
                StartCoroutine(GetAllChessType());
                return;

            }
            else
            {
                // Back to the tab buttons: the scroll is reset, clicktype goes to Null, and the
                // title is set to the one for Null.
                Log.Info("pcChessBookManager.clicktype != ClickType.Null==" + pcChessBookManager.clicktype);
                DaquanContent.gameObject.SetActive(false);
                ResetScroll();
                ChessContent.gameObject.SetActive(false);
                BtnParent.SetActive(true);
                pcChessBookManager.clicktype = ClickType.Null;
                if (TitleDic.ContainsKey(pcChessBookManager.clicktype))
                {
                    TitleLable.text = TitleDic[pcChessBookManager.clicktype];
                }
            }

        }
        
        else
        {
            GlobalView.CurrentPrivilegeType = PrivilegeReturnType.Hall;
            AppData.instance.SetFriendRoomListType(FriendRoomListType.CombatGains);
            Log.Info("___AppData.instance.GameType___" + AppData.instance.GetRoomType());
            // Room type 2 keeps its rank type; every other room type is set back to the friend
            // rank.
            if (AppData.instance.GetRoomType() != 2)
            {
                AppData.instance.SetRankType(RankTypeKey.FriendDanRank);

            }
            
            // Clears the saved position so the next visit to this scene starts fresh.
            pcChessBookManager.isSavePos = false;
            SceneManager.Instance.CreatScene("ScenePrefab/MainScene");

            chessbookType = ChessBookType.Mobile;
        }
	}


}
