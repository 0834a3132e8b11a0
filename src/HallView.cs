/*
 * Drives the main hall screen. Awake looks up every widget by path and shapes the privilege bar by
 * login account type. Start wires the click handlers and starts the timed pulls, and the public
 * methods act as callbacks for mediator events and network replies. The screen holds the live
 * broadcast list fed from MarqueeDataManager, a horizontal hall rank strip and four vertical
 * pull-down rank lists fed from RankManager, and an ad carousel fed from AdDataManager. AppData's
 * rank type and main-or-pull flag decide which rank list a reply fills, so both must be set before
 * a request goes out.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using strange.extensions.context.impl;
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using System.Runtime.InteropServices;
using RenviNor;
using sellalia;
using proto;
using Apollo;

public class HallView : EventViewSceneBase{
    /// <summary>
    /// Assigned in Awake to the most recently woken hall. Menu handlers call OnClickUpArrow through
    /// it to leave the pulled rank view, and OnDestroy here does not reset it.
    /// </summary>
    public static HallView Instance;

    [Inject]
    public IGlobalModel globalModel { get; set; }



    #region 变量 
    private Transform m_transform;
    /// <summary>
    /// Read once when the component is built. View seat 0 is treated as the local player everywhere
    /// in this class (nickname, grade-selection state, recent results). ShowPersonInfo writes a
    /// looked-up player into seat 1.
    /// </summary>
    private PlayerDataMgr playerData = PlayerDataMgr.GetInstance();
    /// <summary>
    /// Assigned in Awake. RedPoint, OnticeDataShow, OnNewGuide and JueyiRenwu all read or write it,
    /// so none of them may run before Awake.
    /// </summary>
    private XmlSetting setXml;

    //普通UI
    private UISprite GameCenterOrVip1;
    private UISprite MoreBgSp;
    private Transform MorePanelButtonRoot;
    private GameObject MoreButtonRedPoint;
    private UISprite PrivilegeBgSp;
    UILabel m_username;
    UILabel m_userGrade;
    UILabel m_usermoney;
    UILabel m_userdiamond;



    //按钮
    UIButton Tribe_Btn;
    UIButton MomentsBtn;
    UIButton MoreMenuBtn;
    UIButton DuiJvBtn;
    UIButton CombatTypeBtn;
    UIButton Expansion;
    UIButton Privileges_Btn;
    UIButton QQVip_Btn;
    UIButton StartVip_Btn;
    GameObject MoreMailBtnRed;
    GameObject MailBtnRed;
    GameObject MoreFriendBtnRed;
    GameObject FriendBtnRed;

    //更多菜单按钮
    UIButton ChessBtn;
    UIButton ShopBtn;
    UIButton FriendRankBtn;
    UIButton JueyiRenwuBtn;
    GameObject JueyiPoint;
    UIButton JingCaiRankBtn;
    UIButton InfoBtn;
    GameObject InfoRedPoint;
    UILabel InfoRedPointLabel;
    UIButton PaizhaoShuziBtn;
    UIButton MailBtn;
    UIButton FriendBtn;
    UIButton SetBtn;
    UIButton ChangeGradeBtn;
    UIButton GuideBtn;
    UIButton HuoDongBtn;


    UIButton MoreChessBtn;
    UIButton MoreShopBtn;
    UIButton MoreFriendRankBtn;
    UIButton MoreJingCaiRankBtn;
    UIButton MoreInfoBtn;
    UIButton MorePaizhaoShuziBtn;
    UIButton MoreMailBtn;
    UIButton MoreFriendBtn;
    UIButton MoreSetBtn;
    UIButton MoreChangeGradeBtn;
    UIButton MoreGuideBtn;
    UIButton MoreHuoDongBtn;
    GameObject MoreShareBtn;





    /// <summary>
    /// Set by OnRoomLockedRspEvent from the locked scene id. OnRoomLockedRspBox reads it later,
    /// when the player answers the rejoin prompt, to choose the room type.
    /// </summary>
    int roomID;
    int roomSize;

    bool isFlase = false;
    int lastTotalNum = 0;

    //排名
    GameObject RankList;
    GameObject RankPanel;
    UIButton GuessRankTabBtn;
    #endregion

    int refreshTime = ShowTypeManager.GetInstance().m_ListRefreshDelay;

    #region 广告Tab
    GameObject AdListRoot;
    AdListScrollView AdListScrollView;
    GameObject AdListIndicatorRoot;
    GameObject AdListCell;
    GameObject AdListIndicatorCell;
    /// <summary>
    /// Ad cells and their indicator dots are created on demand by InitAdList and reused on later
    /// calls. Surplus cells are hidden rather than destroyed, so both lists only grow and always
    /// have the same length.
    /// </summary>
    List<AdListCellView> AdCellList = new List<AdListCellView>();
    List<AdListIndicatorCellView> AdIndicatorCellList = new List<AdListIndicatorCellView>();
    /// <summary>
    /// Horizontal step between indicator dots. Because it is negative, dot i sits to the left of
    /// dot 0: with three ads the dots land at x 0, -30 and -60.
    /// </summary>
    int AdIndicatorInterval = -30;

    /// <summary>
    /// Both are filled in Awake with the live list's parent position and clip region, one for a
    /// screen with the ad strip and one without. setAdLayout applies one of them whenever the ad
    /// state or the scroll position calls for it.
    /// </summary>
    AdLayout AdLayoutData;
    AdLayout NoAdLayoutData;
    #endregion

    #region 直播列表
    public List<BroadcastShowInfo> m_BoardcastList = new List<BroadcastShowInfo>(); 
    public List<BroadcastShowInfo> m_WatchChessList = new List<BroadcastShowInfo>();
    Transform LiveListScrollViewParent;
    UIScrollView LiveListScrollView;
    /// <summary>
    /// A recycling wrap content. Its mChildren are the visible live cells, each carrying a
    /// BroadCellView, and fetchRoomOnLinePeopleNumber and responseAutoFetchOnLinePeopleNumber walk
    /// those cells to ask for and show watcher counts.
    /// </summary>
    FriendWrapContent LiveListWrap;
    GameObject LiveListItem;
    /// <summary>
    /// The live list and its content as HallUIControl names them.
    /// </summary>
    public UIScrollView m_ScrollView { get { return LiveListScrollView; } }
    public GameObject m_content { get { return LiveListWrap.gameObject; } }

    GameObject InToSelectRoom;
    GameObject CombatType;

    GameObject RefreshSp;
    /// <summary>
    /// Shown only while the live list is being dragged or is coasting. OnLiveListStoppedMoving
    /// hides it again.
    /// </summary>
    UIScrollBar scrollBar;
    private GameObject anmiTipItem;
    /// <summary>
    /// A child of the live scroll view. Its active state also serves as the flag that a
    /// pull-to-refresh is under way: beginPullToRefresh turns it on and endPullToRefresh consumes
    /// it.
    /// </summary>
    private GameObject pullToRefreshAnimation;
    #endregion

    #region 游戏人数
    public UILabel TotalPlayerNumber;
    GameObject TotalPlayer;
    #endregion

    #region 更多菜单
    /// <summary>
    /// Unlike the other widgets, this is not looked up in Awake. MenuBtnClickClose,
    /// OnMoreButtonClick and PrivilegeBtnClick expect it to be set on the component already.
    /// </summary>
    public GameObject MorePanel;
    #endregion

    #region 特权栏
    public GameObject PrivilegePanel;

    BoxCollider boxcollider;
    #endregion

    #region 拍照数字按钮
    UIButton PaizhaoShuzi;
    GameObject PaizhaoShuziRedPoint;
    #endregion

    #region 赠送豆子
    /// <summary>
    /// Hooks set by the view that sends a bean gift. OnCGIGivenDonnerRsp calls the first on result
    /// 0 and the second on result 20003, passing null each time, and skips whichever one is unset.
    /// </summary>
    public CallBack SendCallBack;
    public CallBack SendRepeat;
    #endregion

    #region 世界聊天
    HallViewChatItem worldChatItem;
    #endregion

    #region mail and friend message reminder
    /// <summary>
    /// Pending friend-invite and mail counts behind the red dots. ShowButtonRedPoint reads both, so
    /// after changing either one, call it to redraw.
    /// </summary>
    int friendMsgNum;
    int mailMsgNum;
    /// <summary>
    /// Holds the last message composed by OnSelectDanRspCmd, whether a success text with formatting
    /// tags or an error line.
    /// </summary>
    string TipContent;

    #endregion

    GameObject chessId;
    GameObject FavoriteId;
    /// <summary>
    /// Parsed from the name of the touched object by the favorite and chessbook click handlers.
    /// Those objects must be named with a plain unsigned number.
    /// </summary>
    ulong OperateChessID;

    #region 段位倒序
    GameObject dragRankListItem;
    UIScrollView dragRankScroll;
    FriendWrapContent dragRankContent;
    int m_dragRrealindex;
    int m_dragRealIndex;
    /// <summary>
    /// Paging state for the hall rank strip, used by UpdateItem. dragAutoIndex trails the furthest
    /// cell drawn and dragLastIndex remembers the last page start requested. DragRankInit and
    /// OnClickUpArrow set both back to 0.
    /// </summary>
    int dragAutoIndex = 0;
    int dragLastIndex = 0;
    #endregion

    #region 排行倒拉
    /// <summary>
    /// True while the pulled-down rank view covers the hall. Menu actions check it and call
    /// OnClickUpArrow first, so the hall is back in place when they return.
    /// </summary>
    public bool isPull = false;
    GameObject RankListItem;

    UIScrollView DanRankScroll;
    FriendWrapContent DanRankContent;
    UIScrollView GoldRankScroll;
    FriendWrapContent GoldRankContent;
    UIScrollView ServerDanRankScroll;
    FriendWrapContent ServerDanRankContent;
    UIScrollView ServerGoldRankScroll;
    FriendWrapContent ServerGoldRankContent;
    GameObject DanRankNoLive;
    GameObject GoldRankNoLive;
    GameObject ServerDanRankNoLive;
    GameObject ServerGoldRankNoLive;

    GameObject fingerDrag;
    /// <summary>
    /// lastIndex and AutoReqIndex are the paging state for the pull-down rank lists, reset by
    /// OpenAutoReq and, in part, by ScrolloDataInit. m_PullRealIndex holds the last drawn pull-list
    /// index, and drag-to-end requests resume from it.
    /// </summary>
    int lastGoldTotalNum = 0;
    int lastDanTotalNum = 0;
    int m_PullRealIndex;
    int lastIndex = 0;
    int AutoReqIndex = 0;
    int lastPosion = 0;

    /// <summary>
    /// Paging state for the live broadcast list, driven by UpdateItemData and never reset in this
    /// class.
    /// </summary>
    int AutoReqLiveIndex = 0;
    int lastLiveIndex = 0;


    /// <summary>
    /// GetListByType may return null for a type that has no list yet. Callers here treat null as
    /// nothing to show.
    /// </summary>
    RankManager rankMgr = SingletonBase<RankManager>.instance;

    #endregion

    /// <summary>
    /// Captured by InitScrollBar before the scroll view is moved to the origin. The momentum
    /// handler measures scroll progress from this position.
    /// </summary>
    Vector3 m_StartLocalPos;
    float m_ScrollLength;
    /// <summary>
    /// GetList assigns this by reference to MarqueeDataManager's list. Live cells therefore read
    /// whatever that manager holds at the moment they are redrawn.
    /// </summary>
    List<BroadcastShowInfo> CurShowInfolist = new List<BroadcastShowInfo>();

    public int Recoder_Result = 0;   //含有录像文件的标记变量 为 1 的思修为含有。
    /// <summary>
    /// Used only to estimate scroll length, as itemSize × ceil(ItemNum / RowNum). ItemNum starts at
    /// 40 and is replaced by the server total on every momentum move.
    /// </summary>
    int ItemNum = 40;
    int RowNum = 1;

    UniWebView _webView;

    public override string SceneName
    {
        get { return "ScenePrefab/MainScene"; }
    }

    /// <summary>
    /// The back key first closes the pulled rank view and stops there. Only when that view is not
    /// open does it close both menus and ask to quit; OnUserEixt exits only on OK.
    /// </summary>
    public override void OnEscapeKeyBack()
    {
        //关闭排行榜界面
        if (RankList.activeSelf == true)
        {
            OnClickUpArrow();
            return;
        }

        //更多菜单消失
        MenuBtnClickClose();
        BaseBox.onBoxResultDele srcCallBack = OnUserEixt;    
        MessageBox.ShowBox(gameObject, "提示", "确定要退出游戏？", srcCallBack,
            BaseBox.EnumBoxType.OKCancel, 0, BaseBox.OnLabelChooseState.TextLabel);
    }

    bool netIsConnected = true;

	/// <summary>
	/// Every widget is looked up here, before Start and before any mediator callback can arrive. A
	/// renamed node in the scene prefab makes the matching Find return null, and the next member
	/// access on it throws.
	/// </summary>
	void Awake () {

        Log.Info("HallView Awake");

        Instance = this;
        m_transform = transform;

	    setXml = XmlSetting.GetInstance();
	    // Follows the saved music setting, so the hall starts silent or with the main theme.
	    if (setXml.m_bMusic == false)
	    {
	        ShareSounds.Instance.StopMusic();
	    }
	    else
	    {
			ShareSounds.Instance.PlayMusic(GameResPath.MainMusicRes);
	    }

        // With ads, the list parent moves down from y -68 to -195, and the clip region's center
        // moves from 86 to 151 while its height shrinks from 660 to 530. That leaves room for the
        // ad strip above the list.
        NoAdLayoutData.LiveListScrollViewParentPos = new Vector3(-5, -68, 0);
        NoAdLayoutData.LiveListScrollViewClipRange = new Vector4(4, 86, 592, 660);
        AdLayoutData.LiveListScrollViewParentPos = new Vector3(-5, -195, 0);
        AdLayoutData.LiveListScrollViewClipRange = new Vector4(4, 151, 592, 530);

        // InitRankComponent runs DragRankInit, which draws with whatever rank type AppData held
        // before this call. The next line then switches AppData to the friend dan ranking for
        // later requests.
        InitRankComponent();
        SingletonBase<AppData>.instance.SetRankType(RankTypeKey.FriendDanRank);

        MoreBgSp = transform.Find("Bg/Main/FnPanel/bn_func_bottom/MorePanel/Background").GetComponent<UISprite>();
        MorePanelButtonRoot = transform.Find("Bg/Main/FnPanel/bn_func_bottom/MorePanel/Bg_Sprite");
        MoreButtonRedPoint = transform.Find("Bg/Main/FnPanel/bn_func_bottom/red").gameObject;

        PrivilegeBgSp = transform.Find("Bg/Main/FnPanel/Panel/info/Info_Sprite/QQVIP/PrivilegePanel/Bg_Sprite").GetComponent<UISprite>();

        Tribe_Btn = transform.Find("Bg/Main/FnPanel/Panel/info/Info_Sprite/QQVIP/PrivilegePanel/Bg_Sprite/Tribe").GetComponent<UIButton>();
        MomentsBtn = transform.Find("Bg/Main/FnPanel/Panel/info/Info_Sprite/QQVIP/PrivilegePanel/Bg_Sprite/Moments").GetComponent<UIButton>();

        DuiJvBtn = transform.Find("Bg/Main/room_truth/room_Sprite/DuiJv").GetComponent<UIButton>();
        CombatTypeBtn = transform.Find("Bg/Main/room_truth/room_Sprite/CombatType").GetComponent<UIButton>();
        MoreMenuBtn = transform.Find("Bg/Main/FnPanel/bn_func_bottom").GetComponent<UIButton>();
        Privileges_Btn = transform.Find("Bg/Main/FnPanel/Panel/info/Info_Sprite/QQVIP").GetComponent<UIButton>();


        PaizhaoShuziRedPoint = transform.Find("Bg/Main/FnPanel/PaizhaoShuzi/red").gameObject;
        // The photo button's dot shows only when the remote config flag is on and the user has
        // never clicked that button. PaiZhaoShuZiClick saves the click.
        PaizhaoShuziRedPoint.SetActive(GameUrlConfigManager.GetInstance().PhotoRecognitionRedPointControl2 && !XmlSetting.GetInstance().m_IsClickedPaizhaoShuzi);

        ChessBtn = transform.Find("Bg/Main/FnPanel/Chess").GetComponent<UIButton>();
        ShopBtn = transform.Find("Bg/Main/FnPanel/Shop").GetComponent<UIButton>();
        FriendRankBtn = transform.Find("Bg/Main/FnPanel/FriendRank").GetComponent<UIButton>();
        JueyiRenwuBtn = transform.Find("Bg/Main/FnPanel/JueyiRenwu").GetComponent<UIButton>();
        JueyiPoint = JueyiRenwuBtn.transform.Find("red").gameObject;
        // Hidden until the RedPoint reply decides, so the button never shows a dot left over from
        // the prefab.
        JueyiPoint.SetActive(false);
        JingCaiRankBtn = transform.Find("Bg/Main/FnPanel/JingCaiRank").GetComponent<UIButton>();
        InfoBtn = transform.Find("Bg/Main/FnPanel/Info").GetComponent<UIButton>();
        InfoRedPoint = transform.Find("Bg/Main/FnPanel/Info/red").gameObject;
        // The unread dot and its count stay hidden until requestUnreadNewsNum gets an answer.
        InfoRedPoint.SetActive(false);
        InfoRedPointLabel = transform.Find("Bg/Main/FnPanel/Info/red/label").GetComponent<UILabel>();
        InfoRedPointLabel.gameObject.SetActive(false);
        PaizhaoShuziBtn = transform.Find("Bg/Main/FnPanel/PaizhaoShuzi").GetComponent<UIButton>();
        MailBtn = transform.Find("Bg/Main/FnPanel/Mail").GetComponent<UIButton>();
        FriendBtn = transform.Find("Bg/Main/FnPanel/Friend").GetComponent<UIButton>();
        SetBtn = transform.Find("Bg/Main/FnPanel/Set").GetComponent<UIButton>();
        ChangeGradeBtn = transform.Find("Bg/Main/FnPanel/ChangeGrade").GetComponent<UIButton>();
        GuideBtn = transform.Find("Bg/Main/FnPanel/Guide").GetComponent<UIButton>();
        HuoDongBtn = transform.Find("Bg/Main/FnPanel/HuoDong").GetComponent<UIButton>();

        MoreMailBtnRed = transform.Find("Bg/Main/FnPanel/bn_func_bottom/MorePanel/Bg_Sprite/MoreMail/RedPoint").gameObject;
        MoreFriendBtnRed = transform.Find("Bg/Main/FnPanel/bn_func_bottom/MorePanel/Bg_Sprite/MoreFriend/Red").gameObject;
        MailBtnRed = transform.Find("Bg/Main/FnPanel/Mail/red").gameObject;
        FriendBtnRed = transform.Find("Bg/Main/FnPanel/Friend/red").gameObject;
        
        MoreSetBtn = transform.Find("Bg/Main/FnPanel/bn_func_bottom/MorePanel/Bg_Sprite/MoreSet").GetComponent<UIButton>();
        MoreMailBtn = transform.Find("Bg/Main/FnPanel/bn_func_bottom/MorePanel/Bg_Sprite/MoreMail").GetComponent<UIButton>();
        MoreFriendBtn = transform.Find("Bg/Main/FnPanel/bn_func_bottom/MorePanel/Bg_Sprite/MoreFriend").GetComponent<UIButton>();
        MoreGuideBtn = transform.Find("Bg/Main/FnPanel/bn_func_bottom/MorePanel/Bg_Sprite/MoreGuide").GetComponent<UIButton>();
        MoreChangeGradeBtn = transform.Find("Bg/Main/FnPanel/bn_func_bottom/MorePanel/Bg_Sprite/MoreChangeGrade").GetComponent<UIButton>();
        MoreHuoDongBtn = transform.Find("Bg/Main/FnPanel/bn_func_bottom/MorePanel/Bg_Sprite/MoreHuoDong").GetComponent<UIButton>();
        MorePaizhaoShuziBtn = transform.Find("Bg/Main/FnPanel/bn_func_bottom/MorePanel/Bg_Sprite/MorePaizhaoShuzi").GetComponent<UIButton>();
        MoreShopBtn = transform.Find("Bg/Main/FnPanel/bn_func_bottom/MorePanel/Bg_Sprite/MoreShop").GetComponent<UIButton>();
        MoreJingCaiRankBtn = transform.Find("Bg/Main/FnPanel/bn_func_bottom/MorePanel/Bg_Sprite/MoreJingCaiRank").GetComponent<UIButton>();
        MoreInfoBtn = transform.Find("Bg/Main/FnPanel/bn_func_bottom/MorePanel/Bg_Sprite/MoreInfo").GetComponent<UIButton>();
        MoreFriendRankBtn = transform.Find("Bg/Main/FnPanel/bn_func_bottom/MorePanel/Bg_Sprite/MoreFriendRank").GetComponent<UIButton>();
        MoreChessBtn = transform.Find("Bg/Main/FnPanel/bn_func_bottom/MorePanel/Bg_Sprite/MoreChess").GetComponent<UIButton>();

        Expansion = transform.Find("Bg/Main/room_truth/Expansion").GetComponent<UIButton>();

        StartVip_Btn = transform.Find("Bg/Main/FnPanel/Panel/info/Info_Sprite/QQVIP/PrivilegePanel/Bg_Sprite/StartPrivilege").GetComponent<UIButton>();
        QQVip_Btn = transform.Find("Bg/Main/FnPanel/Panel/info/Info_Sprite/QQVIP/PrivilegePanel/Bg_Sprite/QQPrivilege").GetComponent<UIButton>();

        AdListRoot = transform.Find("Bg/Main/room_truth/room_Sprite/AdList").gameObject;
        MoreShareBtn = transform.Find("Bg/Main/FnPanel/bn_func_bottom/MorePanel/Bg_Sprite/MoreShare").gameObject;

        AdListScrollView = transform.Find("Bg/Main/room_truth/room_Sprite/AdList/ScrollView").GetComponent<AdListScrollView>();
        AdListIndicatorRoot = transform.Find("Bg/Main/room_truth/room_Sprite/AdList/Indicator").gameObject;
        AdListCell = Resources.Load<GameObject>("Prefabs/AdListCell");
        AdListIndicatorCell = Resources.Load<GameObject>("Prefabs/AdListIndicatorCell");

        LiveListScrollViewParent = transform.Find("Bg/Main/room_truth/room_Sprite/LiveList");
        LiveListScrollView = transform.Find("Bg/Main/room_truth/room_Sprite/LiveList/List").GetComponent<UIScrollView>();
        // A larger momentum makes a flick carry the live list further after release.
        LiveListScrollView.momentumAmount = 200;

        // The pull-to-refresh animation is placed at y 447 inside the live list and starts hidden.
        pullToRefreshAnimation = NGUITools.AddChild(LiveListScrollView.gameObject, Resources.Load<GameObject>("Prefabs/anmiTip"));
        pullToRefreshAnimation.name = "anmiTip";
        pullToRefreshAnimation.transform.localPosition = new Vector3(10, 447, 0);
        this.pullToRefreshAnimation.SetActive(false);
        LiveListWrap = transform.Find("Bg/Main/room_truth/room_Sprite/LiveList/List/Grid").GetComponent<FriendWrapContent>();
        // Cells of the live wrap are not culled when they leave the view.
        LiveListWrap.cullContent = false;
        LiveListItem = Resources.Load<GameObject>("Prefabs/MainLiveItem");

        // Must run after the world chat node exists in the prefab. OnEnable has already subscribed
        // onReceiveLobbyChat, which refreshes the same item.
        initWorldChat();

        InToSelectRoom = transform.Find("Bg/Main/room_truth/room_Sprite/DuiJv").gameObject;
        CombatType = transform.Find("Bg/Main/room_truth/room_Sprite/CombatType").gameObject;

        m_username = m_transform.Find("Bg/Main/FnPanel/Panel/info/Info_Sprite/lbl_username").GetComponent<UILabel>();

        m_userGrade = m_transform.Find("Bg/Main/FnPanel/Panel/info/Info_Sprite/m_userGrade").GetComponent<UILabel>();

        m_usermoney = m_transform.Find("Bg/Main/FnPanel/Panel/info/Info_Sprite/CoinBg/money_Sprite/lbl_usermoney").GetComponent<UILabel>();
        m_userdiamond = m_transform.Find("Bg/Main/FnPanel/Panel/info/Info_Sprite/CoinBg/diamond_Sprite/lbl_userdiamond").GetComponent<UILabel>();
        GameCenterOrVip1 = m_transform.Find("Bg/Main/FnPanel/Panel/info/Info_Sprite/playermask/GameCenterIcon/GameCenter").GetComponent<UISprite>();
        RefreshSp = transform.Find("Bg/Main/room_truth/room_Sprite/Refresh").gameObject;
        scrollBar = transform.Find("Bg/Main/room_truth/room_Sprite/ScrollBar").GetComponent<UIScrollBar>();
        // Enlarges the privilege button's touch area to 64×64 whatever its sprite size.
        transform.Find("Bg/Main/FnPanel/Panel/info/Info_Sprite/QQVIP").GetComponent<BoxCollider>().size = new Vector3(64, 64, 0);

        TotalPlayerNumber = transform.Find("Bg/Main/room_truth/TotalPlayerNumber/TotalPlayerNumberLabel").GetComponent<UILabel>();
        TotalPlayer = transform.Find("Bg/Main/room_truth/TotalPlayerNumber").gameObject;

        // Relies on TotalPlayer, TotalPlayerNumber, DuiJvBtn and CombatTypeBtn, all found above.
        ShowTotalGameOnlineNumber();
       
        boxcollider = transform.Find("Bg/BoxCollider").GetComponent<BoxCollider>();

        // AccountType 2 shows the tribe and both privilege buttons on a 270-wide bar. AccountType
        // 1 shows moments and the start-privilege button on a 200-wide bar, with the icon resized
        // to its sprite. Any other type hides the whole privilege entry.
        LoginInfo info = ApolloCommon.GetApolloLoginInfo();
        if (info.AccountType == 2)
        {
            Privileges_Btn.transform.GetChild(0).GetComponent<UISprite>().spriteName = "QQfriend";
            Privileges_Btn.gameObject.SetActive(true);
            Tribe_Btn.gameObject.SetActive(true);
            MomentsBtn.gameObject.SetActive(false);
            StartVip_Btn.gameObject.SetActive(true);
            StartVip_Btn.transform.localPosition = new Vector3(-140, -5, 0);
            QQVip_Btn.gameObject.SetActive(true);
            PrivilegeBgSp.width = 270;
        }
        else if (info.AccountType == 1)
        {
            Privileges_Btn.transform.GetChild(0).GetComponent<UISprite>().spriteName = "wx";
            Privileges_Btn.transform.GetChild(0).GetComponent<UISprite>().MakePixelPerfect();
            Privileges_Btn.gameObject.SetActive(true);
            Tribe_Btn.gameObject.SetActive(false);
            MomentsBtn.gameObject.SetActive(true);
            StartVip_Btn.gameObject.SetActive(true);
            StartVip_Btn.transform.localPosition = new Vector3(-62, -5, 0);
            QQVip_Btn.gameObject.SetActive(false);
            PrivilegeBgSp.width = 200;
        }
        else
        {
            Privileges_Btn.gameObject.SetActive(false);
            Tribe_Btn.gameObject.SetActive(false);
            MomentsBtn.gameObject.SetActive(false);
            StartVip_Btn.gameObject.SetActive(false);
            QQVip_Btn.gameObject.SetActive(false);
        }
        
        //强制刷新邮件数：由H5邮箱关闭时调用并保存于SingletonBase<MailDataMgr>.instance.BroadcastMailCmd方法为AppCmdFlag.E_CHESSCMD_FETCH_MAIL_NUM
        //会造成H5邮箱关闭时，红点提示不更新
        T2UMsgMailNum mail;
        // Tag 36902 makes OnMailMsgRsp replace the count instead of adding to it, so the dots
        // start from MailDataMgr's cached total.
        mail = new T2UMsgMailNum();
        mail.nServerTag = 36902;
        mail.nMsgNum = MailDataMgr.GetInstance().GetMailNum();
        OnMailMsgRsp(mail);

        // Both loops repeat every 5 seconds and never end on their own. Being coroutines, they
        // stop only when this GameObject is deactivated or destroyed.
        StartCoroutine(requestAutoFetchAllPeopleNumber());
        StartCoroutine(requestAutoFetchOnLinePeopleNumber());

        // The first unread-news query waits one second. Closing the web view in OnReceivedMessage
        // queries again without the delay.
        StartCoroutine(requestUnreadNewsNum(1f));
        onCheckIsShowGuide();
    }

    /// <summary>
    /// A nonzero nGuide on the local seat hands off to the guide tip's scene choice. Zero leaves
    /// the hall as it is.
    /// </summary>
    private void onCheckIsShowGuide()
    {
        Log.Info("oHallView nCheckIsShowGuide");
        if (PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).nGuide != 0)
        {
            Log.Info("HallView showGuideSceneChoice ");
            ShowGuideTip.GetInstance().showGuideSceneChoice();
        }
    }

    /// <summary>
    /// Instantiates the chat-line prefab under the worldChat node and attaches HallViewChatItem to
    /// it at runtime. It then fills the line once from the lobby chat already cached.
    /// </summary>
    private void initWorldChat()
    {
        GameObject WorldChatRoot = transform.Find("Bg/Main/room_truth/room_Sprite/worldChat").gameObject;

        GameObject item = AssetManger.instance.LoadSelectPrefab<GameObject>(GameResPath.TelWordPrefab);
        GameObject chatItemObject = NGUITools.AddChild(WorldChatRoot, item);
        chatItemObject.transform.localPosition = new Vector3(25, -15);

        worldChatItem = chatItemObject.AddComponent<HallViewChatItem>();
        refreshWorldChatItem();
    }

    /// <summary>
    /// Runs after Awake, when every widget reference is set. StartInit draws cached data and starts
    /// the repeating pulls; the rest sends one-off config requests.
    /// </summary>
    void Start () {

        StartInit();

        ShowBottonBtnByConfig();

        realNameAuth();

        // Paired with the UnRegister in OnDestroy. Without it, a stale handler would point at a
        // destroyed view.
        SingletonBase<EventManager>.instance.Register(WEventType.ShowPersonInfo, ShowPersonInfo);

        TEST();
        Apollo.IApolloAccountService AccountService = Apollo.IApollo.Instance.GetAccountService();
        Apollo.ApolloAccountInfo info = new Apollo.ApolloAccountInfo();
        Apollo.ApolloResult result = AccountService.GetRecord(ref info);

        // The share entry is a plain GameObject rather than a UIButton, so it is wired through
        // UIEventListener.
        UIEventListener.Get(MoreShareBtn).onClick = ClickShare;

        GetJueyiConfig();
        
        // Asks for the red-packet amount and count ranges. RedConfig stores the reply in
        // RedpacketData.
        ReqRedPacketHubiSegConfig req = new ReqRedPacketHubiSegConfig();

        req.muid = 30000313;
        SingletonBase<NetRRManager>.instance.Request(MsgTypeID.MTID_CS_REQ_REDPACKET_HUBI_SEG_CONFIG, MsgTypeID.MTID_SC_REQ_REDPACKET_HUBI_SEG_CONFIG, req, RedConfig, false);
    }


    /// <summary>
    /// Sends three independent requests whose replies land in Resp, tResp and RedPoint. RedPoint
    /// reads JueyiData.isShowRedPoint, which tResp writes, so the dot uses whatever value is stored
    /// when the red-point reply arrives.
    /// </summary>
    private void GetJueyiConfig()
    {
        ConfigReq req = new ConfigReq();
        req.uid = SingletonBase<UserInfoData>.instance.self.uid;
        SingletonBase<NetRRManager>.instance.Request(MsgTypeID.MTID_CS_GETCONFIG, MsgTypeID.MTID_SC_GETCONFIG, req, Resp, false);

        TaskConfigReq taskConfigReq = new TaskConfigReq();
        taskConfigReq.uid = SingletonBase<UserInfoData>.instance.self.uid;
        SingletonBase<NetRRManager>.instance.Request(MsgTypeID.MTID_CS_TASKCONFIG, MsgTypeID.MTID_SC_TASKCONFIG, taskConfigReq, tResp, false);

        getJueyiPoint();
    }

    /// <summary>
    /// Public so another view can ask for the dot state again after the player acts on tasks.
    /// </summary>
    public void getJueyiPoint()
    {
        CheckRedpointsReq req = new CheckRedpointsReq();
        req.uid = SingletonBase<UserInfoData>.instance.self.uid;
        SingletonBase<NetRRManager>.instance.Request(MsgTypeID.MTID_CS_CHECK_JUEYI_REDPOINTS, MsgTypeID.MTID_SC_CHECK_JUEYI_REDPOINTS, req, RedPoint, false);
    }

    /// <summary>
    /// Decodes the red-point reply and ignores it unless errcode is 0. The task flag is dropped
    /// when the saved JueyiRedPointTime falls on today's month and day, and a missing or unparsable
    /// value gives tick 0. The dot shows if any remaining flag is 1 and the server allows dots.
    /// </summary>
    void RedPoint(object[] data)
    {
        CheckRedpointsResp resp;
        byte[] buff = (byte[])data[0];
        TransitNetEvents.upPack(out resp, buff);

        if (resp.errcode == 0)
        {
            long timeIndex=0;
            long.TryParse(setXml.JueyiRedPointTime,out timeIndex);
            DateTime pointTime = new DateTime(timeIndex);
            System.DateTime dtNow = System.DateTime.Now;
            // The year is not compared, so a time saved on the same month and day of an earlier
            // year also counts as today.
            bool isOpen = (dtNow.Month == pointTime.Month && dtNow.Day == pointTime.Day);

            RalmevelLog.ShowLog("pointTime=" + pointTime + "now=" + dtNow + "isOpen=" + isOpen + "rsp.isTask=" + resp.isTask +
                "rsp.isFetchScore=" + resp.isFetchScore + "rsp.isExchange=" + resp.isExchange +
                "isShowRedPoint" + SingletonBase<JueyiData>.instance.isShowRedPoint);

            if(isOpen)
            {
                resp.isTask = 0;
            }

            bool show = ((resp.isTask == 1 || resp.isFetchScore==1 || resp.isExchange == 1)
                && SingletonBase<JueyiData>.instance.isShowRedPoint);
            JueyiPoint.SetActive(show);
        }
    }

    /// <summary>
    /// Decodes the task config. It replaces the two explanation texts in fixed order, scoring first
    /// and qualification second, and stores the red-dot switch (1 means on) and the exchange rate.
    /// Nothing changes when errcode is nonzero.
    /// </summary>
    void tResp(object[] data)
    {

        TaskConfigResp resp;
        byte[] buff = (byte[])data[0];
        TransitNetEvents.upPack(out resp, buff);

        if (resp.errcode == 0)
        {
            // Cleared first so repeated replies do not pile up entries; readers expect index 0 and
            // index 1 only.
            SingletonBase<JueyiData>.instance.taskExplain.Clear();
            SingletonBase<JueyiData>.instance.taskExplain.Add(resp.jifen);
            SingletonBase<JueyiData>.instance.taskExplain.Add(resp.zige);

            SingletonBase<JueyiData>.instance.isShowRedPoint = resp.useredpoint.Value ==1;
            SingletonBase<JueyiData>.instance.exchange_rate = resp.exchange_rate.Value;

            

        }
        
    }

    /// <summary>
    /// Stores the red-packet total money range and the per-range count rules in RedpacketData. The
    /// logging that follows converts amounts through GuessData for display only and changes
    /// nothing.
    /// </summary>
    void RedConfig(object[] data)
    {
        RedPackageFuncPara resp;
        byte[] buff = (byte[])data[0];
        TransitNetEvents.upPack<RedPackageFuncPara>(out resp, buff);

        SingletonBase<RedpacketData>.instance.minMoney = Common.Value(resp.total_money_min);
        SingletonBase<RedpacketData>.instance.maxMoney = Common.Value(resp.total_money_max);
        SingletonBase<RedpacketData>.instance.RedPackageNumRange = resp.range_para_ary;

        RalmevelLog.ShowLog("RedpacketData.instance.RedPackageNumRange" + SingletonBase<RedpacketData>.instance.RedPackageNumRange.Count);

        
        RalmevelLog.ShowLog("min=" + SingletonBase<GuessData>.instance.getwan(resp.total_money_min.Value, 1) +
            "max=" + SingletonBase<GuessData>.instance.getwan(resp.total_money_max.Value, 1));

        for (int i = 0; i < resp.range_para_ary.Count; i++ )
        {
            RalmevelLog.ShowLog("i=" + i + "min money" + SingletonBase<GuessData>.instance.getwan(resp.range_para_ary[i].min_money,1) + "min count=" + resp.range_para_ary[i].min_count +
                "max money" + SingletonBase<GuessData>.instance.getwan(resp.range_para_ary[i].max_money,1) + "max count=" + resp.range_para_ary[i].max_count);
        }
    }

    /// <summary>
    /// Stores the recommendation frequency and replaces the single Jueyi explanation entry. An
    /// error reply leaves JueyiData unchanged.
    /// </summary>
    void Resp(object[] data)
    {

        ConfigResp resp;
        byte[] buff = (byte[])data[0];
        TransitNetEvents.upPack(out resp, buff);

        if (resp.errcode == 0)
        {
            SingletonBase<JueyiData>.instance.recommend_freq = resp.recommend_freq.Value;
            RalmevelLog.ShowLog("recommend_freq" + SingletonBase<JueyiData>.instance.recommend_freq.ToString());

            SingletonBase<JueyiData>.instance.jueyiExplain.Clear();
            SingletonBase<JueyiData>.instance.jueyiExplain.Add(resp.explains);
        }
    }

    /// <summary>
    /// Shares the app page with a title built from the local nickname, cut to 10 by
    /// StringHelper.GetNickName.
    /// </summary>
    void ClickShare(GameObject go)
    {
        string url = "http://portal.example/m/wq/d/index.html";
        string title = StringHelper.GetNickName(playerData.GetPlayerByViewSeatEx(0).nickName, 10) + "推荐您使用云端围棋";
        string content = "精心打造的专业围棋社交软件，提供极致对弈体验与顶级棋手（AI）精彩对战直播。";

        SingletonBase<ShareData>.instance.Share(url, title, content, false);
    }

    private void TEST()
    {
        Log.Info(" test begin: ");

        Log.Info(" test end: ");
    }

    /// <summary>
    /// Fills view seat 1 from a player-info message, and uid 0 means the user was not found. PC
    /// clients win and lose counts sum promotion, friend and match games. Their head URL uses the
    /// custom template when avatarid is -1 or less, otherwise the default template with a two-digit
    /// id (5 becomes "05"). Other clients use platalbum and their own won and lost totals.
    /// </summary>
    private void ShowPersonInfo(object[] evt)
    {
        RalmevelLog.ShowLog("ShowPersonInfo");
        MsgCGIChessPlayerInfo msg = (MsgCGIChessPlayerInfo)evt[0];

        if (msg.uid == 0)
        {
            // Stops the pending timeout so its message cannot follow the not-found box.
            CancelInvoke("InterOverTime");

            string title = "提示";
            string tip = "无此用户";
            MessageBox.ShowBox(gameObject, title, tip, null, BaseBox.EnumBoxType.OK);
            return;
        }

        PlayerDataVO player = PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(1);
        player.playerUin = (uint)msg.uid;
        player.gender = (byte)msg.gender;
        player.nickName = msg.nickname;
        player.userName = msg.surename;
        player.nGrade = msg.grade;
        player.suregrade = msg.suregrade;
        player.nWin = msg.promotion_won + msg.friend_won + msg.match_won;
        player.nLose = msg.promotion_lost + msg.friend_lost + msg.match_lost;
        player.occupation = msg.occupation;
        if (msg.clienttype == (int)sellalia.DEF_DEVICE_TYPE_DEF.DEVICE_PC)
        {
            if (msg.avatarid <= -1)
            {
                player.headPicUrl = string.Format(ShowTypeManager.GetInstance().m_PCCustomHeaderUrl, player.playerUin + "/" + msg.avatar_md5);
            }
            else
            {
                string avatarnum = string.Format("{0:D2}", msg.avatarid);
                player.headPicUrl = string.Format(ShowTypeManager.GetInstance().m_PCDefaultHeaderUrl, avatarnum);
            }
        }
        else
        {
            player.headPicUrl = msg.platalbum;
            player.nWin = msg.won;
            player.nLose = msg.lost;
        }

        // Skips the ratio when there are no games, which avoids dividing by zero. The seat then
        // keeps its previous nWinRate.
        if (player.nWin + player.nLose != 0)
        {
            // Rounds the ratio through a two-decimal string. For 2 wins and 1 loss, 0.6666…
            // becomes "0.67" and is stored as 0.67.
            player.nWinRate = float.Parse(((float)player.nWin / (player.nWin + player.nLose)).ToString("0.00"));
        }
        UIHelper.GetRecentPerf(msg.last_perf, ref player.szRecent);
        UIHelper.GetCurrentGradeConditon(msg.grade, UIHelper.GetRecentWin(msg.last_perf), UIHelper.GetRecentLost(msg.last_perf), msg.last_perf, ref player.nCondition, msg.occupation);
        player.mark = msg.mark;


        // ShowInfoDelay is named by string. InterOverTime cancels it by the same name, so the two
        // must stay in step.
        Invoke("ShowInfoDelay", 0.1f);
    }

    private void ShowInfoDelay()
    {
    }
    /**超时*/
    private void InterOverTime()
    {
        // Cancels the pending display before showing the timeout message, so the player sees only
        // one of them.
        CancelInvoke("ShowInfoDelay");
        string content = "网络连接超时，请重试";
        MessageBox.ShowBox(gameObject, "提示",
                content, null, BaseBox.EnumBoxType.OK);
    }

    /// <summary>
    /// Acts only when AppData.RealNameFlag is 1, then clears the flag in either case. It looks up a
    /// "&lt;uin&gt;realNameTip" record in WQGameData.txt under persistentDataPath. Result 0 and any
    /// value other than -1 or -1000 do nothing; those two append the record and open the
    /// RealNameAuth view. A SystemException anywhere is only logged.
    /// </summary>
    void realNameAuth()
    {
        try
        {
            if (SingletonBase<AppData>.instance.RealNameFlag == 1)
            {
                string DataPath = Application.persistentDataPath + "/GameData/";
                string fName = DataPath + "WQGameData.txt";

                // Creates the data folder first, because FileMode.Append still needs the folder to
                // exist.
                if(!Directory.Exists(DataPath))
                {
                    Directory.CreateDirectory(DataPath);
                }   

                uint loginUin = PlayerLoginDataMgr.GetInstance().GetLoginDataUin();

                Log.Info(" Utility.IsGameDateExist(DataPath, lloginUin: " + Utility.IsGameDateExist(fName, loginUin + "realNameTip"));
                if (Utility.IsGameDateExist(fName, loginUin + "realNameTip") == 0)
                {

                }
                else if (Utility.IsGameDateExist(fName, loginUin + "realNameTip") == -1 || Utility.IsGameDateExist(fName, loginUin + "realNameTip") == -1000)
                {
                    // The record is written before the view opens, so a later check for the same
                    // login finds it.
                    FileStream fs = new FileStream(fName, FileMode.Append);
                    StreamWriter sw = new StreamWriter(fs);
                    sw.WriteLine(loginUin + "realNameTip");
                    sw.Close();
                    fs.Close();

                    RealNameAuthView nameView = NotificationManager.Instance.Add("RealNameAuth") as RealNameAuthView;
                }
                SingletonBase<AppData>.instance.RealNameFlag = 0;
            }
        }
        catch (SystemException error)
        {
            Log.Info(" realNameAuth:  Eece: " + error);
        }
    }

    /// <summary>
    /// Optionally waits, then formats the configured unread URL, or the built-in template when none
    /// is configured, with PCUid. A body that is not a number parses as 0 and hides the dot. The
    /// count label shows only above 1, and 99 or more reads "99+": 1 shows a bare dot, 5 shows "5",
    /// 120 shows "99+". A request error only logs.
    /// </summary>
    private IEnumerator requestUnreadNewsNum(float delayTime = 0f)
    {
        if(delayTime > 0f)
        {
            yield return new WaitForSeconds(delayTime);
        }

        string tmpstr = GameUrlConfigManager.GetInstance().InfoUnreadUrl;
        if (string.IsNullOrEmpty(tmpstr))
        {
            tmpstr = "http://go-service.example/mobile/newsread/uid/{0}";
        }
        string requrl = string.Format(tmpstr, SingletonBase<AppData>.instance.PCUid);
        Log.Info("requestUnreadNewsNum: " + requrl);
        WWW www = new WWW(requrl);
        yield return www;

        if (string.IsNullOrEmpty(www.error))
        {
            Log.Info("response UnreadNewsNum: " + www.text);
            int unreadCount = 0;
            int.TryParse(www.text, out unreadCount);
            InfoRedPoint.SetActive(unreadCount>0);
            InfoRedPointLabel.gameObject.SetActive(unreadCount > 1);
            InfoRedPointLabel.text = unreadCount >= 99 ? "99+" : unreadCount.ToString();
        }
        else
        {
            Log.Error("response UnreadNewsNum error:" + www.error);
        }
    }

    /// <summary>
    /// Asks for the total player count every 5 seconds. The reply reaches the screen through
    /// ShowTotalGameOnlineNumber, called outside this class.
    /// </summary>
    private IEnumerator requestAutoFetchAllPeopleNumber()
    {
        while (true)
        {
            SingletonBase<NetCommandsFactory>.instance.MiscCommands.RequestGetAllPeopleNumber();
            yield return new WaitForSeconds(5);
        }
    }

    private IEnumerator requestAutoFetchOnLinePeopleNumber()
    {
        while (true)
        {
            fetchRoomOnLinePeopleNumber();

            yield return new WaitForSeconds(5);
        }
    }

    /// <summary>
    /// Collects a server id and room id pair for each live cell now in the wrap and sends them in
    /// one request. An empty list sends nothing.
    /// </summary>
    private void fetchRoomOnLinePeopleNumber()
    {
        List<MiscCommands.RoomPair> pairs = new List<MiscCommands.RoomPair>();
        for(int idx=0, count=this.LiveListWrap.mChildren.Count; idx<count; idx++)
        {
            BroadCellView cell = LiveListWrap.mChildren[idx].GetComponent<BroadCellView>();
            int serid = cell.showInfo.showConfig.iSvrID;
            int roomid = cell.showInfo.showConfig.iRoomID;
            MiscCommands.RoomPair pair = new MiscCommands.RoomPair(serid, roomid);
            pairs.Add(pair);
        }

        if (pairs.Count > 0)
        {
            SingletonBase<NetCommandsFactory>.instance.MiscCommands.RequestGetRoomsPeopleNums(pairs);
        }
    }
	

    /// <summary>
    /// Matches each live cell to the reply by server id and room id, and shows mobile plus PC
    /// viewers. Cells without a matching record keep their old count.
    /// </summary>
    public void responseAutoFetchOnLinePeopleNumber(List<RoomIdentifier> list)
    {
        for (int idx = 0, count = this.LiveListWrap.mChildren.Count; idx < count; idx++)
        {
            BroadCellView cell = LiveListWrap.mChildren[idx].GetComponent<BroadCellView>();
            RoomIdentifier record = list.Find(o => o.serverid == cell.showInfo.showConfig.iSvrID && o.roomid == cell.showInfo.showConfig.iRoomID);
            if(record != null)
            {
                cell.UpdateWatchCount(record.mobile_num.Value + record.pc_num.Value);
            }
        }
    }

    /// <summary>
    /// 点击金币按钮打开商城
    /// </summary>
    public void OnGoldClick()
    {
        // The gold button opens the shop on its gold tab.
        ShopView.LoadShop(ShopType.Gold);
    }

    /// <summary>
    /// 点击钻石按钮打开商城
    /// </summary>
    public void OnDiamondClick()
    {
        // Picks the diamond shop by runtime platform: iOS gets its own tab, while Android and the
        // Windows editor share one. Other platforms do nothing.
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.IPhonePlayer)
        {
            ShopView.LoadShop(ShopType.IOS_Diamond);
        }
        else if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsEditor)
        {
            ShopView.LoadShop(ShopType.Android_Diamond);
        }
    }

	/**初始化*/
	public void Init()
	{
		
    }
    public void OnConnDisconect()
    {
        // Stops the three named repeats. The string names must match the methods exactly, or
        // CancelInvoke silently misses.
        netIsConnected = false;

        Log.Info("HallView::OnConnDisconect netIsConnected: " + netIsConnected + " stop refresh data ");

        CancelInvoke("RefMainLiveList");
        CancelInvoke("PullMailNum");
        CancelInvoke("PullSceneUserNum");

    }
    public void OnConnSuccess()
    {
        // Cancels before restarting because every InvokeRepeating adds another schedule; without
        // the cancel, a reconnect would double the request rate. The 2, 3 and 4 second delays
        // stagger the first requests.
        netIsConnected = true;

        Log.Info("HallView::OnConnSuccess netIsConnected: " + netIsConnected + " refresh data");

        CancelInvoke("RefMainLiveList");
        CancelInvoke("PullMailNum");
        CancelInvoke("PullSceneUserNum");

        InvokeRepeating("RefMainLiveList", 2f, 20f);
        InvokeRepeating("PullMailNum", 3f, 60f);
        InvokeRepeating("PullSceneUserNum", 4f, 60f);
    }
    private void StartInit()
	{

        // Scene id 0 marks the hall as the current scene for AppData readers.
        SingletonBase<AppData>.instance.SceneID = 0;
   
        // A synthetic success reply lets LiveListShow draw from cached marquee data before any
        // server answer. OnRankListRspCmd does the same for cached ranks.
        T2UMsgHomePageBroadcastListRsp msg = new T2UMsgHomePageBroadcastListRsp();
        msg.iResultID = 0;
        OnRankListRspCmd();
        LiveListShow(msg);
        InitAdList();

        // The live list and the scene user count are requested at once and then every 20 and 60
        // seconds. Mail waits 1 second and then repeats every 60.
        InvokeRepeating("RefMainLiveList", 0f, 20f);
        InvokeRepeating("PullMailNum", 1f, 60f);
        InvokeRepeating("PullSceneUserNum", 0f, 60f);


        PullGoldAndDimaond();
        OnGetPlayerInfo();
		OnticeDataShow();
		
        //好友邀请弹窗
    	dispatcher.Dispatch(HallViewEvent.FetchFriendInviteViewEvent);

        // Sets RankManager's remaining count to 10000 on every hall start.
        SingletonBase<RankManager>.instance.SetLeftNum(10000);
        SingletonBase<AppData>.instance.SetFriendRoomListType(FriendRoomListType.No);

        // MainSceneDelay runs shortly after Start, once this frame's setup has finished.
        Invoke("MainSceneDelay", 0.05f);
        Invoke("DelayGetMyRoomInfo", 1f);//约1s，以便Guessing CGI下载完成。

        // Main-bar buttons and their More-menu copies share handlers, so the two copies behave the
        // same.
        UIEventListener.Get(DuiJvBtn.gameObject).onClick = DuiJvClick;
        UIEventListener.Get(CombatTypeBtn.gameObject).onClick = CombatTypeClick;

        EventDelegate.Add(ChessBtn.onClick, ChessClick);
        EventDelegate.Add(ShopBtn.onClick, ShopClick);
        EventDelegate.Add(FriendRankBtn.onClick, FriendRankClick);
        EventDelegate.Add(JueyiRenwuBtn.onClick, JueyiRenwu);
        EventDelegate.Add(JingCaiRankBtn.onClick, JingCaiRankClick);
        EventDelegate.Add(InfoBtn.onClick, InfoClick);
        EventDelegate.Add(PaizhaoShuziBtn.onClick, PaiZhaoShuZiClick);
        EventDelegate.Add(MailBtn.onClick, MailClick);
        EventDelegate.Add(FriendBtn.onClick, FriendClick);
        EventDelegate.Add(SetBtn.onClick, SetClick);
        EventDelegate.Add(ChangeGradeBtn.onClick, ChangeGradeClick);
        EventDelegate.Add(GuideBtn.onClick, GuideClick);
        EventDelegate.Add(HuoDongBtn.onClick, HuoDongClick);

        EventDelegate.Add(MoreChessBtn.onClick, ChessClick);
        EventDelegate.Add(MoreShopBtn.onClick, ShopClick);
        EventDelegate.Add(MoreFriendRankBtn.onClick, FriendRankClick);
        EventDelegate.Add(MoreJingCaiRankBtn.onClick, JingCaiRankClick);
        EventDelegate.Add(MoreInfoBtn.onClick, InfoClick);
        EventDelegate.Add(MorePaizhaoShuziBtn.onClick, PaiZhaoShuZiClick);
        EventDelegate.Add(MoreMailBtn.onClick, MailClick);
        EventDelegate.Add(MailBtn.onClick, MailClick);
        EventDelegate.Add(MoreFriendBtn.onClick, FriendClick);
        EventDelegate.Add(MoreSetBtn.onClick, SetClick);
        EventDelegate.Add(MoreChangeGradeBtn.onClick, ChangeGradeClick);
        EventDelegate.Add(MoreGuideBtn.onClick, GuideClick);
        EventDelegate.Add(MoreHuoDongBtn.onClick, HuoDongClick);

        UIEventListener.Get(Tribe_Btn.gameObject).onClick = TribeClick;
        UIEventListener.Get(MomentsBtn.gameObject).onClick = GameCenterClick;

        // Closes the menus, writes back the current BW type, and opens the full live list scene.
        EventDelegate.Add(Expansion.onClick, delegate { 
            //关闭更多菜单
            MenuBtnClickClose();
            SingletonBase<AppData>.instance.SetBWType(SingletonBase<AppData>.instance.GetBWType());
            SceneManager.Instance.CreatScene("ScenePrefab/LiveListScene");
        });
        
        UIEventListener.Get(Privileges_Btn.gameObject).onClick = PrivilegeBtnClick;
        UIEventListener.Get(StartVip_Btn.gameObject).onClick = StartVipClick;
        UIEventListener.Get(QQVip_Btn.gameObject).onClick = QQVipClick;
        UIEventListener.Get(boxcollider.gameObject).onClick = boxcolliderClick;

        // When the player left from the rank view, it reopens on return.
        if(GlobalView.CurrentPrivilegeType == PrivilegeReturnType.Rank)
            OnClickPullArrow();

        // Subscribes the live list's drag and motion events. OnDisable removes the same four
        // handlers.
        InitScrollBar();

        SetFreindRed();
	}

    /// <summary>
    /// Asks JueyiData for task info, then saves the opening through the settings object.
    /// </summary>
    void JueyiRenwu()
    {
        SingletonBase<JueyiData>.instance.GetJueyiTaskInfo();

        setXml.SaveOpenPoint();
    }

    /// <summary>
    /// Driven by ShowTypeManager. Each More-menu button shows when its flag is nonzero and moves to
    /// its configured position, and each bar button is anchored at its configured x with y fixed at
    /// 0.56. Friend rank and Jueyi tasks share one slot, and isShowJueyi picks which. Called from
    /// Start and OnGetPlayerInfo, so it is reapplied when player info arrives.
    /// </summary>
    private void ShowBottonBtnByConfig()
    {
        MoreBgSp.height = ShowTypeManager.GetInstance().MoreBtnBgHeight;

        //菜单
        if (ShowTypeManager.GetInstance().MoreChessBtnShowFlag == 0)
        {
            // Each flag test is binary: 0 hides and any other value shows.
            MoreChessBtn.gameObject.SetActive(false);
        }
        else
        {
            MoreChessBtn.gameObject.SetActive(true);
        }
        MoreChessBtn.transform.localPosition = ShowTypeManager.GetInstance().MoreChessBtnPos;
        ChessBtn.gameObject.GetComponent<UIAnchor>().relativeOffset = new Vector2(ShowTypeManager.GetInstance().ChessBtnRelativePosX, 0.56f);
        //商店
        if (ShowTypeManager.GetInstance().MoreShopBtnShowFlag == 0)
        {
            MoreShopBtn.gameObject.SetActive(false);
        }
        else
        {
            MoreShopBtn.gameObject.SetActive(true);
        }
        MoreShopBtn.transform.localPosition = ShowTypeManager.GetInstance().MoreShopBtnPos;
        ShopBtn.gameObject.GetComponent<UIAnchor>().relativeOffset = new Vector2(ShowTypeManager.GetInstance().ShopBtnRelativePosX, 0.56f);
        //好友排行
        MoreFriendRankBtn.gameObject.SetActive(true);
        MoreFriendRankBtn.transform.localPosition = new Vector3(-335, 50);
        FriendRankBtn.gameObject.GetComponent<UIAnchor>().relativeOffset = new Vector2(ShowTypeManager.GetInstance().FriendRankBtnRelativePosX, 0.56f);
        JueyiRenwuBtn.gameObject.GetComponent<UIAnchor>().relativeOffset = new Vector2(ShowTypeManager.GetInstance().FriendRankBtnRelativePosX, 0.56f);
        // Exactly one of the two buttons is active, because both use the friend-rank anchor.
        JueyiRenwuBtn.gameObject.SetActive(ShowTypeManager.GetInstance().isShowJueyi);
        FriendRankBtn.gameObject.SetActive(!ShowTypeManager.GetInstance().isShowJueyi);
        //竞猜排行
        if (ShowTypeManager.GetInstance().MoreJingCaiRankBtnShowFlag == 0)
        {
            MoreJingCaiRankBtn.gameObject.SetActive(false);
        }
        else
        {
            MoreJingCaiRankBtn.gameObject.SetActive(true);
        }
        MoreJingCaiRankBtn.transform.localPosition = ShowTypeManager.GetInstance().MoreJingCaiRankBtnPos;
        JingCaiRankBtn.gameObject.GetComponent<UIAnchor>().relativeOffset = new Vector2(ShowTypeManager.GetInstance().JingCaiRankBtnRelativePosX, 0.56f);
        //资讯
        if (ShowTypeManager.GetInstance().MoreInfoBtnShowFlag == 0)
        {
            MoreInfoBtn.gameObject.SetActive(false);
        }
        else
        {
            MoreInfoBtn.gameObject.SetActive(true);
        }
        MoreInfoBtn.transform.localPosition = ShowTypeManager.GetInstance().MoreInfoBtnPos;
        InfoBtn.gameObject.GetComponent<UIAnchor>().relativeOffset = new Vector2(ShowTypeManager.GetInstance().InfoBtnRelativePosX, 0.56f);
        //拍照数子
        if (ShowTypeManager.GetInstance().MorePaizhaoShuziBtnShowFlag == 0)
        {
            MorePaizhaoShuziBtn.gameObject.SetActive(false);
        }
        else
        {
            MorePaizhaoShuziBtn.gameObject.SetActive(true);
        }
        MorePaizhaoShuziBtn.transform.localPosition = ShowTypeManager.GetInstance().MorePaizhaoShuziBtnPos;
        PaizhaoShuziBtn.gameObject.GetComponent<UIAnchor>().relativeOffset = new Vector2(ShowTypeManager.GetInstance().PaizhaoShuziBtnRelativePosX, 0.56f);
        //邮件
        if (ShowTypeManager.GetInstance().MoreMailBtnShowFlag == 0)
        {
            MoreMailBtn.gameObject.SetActive(false);
        }
        else
        {
            MoreMailBtn.gameObject.SetActive(true);
        }

        // The share entry shows only when its flag is exactly 1, and it has a fixed position
        // rather than a configured one.
        MoreShareBtn.SetActive(ShowTypeManager.GetInstance().MoreShareBtnShowFlag == 1);
        MoreShareBtn.transform.localPosition = new Vector3(-206, 50);

        MoreMailBtn.transform.localPosition = ShowTypeManager.GetInstance().MoreMailBtnPos;
        MailBtn.gameObject.GetComponent<UIAnchor>().relativeOffset = new Vector2(ShowTypeManager.GetInstance().MailBtnRelativePosX, 0.56f);
        //好友
        if (ShowTypeManager.GetInstance().MoreFriendBtnShowFlag == 0)
        {
            MoreFriendBtn.gameObject.SetActive(false);
        }
        else
        {
            MoreFriendBtn.gameObject.SetActive(true);
        }
        MoreFriendBtn.transform.localPosition = ShowTypeManager.GetInstance().MoreFriendBtnPos;
        FriendBtn.gameObject.GetComponent<UIAnchor>().relativeOffset = new Vector2(ShowTypeManager.GetInstance().FriendBtnRelativePosX, 0.56f);
        //设置
        if (ShowTypeManager.GetInstance().MoreSetBtnShowFlag == 0)
        {
            MoreSetBtn.gameObject.SetActive(false);
        }
        else
        {
            MoreSetBtn.gameObject.SetActive(true);
        }
        MoreSetBtn.transform.localPosition = ShowTypeManager.GetInstance().MoreSetBtnPos;
        SetBtn.gameObject.GetComponent<UIAnchor>().relativeOffset = new Vector2(ShowTypeManager.GetInstance().SetBtnRelativePosX, 0.56f);
        //修改段位
        if (ShowTypeManager.GetInstance().MoreChangeGradeBtnShowFlag == 0)
        {
            MoreChangeGradeBtn.gameObject.SetActive(false);
            // With change-grade placed on the bar, the button shows while nSelected is 0 or 1 and
            // hides at 2. Any other value leaves it as it was.
            if (playerData.GetPlayerByViewSeatEx(0).nSelected == 1 || playerData.GetPlayerByViewSeatEx(0).nSelected == 0)//未设置或者未成功设置
            {
                ChangeGradeBtn.gameObject.SetActive(true);
            }
            else if (playerData.GetPlayerByViewSeatEx(0).nSelected == 2)//成功设置
            {
                ChangeGradeBtn.gameObject.SetActive(false);
            }
            
        }
        else
        {
            ChangeGradeBtn.gameObject.SetActive(false);
            // The same rule applies to the More-menu copy when the config places change-grade in
            // the menu; the bar copy is then always hidden.
            if (playerData.GetPlayerByViewSeatEx(0).nSelected == 1 || playerData.GetPlayerByViewSeatEx(0).nSelected == 0)//未设置或者未成功设置
            {
                MoreChangeGradeBtn.gameObject.SetActive(true);
            }
            else if (playerData.GetPlayerByViewSeatEx(0).nSelected == 2)//成功设置
            {
                MoreChangeGradeBtn.gameObject.SetActive(false);
            }
        }

        MoreChangeGradeBtn.transform.localPosition = ShowTypeManager.GetInstance().MoreChangeGradeBtnPos;
        ChangeGradeBtn.gameObject.GetComponent<UIAnchor>().relativeOffset = new Vector2(ShowTypeManager.GetInstance().ChangeGradeBtnRelativePosX, 0.56f);
        //新手
        if (ShowTypeManager.GetInstance().MoreGuideBtnShowFlag == 0)
        {
            MoreGuideBtn.gameObject.SetActive(false);
        }
        else
        {
            MoreGuideBtn.gameObject.SetActive(true);
        }
        MoreGuideBtn.transform.localPosition = ShowTypeManager.GetInstance().MoreGuideBtnPos;
        GuideBtn.gameObject.GetComponent<UIAnchor>().relativeOffset = new Vector2(ShowTypeManager.GetInstance().GuideBtnRelativePosX, 0.56f);
        //活动
        if (ShowTypeManager.GetInstance().MoreHuoDongBtnShowFlag == 0)
        {
            MoreHuoDongBtn.gameObject.SetActive(false);
        }
        else
        {
            MoreHuoDongBtn.gameObject.SetActive(true);
        }
        MoreHuoDongBtn.transform.localPosition = ShowTypeManager.GetInstance().MoreHuoDonBtnPos;
        HuoDongBtn.gameObject.GetComponent<UIAnchor>().relativeOffset = new Vector2(ShowTypeManager.GetInstance().HuoDongBtnRelativePosX, 0.56f);
    }

    private void MainSceneDelay()
    {
        // The order matters: CGI messages and anti-addiction tips go first, then the into-room
        // check, and the push-message jump comes last.
        GlobalView.Instance.MainShowCgiMsg();
        GlobalView.Instance.AntiAddictionTip1();
        GlobalView.Instance.AntiAddictionTip2();
        GlobalView.Instance.ApolloCallBackIntoRoom();       //如果房间在游戏中，则进房
        if (SingletonBase<AppData>.instance.GetRoomLockedState() != 1
            && GlobalView.Instance.roomType != ApolloIntoRoomType.ApolloIntoRoom)           //房间在游戏中，则不进房
        {
            GlobalView.Instance.XGPushMsgTo(GlobalView.Instance.XgPushMsg);
        }
    }

    private void DelayGetMyRoomInfo()
    {
        // The bet-info request is only sent when guessing is enabled.
        if (SingletonBase<AppData>.instance.IsGuessingEnabled == true)
        {
            BetNetEvents.dispatcher.Dispatch(sellalia.MsgTypeID.MTID_CS_MY_ROOM_BET_INFO);
        }
    }

    /// <summary>
    /// 单击除了界面的空白处隐藏菜单
    /// </summary>
    public void MenuBtnClickClose()
    {
        MorePanel.SetActive(false);
        PrivilegePanel.SetActive(false);       
    }
    
    void DuiJvClick(GameObject button)
    {
        // A player who has never chosen a grade (nSelected 0) must pick one first. Otherwise the
        // hall button opens the match scene with CombatType 0.
        if (playerData.GetPlayerByViewSeatEx(0).nSelected == 0)
        {
            SingletonBase<UIManager>.instance.Open("SelectGrade");
        }
        else
        {
            SingletonBase<AppData>.instance.CombatType = 0;
            SceneManager.Instance.CreatScene("ScenePrefab/DanRemouldScene");
        }
    }
    void CombatTypeClick(GameObject button)
    {
        // Same gate as DuiJvClick. This button opens the same scene with CombatType 1.
        if (playerData.GetPlayerByViewSeatEx(0).nSelected == 0)
        {
            SingletonBase<UIManager>.instance.Open("SelectGrade");
        }
        else
        {
            SingletonBase<AppData>.instance.CombatType = 1;
            SceneManager.Instance.CreatScene("ScenePrefab/DanRemouldScene");
        }
    }

    void Update()
    {
        // Checked every frame, so the server dan list turns scrollable again in the frame after
        // ScrollViewNoMove disables it.
        if(ServerDanRankScroll.enabled == false) {
            ServerDanRankScroll.enabled = true;
        }

        // Every 60th frame it builds the query struct with cmdId 910 and copies it into unmanaged
        // memory sized by Marshal.SizeOf. It passes the size and pointer to TSDKService and frees
        // the block right after the call returns, so the pointer is valid only during that call.
        if (Time.frameCount % 60 == 0)
        { 
            U2TQueryNetType msg = new U2TQueryNetType();
            msg.cmdId = 910;
            int allocSize = Marshal.SizeOf(msg);
            IntPtr p = Marshal.AllocHGlobal(allocSize);
            Marshal.StructureToPtr(msg, p, false);
            int size = Marshal.SizeOf(msg);
            int ret = TSDKService.OnTSDKMessage(size, p);
            Marshal.FreeHGlobal(p);
        }
    }

    bool OnUserEixt(BaseBox.EnumButtonClick result)
    {
        if (result == BaseBox.EnumButtonClick.Ok)
        {
            // Any other button closes the box without action. Returning true lets the box close
            // either way.
            LoginView.Instance.Exit();
        }
        return true;
    }

    public void SetFreindRed()
    {
        // The friend dot counts pending invites held by FriendDataManager.
        friendMsgNum = SingletonBase<FriendDataManager>.instance.GetFriendInviteList().m_List.Count;
        ShowButtonRedPoint();
    }

    public void ShowButtonRedPoint()
    {
        // Each count lights exactly one dot: the More-menu copy when that button lives in the menu
        // (flag 1), otherwise the bar button. For example, 2 mails with the mail flag at 1 light
        // MoreMailBtnRed and clear MailBtnRed.
        if (mailMsgNum > 0)
        {
            if (ShowTypeManager.GetInstance().MoreMailBtnShowFlag == 1)
            {
                MoreMailBtnRed.SetActive(true);
                MailBtnRed.SetActive(false);
            }
            else
            {
                MoreMailBtnRed.SetActive(false);
                MailBtnRed.SetActive(true);
            }
        }
        else
        {
            MoreMailBtnRed.SetActive(false);
            MailBtnRed.SetActive(false);
        }

        if (friendMsgNum > 0)
        {
            if (ShowTypeManager.GetInstance().MoreFriendBtnShowFlag == 1)
            {
                MoreFriendBtnRed.SetActive(true);
                FriendBtnRed.SetActive(false);
            }
            else
            {
                MoreFriendBtnRed.SetActive(false);
                FriendBtnRed.SetActive(true);
            }
        }
        else
        {
            MoreFriendBtnRed.SetActive(false);
            FriendBtnRed.SetActive(false);
        }

        // The More button's own dot signals a lit dot hidden inside the closed menu, so it only
        // counts items whose flag puts them in the menu.
        if ((friendMsgNum > 0 && ShowTypeManager.GetInstance().MoreFriendBtnShowFlag == 1)
            || (mailMsgNum > 0 && ShowTypeManager.GetInstance().MoreMailBtnShowFlag == 1))
        {
            MoreButtonRedPoint.SetActive(true);
        }
        else
        {
            MoreButtonRedPoint.SetActive(false);
        }
    }

    public void OnMailMsgRsp(object evt)
    {
        T2UMsgMailNum msg = (T2UMsgMailNum)evt;
        Log.Info("mailMsgNum  " + msg.nMsgNum + "nServerTag" + msg.nServerTag);
        // Tag 36902 replaces the count and tag 36901 adds to it, so a count of 3 plus a 36901
        // message of 2 gives 5. Any other tag leaves the count alone, but the dots are still
        // redrawn.
        if (msg.nServerTag == 36902)
        {
            mailMsgNum = msg.nMsgNum;
        }
        else if (msg.nServerTag == 36901)
        {
            mailMsgNum += (int)msg.nMsgNum;
        }

        ShowButtonRedPoint();
    }

	/**展示公告历史数据*/
	private void OnticeDataShow()
	{
		// Compares now with the saved notice time, using the epoch string when nothing is saved.
		// The notice runs when a full day has passed or today's day of month is later, so 23:00 on
		// day 5 followed by 01:00 on day 6 qualifies. With notice data it shows NoticeView;
		// without, OnNewGuide saves the time.
		DateTime tmNow = DateTime.Now;
        string savedTime = !(setXml.m_bNoticeTip == string.Empty) ? setXml.m_bNoticeTip : "1970-1-1";
        DateTime nTime = Convert.ToDateTime(savedTime);
		
		TimeSpan tSpan = new TimeSpan(tmNow.Ticks);
		TimeSpan yTspan = new TimeSpan(nTime.Ticks);
		TimeSpan Tspan = tSpan.Subtract(yTspan).Duration();
		if(Tspan.Days > 0 || tmNow.Day - nTime.Day > 0)
        {
			APOLLO_NOTICETYPE type = APOLLO_NOTICETYPE.APO_NOTICETYPE_ALERT;
	        string strPos = "2";
	        var notice = Apollo.IApollo.Instance.GetService(Apollo.APOLLO_SERVICE_TYPE.APO_SERVICE_NOTICE)
	            as Apollo.INotice;
	        Apollo.ApolloNoticeInfo info = new Apollo.ApolloNoticeInfo();
			Log.Info( "info++++++++++++++++++++++++++++++++++++++++++++");
	        notice.GetNoticeData(type, strPos, ref info);
			Log.Info("info.DataList.Count++++++++++++"+info.DataList.Count);
		   if (info.DataList.Count > 0)
		   {
		       string nConstent = info.DataList[0].MsgContent;
		       Log.Info(" info.DataList[0].MsgContent" + info.DataList[0].MsgContent);
		       GameObject noticeRoot = new GameObject();
		       noticeRoot.name = "NoticePannel";
		       // The root has no parent and a tiny uniform scale. NoticeView is added when the
		       // prefab lacks it, so the notice always gets its component.
		       noticeRoot.transform.localScale = new Vector3(0.0018f, 0.0018f, 0.0018f);
		       GameObject noticePrefab = (GameObject)Resources.Load("Prefabs/NoticeTip");
		       GameObject noticeObject = NGUITools.AddChild(noticeRoot.transform.gameObject, noticePrefab);
		       NoticeView n = noticeObject.GetComponent<NoticeView>();
		       if (n == null)
		         n = noticeObject.AddComponent<NoticeView>();
		       n.NoticeShowInfo(info);
		   }
		  else
		  {
		    Log.Info("OnNewGuide-----------------------");
			OnNewGuide();
		  }
		}
	}
	
	/**初始化下载数据*/
	private void OnNewGuide()
    {
        // Saved in a format Convert.ToDateTime reads back on the next OnticeDataShow. In this
        // method, that happens only on the path without notice data.
        setXml.SetNoticeTip(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), true);
        if(setXml.m_bnewComerTip)
        {
			
        }
    }

    /**拉取邮件数量*/
    public void PullMailNum()
    {
        // Invoked by name from InvokeRepeating and CancelInvoke. Renaming it breaks those
        // schedules without any error.
        dispatcher.Dispatch(HallViewEvent.MailNumReq);
    }

    /**拉取场景人数*/
    public void PullSceneUserNum()
    {
        // Scene user counts come back through the mediator into OnGameOnlineNumRsp.
        dispatcher.Dispatch(HallViewEvent.OnlineNumReq);
    }

    //获取钻和金币
    public void PullGoldAndDimaond()
    {
        // The reply reaches SetBeanAndDiamond through the mediator.
        dispatcher.Dispatch(HallViewEvent.GetBeanAndDiamond);
    }

    //人机对战
    public void AiInit(int AIlevel)
    {        
        // Shows a 10-second waiting ring. Level 0 is an AI level 0 game with handicap 9, level 2
        // is AI level 0 with no handicap, and any other value is AI level 4 with no handicap. All
        // use a 19-line board with color 1.
        MessageBox.ShowRing(this.gameObject, "TimerMum", 10, BaseBox.EnumBoxType.Ring); 
        AIServerInitData data = new AIServerInitData();
        if (AIlevel == 0)//14白让援子
        {               
            data.chAILevel = 0;
            data.chBoardSize = 19;
            data.chColor = 1;
            data.chHandcap = 9;
        }
        else if (AIlevel == 2)  //14对等对局
        {
            data.chAILevel = 0;
            data.chBoardSize = 19;
            data.chColor = 1;
            data.chHandcap = 0;
        }
        else  //18四子对等对局
        {
            data.chAILevel = 4;
            data.chBoardSize = 19;
            data.chColor = 1;
            data.chHandcap = 0;
        }

        dispatcher.Dispatch(HallViewEvent.AIServerInit, data);
        SingletonBase<AppData>.instance.SetRoomType((int)ROOM_TYPE.RTYPE_ENGINE);
        // The room type is set before the level loads so the room scene sees the engine type. The
        // board size of 19 is written after the load call.
        Application.LoadLevel("RoomScene");
        SingletonBase<AppData>.instance.SetBoardSize(19);//人机对战都是19路棋盘
    }

    /// <summary>
    /// HallUIControl's board buttons: enters the game scene of that board size for the room type
    /// it set (2 a dan match, else a casual one) and opens the room scene.
    /// </summary>
    public void OnEnterGames(int boardSize)
    {
        // Picks the scene id from board size and room type. For example, board 9 in a dan room
        // gives 21369, board 13 casual gives 3369, and any other size is treated as 19 (20369 or
        // 1369).
        bool dan = SingletonBase<AppData>.instance.GetRoomType() == 2;
        int sceneId = boardSize == 9 ? (dan ? 21369 : 4369) : boardSize == 13 ? (dan ? 23369 : 3369) : (dan ? 20369 : 1369);
        SingletonBase<AppData>.instance.SetBoardSize(boardSize);
        dispatcher.Dispatch(HallViewEvent.ClickQuickEnterGame, sceneId);
        SceneManager.Instance.CreatScene("ScenePrefab/RoomScene");
    }

    /// <summary>
    /// The live list stops refreshing while another page covers the hall (HallUIControl); when
    /// the hall shows again PosRest puts it back at its top and ContinueMove refreshes it again.
    /// </summary>
    public void StopMove()
    {
        CancelInvoke("RefMainLiveList");
    }

    public void ContinueMove()
    {
        // Cancelling first ensures only one schedule exists, even if ContinueMove is called twice.
        CancelInvoke("RefMainLiveList");
        InvokeRepeating("RefMainLiveList", 0f, 20f);
    }

    public void PosRest()
    {
        LiveListScrollView.ResetPosition();
    }

    /**查看个人信息*/
    public void viewSelfInfo()
    {
        // Marks the hall as the return target before opening the user panel for the local uin,
        // then leaves the rank view if it is open.
        MenuBtnClickClose();
        GlobalView.CurrentPrivilegeType = PrivilegeReturnType.Hall;

        SingletonBase<UserInfoData>.instance.ShowUserInfoPanel(SingletonBase<UserInfoData>.instance.self.gameuin.ToString(), dstEnum.uin);
        if (isPull == true)
        {
            OnClickUpArrow();
        }
    }
    
    /**显示服务器返回的数据*/
	public void SetBeanAndDiamond(BeanDiamandInfo msg)
    {
        // Gold and diamonds use the same suffix format and a color chosen from the amount.
        m_usermoney.text = StringHelper.FormatMoneyWithSuffix(msg.beanNumber);
        m_usermoney.color = StringHelper.FormatMoneyColor(msg.beanNumber);
        m_userdiamond.text = StringHelper.FormatMoneyWithSuffix(msg.diamondNumber);  
        m_userdiamond.color = StringHelper.FormatMoneyColor(msg.diamondNumber); 
	}

    bool OnExceptionAccountCallBack(BaseBox.EnumButtonClick result)
    {
        // Both buttons only close the box. No account switch happens here.
        return true;
    }

    public void OnExceptionAccount()
    {
        BaseBox.onBoxResultDele srcCallBack = OnExceptionAccountCallBack;
        string szTitle = "提示";
        string szContent = "异账号，是否切换账号？";
        MessageBox.ShowBox(gameObject, szTitle, szContent, srcCallBack,
            BaseBox.EnumBoxType.OKCancel);
    }

    /// <summary>
    /// 设置获得的角色信息
    /// </summary>
    public void OnGetPlayerInfo()
    {
        // Reapplies the button config, refreshes scene counts without waiting for a pull, and
        // shows seat 0's beans and diamonds. onSelfInfoUpdate then rewrites the money label from
        // UserInfoData's foxMoney, so that value is what stays on screen.
        ShowBottonBtnByConfig();

		int win = 0;
        int lose = 0;

        OnGameOnlineNumRsp(null);//联网情况下在线人数更新也不等到拉取

        BeanDiamandInfo info = new BeanDiamandInfo();
        info.beanNumber = playerData.GetPlayerByViewSeat(0).happyBeanNum;
        info.diamondNumber = playerData.GetPlayerByViewSeat(0).diamondNum;

        SetBeanAndDiamond(info);

        onSelfInfoUpdate();

        ApolloAccountInfo acrecord = new ApolloAccountInfo();
        Apollo.IApollo.Instance.GetAccountService().GetRecord(ref acrecord);
        ApolloPlatform platfrom = acrecord.Platform;

        // On ApolloPlatform.QQ, vip levels 1 or 2 and 4 pick two badge sprites, and otherwise the
        // game-center flag shows a friend badge; with none of these the badge hides. On Wechat the
        // badge shows only with game-center flag 1 and is otherwise left as it was.
        if (platfrom == Apollo.ApolloPlatform.QQ)
        {
            if (PlayerLoginDataMgr.GetInstance().GetQQVip() == 1 ||
                     PlayerLoginDataMgr.GetInstance().GetQQVip() == 2)
            {
                GameCenterOrVip1.gameObject.SetActive(true);
                GameCenterOrVip1.spriteName = "QQPTvip";
                GameCenterOrVip1.MakePixelPerfect();
            }
            else if (PlayerLoginDataMgr.GetInstance().GetQQVip() == 4)
            {
                GameCenterOrVip1.gameObject.SetActive(true);
                GameCenterOrVip1.spriteName = "QQCJvip";
                GameCenterOrVip1.MakePixelPerfect();
            }
			else if (PlayerLoginDataMgr.GetInstance().GetQQGameCenter() == 1)
			{
				GameCenterOrVip1.gameObject.SetActive(true);
				GameCenterOrVip1.spriteName = "QQfriend";
				GameCenterOrVip1.MakePixelPerfect();
			}
            else
            {
                GameCenterOrVip1.gameObject.SetActive(false); 
            }
        }
        else if (platfrom == Apollo.ApolloPlatform.Wechat)
        {
			Log.Info("___WXGameCenter___" + PlayerLoginDataMgr.GetInstance().GetWXGameCenter());
			if (PlayerLoginDataMgr.GetInstance().GetWXGameCenter() == 1)
			{
				GameCenterOrVip1.gameObject.SetActive(true);
				GameCenterOrVip1.spriteName = "weixingame";
				GameCenterOrVip1.MakePixelPerfect();
			}
        }
        // Only the most recent result (index 0) is passed to AppData.
        SingletonBase<AppData>.instance.SetRecentCCState(playerData.GetPlayerByViewSeatEx(0).szRecent[0]);
    }
    /// <summary>
    /// Also subscribed to UserInfoData.OnSelfInfoUpdate in OnEnable, so it redraws the name, head
    /// image, grade and money whenever the local profile changes.
    /// </summary>
    private void onSelfInfoUpdate()
    {
        m_username.text = SingletonBase<UserInfoData>.instance.self.userName;
        UITexture HeadImage2 = m_transform.Find("Bg/Main/FnPanel/Panel/info/Info_Sprite/playermask/player").GetComponent<UITexture>();
        UILabel username = m_transform.Find("Bg/Main/FnPanel/Panel/info/Info_Sprite/lbl_username").GetComponent<UILabel>();
        AsyncImageDownload.CreateSingleton().SetAsyncImage(SingletonBase<UserInfoData>.instance.self.platalbumUrl, HeadImage2);
        HeadImage2.transform.localScale = new Vector3(1, 1, 1);
        // m_username points at the same node, so this shortened nickname replaces the full name
        // set a few lines above.
        username.text = StringHelper.GetNickName(SingletonBase<UserInfoData>.instance.self.userName, 10);

        m_userGrade.text = UIHelper.GetGradeString(SingletonBase<UserInfoData>.instance.self.level);

        
        m_usermoney.text = StringHelper.FormatMoneyWithSuffix(SingletonBase<UserInfoData>.instance.self.foxMoney);
        m_usermoney.color = StringHelper.FormatMoneyColor(SingletonBase<UserInfoData>.instance.self.foxMoney);

        Log.Info("hall view person info grade :_" + SingletonBase<UserInfoData>.instance.self.level);
    }

    /// <summary>
    /// Maps the local player's recent result at an index to a sprite name: 1 counts a win, 2 counts
    /// a loss, and anything else gives the neutral background. The counters are passed by ref so a
    /// caller can total a run of results.
    /// </summary>
    string OnReturnRecet(int index, ref int RecentWin, ref int RecentLose)
    {
        string strRecentSprite = "胜负BG";
        if (playerData.GetPlayerByViewSeatEx(0).szRecent[index] == 1)
        {
            RecentWin++;
            strRecentSprite = "胜";
        }
        else if (playerData.GetPlayerByViewSeatEx(0).szRecent[index] == 2)
        {
            RecentLose++;
            strRecentSprite = "负";
        }
        return strRecentSprite;
    }

    /// <summary>
    /// The event is ignored, and both scene counts are recomputed from SceneNumMode.
    /// </summary>
    public void OnGameOnlineNumRsp(IEvent evt = null)
    {
        var sceneNumMode = SceneNumMode.GetInstance();

        ShowCombat19PlayerNum();
        ShowCombat9_13PlayerNum();
    }

    /**反复上下楼重入黑名单*/
    public void OnRoomLockedRspEvent(IEvent evt)
    {
        // The locked scene id is stored for the prompt's callback. Server id 30002 only shows a
        // notice to leave the PC game. Lock stages 1, 2 and 10000 mark the room locked and show a
        // single rejoin prompt with its confirm sprite swapped. Other stages only clear existing
        // boxes.
        T2UMsgRoomLockedInfo reqData = (T2UMsgRoomLockedInfo)evt.data;
        roomID = (int)reqData.m_unLockedSceneId;
        BaseBox.Destroy();
        if(reqData.m_shLockedSvrId == 30002)//娱乐直播间被锁住了
        {
            string title = "提示";
            string tip = "您在PC端游戏中，请先将其退出后再来登录";        //这里服务器没有传有效的内容，只好特殊处理
            MessageBox.ShowBox(gameObject, title, tip, null, BaseBox.EnumBoxType.OK);
        }
        else if (reqData.lockStage == 1 || reqData.lockStage == 2 || reqData.lockStage == 10000)
        {
            SingletonBase<AppData>.instance.SetRoomLockedState(1);
            OnlyOneBox.DestroyOnlyOneBox();
            OnlyOneBox.onBoxResultDele srcCallBack = OnRoomLockedRspBox;
            OnlyOneBox.OnShowGameUI("您有一局游戏还未结束，是否要回到游戏中？", srcCallBack,
                OnlyOneBox.EnumBoxType.OK, "[3b5851]", true);

            if (null != OnlyOneBox.Instance)
            {
                OnlyOneBox.Instance.transform.Find("Bg/Confirm_Btn/Confirm_Btn").GetComponent<UISprite>().spriteName = "againcon";
                OnlyOneBox.Instance.transform.Find("Bg/Confirm_Btn/Confirm_Btn").GetComponent<UISprite>().MakePixelPerfect();
            }
        }
    }

    /// <summary>
    /// On OK, the listed scene ids become a Common game with AI off: 15369 sets the live room type
    /// and the others set the answer type. Any other id becomes a Friend game with an invalid room
    /// type. Then the relogin request is sent. Any other button does nothing.
    /// </summary>
    bool OnRoomLockedRspBox(OnlyOneBox.EnumButtonClick result)
    {
        if (result == OnlyOneBox.EnumButtonClick.Ok)
        {
            if (roomID == 15369 || roomID == 16369 || roomID == 17369 || roomID == 18369 || roomID == 19369 || roomID == 14369 || roomID == 20369)
            {
                GameView.CurrentGameType = GameView.GameRoomType.Common;
                if (roomID == 15369)
                    SingletonBase<AppData>.instance.SetRoomType((int)ROOM_TYPE.RTYPE_LIVE);
                else
                    SingletonBase<AppData>.instance.SetRoomType((int)ROOM_TYPE.RTYPE_ANSWER);
                SingletonBase<AppData>.instance.SetAIState(false);
            }
            else
            {
                SingletonBase<AppData>.instance.SetRoomType((int)ROOM_TYPE.RTYPE_INVALID);
                GameView.CurrentGameType = GameView.GameRoomType.Friend;
            }

            SingletonBase<AppData>.instance.SetRoomLockedState(1);
            dispatcher.Dispatch(HallViewEvent.UnLockToReLoginMainsvrReq, roomSize);
        }
        return true;
    }

    /**被别人手动打擦*/
    public void OnCallPlayerRspCmdEnvet(IEvent evt)
    {
        // Only message type 1 is shown, as a plain OK box with the server's text.
        BaseBox.Destroy();
        CallPlayerRsp retData = (CallPlayerRsp)evt.data;
        if (retData.shMessageType == 1)
        {
            MessageBox.ShowBox(gameObject, "提示",
                retData.szMessage, null, BaseBox.EnumBoxType.OK);
        }
    }

    /**调用CGI失败*/
    public void OnEnterRoomFailedRspEvent(IEvent evt)
    {
        // Only result 10606 is handled. The unban time comes from iPlayerID as a Unix time, and
        // the reason is the first nResultStrLen bytes decoded as UTF-8. A reason shorter than 2
        // bytes gets the generic ban text. Pressing OK in either box logs out.
        T2UMsgEnterRoomFail msg = (T2UMsgEnterRoomFail)evt.data;
        if (msg.dwResultID == 10606)//违规惩罚
        {
 
            BaseBox.Destroy();
            DateTime banTime = Common.UnixToDataTime(msg.iPlayerID);
            string ChineseTime = banTime.ToString("yyyy年MM月dd日HH点mm分");

            string strReason = System.Text.Encoding.UTF8.GetString(msg.szResultStr, 0, (int)msg.nResultStrLen);


            if (strReason == string.Empty || strReason == null || msg.nResultStrLen < 2)
            {
                
                string banStr = "由于违规操作，账号被封停。解封时间：" + ChineseTime + "，请规范游戏行为。";

                GlobalBox.OnShowGameUI(banStr, EnterRoomFailedRsp, GlobalBox.EnumBoxType.OK, "[3b5851]");
            }
            else
            {
                
                strReason = strReason + " 解封时间：" + ChineseTime;
                GlobalBox.OnShowGameUI(strReason, EnterRoomFailedRsp, GlobalBox.EnumBoxType.OK, "[3b5851]");
                
            }

            
        }
    }

    bool EnterRoomFailedRsp(GlobalBox.EnumButtonClick result)
    {
        if (result == GlobalBox.EnumButtonClick.Ok)
        {
            LoginView.Instance.LogOut();
        }
        return true;
    }

    public void OnSelectDanRspCmd(IEvent evt)
    {
        MsgCGISelectDan Data = (MsgCGISelectDan)evt.data;//网络情况下请注意取得段位的位置
        Log.Info("OnSelectDanRspCmd MsgResult:  " + Data.result);

        // On success it asks TSDK for a full profile refresh and shows a confirmation naming the
        // new grade from ChangeGradeList at the returned dan. The listed error codes map to their
        // own messages, and any other code gives the generic system error.
        if (Data.result == 0)//设置成功
        {
            QueryPersonInfoStruct mydata = new QueryPersonInfoStruct();
            mydata.iDstUin = PlayerLoginDataMgr.GetInstance().GetLoginDataUin();
            mydata.queryKind = "zhanghaohutong";//拉取所有信息
            TSDKService.dispatcher.Dispatch(TSDKMessageEvnet.GetPersonInfo, mydata);
            
            TipContent = "[354c47]您当前段位为\n[b0654b]" + changeGrade.Instance.ChangeGradeList[Data.Dan] + "[354c47]\n开始新的对局吧!";

            ChangeGradeConfirmView confirmBtn = (ChangeGradeConfirmView)NotificationManager.Instance.Add("ConfirmSelect");
            confirmBtn.ContentLabel.text = TipContent;
        }
        else if (Data.result == 404)
        {
            TipContent = "网络连接断开";
            MessageBox.ShowBox(gameObject, "提示",
            TipContent, null, BaseBox.EnumBoxType.OK);
        }
        else if (Data.result == 1000000)
        {
            TipContent = "读取段位内容错误";
            MessageBox.ShowBox(gameObject, "提示",
            TipContent, null, BaseBox.EnumBoxType.OK);
        }
        else if (Data.result == 1000001)
        {
            TipContent = "写入段位内容错误";
            MessageBox.ShowBox(gameObject, "提示",
            TipContent, null, BaseBox.EnumBoxType.OK);
        }
        else if (Data.result == 1000002)//读取配置失败
        {
            TipContent = "读取配置失败";
            MessageBox.ShowBox(gameObject, "提示",
            TipContent, null, BaseBox.EnumBoxType.OK);
        }
        else if (Data.result == 1000003)//设置的段位超出范围
        {
            TipContent = "设置的段位超出范围了";
            MessageBox.ShowBox(gameObject, "提示",
            TipContent, null, BaseBox.EnumBoxType.OK);
        }
        else if (Data.result == 1000004)//段位扣费失败，需要在PC端退出并重试 
        {
            TipContent = "您已在PC端登录，请退出后再修改段位";
            MessageBox.ShowBox(gameObject, "提示",
            TipContent, null, BaseBox.EnumBoxType.OK);
        }
        else//系统出错
        {
            TipContent = "系统出错";
            MessageBox.ShowBox(gameObject, "提示",
            TipContent, null, BaseBox.EnumBoxType.OK);
        }
    }


    public void OnClickFavoriteChessGameObject()
    {
        // The touched object's name must parse as UInt64, otherwise UInt64.Parse throws
        // FormatException.
        FavoriteId = UICamera.currentTouch.current;
        OperateChessID = UInt64.Parse(FavoriteId.name);
    }

    public void OnClickChessbookGameObject()
    {
        chessId = UICamera.currentTouch.current;
        OperateChessID = UInt64.Parse(chessId.name);
    }

    void OnDestroy()
    {
		// Clears the shared broadcast lists and removes the event handlers this view registered,
		// so they do not point at a destroyed object.
		CancelInvoke("UpdateMove");
        m_BoardcastList.Clear();
        m_WatchChessList.Clear();
        SingletonBase<EventManager>.instance.UnRegister(WEventType.ShowPersonInfo, ShowPersonInfo);

        SingletonBase<EventManager>.instance.UnRegister(MsgTypeID.MTID_SC_GETCONFIG.ToString(), Resp);
        SingletonBase<EventManager>.instance.UnRegister(MsgTypeID.MTID_SC_REQ_REDPACKET_HUBI_SEG_CONFIG.ToString(), RedConfig);
        SingletonBase<EventManager>.instance.UnRegister(MsgTypeID.MTID_SC_CHECK_JUEYI_REDPOINTS.ToString(), RedPoint);

    }

    #region 段位排位功

    /// <summary>
    /// Finds the hall rank strip and the four pull-down lists. Containers missing a
    /// FriendWrapContent get one added, with item size 110 for the strip and 115 for the lists;
    /// existing components keep their own sizes. Then it enlarges the back and settings hit boxes
    /// and hooks the drag handlers.
    /// </summary>
    void InitRankComponent()
    {
        RankPanel = transform.Find("Bg/Main/room_truth/room_Sprite/RankPanel").gameObject;
        dragRankListItem = Resources.Load<GameObject>("Prefabs/RankCell");
        dragRankScroll = RankPanel.transform.Find("List").GetComponent<UIScrollView>();
        dragRankContent = dragRankScroll.transform.Find("Container").GetComponent<FriendWrapContent>();
        if (null == dragRankContent)
        {
            dragRankContent = dragRankScroll.transform.Find("Container").gameObject.AddComponent<FriendWrapContent>();
            dragRankContent.itemSize = 110;
        }

        RankList = transform.Find("Bg/Main/room_truth/room_Sprite/RankList").gameObject;
        GuessRankTabBtn = transform.Find("Bg/Main/room_truth/room_Sprite/RankList/GuessRankTabBtn").GetComponent<UIButton>();
        EventDelegate.Set(GuessRankTabBtn.onClick, OnGuessRankTabBtnClick);
        GuessRankTabBtn.gameObject.SetActive(false);

        RankListItem = Resources.Load<GameObject>("Prefabs/RankListItem");
        GoldRankNoLive = transform.Find("Bg/Main/room_truth/room_Sprite/RankList/GoldRankList/NOLIVE").gameObject;
        DanRankNoLive = transform.Find("Bg/Main/room_truth/room_Sprite/RankList/DanRankList/NOLIVE").gameObject;
        GoldRankScroll = transform.Find("Bg/Main/room_truth/room_Sprite/RankList/GoldRankList").GetComponent<UIScrollView>();
        GoldRankContent = transform.Find("Bg/Main/room_truth/room_Sprite/RankList/GoldRankList/Container").GetComponent<FriendWrapContent>();
        if (null == GoldRankContent)
        {
            GoldRankContent = transform.Find("Bg/Main/room_truth/room_Sprite/RankList/GoldRankList/Container").gameObject.AddComponent<FriendWrapContent>();
            GoldRankContent.itemSize = 115;
        }

        DanRankScroll = transform.Find("Bg/Main/room_truth/room_Sprite/RankList/DanRankList").GetComponent<UIScrollView>();
        DanRankContent = transform.Find("Bg/Main/room_truth/room_Sprite/RankList/DanRankList/Container").GetComponent<FriendWrapContent>();
        if (null == DanRankContent)
        {
            DanRankContent = transform.Find("Bg/Main/room_truth/room_Sprite/RankList/DanRankList/Container").gameObject.AddComponent<FriendWrapContent>();
            DanRankContent.itemSize = 115;
        }

        ServerDanRankScroll = transform.Find("Bg/Main/room_truth/room_Sprite/RankList/ServerDanRankList").GetComponent<UIScrollView>();
        ServerDanRankContent = transform.Find("Bg/Main/room_truth/room_Sprite/RankList/ServerDanRankList/Container").GetComponent<FriendWrapContent>();
        if (null == ServerDanRankContent)
        {
            ServerDanRankContent = transform.Find("Bg/Main/room_truth/room_Sprite/RankList/ServerDanRankList/Container").gameObject.AddComponent<FriendWrapContent>();
            ServerDanRankContent.itemSize = 115;
        }

        ServerGoldRankScroll = transform.Find("Bg/Main/room_truth/room_Sprite/RankList/ServerGoldRankList").GetComponent<UIScrollView>();
        ServerGoldRankContent = transform.Find("Bg/Main/room_truth/room_Sprite/RankList/ServerGoldRankList/Container").GetComponent<FriendWrapContent>();
        if (null == ServerGoldRankContent)
        {
            ServerGoldRankContent = transform.Find("Bg/Main/room_truth/room_Sprite/RankList/ServerGoldRankList/Container").gameObject.AddComponent<FriendWrapContent>();
            ServerGoldRankContent.itemSize = 115;
        }

        ServerGoldRankNoLive = transform.Find("Bg/Main/room_truth/room_Sprite/RankList/ServerGoldRankList/NOLIVE").gameObject;
        ServerDanRankNoLive = transform.Find("Bg/Main/room_truth/room_Sprite/RankList/ServerDanRankList/NOLIVE").gameObject;

        RankList.transform.Find("Top/back").GetComponent<BoxCollider>().size = new Vector3(77, 72, 0);
        RankList.transform.Find("Top/set").GetComponent<BoxCollider>().size = new Vector3(77, 72, 0);

        DragRankInit();
        PullDownRankInit();
    }
    //主界面倒序排列方法集合
    void DragRankInit()
    {
        // Starts the hall strip in main mode with cleared paging, then draws whatever is cached
        // for the current rank type. When nothing is cached, ShowScrollViewStatus schedules a
        // fetch.
        GoldRankNoLive.SetActive(false);
        DanRankNoLive.SetActive(false);
        ServerDanRankNoLive.SetActive(false);
        ServerGoldRankNoLive.SetActive(false);

        dragRankPosRest();
        dragLastIndex = 0;
        dragAutoIndex = 0;
        SingletonBase<AppData>.instance.SetMainOrPullRankType((int)RankTypeShow.MAIN);
        ScrolloDataInit();
        dragRankScroll.onDragFinished += OnRankListDragFinished;
        ShowScrollViewStatus(SingletonBase<AppData>.instance.GetRankType());
    }
    //主界面确定头像页数请求
    public void ReqGiveDonnerPara(object m)
    {
        // For the friend lists, it sends the uins of the current page window, from startIndex up
        // to startIndex plus stepNum, tagged with startIndex. It then sends the Wechat entries of
        // the same window for extended info; with none, it redraws directly. m_List must hold at
        // least startIndex plus stepNum entries: with startIndex 20 and stepNum 10 it reads
        // indices 20 to 29.
        GiveDonnerPara reqPara = new GiveDonnerPara();
        RankTypeKey key = SingletonBase<AppData>.instance.GetRankType();
        if (rankMgr.GetListByType(key) == null)
        {
            return;
        }
        int startIndex = rankMgr.GetListByType(key).m_nStartIndex;
        int stepNum = rankMgr.GetListByType(key).m_nStepNum;

        if (key == RankTypeKey.FriendDanRank
            || key == RankTypeKey.FriendGoldRank)//主界面者请求头像
        {
            reqPara.iFriendNum = stepNum;
            reqPara.FriendUin = new uint[reqPara.iFriendNum];
            for (int i = 0; i < stepNum; i++)
            {
                reqPara.FriendUin[i] = rankMgr.GetListByType(key).m_List[i + startIndex].dwM_uiUin;
            }
            reqPara.szTransparent = startIndex;
            reqPara.iReserver = 0;
            dispatcher.Dispatch(HallViewEvent.QueryGivenDonnerViewEvent, reqPara);
        }

        List<RankInfo> wxOpenIdList = new List<RankInfo>();        	//只针对微信的openId
        for (int n = 0; n < stepNum; n++)
        {
            if (rankMgr.GetListByType(key).m_List[n + startIndex].iM_iAccountType == (int)Apollo.ApolloPlatform.Wechat)
            {
                wxOpenIdList.Add(rankMgr.GetListByType(key).m_List[n + startIndex]);
            }
        }

        ReqRelationRankExtInfo reqRankExtInfo = new ReqRelationRankExtInfo();
        reqRankExtInfo.llQueryFlag = 1;
        // The count is narrowed to short for the request struct.
        reqRankExtInfo.nUserNum = (short)wxOpenIdList.Count;
        if (reqRankExtInfo.nUserNum <= 0)         //拉取不到微信好友,刷新ui
        {
            OnRankListRspCmd();
            return;
        }
        reqRankExtInfo.astUserInfo = new TUserInfo[reqRankExtInfo.nUserNum];

        for (int k = 0; k < reqRankExtInfo.nUserNum; k++)
        {
            reqRankExtInfo.astUserInfo[k].dwUin = wxOpenIdList[k].dwM_uiUin;
            reqRankExtInfo.astUserInfo[k].iAccountType = wxOpenIdList[k].iM_iAccountType;
            reqRankExtInfo.astUserInfo[k].iClientType = wxOpenIdList[k].iClientType;
            reqRankExtInfo.astUserInfo[k].szOpenID = wxOpenIdList[k].szM_abOpenID;
        }

        dispatcher.Dispatch(HallViewEvent.RelationRankExtInfoReqCmd, reqRankExtInfo);
    }
    //主界面排序 RankData方法 CALLBACK 
    public void OnRankListRspCmd()
    {
        // A single callback serves both views. Main mode redraws the hall strip, and pull mode
        // closes the waiting ring and redraws the active vertical list. The empty-state sprites
        // are updated in both cases.
        Log.Info("rank type : " + SingletonBase<AppData>.instance.GetRankType() + "__mainorpull__" + SingletonBase<AppData>.instance.GetMainOrPullRankType());

        if (SingletonBase<AppData>.instance.GetMainOrPullRankType() == (int)RankTypeShow.MAIN)
        {
            DragRankData(SingletonBase<AppData>.instance.GetRankType());
        }
        else if (SingletonBase<AppData>.instance.GetMainOrPullRankType() == (int)RankTypeShow.PULL)
        {
            MessageBox.DestroyRing();
            RankData(SingletonBase<AppData>.instance.GetRankType());
        }
        ShowDefaultTexture();
    }
    //大厅排行榜查看方法
    void DragRankData(RankTypeKey key)
    {
        // Redraws the hall strip from the list of the given type. When that type has no list, it
        // only resets cell positions; unknown keys do nothing.
        if (key == RankTypeKey.FriendDanRank)
        {
            if (rankMgr.GetListByType(RankTypeKey.FriendDanRank) == null)
            {
                RankCellClear();
                return;
            }
            MainRankInfoShow(rankMgr.GetListByType(RankTypeKey.FriendDanRank).m_List);
        }
        else if (key == RankTypeKey.FriendGoldRank)
        {
            if (rankMgr.GetListByType(RankTypeKey.FriendGoldRank) == null)
            {
                RankCellClear();
                return;
            }
            MainRankInfoShow(rankMgr.GetListByType(RankTypeKey.FriendGoldRank).m_List);
        }
        else if (key == RankTypeKey.TotalServerDanRank)
        {
            if (rankMgr.GetListByType(RankTypeKey.TotalServerDanRank) == null)
            {
                RankCellClear();
                return;
            }
            MainRankInfoShow(rankMgr.GetListByType(RankTypeKey.TotalServerDanRank).m_List);
        }
        else if (key == RankTypeKey.TotalServerGoldRank)
        {
            if (rankMgr.GetListByType(RankTypeKey.TotalServerGoldRank) == null)
            {
                RankCellClear();
                return;
            }
            MainRankInfoShow(rankMgr.GetListByType(RankTypeKey.TotalServerGoldRank).m_List);
        }
    }
    //大厅伪滚动排行榜内容刷新
    public void MainRankInfoShow(List<RankInfo> rankList)
    {
        Log.Info("MainRankInfoShow : " + rankList.Count);
        if (rankList == null)
        {
            return;
        }

        // The strip keeps 8 recycled cells over real indices 0 to Count-1, counting up because it
        // runs horizontally. The last argument is the path of each cell's head image.
        dragRankContent.onInitializeItem = UpdateItem;
        dragRankContent.RankCustommChildren(rankList, 8, dragRankListItem, 0, rankList.Count - 1, "pic_mask/pic");
    }
    //大厅伪滚动排行榜刷新每项排行榜信息同时续拉数据
    void UpdateItem(GameObject item, int index, int realindex)
    {
        // Paging while scrolling forward. Once a cell passes dragAutoIndex, the trail jumps to 8
        // behind it, and each index whose next number is a multiple of 10 requests STEPNUM entries
        // from there. At realindex 19, for example, the trail becomes 11 and a request starts at
        // 20. The else branch covers backward scrolling and asks for the page ending at that
        // point, clamped at 0.
        if (Math.Abs(realindex) > dragAutoIndex && dragAutoIndex + 10 >= dragLastIndex)
        {
            dragAutoIndex = Math.Abs(realindex) - 8;
            if (dragAutoIndex < 0)
            {
                dragAutoIndex = 0;
            }
            if (((Math.Abs(realindex) + 1) % 10) == 0
                            && Math.Abs(realindex) + 1 != dragLastIndex
                            && Math.Abs(realindex) != 0)
            {
                dragLastIndex = Math.Abs(realindex) + 1;
                dispatcher.Dispatch(HallViewEvent.QueryRankListViewEvent, new StViewQueryRankList(Math.Abs(realindex) + 1, rankMgr.STEPNUM));
            }
        }
        else
        {
            dragAutoIndex = Math.Abs(realindex);
            if (((Math.Abs(realindex) + 1) % 10) == 0)
            {
                dragLastIndex = Math.Abs(realindex) + 1;
                // Scrolling back, the window ends at the current multiple of 10. With STEPNUM 20
                // at realindex 9 this gives 10 - 20 = -10, which is clamped to 0.
                int requestStart = Math.Abs(realindex) + 1 - rankMgr.STEPNUM;
                if (requestStart < 0)
                {
                    requestStart = 0;
                }
                dispatcher.Dispatch(HallViewEvent.QueryRankListViewEvent, new StViewQueryRankList(requestStart, rankMgr.STEPNUM));
            }
        }
        m_dragRrealindex = realindex;
        MainRankCellView cell = item.GetComponent<MainRankCellView>();
        if (cell == null)
        {
            cell = item.AddComponent<MainRankCellView>();
        }
        // A cell is filled only when its index is inside the cached list. Cells past the end keep
        // what they showed before.
        if (SingletonBase<AppData>.instance.GetRankType() == RankTypeKey.FriendDanRank)
        {
            if (rankMgr.GetListByType(RankTypeKey.FriendDanRank).m_List != null)
            {
                if (Math.Abs(realindex) < rankMgr.GetListByType(RankTypeKey.FriendDanRank).m_List.Count)
                {
                    cell.OnShowRankInfo(rankMgr.GetListByType(RankTypeKey.FriendDanRank).m_List[Math.Abs(realindex)]);
                }
            }
        }
        else if (SingletonBase<AppData>.instance.GetRankType() == RankTypeKey.FriendGoldRank)
        {
            if (rankMgr.GetListByType(RankTypeKey.FriendGoldRank).m_List != null)
            {
                if (Math.Abs(realindex) < rankMgr.GetListByType(RankTypeKey.FriendGoldRank).m_List.Count)
                {
                    cell.OnShowRankInfo(rankMgr.GetListByType(RankTypeKey.FriendGoldRank).m_List[Math.Abs(realindex)]);
                }
            }
        }
        else if (SingletonBase<AppData>.instance.GetRankType() == RankTypeKey.TotalServerDanRank)
        {
            if (Math.Abs(realindex) < rankMgr.GetListByType(RankTypeKey.TotalServerDanRank).m_List.Count)
            {
                cell.OnShowRankInfo(rankMgr.GetListByType(RankTypeKey.TotalServerDanRank).m_List[Math.Abs(realindex)]);
            }
        }
        else if (SingletonBase<AppData>.instance.GetRankType() == RankTypeKey.TotalServerGoldRank)
        {
            if (Math.Abs(realindex) < rankMgr.GetListByType(RankTypeKey.TotalServerGoldRank).m_List.Count)
            {
                cell.OnShowRankInfo(rankMgr.GetListByType(RankTypeKey.TotalServerGoldRank).m_List[Math.Abs(realindex)]);
            }
        }
        m_dragRealIndex = realindex;
    }

    public void OnClickPullArrow()
    {
        // Switches the hall to the pulled rank view. It hides the hall title, counters and
        // function bar, sets pull mode, and redraws the tabs, list and empty sprite from cache.
        // The ad strip and refresh sprite stay hidden until OnClickUpArrow.
        transform.Find("Bg/Main/room_truth/Expansion").gameObject.SetActive(false);
        transform.Find("Bg/Main/room_truth/TotalPlayerNumber").gameObject.SetActive(false);
        transform.Find("Bg/Main/room_truth/title").gameObject.SetActive(false);
        GlobalView.CurrentPrivilegeType = PrivilegeReturnType.Rank;
        RankList.SetActive(true);
        InToSelectRoom.SetActive(false);
        CombatType.SetActive(false);


        SingletonBase<AppData>.instance.SetMainOrPullRankType((int)RankTypeShow.PULL);

        ChangeView(SingletonBase<AppData>.instance.GetRankType());
        ScrolloDataInit();
        RankCellClear();
        RankData(SingletonBase<AppData>.instance.GetRankType());
        ShowDefaultTexture();
        isPull = true;

        // ChangeView already called OpenAutoReq. This call only restarts the schedule and paging
        // counters, because OpenAutoReq cancels before it schedules.
        OpenAutoReq();

        MenuBtnClickClose();
        AdListRoot.SetActive(false);
        RefreshSp.SetActive(false);

        transform.Find("Bg/Main/room_truth/room_Sprite/Bg").GetComponent<UITexture>().enabled = false;

        transform.Find("Bg/Main/FnPanel").gameObject.SetActive(false);
    }

    public void OnClickUpArrow()
    {
        // Reverses OnClickPullArrow. The live list is turned off at the start and back on at the
        // end, with a fresh list request in between. The rank strip returns to main mode with its
        // position and paging reset, and the ad strip shows only when ads exist.
        LiveListScrollView.gameObject.SetActive(false);
        GlobalView.CurrentPrivilegeType = PrivilegeReturnType.Hall;

        transform.Find("Bg/Main/room_truth/Expansion").gameObject.SetActive(true);
        transform.Find("Bg/Main/room_truth/TotalPlayerNumber").gameObject.SetActive(true);
        transform.Find("Bg/Main/room_truth/title").gameObject.SetActive(true);
        RankList.SetActive(false);
        InToSelectRoom.SetActive(true);
        CombatType.SetActive(true);
        SingletonBase<AppData>.instance.SetMainOrPullRankType((int)RankTypeShow.MAIN);
        RankCellClear();
        dragRankPosRest();
        DragRankData(SingletonBase<AppData>.instance.GetRankType());
        isPull = false;
        dragAutoIndex = 0;
        dragLastIndex = 0;
        // The periodic rank pull runs only while the pulled view is open.
        CancelInvoke("AutoPullRankData");

        MenuBtnClickClose();

        RefMainLiveList();

        transform.Find("Bg/Main/room_truth/room_Sprite/Bg").GetComponent<UITexture>().enabled = true;

        transform.Find("Bg/Main/FnPanel").gameObject.SetActive(true);

        LiveListScrollView.gameObject.SetActive(true);
        AdListScrollView.gameObject.SetActive(true);
        AdListRoot.SetActive(SingletonBase<AdDataManager>.instance.AdDataList.Count > 0);
    }

    //恢复拖放容器默认值
    public void dragRankPosRest()
    {
        // Runs only while the strip's transform is active. It unhooks UpdateItem, puts the strip
        // back at (4, 451) with zero clip offset, and reruns the content's Start. MainRankInfoShow
        // hooks UpdateItem again on the next draw.
        if (dragRankScroll.transform.active)
        {
            dragRankContent.onInitializeItem -= UpdateItem;
            dragRankScroll.ResetPosition();
            float xpos, ypos;
            xpos = dragRankScroll.transform.localPosition.x;
            ypos = dragRankScroll.transform.localPosition.y;
            xpos = 4;
            ypos = 451;
            dragRankScroll.transform.localPosition = new Vector3(xpos, ypos, 0);
            dragRankScroll.panel.clipOffset = new Vector2(0, 0);
            dragRankContent.Start();
        }
    }

    private void PullDownRankInit()
    {
        // All four vertical lists share the drag-finished handler, which tells them apart by
        // AppData's rank type.
        DanRankScroll.onDragFinished += OnRankListDragFinished;
        GoldRankScroll.onDragFinished += OnRankListDragFinished;
        ServerDanRankScroll.onDragFinished += OnRankListDragFinished;
        ServerGoldRankScroll.onDragFinished += OnRankListDragFinished;
    }


    /// <summary>
    /// Pull-view twin of DragRankData. After drawing, ScrollViewNoMove locks scrolling for short
    /// lists.
    /// </summary>
    private void RankData(RankTypeKey key)
    {
        if (key == RankTypeKey.FriendDanRank)
        {
            if (rankMgr.GetListByType(RankTypeKey.FriendDanRank) == null)
            {
                RankCellClear();
                return;
            }
            PullRankInfoShow(rankMgr.GetListByType(RankTypeKey.FriendDanRank).m_List);
            ScrollViewNoMove(RankTypeKey.FriendDanRank, DanRankScroll);//判断是否移动

        }
        else if (key == RankTypeKey.FriendGoldRank)
        {
            if (rankMgr.GetListByType(RankTypeKey.FriendGoldRank) == null)
            {
                RankCellClear();
                return;
            }
            PullRankInfoShow(rankMgr.GetListByType(RankTypeKey.FriendGoldRank).m_List);
            ScrollViewNoMove(RankTypeKey.FriendGoldRank, GoldRankScroll);

        }
        else if (key == RankTypeKey.TotalServerDanRank)
        {
            if (rankMgr.GetListByType(RankTypeKey.TotalServerDanRank) == null)
            {
                RankCellClear();
                return;
            }
            PullRankInfoShow(rankMgr.GetListByType(RankTypeKey.TotalServerDanRank).m_List);
            ScrollViewNoMove(RankTypeKey.TotalServerDanRank, ServerDanRankScroll);
        }
        else if (key == RankTypeKey.TotalServerGoldRank)
        {
            if (rankMgr.GetListByType(RankTypeKey.TotalServerGoldRank) == null)
            {
                RankCellClear();
                return;
            }
            PullRankInfoShow(rankMgr.GetListByType(RankTypeKey.TotalServerGoldRank).m_List);
            ScrollViewNoMove(RankTypeKey.TotalServerGoldRank, ServerGoldRankScroll);
        }
    }

    void ScrollViewNoMove(RankTypeKey key, UIScrollView scroll)
    {
        Log.Info("__m_nLastTotalNum__" + rankMgr.GetListByType(key).m_nLastTotalNum);

        // With 7 or fewer entries on the server side the list fits the view, so dragging is
        // disabled. At 8 or more it is enabled again.
        if (rankMgr.GetListByType(key).m_nLastTotalNum <= 7)
        {
            scroll.GetComponent<UIScrollView>().enabled = false;
        }
        else
        {
            scroll.GetComponent<UIScrollView>().enabled = true;
        }
    }

    void ShowDefaultTexture()
    {
        // The hall strip's placeholder shows when the strip has no cells at all.
        if (dragRankContent.transform.childCount > 0)
        {
            RankPanel.transform.Find("Bg/DefaultSP").gameObject.SetActive(false);
        }
        else
        {
            RankPanel.transform.Find("Bg/DefaultSP").gameObject.SetActive(true);
        }

        // In the pull view, only the active type's "no data" marker may show, and only when that
        // list has no cells. The markers of the other types are cleared.
        if (SingletonBase<AppData>.instance.GetRankType() == RankTypeKey.FriendDanRank)
        {
            if (DanRankContent.transform.childCount > 0)
            {
                GoldRankNoLive.SetActive(false);
                DanRankNoLive.SetActive(false);
            }
            else
            {
                DanRankNoLive.SetActive(true);
                GoldRankNoLive.SetActive(false);
            }

            ServerDanRankNoLive.SetActive(false);
            ServerGoldRankNoLive.SetActive(false);
        }
        else if (SingletonBase<AppData>.instance.GetRankType() == RankTypeKey.FriendGoldRank)
        {
            if (GoldRankContent.transform.childCount > 0)
            {
                DanRankNoLive.SetActive(false);
                GoldRankNoLive.SetActive(false);
            }
            else
            {
                DanRankNoLive.SetActive(false);
                GoldRankNoLive.SetActive(true);
            }

            ServerDanRankNoLive.SetActive(false);
            ServerGoldRankNoLive.SetActive(false);
        }
        else if (SingletonBase<AppData>.instance.GetRankType() == RankTypeKey.TotalServerDanRank)
        {
            if (ServerDanRankContent.transform.childCount > 0)
            {
                ServerGoldRankNoLive.SetActive(false);
                ServerDanRankNoLive.SetActive(false);
            }
            else
            {
                ServerDanRankNoLive.SetActive(true);
                ServerGoldRankNoLive.SetActive(false);
            }
            DanRankNoLive.SetActive(false);
            GoldRankNoLive.SetActive(false);
        }
        else if (SingletonBase<AppData>.instance.GetRankType() == RankTypeKey.TotalServerGoldRank)
        {
            if (ServerGoldRankContent.transform.childCount > 0)
            {

                ServerGoldRankNoLive.SetActive(false);
                ServerDanRankNoLive.SetActive(false);
            }
            else
            {
                ServerGoldRankNoLive.SetActive(true);
                ServerDanRankNoLive.SetActive(false);
            }
        }
    }

    //免费拉取内容
    public void PullRankInfoShow(List<RankInfo> rankList)
    {
        // Vertical lists keep 9 recycled cells over negative real indices from -(Count-1) to 0;
        // with 30 entries that is -29 to 0. UpdatePullRankItem takes Math.Abs to turn them back
        // into list positions.
        if (rankList == null)
        {
            return;
        }
        Log.Info("rankList.Count__________________" + rankList.Count);

        if (SingletonBase<AppData>.instance.GetRankType() == RankTypeKey.FriendDanRank)
        {
            DanRankContent.onInitializeItem = UpdatePullRankItem;
            DanRankContent.RankCustommChildren(rankList, 9, RankListItem, -(rankList.Count - 1), 0, "pic_mask/pic");
        }
        else if (SingletonBase<AppData>.instance.GetRankType() == RankTypeKey.FriendGoldRank)
        {
            GoldRankContent.onInitializeItem = UpdatePullRankItem;
            GoldRankContent.RankCustommChildren(rankList, 9, RankListItem, -(rankList.Count - 1), 0, "pic_mask/pic");
        }
        else if (SingletonBase<AppData>.instance.GetRankType() == RankTypeKey.TotalServerDanRank)
        {
            Log.Info("rankList.Count__________________" + rankList.Count);
            ServerDanRankContent.onInitializeItem = UpdatePullRankItem;
            ServerDanRankContent.RankCustommChildren(rankList, 9, RankListItem, -(rankList.Count - 1), 0, "pic_mask/pic");
        }
        else if (SingletonBase<AppData>.instance.GetRankType() == RankTypeKey.TotalServerGoldRank)
        {
            Log.Info("rankList.Count__________________" + rankList.Count);
            ServerGoldRankContent.onInitializeItem = UpdatePullRankItem;
            ServerGoldRankContent.RankCustommChildren(rankList, 9, RankListItem, -(rankList.Count - 1), 0, "pic_mask/pic");
        }

    }

    /// <summary>
    /// Same paging rule as UpdateItem, using AutoReqIndex and lastIndex. When AppData.viewKey is
    /// the server dan ranking, forward paging fetches the next HTTP page of 20 instead of
    /// dispatching: with 40 entries loaded, that is page 40 / 20 + 1 = 3.
    /// </summary>
    void UpdatePullRankItem(GameObject item, int index, int realindex)
    {

        if (Math.Abs(realindex) > AutoReqIndex && AutoReqIndex + 10 >= lastIndex)
        {
            AutoReqIndex = Math.Abs(realindex) - 8;
            if (AutoReqIndex < 0)
            {
                AutoReqIndex = 0;
            }
            if (((Math.Abs(realindex) + 1) % 10) == 0
                && Math.Abs(realindex) + 1 != lastIndex
                && Math.Abs(realindex) != 0)
            {
                lastIndex = Math.Abs(realindex) + 1;
                if (SingletonBase<AppData>.instance.viewKey == RankTypeKey.TotalServerDanRank)
                {
                    int number = (SingletonBase<RankManager>.instance.m_RankDic[(int)RankTypeKey.TotalServerDanRank].m_List.Count / 20) + 1;
                    StartCoroutine(GetTotalServerDanRanks(number));
                }
                else
                {
                    dispatcher.Dispatch(HallViewEvent.QueryRankListViewEvent, new StViewQueryRankList(Math.Abs(realindex) + 1, rankMgr.STEPNUM));
                }
            }
        }
        else
        {
            AutoReqIndex = Math.Abs(realindex);
            if (((Math.Abs(realindex) + 1) % 10) == 0)
            {
                lastIndex = Math.Abs(realindex) + 1;
                int requestStart = Math.Abs(realindex) + 1 - rankMgr.STEPNUM;
                if (requestStart < 0)
                {
                    requestStart = 0;
                }
                dispatcher.Dispatch(HallViewEvent.QueryRankListViewEvent, new StViewQueryRankList(requestStart, rankMgr.STEPNUM));
            }
        }

        // The cell component is added on first use, so prefabs without RankCellView still work.
        RankCellView cell = item.GetComponent<RankCellView>();
        if (cell == null)
        {
            cell = item.AddComponent<RankCellView>();
        }
        if (SingletonBase<AppData>.instance.GetRankType() == RankTypeKey.FriendDanRank)
        {
            if (Math.Abs(realindex) < rankMgr.GetListByType(RankTypeKey.FriendDanRank).m_List.Count)
            {
                cell.OnShowRankInfo(rankMgr.GetListByType(RankTypeKey.FriendDanRank).m_List[Math.Abs(realindex)]);
            }
            m_PullRealIndex = Math.Abs(realindex);
        }
        else if (SingletonBase<AppData>.instance.GetRankType() == RankTypeKey.FriendGoldRank)
        {
            if (Math.Abs(realindex) < rankMgr.GetListByType(RankTypeKey.FriendGoldRank).m_List.Count)
            {
                cell.OnShowRankInfo(rankMgr.GetListByType(RankTypeKey.FriendGoldRank).m_List[Math.Abs(realindex)]);
            }
            m_PullRealIndex = Math.Abs(realindex);
        }
        else if (SingletonBase<AppData>.instance.GetRankType() == RankTypeKey.TotalServerDanRank)
        {
            if (Math.Abs(realindex) < rankMgr.GetListByType(RankTypeKey.TotalServerDanRank).m_List.Count)
            {
                cell.OnShowRankInfo(rankMgr.GetListByType(RankTypeKey.TotalServerDanRank).m_List[Math.Abs(realindex)]);
            }
            m_PullRealIndex = Math.Abs(realindex);
        }
        else if (SingletonBase<AppData>.instance.GetRankType() == RankTypeKey.TotalServerGoldRank)
        {
            if (Math.Abs(realindex) < rankMgr.GetListByType(RankTypeKey.TotalServerGoldRank).m_List.Count)
            {
                cell.OnShowRankInfo(rankMgr.GetListByType(RankTypeKey.TotalServerGoldRank).m_List[Math.Abs(realindex)]);

            }
            m_PullRealIndex = Math.Abs(realindex);
        }
    }

    bool OnRing(BaseBox.EnumButtonClick result)
    {
        // Callback of the 5-second waiting ring. Any result other than OK marks telecast state in
        // AppData and, 0.2 seconds later, shows the timeout message.
        BaseBox.Destroy();

        if (result != BaseBox.EnumButtonClick.Ok)
        {
            SingletonBase<AppData>.instance.SetTelecast(true);
            Invoke("OnTitle", 0.2f);
        }
        return true;
    }
    private void OnTitle()
    {
        MessageBox.ShowBox(gameObject, "提示", "网络连接超时，请稍后再试。",
                    null, BaseBox.EnumBoxType.OK);
        // Both friend-list "no data" markers are shown, whichever list is active.
        GoldRankNoLive.SetActive(true);
        DanRankNoLive.SetActive(true);
    }
    #endregion  

    private void onReceiveLobbyChat(ChatInfo info)
    {
        // The new message is not used directly; the line is rebuilt from the whole lobby list.
        refreshWorldChatItem();
    }

    /// <summary>
    /// Keeps prompt, word and red-packet messages whose sender has country 86, then sorts so the
    /// best candidate comes first. When either message is more than a second old, the newer one
    /// ranks higher. Two fresh messages of the same type rank by sender grade, higher first;
    /// otherwise by type value, higher first. With no candidates, a placeholder prompt invites the
    /// player into lobby chat.
    /// </summary>
    private void refreshWorldChatItem()
    {
        List<ChatInfo> lobbyChatList = SingletonBase<BroadChatManager>.instance.GetBroadChatInfo().LobbyChatList;
        List<ChatInfo> l = new List<ChatInfo>();
        for (int i = 0, count = lobbyChatList.Count; i < count; i++)
        {
            ChatInfo info = lobbyChatList[i];

            if (info.iType == ChatInfo.Type.Prompt || info.iType == ChatInfo.Type.Word || info.iType == ChatInfo.Type.RedPacket)
            {
                if(info.m_chatPlayerInfo.country == 86)
                {
                    l.Add(info);
                }
            }
        }
        l.Sort(delegate(ChatInfo a, ChatInfo b)
        {
            int comp = 0;
            float re = 1;//小于1就当是传过来的信息
            if (a.receiveTime.AddSeconds(re) < DateTime.Now || b.receiveTime.AddSeconds(re) < DateTime.Now)
            {
                comp = a.receiveTime.CompareTo(b.receiveTime);
            }
            else if (a.iType == b.iType)
            {
                comp = a.m_chatPlayerInfo.grade - b.m_chatPlayerInfo.grade;

            }
            else
            {

                comp = (int)a.iType - (int)b.iType;
            }
            // The comparison is negated so the sort runs in descending order and index 0 holds the
            // winner.
            return -comp;
        });

        ChatInfo cInfo = null;
        if (l.Count > 0)
        {
            cInfo = l[0];
        }
        else
        {
            cInfo = new ChatInfo();
            cInfo.receiveTime = System.DateTime.Now;
            cInfo.iType = ChatInfo.Type.Prompt;
            cInfo.txt_color = new Color32(214, 97, 23, 255);
            cInfo.msg_content = "点击进入大厅聊天";
        }
        if (cInfo != null)
        {
            cInfo.showPage = ChatInfo.ShowPage.HallView;
            worldChatItem.SetChatItem(cInfo);
        }
    }

    void OnEnable()
    {
        // Subscriptions live only while enabled. OnDisable also cancels the three repeating pulls,
        // which restart only through Start, OnConnSuccess or, for the live list, ContinueMove.
        SingletonBase<BroadChatManager>.instance.GetBroadChatInfo().OnReceiveLobbyChatInfo += onReceiveLobbyChat;
        SingletonBase<UserInfoData>.instance.OnSelfInfoUpdate += onSelfInfoUpdate;
    }

    void OnDisable()
    {
        SingletonBase<BroadChatManager>.instance.GetBroadChatInfo().OnReceiveLobbyChatInfo -= onReceiveLobbyChat;
        SingletonBase<UserInfoData>.instance.OnSelfInfoUpdate -= onSelfInfoUpdate;
        CancelInvoke("PullMailNum");
        CancelInvoke("PullSceneUserNum");
        CancelInvoke("RefMainLiveList");
        dragRankScroll.onDragFinished -= OnRankListDragFinished;
        GoldRankScroll.onDragFinished -= OnRankListDragFinished;
        DanRankScroll.onDragFinished -= OnRankListDragFinished;
        ServerDanRankScroll.onDragFinished -= OnRankListDragFinished;
        ServerGoldRankScroll.onDragFinished -= OnRankListDragFinished;

        LiveListScrollView.onMomentumMove -= OnLiveListMomentumMove;
        LiveListScrollView.onStoppedMoving -= OnLiveListStoppedMoving;
        LiveListScrollView.onDragStarted -= OnLiveListDragStarted;
        LiveListScrollView.onDragFinished -= OnLiveListDragFinished;

    }

    /**自循环续拉数据，保证游戏界面以及返回大厅后能及时更新*/
    void AutoPullRankData()
    {
        // Asks for the next page after AutoReqIndex, so the open pulled list keeps filling while
        // the player does not scroll.
        dispatcher.Dispatch(HallViewEvent.QueryRankListViewEvent,
            new StViewQueryRankList(AutoReqIndex + 1,
                rankMgr.STEPNUM));
    }

    private void OpenAutoReq()
    {
        // Resets pull paging, then repeats AutoPullRankData every m_ListRefreshDelay seconds, with
        // the first call after the same delay.
        AutoReqIndex = 0;
        lastIndex = 0;
        CancelInvoke("AutoPullRankData");
        InvokeRepeating("AutoPullRankData",
            ShowTypeManager.GetInstance().m_ListRefreshDelay,
            ShowTypeManager.GetInstance().m_ListRefreshDelay);
    }

    /// <summary>
    /// 滑动到最后上拉自动更新内容
    /// </summary>
    public void OnRankListDragFinished()
    {
        // When a drag ends near the end of a list, it asks for entries after m_PullRealIndex. The
        // hall strip checks the horizontal constrain offset NGUI computes for the content's lower
        // bound against 450, and the vertical lists check that the vertical offset is under 1.
        Vector3 v;
        if (SingletonBase<AppData>.instance.GetMainOrPullRankType() == (int)RankTypeShow.MAIN)
        {
            dragRankScroll.UpdateScrollbars(true);
            v = dragRankScroll.panel.CalculateConstrainOffset(dragRankScroll.bounds.min, dragRankScroll.bounds.min);
            if (v.x > 450)
            {
                dispatcher.Dispatch(HallViewEvent.QueryRankListViewEvent, new StViewQueryRankList(m_PullRealIndex + 1, rankMgr.STEPNUM));
            }
        }
        else if (SingletonBase<AppData>.instance.GetMainOrPullRankType() == (int)RankTypeShow.PULL)
        {
            if (SingletonBase<AppData>.instance.GetRankType() == RankTypeKey.FriendDanRank)
            {
                DanRankScroll.UpdateScrollbars(true);
                v = DanRankScroll.panel.CalculateConstrainOffset(DanRankScroll.bounds.min, DanRankScroll.bounds.min);
                if (v.y < 1)
                {
                    dispatcher.Dispatch(HallViewEvent.QueryRankListViewEvent, new StViewQueryRankList(m_PullRealIndex + 1, rankMgr.STEPNUM));
                }
            }
            else if (SingletonBase<AppData>.instance.GetRankType() == RankTypeKey.FriendGoldRank)
            {
                GoldRankScroll.UpdateScrollbars(true);
                v = GoldRankScroll.panel.CalculateConstrainOffset(GoldRankScroll.bounds.min, GoldRankScroll.bounds.min);
                if (v.y < 1)
                {
                    dispatcher.Dispatch(HallViewEvent.QueryRankListViewEvent, new StViewQueryRankList(m_PullRealIndex + 1, rankMgr.STEPNUM));
                }
            }
            else if (SingletonBase<AppData>.instance.GetRankType() == RankTypeKey.TotalServerDanRank)
            {
                ServerDanRankScroll.UpdateScrollbars(true);
                v = ServerDanRankScroll.panel.CalculateConstrainOffset(ServerDanRankScroll.bounds.min, ServerDanRankScroll.bounds.min);
                if (v.y < 1)
                {
                    dispatcher.Dispatch(HallViewEvent.QueryRankListViewEvent, new StViewQueryRankList(m_PullRealIndex + 1, rankMgr.STEPNUM));
                }
            }
            else if (SingletonBase<AppData>.instance.GetRankType() == RankTypeKey.TotalServerGoldRank)
            {
                ServerGoldRankScroll.UpdateScrollbars(true);
                v = ServerGoldRankScroll.panel.CalculateConstrainOffset(ServerGoldRankScroll.bounds.min, ServerGoldRankScroll.bounds.min);
                if (v.y < 1)
                {
                    dispatcher.Dispatch(HallViewEvent.QueryRankListViewEvent, new StViewQueryRankList(m_PullRealIndex + 1, rankMgr.STEPNUM));
                }
            }
        }
        Log.Info("pullrealIndex: _" + m_PullRealIndex + 1);
    }

    /// <summary>
    /// 刷新删除好友
    /// </summary>
    public void RefreshDelMyFriendRankList()
    {
        // Asks again from index 0, so a friend removed elsewhere drops out of the list.
        dispatcher.Dispatch(HallViewEvent.QueryRankListViewEvent, new StViewQueryRankList(0, rankMgr.STEPNUM));
    }

    public void ScrolloDataInit()
    {
        // Resets only the pull-list page and index. AutoReqIndex is left as it is.
        lastIndex = 0;
        m_PullRealIndex = 0;
    }

    public void RankCellClear()
    {
        // Only moves cells back to their start slots; nothing is destroyed. Strip cells line up
        // along x and list cells stack down y, so the third list cell (i = 2) with item size 115
        // goes to y -230.
        if (SingletonBase<AppData>.instance.GetMainOrPullRankType() == (int)RankTypeShow.MAIN)
        {
            for (int i = 0; i < dragRankContent.mChildren.Count; i++)
            {
                dragRankContent.mChildren[i].localPosition = new Vector3(i * DanRankContent.itemSize, 0, 0);
            }
        }
        else if (SingletonBase<AppData>.instance.GetMainOrPullRankType() == (int)RankTypeShow.PULL)
        {
            if (SingletonBase<AppData>.instance.GetRankType() == RankTypeKey.FriendDanRank)
            {
                for (int i = 0; i < DanRankContent.mChildren.Count; i++)
                {
                    DanRankContent.mChildren[i].localPosition = new Vector3(0, -i * DanRankContent.itemSize, 0);
                }
            }
            else if (SingletonBase<AppData>.instance.GetRankType() == RankTypeKey.FriendGoldRank)
            {
                for (int i = 0; i < GoldRankContent.mChildren.Count; i++)
                {
                    GoldRankContent.mChildren[i].localPosition = new Vector3(0, -i * GoldRankContent.itemSize, 0);
                }
            }
            else if (SingletonBase<AppData>.instance.GetRankType() == RankTypeKey.TotalServerDanRank)
            {
                for (int i = 0; i < ServerDanRankContent.mChildren.Count; i++)
                {
                    ServerDanRankContent.mChildren[i].localPosition = new Vector3(0, -i * ServerDanRankContent.itemSize, 0);
                }
            }
            else if (SingletonBase<AppData>.instance.GetRankType() == RankTypeKey.TotalServerGoldRank)
            {
                for (int i = 0; i < ServerGoldRankContent.mChildren.Count; i++)
                {
                    ServerGoldRankContent.mChildren[i].localPosition = new Vector3(0, -i * ServerGoldRankContent.itemSize, 0);
                }
            }
        }
    }

    public void OnCGIGivenDonnerRsp(IEvent evt)
    {
        // Result 0 runs SendCallBack and stores the remaining gift count from the reply. Result
        // 20003 runs SendRepeat, and other results are ignored.
        MsgCGIGivenDonner res = (MsgCGIGivenDonner)evt.data;
        RalmevelLog.ShowLog("OnCGIGivenDonnerRsp result=" + res);
        if (res.result == 0)
        {
            if (SendCallBack != null)
            {
                SendCallBack(null);
            }
            SingletonBase<RankManager>.instance.SetLeftNum(res.LeftNum);
        }
        else if (res.result == 20003)
        {
            if (SendRepeat != null)
            {
                SendRepeat(null);
            }
        }
    }

    public void OnGuessRankTabBtnClick()
    {
        loadGuessRankWebView();
    }

    /// <summary>
    /// Formats the configured guess-rank URL, or the built-in template, with PCUid. It opens the
    /// page in portrait through Apollo's common service.
    /// </summary>
    private void loadGuessRankWebView()
    {
        IApolloCommonService service = (IApolloCommonService)IApollo.Instance.GetService(APOLLO_SERVICE_TYPE.APO_SERVICE_COMMON);
        string guesstmp = GameUrlConfigManager.GetInstance().GuessRankUrl;
        if (string.IsNullOrEmpty(guesstmp))
        {
            guesstmp = "http://go-service.example/mobile/ranktgtbet/uid/{0}";
        }
        string guessrankurl = string.Format(guesstmp, SingletonBase<AppData>.instance.PCUid);
        service.OpenUrl(guessrankurl, APOLLO_SCREENDIR.APO_SCREENDIR_PORTRAIT);
    }
    public void OnDanListShow()
    {
        // Keeps the friend or server scope and switches to the dan list of that scope. An unknown
        // type does nothing.
        ScrolloDataInit();
        if (SingletonBase<AppData>.instance.GetRankType() == RankTypeKey.FriendGoldRank || SingletonBase<AppData>.instance.GetRankType() == RankTypeKey.FriendDanRank)//好友
        {
            SetServerClickView(RankTypeKey.FriendDanRank);
        }
        else if (SingletonBase<AppData>.instance.GetRankType() == RankTypeKey.TotalServerGoldRank || SingletonBase<AppData>.instance.GetRankType() == RankTypeKey.TotalServerDanRank)
        {
            SetServerClickView(RankTypeKey.TotalServerDanRank);
        }
    }
    public void OnGoldListShow()
    {
        // Keeps the friend or server scope and switches to the gold list of that scope.
        ScrolloDataInit();
        if (SingletonBase<AppData>.instance.GetRankType() == RankTypeKey.FriendDanRank || SingletonBase<AppData>.instance.GetRankType() == RankTypeKey.FriendGoldRank)//好友
        {
            SetServerClickView(RankTypeKey.FriendGoldRank);
        }
        else if (SingletonBase<AppData>.instance.GetRankType() == RankTypeKey.TotalServerDanRank || SingletonBase<AppData>.instance.GetRankType() == RankTypeKey.TotalServerGoldRank)
        {
            SetServerClickView(RankTypeKey.TotalServerGoldRank);
        }
    }
    private void SetServerClickView(RankTypeKey key)
    {
        // Sets the type first, because RankCellClear, ChangeView and the reply handler all read
        // it. Server dan data arrives over HTTP from page 1, and every other type through a
        // dispatched request from index 0. A 5-second ring covers the wait.
        SingletonBase<AppData>.instance.SetRankType(key);
        RankCellClear();
        ChangeView(key);


        MessageBox.ShowRing(this.gameObject, "TimerMum", 5, BaseBox.EnumBoxType.Ring, OnRing);
        if (key == RankTypeKey.TotalServerDanRank)//全服
        {
            StartCoroutine(GetTotalServerDanRanks(1));
        }
        else//好友
        {
            dispatcher.Dispatch(HallViewEvent.QueryRankListViewEvent, new StViewQueryRankList(0, rankMgr.STEPNUM));
        }

    }

    public void OnFriendShow()
    {
        // Acts only from the server scope and maps dan to dan and gold to gold. When already on
        // friends, nothing happens.
        ScrolloDataInit();
        if (SingletonBase<AppData>.instance.GetRankType() == RankTypeKey.TotalServerDanRank)
        {
            SingletonBase<AppData>.instance.SetRankType(RankTypeKey.FriendDanRank);
            RankCellClear();
            ChangeView(RankTypeKey.FriendDanRank);
            MessageBox.ShowRing(this.gameObject, "TimerMum", 5, BaseBox.EnumBoxType.Ring, OnRing);
            dispatcher.Dispatch(HallViewEvent.QueryRankListViewEvent, new StViewQueryRankList(0, rankMgr.STEPNUM));
        }
        else if (SingletonBase<AppData>.instance.GetRankType() == RankTypeKey.TotalServerGoldRank)
        {
            SingletonBase<AppData>.instance.SetRankType(RankTypeKey.FriendGoldRank);
            RankCellClear();
            ChangeView(RankTypeKey.FriendGoldRank);
            MessageBox.ShowRing(this.gameObject, "TimerMum", 5, BaseBox.EnumBoxType.Ring, OnRing);
            dispatcher.Dispatch(HallViewEvent.QueryRankListViewEvent, new StViewQueryRankList(0, rankMgr.STEPNUM));
        }
    }
    IEnumerator GetTotalServerDanRanks(int page)
    {
        // Page 1 starts fresh by creating the list or clearing it before the answer arrives. Each
        // JSON item becomes a RankInfo ranked (page-1)×20+i+1, so page 3 item 0 is rank 41. An
        // item whose uin is already present replaces that entry, and others are appended. On
        // success it redraws, asks for gift and extra info, and runs OnRankListRspCmd; an HTTP
        // error leaves the list as it is.
        WWW www = new WWW("http://rank-service.example/mobile/rp/page/" + page.ToString());

        if (page == 1)
        {
            if (rankMgr.GetListByType(RankTypeKey.TotalServerDanRank) == null)
            {
                SingletonBase<RankManager>.instance.m_RankDic.Add((int)RankTypeKey.TotalServerDanRank, new RankList());
            }
            else
            {
                SingletonBase<RankManager>.instance.m_RankDic[(int)RankTypeKey.TotalServerDanRank].m_List.Clear();
            }
        }
        yield return www;
        if (String.IsNullOrEmpty(www.error))
        {
            string listStr = www.text;
            List<object> jsonobjs = MiniJSON.Json.Deserialize(listStr) as List<object>;

            if (!SingletonBase<RankManager>.instance.m_RankDic.ContainsKey((int)RankTypeKey.TotalServerDanRank))
            {
                SingletonBase<RankManager>.instance.m_RankDic.Add((int)RankTypeKey.TotalServerDanRank, new RankList());
            }

            for (int i = 0; i < jsonobjs.Count; i++)
            {
                Dictionary<string, object> ItemData = jsonobjs[i] as Dictionary<string, object>;
                RankInfo info = new RankInfo();
                info.dwM_uiUin = CGIMaker.GetJsonUint(ItemData, "uid");
                info.iM_iRankIndex = ((page - 1) * 20 + i + 1);
                int avatar = CGIMaker.GetJsonInt(ItemData, "avatarid");
                string id = info.dwM_uiUin.ToString();
                string md5 = CGIMaker.GetJsonString(ItemData, "avatar_md5");
                info.szM_abAlbumURL = AvatarMd(avatar, id, md5);
                info.iM_iValue = CGIMaker.GetJsonLong(ItemData, "grade");
                info.szM_abNick = CGIMaker.GetJsonString(ItemData, "nickname");
                bool isExis = false;
                for (int j = 0; j < SingletonBase<RankManager>.instance.m_RankDic[(int)RankTypeKey.TotalServerDanRank].m_List.Count; j++)
                {
                    if (SingletonBase<RankManager>.instance.m_RankDic[(int)RankTypeKey.TotalServerDanRank].m_List[j].dwM_uiUin == info.dwM_uiUin)
                    {
                        SingletonBase<RankManager>.instance.m_RankDic[(int)RankTypeKey.TotalServerDanRank].m_List[j] = info;
                        isExis = true;
                    }
                }

                if (!isExis)
                {
                    SingletonBase<RankManager>.instance.m_RankDic[(int)RankTypeKey.TotalServerDanRank].m_List.Add(info);
                }
            }

            // Draws over the negative index range used by the vertical lists.
            ServerDanRankContent.RankCustommChildren(SingletonBase<RankManager>.instance.m_RankDic[(int)RankTypeKey.TotalServerDanRank].m_List, 9, RankListItem, -(SingletonBase<RankManager>.instance.m_RankDic[(int)RankTypeKey.TotalServerDanRank].m_List.Count-1), 0, "pic_mask/pic");
            ReqGiveDonnerPara(null);
            OnRankListRspCmd();
        }
    }

    /// <summary>
    /// Same head-URL rule as ShowPersonInfo: an id of -1 or less uses the custom template with uin
    /// and md5, and any other id uses the default template with two digits, so 7 becomes "07".
    /// </summary>
    string AvatarMd(int avatar, string id, string avatarMd5)
    {
        if (avatar <= -1)
        {
            return string.Format(ShowTypeManager.GetInstance().m_PCCustomHeaderUrl, id + "/" + avatarMd5);
        }
        else
        {
            string avatarnum = string.Format("{0:D2}", avatar);
            return string.Format(ShowTypeManager.GetInstance().m_PCDefaultHeaderUrl, avatarnum);
        }
    }
    public void OnTotalServerShow()
    {
        // Mirror of OnFriendShow: friend dan moves to server dan over HTTP, friend gold moves to
        // server gold by dispatch, and server types do nothing.
        ScrolloDataInit();
        if (SingletonBase<AppData>.instance.GetRankType() == RankTypeKey.FriendDanRank)
        {
            SingletonBase<AppData>.instance.SetRankType(RankTypeKey.TotalServerDanRank);
            RankCellClear();
            ChangeView(RankTypeKey.TotalServerDanRank);
            MessageBox.ShowRing(this.gameObject, "TimerMum", 5, BaseBox.EnumBoxType.Ring, OnRing);
            StartCoroutine(GetTotalServerDanRanks(1));
        }
        else if (SingletonBase<AppData>.instance.GetRankType() == RankTypeKey.FriendGoldRank)
        {
            SingletonBase<AppData>.instance.SetRankType(RankTypeKey.TotalServerGoldRank);
            RankCellClear();
            ChangeView(RankTypeKey.TotalServerGoldRank);
            MessageBox.ShowRing(this.gameObject, "TimerMum", 5, BaseBox.EnumBoxType.Ring, OnRing);
            dispatcher.Dispatch(HallViewEvent.QueryRankListViewEvent, new StViewQueryRankList(0, rankMgr.STEPNUM));
        }
    }
    public void ShowScrollViewStatus(RankTypeKey key)
    {
        // Only the four known rank keys are handled. It shows the matching vertical list and draws
        // cached data into the hall strip, then resets paging and cell positions. With nothing
        // cached it schedules PullRankList through Invoke with zero delay rather than calling it
        // directly.
        if (key == RankTypeKey.FriendDanRank || key == RankTypeKey.FriendGoldRank || key == RankTypeKey.TotalServerDanRank || key == RankTypeKey.TotalServerGoldRank)
        {
            ChangeScrollViewStatus(key);
            if (rankMgr.GetListByType(key) != null)
            {
                MainRankInfoShow(rankMgr.GetListByType(key).m_List);
            }
            ScrolloDataInit();
            RankCellClear();
            if (rankMgr.GetListByType(key) == null || rankMgr.GetListByType(key).m_List.Count == 0)
            {
                Log.Info("拉取 rank data :" + key);
                Invoke("PullRankList", 0f);
            }
        }
    }

    private void PullRankList()
    {
        // Asks for the first page of whatever rank type AppData holds at that moment.
        dispatcher.Dispatch(HallViewEvent.QueryRankListViewEvent, new StViewQueryRankList(0, rankMgr.STEPNUM));
    }

    private void ChangeScrollViewStatus(RankTypeKey key)
    {
        // Exactly one of the four vertical lists stays active, reset to the origin with a zero
        // clip offset. The server lists also reactivate every recycled cell, and cell positions
        // are reset at the end.
        if (key == RankTypeKey.FriendDanRank)
        {
            DanRankScroll.gameObject.SetActive(true);
            GoldRankScroll.gameObject.SetActive(false);
            ServerDanRankScroll.gameObject.SetActive(false);
            ServerGoldRankScroll.gameObject.SetActive(false);
            DanRankScroll.ResetPosition();
            DanRankScroll.transform.localPosition = Vector3.zero;
            ShowPanel(DanRankScroll);
            DanRankScroll.GetComponent<UIPanel>().clipOffset = Vector2.zero;
        }
        else if (key == RankTypeKey.FriendGoldRank)
        {
            DanRankScroll.gameObject.SetActive(false);
            GoldRankScroll.gameObject.SetActive(true);
            ServerDanRankScroll.gameObject.SetActive(false);
            ServerGoldRankScroll.gameObject.SetActive(false);
            GoldRankScroll.ResetPosition();
            GoldRankScroll.transform.localPosition = Vector3.zero;
            ShowPanel(GoldRankScroll);
            GoldRankScroll.GetComponent<UIPanel>().clipOffset = Vector2.zero;
        }
        else if (key == RankTypeKey.TotalServerDanRank)
        {
            DanRankScroll.gameObject.SetActive(false);
            GoldRankScroll.gameObject.SetActive(false);
            ServerDanRankScroll.gameObject.SetActive(true);
            ServerGoldRankScroll.gameObject.SetActive(false);
            ServerDanRankScroll.ResetPosition();
            ServerDanRankScroll.transform.localPosition = Vector3.zero;
            ShowPanel(ServerDanRankScroll);
            ServerDanRankScroll.GetComponent<UIPanel>().clipOffset = Vector2.zero;
            if (ServerDanRankContent.mChildren.Count > 0)
            {
                for (int i = 0; i < ServerDanRankContent.mChildren.Count; i++)
                {
                    ServerDanRankContent.mChildren[i].gameObject.SetActive(true);
                }
            }
        }
        else if (key == RankTypeKey.TotalServerGoldRank)
        {
            DanRankScroll.gameObject.SetActive(false);
            GoldRankScroll.gameObject.SetActive(false);
            ServerDanRankScroll.gameObject.SetActive(false);
            ServerGoldRankScroll.gameObject.SetActive(true);
            ServerGoldRankScroll.ResetPosition();
            ServerGoldRankScroll.transform.localPosition = Vector3.zero;
            ShowPanel(ServerGoldRankScroll);
            ServerGoldRankScroll.GetComponent<UIPanel>().clipOffset = Vector2.zero;
            if (ServerGoldRankContent.mChildren.Count > 0)
            {
                for (int i = 0; i < ServerGoldRankContent.mChildren.Count; i++)
                {
                    ServerGoldRankContent.mChildren[i].gameObject.SetActive(true);
                }
            }
        }
        RankCellClear();
    }
    private void OneRankCellPosSet(FriendWrapContent content)
    {
        // Moves every cell of the given content to the origin.
        for (int i = 0; i < content.mChildren.Count; i++)
        {
            content.mChildren[i].localPosition = new Vector3(0, 0, 0);
        }
    }

    private void ShowPanel(UIScrollView scroll)
    {
        // A scroll view without a panel is left alone. Otherwise its panel's clip offset goes back
        // to zero.
        if (scroll.panel == null)
        {
            return;
        }

        scroll.GetComponent<UIPanel>().clipOffset = Vector2.zero;
    }
    private void ChangeView(RankTypeKey key)
    {
        // Dan keys highlight the dan tab and gold keys the gold tab, and the gold title text is
        // rewritten each time. Friend keys put the scope switch at x 35 and server keys at x -35.
        // It then restarts auto-pull and switches the visible list, so callers need not do either.
        if (key == RankTypeKey.FriendDanRank)
        {
            transform.Find("Bg/Main/room_truth/room_Sprite/RankList/DanRankTabBtn").GetComponent<UISprite>().spriteName = "changtai";
            transform.Find("Bg/Main/room_truth/room_Sprite/RankList/DanRankTabBtn/Forground").gameObject.SetActive(true);
            transform.Find("Bg/Main/room_truth/room_Sprite/RankList/DanRankTabBtn/danRankTextTitle").gameObject.SetActive(false);
            transform.Find("Bg/Main/room_truth/room_Sprite/RankList/GoldRankTabBtn").GetComponent<UISprite>().spriteName = "changtai";
            transform.Find("Bg/Main/room_truth/room_Sprite/RankList/GoldRankTabBtn/Forground").gameObject.SetActive(false);
            transform.Find("Bg/Main/room_truth/room_Sprite/RankList/GoldRankTabBtn/goldRankTextTitle").gameObject.SetActive(true);
            transform.Find("Bg/Main/room_truth/room_Sprite/RankList/GoldRankTabBtn/goldRankTextTitle").GetComponent<UILabel>().text = "财富排行榜";

            transform.Find("Bg/Main/room_truth/room_Sprite/RankList/ServerBtn/TotalForground").gameObject.SetActive(false);
            transform.Find("Bg/Main/room_truth/room_Sprite/RankList/ServerBtn/TotalBackground").gameObject.SetActive(true);
            transform.Find("Bg/Main/room_truth/room_Sprite/RankList/ServerBtn/FriendForground").gameObject.SetActive(true);
            transform.Find("Bg/Main/room_truth/room_Sprite/RankList/ServerBtn/FriendBackground").gameObject.SetActive(false);
            transform.Find("Bg/Main/room_truth/room_Sprite/RankList/ServerBtn/MoveBtn").localPosition = new Vector3(35, -3, 0);
        }
        else if (key == RankTypeKey.FriendGoldRank)
        {
            transform.Find("Bg/Main/room_truth/room_Sprite/RankList/DanRankTabBtn").GetComponent<UISprite>().spriteName = "changtai";
            transform.Find("Bg/Main/room_truth/room_Sprite/RankList/DanRankTabBtn/Forground").gameObject.SetActive(false);
            transform.Find("Bg/Main/room_truth/room_Sprite/RankList/DanRankTabBtn/danRankTextTitle").gameObject.SetActive(true);
            transform.Find("Bg/Main/room_truth/room_Sprite/RankList/GoldRankTabBtn").GetComponent<UISprite>().spriteName = "changtai";
            transform.Find("Bg/Main/room_truth/room_Sprite/RankList/GoldRankTabBtn/Forground").gameObject.SetActive(true);
            transform.Find("Bg/Main/room_truth/room_Sprite/RankList/GoldRankTabBtn/Forground").GetChild(0).GetComponent<UILabel>().text = "财富排行榜";
            transform.Find("Bg/Main/room_truth/room_Sprite/RankList/GoldRankTabBtn/goldRankTextTitle").gameObject.SetActive(false);

            transform.Find("Bg/Main/room_truth/room_Sprite/RankList/ServerBtn/TotalForground").gameObject.SetActive(false);
            transform.Find("Bg/Main/room_truth/room_Sprite/RankList/ServerBtn/TotalBackground").gameObject.SetActive(true);
            transform.Find("Bg/Main/room_truth/room_Sprite/RankList/ServerBtn/FriendForground").gameObject.SetActive(true);
            transform.Find("Bg/Main/room_truth/room_Sprite/RankList/ServerBtn/FriendBackground").gameObject.SetActive(false);
            transform.Find("Bg/Main/room_truth/room_Sprite/RankList/ServerBtn/MoveBtn").localPosition = new Vector3(35, -3, 0);
        }
        else if (key == RankTypeKey.TotalServerDanRank)
        {
            transform.Find("Bg/Main/room_truth/room_Sprite/RankList/DanRankTabBtn").GetComponent<UISprite>().spriteName = "changtai";
            transform.Find("Bg/Main/room_truth/room_Sprite/RankList/DanRankTabBtn/Forground").gameObject.SetActive(true);
            transform.Find("Bg/Main/room_truth/room_Sprite/RankList/DanRankTabBtn/danRankTextTitle").gameObject.SetActive(false);
            transform.Find("Bg/Main/room_truth/room_Sprite/RankList/GoldRankTabBtn").GetComponent<UISprite>().spriteName = "changtai";
            transform.Find("Bg/Main/room_truth/room_Sprite/RankList/GoldRankTabBtn/Forground").gameObject.SetActive(false);
            transform.Find("Bg/Main/room_truth/room_Sprite/RankList/GoldRankTabBtn/goldRankTextTitle").gameObject.SetActive(true);
            transform.Find("Bg/Main/room_truth/room_Sprite/RankList/GoldRankTabBtn/goldRankTextTitle").GetComponent<UILabel>().text = "财富排行榜";
            transform.Find("Bg/Main/room_truth/room_Sprite/RankList/ServerBtn/TotalForground").gameObject.SetActive(true);
            transform.Find("Bg/Main/room_truth/room_Sprite/RankList/ServerBtn/TotalBackground").gameObject.SetActive(false);
            transform.Find("Bg/Main/room_truth/room_Sprite/RankList/ServerBtn/FriendForground").gameObject.SetActive(false);
            transform.Find("Bg/Main/room_truth/room_Sprite/RankList/ServerBtn/FriendBackground").gameObject.SetActive(true);
            transform.Find("Bg/Main/room_truth/room_Sprite/RankList/ServerBtn/MoveBtn").localPosition = new Vector3(-35, -3, 0);

        }
        else if (key == RankTypeKey.TotalServerGoldRank)
        {
            transform.Find("Bg/Main/room_truth/room_Sprite/RankList/DanRankTabBtn").GetComponent<UISprite>().spriteName = "changtai";
            transform.Find("Bg/Main/room_truth/room_Sprite/RankList/DanRankTabBtn/Forground").gameObject.SetActive(false);
            transform.Find("Bg/Main/room_truth/room_Sprite/RankList/DanRankTabBtn/danRankTextTitle").gameObject.SetActive(true);
            transform.Find("Bg/Main/room_truth/room_Sprite/RankList/GoldRankTabBtn").GetComponent<UISprite>().spriteName = "changtai";
            transform.Find("Bg/Main/room_truth/room_Sprite/RankList/GoldRankTabBtn/Forground").gameObject.SetActive(true);
            transform.Find("Bg/Main/room_truth/room_Sprite/RankList/GoldRankTabBtn/Forground").GetChild(0).GetComponent<UILabel>().text = "财富排行榜";
            transform.Find("Bg/Main/room_truth/room_Sprite/RankList/GoldRankTabBtn/goldRankTextTitle").gameObject.SetActive(false);
            transform.Find("Bg/Main/room_truth/room_Sprite/RankList/ServerBtn/TotalForground").gameObject.SetActive(true);
            transform.Find("Bg/Main/room_truth/room_Sprite/RankList/ServerBtn/TotalBackground").gameObject.SetActive(false);
            transform.Find("Bg/Main/room_truth/room_Sprite/RankList/ServerBtn/FriendForground").gameObject.SetActive(false);
            transform.Find("Bg/Main/room_truth/room_Sprite/RankList/ServerBtn/FriendBackground").gameObject.SetActive(true);
            transform.Find("Bg/Main/room_truth/room_Sprite/RankList/ServerBtn/MoveBtn").localPosition = new Vector3(-35, -3, 0);
        }

        OpenAutoReq();
        ChangeScrollViewStatus(key);
    }

	void setAdLayout(AdLayout layoutData)
	{
		// The position and clip region are always applied together, because the list's offset and
		// its visible height depend on each other.
		LiveListScrollViewParent.localPosition = layoutData.LiveListScrollViewParentPos;
		LiveListScrollView.GetComponent<UIPanel>().baseClipRegion = layoutData.LiveListScrollViewClipRange;
	}

    void InitAdList()
    {
        // With no ads, the strip hides and the list takes the taller no-ad layout.
        if(SingletonBase<AdDataManager>.instance.AdDataList.Count == 0)
        {
            AdListRoot.SetActive(false);
			setAdLayout(NoAdLayoutData);
            return;
        }

        AdListRoot.SetActive(true);
		setAdLayout(AdLayoutData);
        for(int i=0, adCount=SingletonBase<AdDataManager>.instance.AdDataList.Count; i<adCount; i++)
        {
            AdData data = SingletonBase<AdDataManager>.instance.AdDataList[i];
            GameObject cellgo = null;
            if(AdCellList.Count <= i)
            {
                // Cells are placed one texture width apart, so cell i starts at i times the ad
                // texture's width. A dot is created together with each cell, keeping both lists
                // the same length.
                cellgo = NGUITools.AddChild(this.AdListScrollView.gameObject, AdListCell);
                UITexture texture = cellgo.GetComponent<UITexture>();
                cellgo.transform.localPosition = new Vector3(i*texture.width, 0);
                AdCellList.Add(cellgo.GetComponent<AdListCellView>());

                cellgo = NGUITools.AddChild(AdListIndicatorRoot, AdListIndicatorCell);
                cellgo.transform.localPosition = new Vector3(i*AdIndicatorInterval, 0);
                AdIndicatorCellList.Add(cellgo.GetComponent<AdListIndicatorCellView>());
            }

            AdListCellView cell = AdCellList[i];
            cell.gameObject.SetActive(true);
            cell.Init(data);

            AdListIndicatorCellView indicator = AdIndicatorCellList[i];
            // A single ad shows no indicators. The initial selection is slot adCount-1, which is the
            // indicator of ad 0.
            indicator.gameObject.SetActive(adCount > 1);
            AdIndicatorCellList[i].setSelected(adCount - 1 == i);
        }

        // Hides the cells left over from an earlier call that had more ads.
        for(int i=SingletonBase<AdDataManager>.instance.AdDataList.Count, cellCount = AdCellList.Count; i<cellCount; i++)
        {
            AdCellList[i].gameObject.SetActive(false);
            AdIndicatorCellList[i].gameObject.SetActive(false);
        }

		// The carousel is reset before its length is set, and the index callback is replaced on
		// each call, so only the latest ad set drives the dots.
		AdListScrollView.ResetAdList();
		AdListScrollView.Length = SingletonBase<AdDataManager>.instance.AdDataList.Count;
		AdListScrollView.OnCurrentIndexChanged = delegate(int currentIndex) {

            for(int i=0, adCount=SingletonBase<AdDataManager>.instance.AdDataList.Count; i<adCount; i++)
            {
                // Indicators are stored in reverse. The indicator for ad i is at list slot
                // adCount-1-i. For example, with 3 ads, showing ad 0 highlights slot 2.
                AdIndicatorCellList[adCount - 1 - i].setSelected(currentIndex == i);
            }
        };
    }

    #region 直播列表
    /// <summary>
    /// 更新大厅直播列表
    /// </summary>
    /// <param name="evt">Evt.</param>
    public void LiveListShow(object evt)
    {
        // Does nothing while the live list object is inactive, for example while the rank view has
        // it switched off. On success it points at the marquee list, rebuilds an 8-cell window
        // over negative indices, and asks for watcher counts of the new cells.
        T2UMsgHomePageBroadcastListRsp zhiboList = (T2UMsgHomePageBroadcastListRsp)evt;
        if (!this.LiveListScrollView.gameObject.activeSelf)
            return;
        if (zhiboList.iResultID == 0)
        {
           
            GetList();
            LiveListWrap.onInitializeItem = UpdateItemData;
            LiveListWrap.FriendCustommChildren(CurShowInfolist.Count,8, LiveListItem,-(CurShowInfolist.Count-1),0);
            fetchRoomOnLinePeopleNumber();
        }
    }

    /// <summary>
    /// Returns the server total from the marquee entry with key 1, or 0 when there is no such
    /// entry.
    /// </summary>
    private int TotalNum()
    {
        Dictionary<int, TFetchResultData> dic = SingletonBase<MarqueeDataManager>.instance.m_dic;
        foreach (KeyValuePair<int, TFetchResultData> dicData in dic)
        {
            if (dicData.Key == 1)
            {
                return dicData.Value.totalNum;
            }
        }
        return 0;
    }
    private void GetList()
    {
        // Only an entry with key 1 and a total of 0 or more replaces the list. Otherwise the
        // previous list stays.
        Dictionary<int, TFetchResultData> dic = SingletonBase<MarqueeDataManager>.instance.m_dic;
        foreach (KeyValuePair<int, TFetchResultData> dicData in dic)
        {
            if (dicData.Key == 1 && dicData.Value.totalNum >= 0)
            {
                CurShowInfolist = dicData.Value.m_showInfoList;
                break;
            }
        }
       
    }
    void UpdateItemData(GameObject go, int index, int realindex)
    {
        // Same paging rule as the rank lists, with fixed pages of 15. Scrolling forward to
        // realindex 29 asks for 15 entries from 30; scrolling back to 9 asks from 10 - 15, clamped
        // to 0.
        if (Math.Abs(realindex) > AutoReqLiveIndex && AutoReqLiveIndex + 10 >= lastLiveIndex)
        {
            AutoReqLiveIndex = Math.Abs(realindex) - 8;
            if (AutoReqLiveIndex < 0)
            {
                AutoReqLiveIndex = 0;
            }
            if (((Math.Abs(realindex) + 1) % 10) == 0
                && Math.Abs(realindex) + 1 != lastLiveIndex
                && Math.Abs(realindex) != 0)
            {
                lastLiveIndex = Math.Abs(realindex) + 1;
                dispatcher.Dispatch(HallViewEvent.MarqueeDataReqViewEvent, new MarqueeData(lastLiveIndex,15));
            }
           
        }
        else
        {

            AutoReqLiveIndex = Math.Abs(realindex);
            if (((Math.Abs(realindex) + 1) % 10) == 0)
            {
                lastLiveIndex = Math.Abs(realindex) + 1;
                int requestStart = Math.Abs(realindex) + 1 - 15;
                if (requestStart < 0)
                {
                    requestStart = 0;
                }
                dispatcher.Dispatch(HallViewEvent.MarqueeDataReqViewEvent, new MarqueeData(requestStart, 15));
            }
        }
        BroadCellView cell = go.GetComponent<BroadCellView>();

        if (Math.Abs(realindex) < CurShowInfolist.Count)
            cell.OnShowTelecastInfo((int)ESHOW_CONST.ESHOW_CONST_SUB_LIVE, CurShowInfolist[Math.Abs(realindex)], Math.Abs(realindex));
    }

    public void RefMainLiveList()
    {
        // Any value below 1 becomes 0, then 15 live entries are requested from AutoReqIndex.
        if ((AutoReqIndex - 1) < 0)
        {
            AutoReqIndex = 0;
        }
        dispatcher.Dispatch(HallViewEvent.MarqueeDataReqViewEvent,new MarqueeData(AutoReqIndex, 15));
    }

    /// <summary>
    /// 直播点击进房回调
    /// </summary>
    /// <param name="evt">Evt.</param>
    public void JoinLiveRoom(IEvent evt)
    {
        // Success loads the live scene. Any other result shows a failure box whose OK only closes
        // it.
        if (((T2UMsgBroadcastDataPara)evt.data).iResultID == 0)
        {
            Application.LoadLevel("LiveScene");
        }
        else
        {
            MessageBox.ShowBox(gameObject,
                    "提示",
                    "进房失败",
                    (BaseBox.EnumButtonClick bo) =>
                    {
                        return true;
                    },
                    BaseBox.EnumBoxType.OK);
        }
    }
    #endregion

    #region scrollbar animation
    private void InitScrollBar()
    {
        LiveListScrollView.onDragStarted += OnLiveListDragStarted;
        LiveListScrollView.onDragFinished += OnLiveListDragFinished;
        LiveListScrollView.onMomentumMove += OnLiveListMomentumMove;
        LiveListScrollView.onStoppedMoving += OnLiveListStoppedMoving;

        // Captures the start position before moving the list to the origin. Bar size is view
        // height over estimated content length: a 660-high view over 40 rows of 150 gives 660 /
        // 6000 = 0.11.
        m_StartLocalPos = LiveListScrollView.transform.localPosition;
        m_ScrollLength = LiveListWrap.itemSize * Mathf.CeilToInt(ItemNum / (float)RowNum);
        scrollBar.barSize = LiveListScrollView.GetComponent<UIPanel>().GetViewSize().y / m_ScrollLength;
        LiveListScrollView.transform.localPosition = new Vector3(0, 0, 0);
        LiveListScrollView.GetComponent<UIPanel>().clipOffset = new Vector2(0, 0);
        
        InitLiveListScrollViewPos();
    }

    void beginPullToRefresh()
    {
        if (!this.pullToRefreshAnimation.activeSelf)
        {
            // Starts the animation only at the top. Here y is the content's top edge minus the
            // clip region's top (center plus half height), and it must be under 10 while the touch
            // delta in y is negative.
            Vector4 v4 = this.LiveListScrollView.panel.finalClipRegion;
            float y = this.LiveListScrollView.bounds.max.y - (v4.y + v4.w * 0.5f); //反向拉动，必须小于最大值
            if (y < 10 && UICamera.currentTouch.delta.y < 0)
            {
                this.pullToRefreshAnimation.SetActive(true);
            }
        }
    }

    void endPullToRefresh()
    {
        // Acts only when a pull was started. It hides the animation, snaps the list back, and asks
        // for the first 15 entries again.
        if (this.pullToRefreshAnimation.activeSelf)
        {
            this.pullToRefreshAnimation.SetActive(false);
            this.LiveListScrollView.ResetPosition();
            dispatcher.Dispatch(HallViewEvent.MarqueeDataReqViewEvent, new MarqueeData(0, 15));
        }
    }

    public void OnLiveListDragStarted()
    {
        // The bar appears as soon as a drag begins, before any momentum.
        scrollBar.gameObject.SetActive(true);
        beginPullToRefresh();
    }
    public void OnLiveListDragFinished()
    {
        // Releasing the drag is what triggers the refresh request.
        endPullToRefresh();
    }
    /// <summary>
    /// Recomputes the content length from the server total and eases the bar 10% toward the new
    /// progress on each call. Progress is (y - startY) / (bottomdis - startY), clamped to 0 through
    /// 100. Only a vertical list updates progress; otherwise the bar eases toward 0.
    /// </summary>
    private void OnLiveListMomentumMove()
    {
        scrollBar.gameObject.SetActive(true);

        float value = 0;
        float bottomdis = 0;
        ItemNum = TotalNum();
        m_ScrollLength = LiveListWrap.itemSize * Mathf.CeilToInt(ItemNum / (float)RowNum);
        if (LiveListScrollView.movement == UIScrollView.Movement.Vertical)
        {
            bottomdis = m_ScrollLength - LiveListScrollView.GetComponent<UIPanel>().GetViewSize().y + m_StartLocalPos.y;
            value = Mathf.Clamp((LiveListScrollView.transform.localPosition.y - m_StartLocalPos.y) / (bottomdis - m_StartLocalPos.y), 0, 100);
        }
          
        scrollBar.value = Mathf.Lerp(scrollBar.value, value, 0.1f);

        Vector4 v4 = this.LiveListScrollView.panel.finalClipRegion;
        Vector3 finalMaxPos = this.LiveListScrollView.transform.localPosition + this.LiveListScrollView.bounds.max;
		// Compares a point at 56% across the clip region with the content's top edge. When the
		// point lies above it, the layout for the current ad state is applied again.
		Vector2 refreshBorderPos = this.LiveListScrollView.transform.localPosition + new Vector3(v4.x + v4.z * 0.56f, v4.y + v4.w * 0.56f);
		
		if(SingletonBase<AdDataManager>.instance.AdDataList.Count <= 0) {
			//no ad，ListScrollViewParent 默认已包含居中计算
            if (refreshBorderPos.y - finalMaxPos.y > 0) {
		       setAdLayout(NoAdLayoutData);
            }
		}
		else {
            if (refreshBorderPos.y - finalMaxPos.y > 0) {
			    setAdLayout(AdLayoutData);
            }
		}
    }

	void InitLiveListScrollViewPos()
	{
		//no ad，ListScrollViewParent 默认已包含居中计算
		if(SingletonBase<AdDataManager>.instance.AdDataList.Count <= 0) {
		    // Chooses the layout from the ad list at startup, as InitAdList does.
		    setAdLayout(NoAdLayoutData);
		}
		else {
			setAdLayout(AdLayoutData);
        }
	}

    private void OnLiveListStoppedMoving()
    {
		// Counts are refreshed after scrolling, because the wrap has moved different rooms into
		// its cells.
		fetchRoomOnLinePeopleNumber();//移动后重刷人数

        this.RefreshSp.SetActive(false);
		
		if(SingletonBase<AdDataManager>.instance.AdDataList.Count <= 0) {
            //no ad，ListScrollViewParent 默认已包含居中计算
		    setAdLayout(NoAdLayoutData);
        }
		else {
			setAdLayout(AdLayoutData);
        }
        scrollBar.gameObject.SetActive(false);
    }
    #endregion scrollbar animation

    #region 更多菜单响应实现
    /// <summary>
    /// 单击更多菜单显示View
    /// </summary>
    public void OnMoreButtonClick()
    {
        // Toggles the More menu and always closes the privilege panel, so at most one menu is open
        // at a time.
        MorePanel.SetActive(!MorePanel.activeSelf);
        PrivilegePanel.SetActive(false);
    }

    public void ChangeGradeClick()
    {
        MenuBtnClickClose();
        // Leaves the rank view before opening grade selection, so the hall sits behind it.
        if (Instance.isPull)
        {
            Instance.OnClickUpArrow();
        }
        changeGrade SelectView = (changeGrade)SingletonBase<UIManager>.instance.Open("SelectGrade");
    }

	public void GameCenterClick(GameObject button)
	{	
		MenuBtnClickClose();
		// Builds the game center page URL with the app id and opens it in portrait, then leaves
		// the rank view if it is open.
		IApolloCommonService service = (IApolloCommonService)IApollo.Instance.GetService(APOLLO_SERVICE_TYPE.APO_SERVICE_COMMON);
        string url = string.Format("https://game.weixin.qq.com/cgi-bin/h5/static/circle/index.html?jsapi=1&appid={0}&auth_type=2&ssid=12", GameDefine.WXAppId);
		Log.Info(url);
		service.OpenUrl(url, APOLLO_SCREENDIR.APO_SCREENDIR_PORTRAIT);
		
		if (Instance != null && Instance.isPull)
		{
			Instance.OnClickUpArrow();
		}
	}

	public void TribeClick(GameObject button)
	{
		MenuBtnClickClose();
		string url = string.Empty;
		IApolloCommonService service = (IApolloCommonService)IApollo.Instance.GetService(APOLLO_SERVICE_TYPE.APO_SERVICE_COMMON);
		// httpFlag chooses between the secure and plain forms of the same tribe address.
		if (GameUrlConfigManager.GetInstance().httpFlag != 0)
		{
			url = "https://xiaoqu.qq.com/cgi-bin/bar/qqgame/handle_ticket?redirect_url=http%3A%2F%2Fxiaoqu.qq.com%2Fmobile%2Fbarindex.html%3F%26_bid%3D%26_wv%3D1027%26from%3Dgameblog_txwq%23bid%3D286631&sourcetype=1";
		}
		else
		{
			url = "http://xiaoqu.qq.com/cgi-bin/bar/qqgame/handle_ticket?redirect_url=http%3A%2F%2Fxiaoqu.qq.com%2Fmobile%2Fbarindex.html%3F%26_bid%3D%26_wv%3D1027%26from%3Dgameblog_txwq%23bid%3D286631&sourcetype=1";
		}
		service.OpenUrl(url);
		if (Instance != null && Instance.isPull)
		{
			Instance.OnClickUpArrow();
		}
	}

    public void FriendClick()
    {
        MenuBtnClickClose();
        // Closes the menus first, so they are not left open when the friend scene loads.
        SceneManager.Instance.CreatScene("ScenePrefab/FriendScene");
    }

    public void FriendRankClick()
    {
        // Repeats OnClickPullArrow step for step, so changes to one usually belong in the other as
        // well.
        transform.Find("Bg/Main/room_truth/Expansion").gameObject.SetActive(false);
        transform.Find("Bg/Main/room_truth/TotalPlayerNumber").gameObject.SetActive(false);
        transform.Find("Bg/Main/room_truth/title").gameObject.SetActive(false);
        GlobalView.CurrentPrivilegeType = PrivilegeReturnType.Rank;
        RankList.SetActive(true);
        InToSelectRoom.SetActive(false);
        CombatType.SetActive(false);


        SingletonBase<AppData>.instance.SetMainOrPullRankType((int)RankTypeShow.PULL);

        ChangeView(SingletonBase<AppData>.instance.GetRankType());
        ScrolloDataInit();
        RankCellClear();
        RankData(SingletonBase<AppData>.instance.GetRankType());
        ShowDefaultTexture();
        isPull = true;

        OpenAutoReq();

        MenuBtnClickClose();
        AdListRoot.SetActive(false);
        RefreshSp.SetActive(false);

        transform.Find("Bg/Main/room_truth/room_Sprite/Bg").GetComponent<UITexture>().enabled = false;

        transform.Find("Bg/Main/FnPanel").gameObject.SetActive(false);
    }

    public void ChessClick()
    {
        MenuBtnClickClose();
        SceneManager.Instance.CreatScene("ScenePrefab/ChessBookListScene");
    }

    public void GuideClick()
    {
        MenuBtnClickClose();
        SceneManager.Instance.CreatScene("ScenePrefab/GuideScene");
    }

    public void MailClick()
    {
        MenuBtnClickClose();
        SceneManager.Instance.CreatScene("ScenePrefab/MailScene");
    }

    public void PaiZhaoShuZiClick()
    {
        // Unlike the other entries, this one does not close the menus. The saved click keeps the
        // photo dot hidden on the next Awake.
        SceneManager.Instance.CreatScene("ScenePrefab/PhotoRecognitionScene");
        XmlSetting.GetInstance().SetIsClickedPaizhaoShuzi(true, true);
    }

    public void ShopClick()
    {
        MenuBtnClickClose();
        ShopView.LoadShop(ShopType.Gold);
    }

    public void HuoDongClick()
    {
        MenuBtnClickClose();

        // The web view component is reused while it exists; OnReceivedMessage destroys it on
        // close. The handlers are attached only when a new component is added, so they are never
        // doubled.
        _webView = GetComponent<UniWebView>();
        if (_webView == null)
        {
            _webView = gameObject.AddComponent<UniWebView>();
            _webView.OnReceivedMessage += OnReceivedMessage;
            _webView.OnLoadComplete += OnLoadComplete;
            _webView.OnWebViewShouldClose += OnWebViewShouldClose;
            _webView.OnEvalJavaScriptFinished += OnEvalJavaScriptFinished;
            _webView.InsetsForScreenOreitation += InsetsForScreenOreitation;
        }

        string strMatchUrl = SingletonBase<AppData>.instance.ActivityCenterUrl + CGIMaker.ActivityCgiMake();

        // A nonzero httpFlag replaces the configured activity center address with a fixed portal
        // page, keeping the same query part.
        if (GameUrlConfigManager.GetInstance().httpFlag != 0)
        {
            strMatchUrl = "https://portal.example/m/wq/app/index.html" + CGIMaker.ActivityCgiMake();
        }

        Log.Info(" strMatchUrl : " + strMatchUrl);

        _webView.url = strMatchUrl;

        _webView.Load();
        _webView.Show();

        if (Instance != null && Instance.isPull)
        {
            Instance.OnClickUpArrow();
        }
    }

    public void JingCaiRankClick()
    {
        MenuBtnClickClose();
        loadGuessRankWebView();

        if (Instance != null && Instance.isPull)
        {
            Instance.OnClickUpArrow();
        }
    }

    public void InfoClick()
    {
        MenuBtnClickClose();
        // The dot is hidden locally right away. The page opens only when the formatted address is
        // not empty.
        InfoRedPoint.SetActive(false);

        string url = string.Format(GameUrlConfigManager.GetInstance().InfoUrl, SingletonBase<AppData>.instance.PCUid);

        Log.Info("InfoUrl: " + url);

        IApolloCommonService service = (IApolloCommonService)IApollo.Instance.GetService(APOLLO_SERVICE_TYPE.APO_SERVICE_COMMON);

        if (!string.IsNullOrEmpty(url))
        {
            service.OpenUrl(url, APOLLO_SCREENDIR.APO_SCREENDIR_PORTRAIT);
        }

        if (Instance != null && Instance.isPull)
        {
            Instance.OnClickUpArrow();
        }
    }

    /// <summary>
    /// 单击除了界面的空白处隐藏菜单
    /// </summary>
    private void boxcolliderClick(GameObject button)
    {
        // The full-screen collider behind the menus closes them when tapped.
        MenuBtnClickClose();
    }

    private void PrivilegeBtnClick(GameObject button)
    {
        MorePanel.SetActive(false);
        // Toggles the privilege panel and always closes the More menu.
        PrivilegePanel.SetActive(!PrivilegePanel.active);
    }

    private void StartVipClick(GameObject button)
    {
        MenuBtnClickClose();
        // Closes the menus, then opens the game center privilege page.
        GlobalView.Instance.WXGameCenterPrivilegePage();
    }

    private void QQVipClick(GameObject button)
    {
        MenuBtnClickClose();
        SingletonBase<UIManager>.instance.Open("MemberPrivilegeScene");
    }

    void OnLoadComplete(UniWebView webView, bool success, string errorMessage)
    {
        // Only failures are handled, with a retry message.
        if (success)
        {
        }
        else
        {
            Log.Info("uniwebview：" + errorMessage);
            MessageBox.ShowBox(gameObject, "提示", "加载失败，请稍后再试",
                            null, BaseBox.EnumBoxType.OK);
        }
    }

    void OnReceivedMessage(UniWebView webView, UniWebViewMessage message)
    {
        // The page asks to close by sending a "close" message. The unread count is queried again,
        // the view is hidden and its component destroyed, and all five handlers are removed.
        // Object.Destroy takes effect at the end of the frame, so the calls after it still reach a
        // live component.
        if (string.Equals(message.path, "close"))
        {
            Log.Info("UniWebView close: " + webView.url);
            StartCoroutine(requestUnreadNewsNum());
            webView.Hide();
            Destroy(webView);
            webView.CleanCache();
            webView.OnReceivedMessage -= OnReceivedMessage;
            webView.OnLoadComplete -= OnLoadComplete;
            webView.OnWebViewShouldClose -= OnWebViewShouldClose;
            webView.OnEvalJavaScriptFinished -= OnEvalJavaScriptFinished;
            webView.InsetsForScreenOreitation -= InsetsForScreenOreitation;
            _webView = null;
        }
    }

    bool OnWebViewShouldClose(UniWebView webView)
    {
        // Allows closing only the view this hall holds, and clears the reference so HuoDongClick
        // builds a new one.
        if (webView == _webView)
        {
            _webView = null;
            return true;
        }
        return false;
    }

    void OnEvalJavaScriptFinished(UniWebView webView, string result)
    {
        Debug.Log("js result: " + result);
    }

    private UniWebViewEdgeInsets InsetsForScreenOreitation(UniWebView webView, UniWebViewOrientation orientation)
    {
        // Zero insets let the web page fill the screen in every orientation.
        return new UniWebViewEdgeInsets(0,0,0,0);
    }

    void OnApplicationPause(bool pauseStatus)
    {
        // On resume, turning the live list off and on again runs its components' disable and
        // enable handlers.
        if (!pauseStatus)
        {
            LiveListScrollView.gameObject.SetActive(false);
            LiveListScrollView.gameObject.SetActive(true);
        }
    }

    public void SetClick()
    {
        MenuBtnClickClose();
        // Closes the menus before the settings view opens.
        SettingView.ShowSetting();
    }

    

    #endregion
    /// <summary>
    /// 显示游戏总在线
    /// </summary>
    public void ShowTotalGameOnlineNumber()
    {
        // A total of zero or less hides the counter and empties its text. Both combat counts are
        // refreshed as well.
        Log.Info(" HallView ShowTotalGameOnlineNumber: " + SingletonBase<AppData>.instance.GetTotalOnlinePlayerNumber());
        if (SingletonBase<AppData>.instance.GetTotalOnlinePlayerNumber() <= 0)
        {
            TotalPlayer.SetActive(false);
            TotalPlayerNumber.text = "";
        }
        else
        {
            TotalPlayer.SetActive(true);
            TotalPlayerNumber.text = SingletonBase<AppData>.instance.GetTotalOnlinePlayerNumber().ToString();
        }
        ShowCombat19PlayerNum();
        ShowCombat9_13PlayerNum();
    }

    public void ShowCombat19PlayerNum()
    {
        // Sums players over every 19-line scene id in the config. An empty config shows 0.
        uint playerCount = 0;
        for(int i=0;i< ShowTypeManager.GetInstance().ShowInfos19.Count;i++)
        {
            playerCount += SceneNumMode.GetInstance().GetPlayerNumBySceneID(ShowTypeManager.GetInstance().ShowInfos19[i].changnum);
        }
        DuiJvBtn.gameObject.transform.FindChild("person/personNum").GetComponent<UILabel>().text = playerCount.ToString();
    }

    public void ShowCombat9_13PlayerNum()
    {
        // Same sum for the 9- and 13-line scenes, shown on the casual-match button.
        uint playerCount = 0;
        for (int i = 0; i < ShowTypeManager.GetInstance().ShowInfos13or9.Count; i++)
        {
            playerCount += SceneNumMode.GetInstance().GetPlayerNumBySceneID(ShowTypeManager.GetInstance().ShowInfos13or9[i].changnum);
        }
        CombatTypeBtn.gameObject.transform.FindChild("person/personNum").GetComponent<UILabel>().text = playerCount.ToString();
    }
}
