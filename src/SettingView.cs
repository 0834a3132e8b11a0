/*
 * Shows the player's stored preferences as toggle sprites and radio markers on three tabs (Global,
 * Player, Watch) and writes each change back to the XmlSetting singleton. OnInit finds every
 * control by a fixed child path and draws the tab held in GlobalView.Instance.status. Start
 * depends on those fields; it registers the click handlers, sets which account buttons are visible
 * and syncs the remaining controls from setXml. Setting handlers update their sprite or marker,
 * store the value through setXml and, when a matching scene is loaded, push the change into that
 * scene's board, chat or sound object. The friend-add switch follows dispatcher requests and
 * replies instead of setXml.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using SLua;
using USER_EPORTED = RenviNor.USER_EPORTED;



/// <summary>
/// The SLua attribute marks the class for Lua binding export, so public members such as
/// SelectNumberShow, ShowSetting and the state bools can be reached from Lua.
/// </summary>
[CustomLuaClass]
public class SettingView : EventViewUIBase
{
    /// <summary>
    /// Assigned to the panel in OnInit, so other code can reach the settings view statically once
    /// it has been initialised.
    /// </summary>
    public static SettingView instance;

    /// <summary>
    /// While true, the hall does not ask about quitting on the back key (HallUIControl).
    /// </summary>
    public static bool Boxback;

    #region 变量
    /// <summary>
    /// Tab buttons: a click writes the matching SettingStatus into GlobalView.Instance.status and
    /// redraws through StatusChange, which swaps their sprites and shows one content root.
    /// </summary>
    UIButton GlobalBtn;                                    //全局设置的按钮
    UIButton PlayerBtn;                                     //对弈设置的按钮
    UIButton WatchBtn;                                    //观战设置的按钮
    UIButton helpButton;                                  //帮助按钮
    UIButton forumButton;                               //论坛按钮
    UIButton feedBackButton;                          //意见反馈按钮
    UIButton aboutButton;                                //关于按钮
    /// <summary>
    /// On/off toggles show their state by setting both UISprite.spriteName and
    /// UIButton.normalSprite; NGUI's UIButton puts normalSprite back when it returns to its normal
    /// state, so setting only the sprite would let the old image come back.
    /// </summary>
    UIButton muicButton;                                   //背景音乐按钮
    UIButton PieceCountTenSecondButton;          //约读倒计时的按钮
    UIButton soundPlayerButton;                        //对局音效按钮
    UIButton soundWatchButton;                        //观战音效按钮
    /// <summary>
    /// Three radio choices per side, stored as m_HandleNumberPlayer or m_HandleNumberWatch: 0 for
    /// Close, 1 for TotalNumber, 2 for LastNumber. The selected marker is the child bg/point under
    /// each button.
    /// </summary>
    UIButton HandNumberPlayerCloseButton;    //对局落子手数关闭按钮
    UIButton HandNumberPlayerTotalButton;      //对局落子手数总记手按钮
    UIButton HandNumberPlayerLastButton;         //对局落子手数设置页数按钮
    UIButton HandNumberWatchCloseButton;        //观战落子手数关闭按钮
    UIButton HandNumberWatchTotalButton;          //观战落子手数总记手按钮
    UIButton HandNumberWatchLastButton;            //观战落子手数设置按钮
    /// <summary>
    /// Four radio choices stored as m_LiveShieldState: 0 for ShowtotalMsg, 1 for ShieldTotalMsg,
    /// and 2 for both grade buttons, told apart by m_LiveShieldGrade 26 (ShieldGrade9) or 21
    /// (ShieldGrade4).
    /// </summary>
    UIButton LiveShieldTotalMsgButton;                //直播,表情关闭按钮
    UIButton LiveShowtotalMsgButton;                   //直播,表情不关闭按钮
    UIButton LiveShieldGrade9Button;                  //直播,屏蔽9段及以下
    UIButton LiveShieldGrade4Button;                   //直播,屏蔽4段及以下
    UIButton AxisPlayerButton;                             //坐标显示按钮
    UIButton AxisWatchButton;                             //坐标显示按钮
    /// <summary>
    /// One toggle per board size on the Player tab (19, 13 and 9 lines) plus one on the Watch tab.
    /// Each is backed by its own setXml flag and changes no live board.
    /// </summary>
    UIButton PutStoneConfirmPlayerButton;             //落子确认
    UIButton PutStoneConfirmPlayer13Button;             //落子确认(13路盘)
    UIButton PutStoneConfirmPlayer9Button;             //落子确认(9路盘)
    UIButton PutStoneConfirmTryButton;             //落子确认
    /// <summary>
    /// Two-way choice stored in m_putStoneSwitch: FixBottomButton stores 3 and FollowStoneButton
    /// stores 0. When reading, any value other than 3 is drawn as FollowStone.
    /// </summary>
    UIButton FollowStoneButton;                      //跟随落子按钮 (follow the stone)
    UIButton FixBottomButton;                           //固定落子按钮 (fix to the bottom)
    UIButton FriendSettingBtn;                             //加好友按钮
    /// <summary>
    /// m_ChessBoardStyle true selects StonyBoard and false selects WoodyBoard; the marker is the
    /// bg/point/bg child under each.
    /// </summary>
    UIButton WoodyBoard;                                //木纹棋盘按钮
    UIButton StonyBoard;                                 //石纹棋盘按钮

    /// <summary>
    /// Static, so they refer to the controls of the panel that ran OnInit most recently. Start
    /// chooses which of them is visible from the login type and the current scene.
    /// </summary>
    static GameObject changeUserWXButton;        //退出微信按钮
    static GameObject changeUserQQButton;     //退出qq按钮


    UIButton severLabelClick;        //用户协议
    UIButton agereementLabelClick; //服务协议
    UIButton intimate;                //隐私政策
    /// <summary>
    /// Shows the stored m_PlayerNumber. SelectNumberShow replaces this text and parses it back into
    /// setXml, so the label is both display and source for that value.
    /// </summary>
    UILabel PlayerNumber;    //落子手数文本
    /// <summary>
    /// Dropdown opened by PlayerNumberArrowClick; most Player-tab handlers and the shadow click
    /// hide it when it is open.
    /// </summary>
    GameObject PlayerNumberList;//落子手数选择列表

    UIButton PlayerNumberArrow;//落子手数选择列表的指示箭头
    UILabel WatchNumber;//落子手数文本
    GameObject WatchNumberList;//落子手数选择列表

    UIButton WatchNumberArrow;//落子手数选择列表的指示箭头


    /// <summary>
    /// Mirrors of setXml values, kept by SetButtonStatus(int,bool). Toggle handlers flip these and
    /// then store them, so they must match setXml before the first click; OnInit does this through
    /// SetButtonStatus().
    /// </summary>
    public bool IsMusicTrue;                        //是不是打开背景音乐
    public bool IsSoundPlayerTrue;             //对弈是否打开音效
    public bool IsSoundWatchTrue;            // 观战是否打开音效
    public bool IsShockTrue;                         // 是否震动状态
    private bool boardStyle;
    public bool IsPieceCountTrue;          // 是否座子状态

    /// <summary>
    /// Shared XmlSetting instance taken in OnInit. Handlers write its public fields directly and
    /// then call the matching Set method with the same value and true as the second argument.
    /// </summary>
    public XmlSetting setXml;

    #endregion

    #region 基类实现
    /// <summary>
    /// Matches the name that ShowSetting passes to UIManager.instance.Open.
    /// </summary>
    public override string UIName
    {
        get { return "SystemSeting"; }
    }

    /// <summary>
    /// OnInit also binds CloseButton to this method, so the back key and the close button leave the
    /// panel the same way.
    /// </summary>
    public override void OnEscapeKeyBack()
    {
        UIManager.instance.Back();
    }
    #endregion

    #region 生命周期接口

    /// <summary>
    /// Bound in OnInit with EventDelegate.Set, not in Start like the other buttons.
    /// </summary>
    UIButton CloseButton;



    /// <summary>
    /// Start uses every field found here, so this must run first. Find and FindChild are both
    /// relative path lookups; if a node is renamed in the prefab, the lookup returns null and the
    /// GetComponent call after it fails.
    /// </summary>
    public override void OnInit()
    {
        base.OnInit();
        instance = this;
        // Taken here because SetButtonStatus at the end of OnInit already reads it.
        setXml = XmlSetting.GetInstance();

        CloseButton = this.transform.Find("BackGround/CloseButton").GetComponent<UIButton>();
        // EventDelegate.Set replaces any delegates already in onClick. Start uses
        // EventDelegate.Add, which appends.
        EventDelegate.Set(CloseButton.onClick, OnEscapeKeyBack);

        // Tab buttons and Global-tab controls. Their content lives under BackGround/Global,
        // BackGround/Player and BackGround/Watch, which StatusChange shows one at a time.
        GlobalBtn = this.transform.FindChild("BackGround/BG/changeBtnBg/GlobalSprite").GetComponent<UIButton>();
        PlayerBtn = this.transform.FindChild("BackGround/BG/changeBtnBg/PlayerSprite").GetComponent<UIButton>();
        WatchBtn = this.transform.FindChild("BackGround/BG/changeBtnBg/WatchSprite").GetComponent<UIButton>();
        muicButton = this.transform.FindChild("BackGround/Global/MuicSprite/MuicButton").GetComponent<UIButton>();
        PieceCountTenSecondButton = this.transform.FindChild("BackGround/Global/PieceCountTenSecond/PieceCountTenSecondButton").GetComponent<UIButton>();
        FollowStoneButton = this.transform.FindChild("BackGround/Global/PutStonePotion/bg/followStone").GetComponent<UIButton>();
        FixBottomButton = this.transform.FindChild("BackGround/Global/PutStonePotion/bg/fixBottom").GetComponent<UIButton>();
        FriendSettingBtn = this.transform.Find("BackGround/Global/FriendSet/FriendButton").GetComponent<UIButton>();
        WoodyBoard = this.transform.FindChild("BackGround/Global/BoardStyle/woody").GetComponent<UIButton>();
        StonyBoard = this.transform.FindChild("BackGround/Global/BoardStyle/stony").GetComponent<UIButton>();


        // Several rows on the Player and Watch tabs share a child named SoundOffetButton, so the
        // row name in the path is what separates the sound, axis and confirm toggles.
        soundPlayerButton = this.transform.FindChild("BackGround/Player/SoundPlayer/SoundOffetButton").GetComponent<UIButton>();
        AxisPlayerButton = transform.FindChild("BackGround/Player/AxisPlayer/SoundOffetButton").GetComponent<UIButton>();
        PutStoneConfirmPlayerButton = transform.FindChild("BackGround/Player/PutStoneConfirmPlayer19/SoundOffetButton").GetComponent<UIButton>();
        PutStoneConfirmPlayer13Button = transform.FindChild("BackGround/Player/PutStoneConfirmPlayer13/SoundOffetButton").GetComponent<UIButton>();
        PutStoneConfirmPlayer9Button = transform.FindChild("BackGround/Player/PutStoneConfirmPlayer9/SoundOffetButton").GetComponent<UIButton>();
        HandNumberPlayerCloseButton = transform.FindChild("BackGround/Player/NumberPlayer/Close").GetComponent<UIButton>();
        HandNumberPlayerTotalButton = transform.FindChild("BackGround/Player/NumberPlayer/TotalNumber").GetComponent<UIButton>();
        HandNumberPlayerLastButton = transform.FindChild("BackGround/Player/NumberPlayer/LastNumber").GetComponent<UIButton>();
        PlayerNumber = transform.FindChild("BackGround/Player/NumberPlayer/LastNumber/NumberBg/number").GetComponent<UILabel>();
        PlayerNumberList = transform.FindChild("BackGround/Player/NumberPlayer/LastNumber/NumberList").gameObject;
        PlayerNumberArrow = transform.FindChild("BackGround/Player/NumberPlayer/LastNumber/NumberBg/arrow").GetComponent<UIButton>();

        soundWatchButton = this.transform.FindChild("BackGround/Watch/SoundWatch/SoundOffetButton").GetComponent<UIButton>();
        AxisWatchButton = transform.FindChild("BackGround/Watch/AxisWatch/SoundOffetButton").GetComponent<UIButton>();
        PutStoneConfirmTryButton = transform.FindChild("BackGround/Watch/PutStoneConfirmTry/SoundOffetButton").GetComponent<UIButton>();
        HandNumberWatchCloseButton = transform.FindChild("BackGround/Watch/NumberWatch/Close").GetComponent<UIButton>();
        HandNumberWatchTotalButton = transform.FindChild("BackGround/Watch/NumberWatch/TotalNumber").GetComponent<UIButton>();
        HandNumberWatchLastButton = transform.FindChild("BackGround/Watch/NumberWatch/LastNumber").GetComponent<UIButton>();
        WatchNumber = transform.FindChild("BackGround/Watch/NumberWatch/LastNumber/NumberBg/number").GetComponent<UILabel>();
        WatchNumberList = transform.FindChild("BackGround/Watch/NumberWatch/LastNumber/NumberList").gameObject;
        WatchNumberArrow = transform.FindChild("BackGround/Watch/NumberWatch/LastNumber/NumberBg/arrow").GetComponent<UIButton>();
        LiveShieldTotalMsgButton = transform.FindChild("BackGround/Watch/ShieldWatch/ShieldTotalMsg").GetComponent<UIButton>();
        LiveShowtotalMsgButton = transform.FindChild("BackGround/Watch/ShieldWatch/ShowtotalMsg").GetComponent<UIButton>();
        LiveShieldGrade9Button = transform.FindChild("BackGround/Watch/ShieldWatch/ShieldGrade9").GetComponent<UIButton>();
        LiveShieldGrade4Button = transform.FindChild("BackGround/Watch/ShieldWatch/ShieldGrade4").GetComponent<UIButton>();

        // Kept as GameObjects because Start shows and hides them with SetActive and fetches their
        // UIButton only when binding clicks.
        changeUserWXButton = transform.FindChild("BackGround/Global/ChangeUserWXButton").gameObject;
        changeUserQQButton = transform.FindChild("BackGround/Global/ChangeUserQQButton").gameObject;

        helpButton = this.transform.FindChild("BackGround/Global/HelpButton").GetComponent<UIButton>();
        forumButton = this.transform.FindChild("BackGround/Global/ForumButton").GetComponent<UIButton>();
        feedBackButton = this.transform.FindChild("BackGround/Global/FeedBcakButton").GetComponent<UIButton>();
        aboutButton = this.transform.FindChild("BackGround/Global/AboutButton").GetComponent<UIButton>();
        severLabelClick = this.transform.FindChild("BackGround/Global/SeverLabel").GetComponent<UIButton>();
        agereementLabelClick = transform.FindChild("BackGround/Global/AgreementLabel").GetComponent<UIButton>();
        intimate = transform.FindChild("BackGround/Global/intimate").GetComponent<UIButton>();

        // Draws music, both sound toggles, the vibration flag and the countdown toggle before any
        // handler is bound. Axis, confirm, hand-number, shield, stone-switch and board-style
        // controls are synced later in Start.
        SetButtonStatus();

        // Clicks on the shadow collider go to HandNumberListHideClick, which can hide an open
        // number list.
        shadow = transform.FindChild("shadow").GetComponent<BoxCollider>();
        UIEventListener.Get(shadow.gameObject).onClick = HandNumberListHideClick;
        // Opens on the tab held in GlobalView.Instance.status, which the tab handlers update, so
        // the panel reopens on the tab chosen last.
        StatusChange(GlobalView.Instance.status);
    }
    #endregion

    #region 响应客户端事件


    /// <summary>
    /// 设置按钮初始状态
    /// </summary>
    public void SetButtonStatus()
    {
        // Type codes: 1 music, 2 player sound, 3 vibration, 4 watch sound, 5 countdown. Type 3
        // only sets IsShockTrue and draws nothing.
        SetButtonStatus(1, setXml.m_bMusic);
        SetButtonStatus(2, setXml.m_bSoundPlayer);
        SetButtonStatus(3, setXml.m_bShock);
        SetButtonStatus(4, setXml.m_bSoundWatch);
        SetButtonStatus(5, setXml.m_bPieceCount);
    }

    public void Start()
    {
        // Dispatches FriendOperateSwitchReq with FriendOperateSwitch(1,0).
        // OnFriendOperateSwitchRsp then reads dwBeAddedONOFF from the reply to draw
        // FriendSettingBtn and set FriendSettingOpen.
        dispatcher.Dispatch(SettingViewEvent.FriendOperateSwitchReq, new FriendOperateSwitch(1,0));
        EventDelegate.Add(FriendSettingBtn.onClick, FriendSettingBtnClick);
        // String-based EventDelegates find the method by name on this component. Renaming
        // OnHelpButtonClick or any other method named in a string here breaks the binding with no
        // compile error.
        EventDelegate helpDelegate = new EventDelegate(this, "OnHelpButtonClick");
        helpButton.onClick.Add(helpDelegate);//注册按钮点击回调事件

        EventDelegate forumDelegate = new EventDelegate(this, "OnFeedBackButtonClick");
        feedBackButton.onClick.Add(forumDelegate);//注册按钮点击回调事件


        EventDelegate aboutDelegate = new EventDelegate(this, "OnAboutButtonClick");
        aboutButton.onClick.Add(aboutDelegate);//注册按钮点击回调事件

        EventDelegate changeUserWXDelegate = new EventDelegate(this, "OnChangeUserWXButtonClick");
        changeUserWXButton.GetComponent<UIButton>().onClick.Add(changeUserWXDelegate);//注册按钮点击回调事件

        // This delegate also names OnChangeUserWXButtonClick, so the QQ and WX account buttons run
        // the same handler.
        EventDelegate changeUserQQDelegate = new EventDelegate(this, "OnChangeUserWXButtonClick");
        changeUserQQButton.GetComponent<UIButton>().onClick.Add(changeUserQQDelegate);//注册按钮点击回调事件

        EventDelegate muicDelegate = new EventDelegate(this, "OnMuicSelectButtonClick");
        muicButton.onClick.Add(muicDelegate);//注册按钮点击回调事件

        EventDelegate pieceCountTenSecondDelegate = new EventDelegate(this, "OnPieceCountTenSecondSelectButtonClick");
        PieceCountTenSecondButton.onClick.Add(pieceCountTenSecondDelegate);//注册按钮点击回调事件

        EventDelegate soundPlayerDelegate = new EventDelegate(this, "OnSoundPlayerButtonClick");
        soundPlayerButton.onClick.Add(soundPlayerDelegate);//注册按钮点击回调事件


        EventDelegate soundWatchDelegate = new EventDelegate(this, "OnSoundWatchButtonClick");
        soundWatchButton.onClick.Add(soundWatchDelegate);//注册按钮点击回调事件


        EventDelegate shakeDelegate = new EventDelegate(this, "OnShakeButtonClick");
        // The method-group form of EventDelegate.Add binds through a delegate, so these targets
        // are checked at compile time, unlike the string-based ones above.
        EventDelegate.Add(GlobalBtn.onClick, GlobalBtnClick);
        EventDelegate.Add(PlayerBtn.onClick, PlayerBtnClick);
        EventDelegate.Add(WatchBtn.onClick, WatchBtnClick);
        EventDelegate.Add(WoodyBoard.onClick, WoodyStyleClick);
        EventDelegate.Add(StonyBoard.onClick, StonyStyleClick);
        EventDelegate.Add(FixBottomButton.onClick, downBtnClick);
        EventDelegate.Add(FollowStoneButton.onClick, followStoneClick);
        EventDelegate.Add(AxisPlayerButton.onClick, AxisPlayerBtnClick);
        EventDelegate.Add(AxisWatchButton.onClick, AxisWatchBtnClick);
        EventDelegate.Add(PutStoneConfirmPlayerButton.onClick, PutStoneConfirmPlayerClick);
        EventDelegate.Add(PutStoneConfirmPlayer13Button.onClick, PutStoneConfirmPlayerClick13);
        EventDelegate.Add(PutStoneConfirmPlayer9Button.onClick, PutStoneConfirmPlayerClick9);
        EventDelegate.Add(PutStoneConfirmTryButton.onClick, PutStoneConfirmTryClick);
        EventDelegate.Add(HandNumberPlayerCloseButton.onClick, HandNumberPlayerCloseClick);
        EventDelegate.Add(HandNumberPlayerTotalButton.onClick, HandNumberPlayerTotalClick);
        EventDelegate.Add(HandNumberPlayerLastButton.onClick, HandNumberPlayerLastClick);
        EventDelegate.Add(PlayerNumberArrow.onClick, PlayerNumberArrowClick);
        EventDelegate.Add(HandNumberWatchCloseButton.onClick, HandNumberWatchCloseClick);
        EventDelegate.Add(HandNumberWatchTotalButton.onClick, HandNumberWatchTotalClick);
        EventDelegate.Add(HandNumberWatchLastButton.onClick, HandNumberWatchLastClick);
        EventDelegate.Add(WatchNumberArrow.onClick, WatchNumberArrowClick);
        EventDelegate.Add(LiveShieldTotalMsgButton.onClick, LiveShieldTotalMsgButtonClick);
        EventDelegate.Add(LiveShowtotalMsgButton.onClick, LiveShowtotalMsgButtonClick);
        EventDelegate.Add(LiveShieldGrade9Button.onClick, LiveShieldGrade9ButtonClick);
        EventDelegate.Add(LiveShieldGrade4Button.onClick, LiveShieldGrade4ButtonClick);

        // Guests and login type None get only the QQ button, with its first child sprite set to
        // 164 by 42 and spriteName "qqhuan". QQ logins get the QQ button with its prefab sprite
        // and WeiXin logins the WX button. Any other login type leaves both as the prefab has
        // them.
        if (PlayerLoginDataMgr.GetInstance().GetLoginType() == LoginType.LoginByGuest || PlayerLoginDataMgr.GetInstance().GetLoginType() == LoginType.None)
        {
            changeUserWXButton.SetActive(false);
            changeUserQQButton.SetActive(true);
            changeUserQQButton.transform.GetChild(0).gameObject.GetComponent<UISprite>().height = 42;
            changeUserQQButton.transform.GetChild(0).gameObject.GetComponent<UISprite>().width = 164;
            changeUserQQButton.transform.GetChild(0).gameObject.GetComponent<UISprite>().spriteName = "qqhuan";
        }
        else if (PlayerLoginDataMgr.GetInstance().GetLoginType() == LoginType.LoginByQQ)
        {
            changeUserWXButton.SetActive(false);
            changeUserQQButton.SetActive(true);
        }
        else if (PlayerLoginDataMgr.GetInstance().GetLoginType() == LoginType.LoginByWeiXin)
        {
            changeUserQQButton.SetActive(false);
            changeUserWXButton.SetActive(true);
        }
        // Checked after the login branch so it takes precedence. While RootScene is loaded and the
        // current scene prefab is the record, room or live scene, both account buttons are hidden
        // whatever the login type.
        if (Application.loadedLevelName == "RootScene")
        {
            if (SceneManager.Instance.CurrentSceneName == "ScenePrefab/RecordScene" || SceneManager.Instance.CurrentSceneName == "ScenePrefab/RoomScene" ||  SceneManager.Instance.CurrentSceneName == "ScenePrefab/LiveScene")
            {
                changeUserWXButton.SetActive(false);
                changeUserQQButton.SetActive(false);
            }
        }
        // Forum, the two agreement labels and the privacy label are bound after the visibility
        // logic; the order has no effect on the bindings.
        EventDelegate forumButtonDelegate = new EventDelegate(this, "OnForumButtonClick");
        forumButton.onClick.Add(forumButtonDelegate);

        EventDelegate severLabel_click = new EventDelegate(this, "OnSeverLabelClick");//用户服务协议
        severLabelClick.onClick.Add(severLabel_click);

        EventDelegate agreementLabel_click = new EventDelegate(this, "OnAgreementLabelClick");
        agereementLabelClick.onClick.Add(agreementLabel_click);

        EventDelegate.Add(intimate.GetComponent<UIButton>().onClick, OnIntimateClick);

        // Looks up the same SoundOffetButton node that AxisPlayerButton holds and sets the "kai"
        // sprite for true or "guan" for false. The click handlers use the same pairing.
        if (setXml.m_AxisPlayerState)
        {
            transform.Find("BackGround/Player/AxisPlayer/SoundOffetButton").GetComponent<UISprite>().spriteName = "kai";
            transform.Find("BackGround/Player/AxisPlayer/SoundOffetButton").GetComponent<UIButton>().normalSprite = "kai";
        }
        else
        {
            transform.Find("BackGround/Player/AxisPlayer/SoundOffetButton").GetComponent<UISprite>().spriteName = "guan";
            transform.Find("BackGround/Player/AxisPlayer/SoundOffetButton").GetComponent<UIButton>().normalSprite = "guan";
        }

        if (setXml.m_AxisWatchState)
        {
            transform.Find("BackGround/Watch/AxisWatch/SoundOffetButton").GetComponent<UISprite>().spriteName = "kai";
            transform.Find("BackGround/Watch/AxisWatch/SoundOffetButton").GetComponent<UIButton>().normalSprite = "kai";
        }
        else
        {
            transform.Find("BackGround/Watch/AxisWatch/SoundOffetButton").GetComponent<UISprite>().spriteName = "guan";
            transform.Find("BackGround/Watch/AxisWatch/SoundOffetButton").GetComponent<UIButton>().normalSprite = "guan";
        }

        // Only values 0, 1 and 2 move a marker. Any other stored value leaves the three markers as
        // they are in the prefab.
        if (setXml.m_HandleNumberPlayer == 0)
        {
            transform.Find("BackGround/Player/NumberPlayer/Close/bg/point").active = true;
            transform.Find("BackGround/Player/NumberPlayer/TotalNumber/bg/point").active = false;
            transform.Find("BackGround/Player/NumberPlayer/LastNumber/bg/point").active = false;
        }
        else if (setXml.m_HandleNumberPlayer == 1)
        {
            transform.Find("BackGround/Player/NumberPlayer/Close/bg/point").active = false;
            transform.Find("BackGround/Player/NumberPlayer/TotalNumber/bg/point").active = true;
            transform.Find("BackGround/Player/NumberPlayer/LastNumber/bg/point").active = false;
        }
        else if (setXml.m_HandleNumberPlayer == 2)
        {
            transform.Find("BackGround/Player/NumberPlayer/Close/bg/point").active = false;
            transform.Find("BackGround/Player/NumberPlayer/TotalNumber/bg/point").active = false;
            transform.Find("BackGround/Player/NumberPlayer/LastNumber/bg/point").active = true;
        }

        if (setXml.m_HandleNumberWatch == 0)
        {
            transform.Find("BackGround/Watch/NumberWatch/Close/bg/point").active = true;
            transform.Find("BackGround/Watch/NumberWatch/TotalNumber/bg/point").active = false;
            transform.Find("BackGround/Watch/NumberWatch/LastNumber/bg/point").active = false;
        }
        else if (setXml.m_HandleNumberWatch == 1)
        {
            transform.Find("BackGround/Watch/NumberWatch/Close/bg/point").active = false;
            transform.Find("BackGround/Watch/NumberWatch/TotalNumber/bg/point").active = true;
            transform.Find("BackGround/Watch/NumberWatch/LastNumber/bg/point").active = false;
        }
        else if (setXml.m_HandleNumberWatch == 2)
        {
            transform.Find("BackGround/Watch/NumberWatch/Close/bg/point").active = false;
            transform.Find("BackGround/Watch/NumberWatch/TotalNumber/bg/point").active = false;
            transform.Find("BackGround/Watch/NumberWatch/LastNumber/bg/point").active = true;
        }


        // State 2 also needs m_LiveShieldGrade: 21 lights ShieldGrade4 and 26 lights ShieldGrade9,
        // the values the two grade handlers store. A different grade, or a state outside 0 to 2,
        // leaves all four markers untouched.
        if (setXml.m_LiveShieldState == 0)
        {
            transform.Find("BackGround/Watch/ShieldWatch/ShieldTotalMsg/bg/point").active = false;
            transform.Find("BackGround/Watch/ShieldWatch/ShowtotalMsg/bg/point").active = true;
            transform.Find("BackGround/Watch/ShieldWatch/ShieldGrade9/bg/point").active = false;
            transform.Find("BackGround/Watch/ShieldWatch/ShieldGrade4/bg/point").active = false;
        }
        else if (setXml.m_LiveShieldState == 1)
        {
            transform.Find("BackGround/Watch/ShieldWatch/ShieldTotalMsg/bg/point").active = true;
            transform.Find("BackGround/Watch/ShieldWatch/ShowtotalMsg/bg/point").active = false;
            transform.Find("BackGround/Watch/ShieldWatch/ShieldGrade9/bg/point").active = false;
            transform.Find("BackGround/Watch/ShieldWatch/ShieldGrade4/bg/point").active = false;
        }
        else if (setXml.m_LiveShieldState == 2)
        {
            if (setXml.m_LiveShieldGrade == 21)
            {
                transform.Find("BackGround/Watch/ShieldWatch/ShieldTotalMsg/bg/point").active = false;
                transform.Find("BackGround/Watch/ShieldWatch/ShowtotalMsg/bg/point").active = false;
                transform.Find("BackGround/Watch/ShieldWatch/ShieldGrade9/bg/point").active = false;
                transform.Find("BackGround/Watch/ShieldWatch/ShieldGrade4/bg/point").active = true;
            }
            else if (setXml.m_LiveShieldGrade == 26)
            {
                transform.Find("BackGround/Watch/ShieldWatch/ShieldTotalMsg/bg/point").active = false;
                transform.Find("BackGround/Watch/ShieldWatch/ShowtotalMsg/bg/point").active = false;
                transform.Find("BackGround/Watch/ShieldWatch/ShieldGrade9/bg/point").active = true;
                transform.Find("BackGround/Watch/ShieldWatch/ShieldGrade4/bg/point").active = false;
            }
        }


        if (setXml.m_PutStoneConfirmPlayer)
        {
            // Logs the name of each level of the path that is missing before the lookups below use
            // it.
            if (transform.Find("BackGround/Player/PutStoneConfirmPlayer19/SoundOffetButton") == null)
            {
                RalmevelLog.ShowLog("SoundOffetButton");
            }
            if (transform.Find("BackGround/Player/PutStoneConfirmPlayer19") == null)
            {
                RalmevelLog.ShowLog("PutStoneConfirmPlayer19");
            }
            if (transform.Find("BackGround/Player") == null)
            {
                RalmevelLog.ShowLog("Player");
            }
            if (transform.Find("BackGround") == null)
            {
                RalmevelLog.ShowLog("BackGround");
            }
            transform.Find("BackGround/Player/PutStoneConfirmPlayer19/SoundOffetButton").GetComponent<UISprite>().spriteName = "kai";
            transform.Find("BackGround/Player/PutStoneConfirmPlayer19/SoundOffetButton").GetComponent<UIButton>().normalSprite = "kai";
        }
        else
        {
            transform.Find("BackGround/Player/PutStoneConfirmPlayer19/SoundOffetButton").GetComponent<UISprite>().spriteName = "guan";
            transform.Find("BackGround/Player/PutStoneConfirmPlayer19/SoundOffetButton").GetComponent<UIButton>().normalSprite = "guan";
        }

        if (setXml.m_PutStoneConfirmPlayer13)
        {
            transform.Find("BackGround/Player/PutStoneConfirmPlayer13/SoundOffetButton").GetComponent<UISprite>().spriteName = "kai";
            transform.Find("BackGround/Player/PutStoneConfirmPlayer13/SoundOffetButton").GetComponent<UIButton>().normalSprite = "kai";
        }
        else
        {
            transform.Find("BackGround/Player/PutStoneConfirmPlayer13/SoundOffetButton").GetComponent<UISprite>().spriteName = "guan";
            transform.Find("BackGround/Player/PutStoneConfirmPlayer13/SoundOffetButton").GetComponent<UIButton>().normalSprite = "guan";
        }


       
        if (setXml.m_PutStoneConfirmPlayer9)
        {
            transform.Find("BackGround/Player/PutStoneConfirmPlayer9/SoundOffetButton").GetComponent<UISprite>().spriteName = "kai";
            transform.Find("BackGround/Player/PutStoneConfirmPlayer9/SoundOffetButton").GetComponent<UIButton>().normalSprite = "kai";
        }
        else
        {
            transform.Find("BackGround/Player/PutStoneConfirmPlayer9/SoundOffetButton").GetComponent<UISprite>().spriteName = "guan";
            transform.Find("BackGround/Player/PutStoneConfirmPlayer9/SoundOffetButton").GetComponent<UIButton>().normalSprite = "guan";
        }

        if (setXml.m_PutStoneConfirmTry)
        {
            transform.Find("BackGround/Watch/PutStoneConfirmTry/SoundOffetButton").GetComponent<UISprite>().spriteName = "kai";
            transform.Find("BackGround/Watch/PutStoneConfirmTry/SoundOffetButton").GetComponent<UIButton>().normalSprite = "kai";
        }
        else
        {
            transform.Find("BackGround/Watch/PutStoneConfirmTry/SoundOffetButton").GetComponent<UISprite>().spriteName = "guan";
            transform.Find("BackGround/Watch/PutStoneConfirmTry/SoundOffetButton").GetComponent<UIButton>().normalSprite = "guan";
        }

        //落子方式
        if (setXml.m_putStoneSwitch == 3)
        {
            // Only downBtnClick writes 3; followStoneClick writes 0. Each choice turns on its own
            // bg/bg child and turns off the other's.
            transform.Find("BackGround/Global/PutStonePotion/bg/followStone/bg/bg").gameObject.SetActive(false);
            transform.Find("BackGround/Global/PutStonePotion/bg/fixBottom/bg/bg").gameObject.SetActive(true);
        }
        else
        {
            transform.Find("BackGround/Global/PutStonePotion/bg/fixBottom/bg/bg").gameObject.SetActive(false);
            transform.Find("BackGround/Global/PutStonePotion/bg/followStone/bg/bg").gameObject.SetActive(true);
        }

        // true means stony, which StonyStyleClick stores with SetBoardStyle(true, true).
        // WoodyStyleClick stores false.
        if (setXml.m_ChessBoardStyle)
        {
            StonyBoard.transform.Find("bg/point/bg").active = true;
            WoodyBoard.transform.Find("bg/point/bg").active = false;
        }
        else
        {
            StonyBoard.transform.Find("bg/point/bg").active = false;
            WoodyBoard.transform.Find("bg/point/bg").active = true;
        }
        // Builds the ID label from the player's uin in PlayerDataMgr, wrapped in NGUI markup tags.
        transform.Find("BackGround/BG/gameuin").GetComponent<UILabel>().text = "[b]游戏ID:" + PlayerDataMgr.GetInstance().GetSelfPlayerUin().ToString() + "[-]";
        // The labels start from the stored numbers. SelectNumberShow later reads them back with
        // int.Parse, so they must hold plain integers.
        PlayerNumber.text = setXml.m_PlayerNumber.ToString();
        WatchNumber.text = setXml.m_WatchNumber.ToString();

        // Runs last so the number pickers match the HandleNumber modes whose markers were just
        // drawn.
        InitHandleSelectArea();
    }

    /// <summary>
    /// 初始化落子手数和选手数
    /// </summary>
    private void InitHandleSelectArea()
    {
        // Only mode 2 (LastNumber) makes a picker usable: background "rect", arrow collider on,
        // white tint. Modes 0 and 1 use "rect1", switch the collider off and tint the arrow RGB
        // (130,164,144). The hand-number click handlers repeat this mapping, so a change to it
        // belongs in both places.
        if (setXml.m_HandleNumberPlayer == 0)
        {
            transform.Find("BackGround/Player/NumberPlayer/LastNumber/NumberBg").GetComponent<UISprite>().spriteName = "rect1";
            transform.Find("BackGround/Player/NumberPlayer/LastNumber/NumberBg/arrow").GetComponent<BoxCollider>().enabled = false;
            transform.Find("BackGround/Player/NumberPlayer/LastNumber/NumberBg/arrow").GetComponent<UISprite>().color = new Color(130 / 255f, 164 / 255f, 144 / 255f, 1f);
        }
        else if (setXml.m_HandleNumberPlayer == 1)
        {
            transform.Find("BackGround/Player/NumberPlayer/LastNumber/NumberBg").GetComponent<UISprite>().spriteName = "rect1";
            transform.Find("BackGround/Player/NumberPlayer/LastNumber/NumberBg/arrow").GetComponent<BoxCollider>().enabled = false;
            transform.Find("BackGround/Player/NumberPlayer/LastNumber/NumberBg/arrow").GetComponent<UISprite>().color = new Color(130 / 255f, 164 / 255f, 144 / 255f, 1f);
        }
        else if (setXml.m_HandleNumberPlayer == 2)
        {
            transform.Find("BackGround/Player/NumberPlayer/LastNumber/NumberBg").GetComponent<UISprite>().spriteName = "rect";
            transform.Find("BackGround/Player/NumberPlayer/LastNumber/NumberBg/arrow").GetComponent<BoxCollider>().enabled = true;
            transform.Find("BackGround/Player/NumberPlayer/LastNumber/NumberBg/arrow").GetComponent<UISprite>().color = Color.white;
        }


        if (setXml.m_HandleNumberWatch == 0)
        {
            transform.Find("BackGround/Watch/NumberWatch/LastNumber/NumberBg").GetComponent<UISprite>().spriteName = "rect1";
            transform.Find("BackGround/Watch/NumberWatch/LastNumber/NumberBg/arrow").GetComponent<BoxCollider>().enabled = false;
            transform.Find("BackGround/Watch/NumberWatch/LastNumber/NumberBg/arrow").GetComponent<UISprite>().color = new Color(130 / 255f, 164 / 255f, 144 / 255f, 1f);
        }
        else if (setXml.m_HandleNumberWatch == 1)
        {
            transform.Find("BackGround/Watch/NumberWatch/LastNumber/NumberBg").GetComponent<UISprite>().spriteName = "rect1";
            transform.Find("BackGround/Watch/NumberWatch/LastNumber/NumberBg/arrow").GetComponent<BoxCollider>().enabled = false;
            transform.Find("BackGround/Watch/NumberWatch/LastNumber/NumberBg/arrow").GetComponent<UISprite>().color = new Color(130 / 255f, 164 / 255f, 144 / 255f, 1f);
        }
        else if (setXml.m_HandleNumberWatch == 2)
        {
            transform.Find("BackGround/Watch/NumberWatch/LastNumber/NumberBg").GetComponent<UISprite>().spriteName = "rect";
            transform.Find("BackGround/Watch/NumberWatch/LastNumber/NumberBg/arrow").GetComponent<BoxCollider>().enabled = true;
            transform.Find("BackGround/Watch/NumberWatch/LastNumber/NumberBg/arrow").GetComponent<UISprite>().color = Color.white;
        }



        //修改棋盘的时候，包含有箭头，所以这里进行纠正操作
        transform.Find("BackGround/Player/NumberPlayer/LastNumber/NumberBg/arrow").GetComponent<BoxCollider>().size = new Vector3(133, 55);
        transform.Find("BackGround/Watch/NumberWatch/LastNumber/NumberBg/arrow").GetComponent<BoxCollider>().size = new Vector3(133, 55);
    }

    /// <summary>
    /// The marker and the stored value change in any scene. A live board is restyled only when the
    /// current scene has one: the room and live scenes use ShareBoard with ShareBoardStyle, the
    /// record scene uses Record_chessboard with BoardStyle, and each instance is null-checked
    /// first.
    /// </summary>
    private void WoodyStyleClick()
    {
        StonyBoard.transform.Find("bg/point/bg").active = false;
        WoodyBoard.transform.Find("bg/point/bg").active = true;
        setXml.SetBoardStyle(false, true);
        if(SceneManager.Instance.CurrentSceneName == "ScenePrefab/RoomScene")
        {
            if (ShareBoard.Instance != null)
            {
                ShareBoard.Instance.SetBoardStyle(ShareBoardStyle.Wood);
            }
        }
        else if (SceneManager.Instance.CurrentSceneName == "ScenePrefab/RecordScene")
        {
            if (Record_chessboard.Instance != null)
            {
                Record_chessboard.Instance.SetBoardStyle(BoardStyle.Wood);
            }
        }
        else if (SceneManager.Instance.CurrentSceneName == "ScenePrefab/LiveScene")
        {
            if (ShareBoard.Instance != null)
            {
                ShareBoard.Instance.SetBoardStyle(ShareBoardStyle.Wood);
            }
        }
    }

    /// <summary>
    /// Same as WoodyStyleClick with the Rock styles and true stored; keep the two scene lists in
    /// step.
    /// </summary>
    private void StonyStyleClick()
    {
        StonyBoard.transform.Find("bg/point/bg").active = true;
        WoodyBoard.transform.Find("bg/point/bg").active = false;
        setXml.SetBoardStyle(true, true);
        if (SceneManager.Instance.CurrentSceneName == "ScenePrefab/RoomScene")
        {
            if (ShareBoard.Instance != null)
            {
                ShareBoard.Instance.SetBoardStyle(ShareBoardStyle.Rock);
            }
        }
        else if (SceneManager.Instance.CurrentSceneName == "ScenePrefab/RecordScene")
        {
            if (Record_chessboard.Instance != null)
            {
                Record_chessboard.Instance.SetBoardStyle(BoardStyle.Rock);
            }
        }
        else if (SceneManager.Instance.CurrentSceneName == "ScenePrefab/LiveScene")
        {
            if (ShareBoard.Instance != null)
            {
                ShareBoard.Instance.SetBoardStyle(ShareBoardStyle.Rock);
            }
        }
    }

    /// <summary>
    /// Reports EPORTED_NUMBER_HAND_CLICK, the same type the hand-number and confirm toggles report.
    /// The field is flipped first, so the sprite, the stored value and the board all use the new
    /// state. Only RoomScene's ShareBoard shows or hides coordinates live from here.
    /// </summary>
    private void AxisPlayerBtnClick()
    {
        OnReqReportingEvent(USER_EPORTED.EPORTED_NUMBER_HAND_CLICK);
        setXml.m_AxisPlayerState = !setXml.m_AxisPlayerState;
        if (setXml.m_AxisPlayerState)
        {
            transform.Find("BackGround/Player/AxisPlayer/SoundOffetButton").GetComponent<UISprite>().spriteName = "kai";
            transform.Find("BackGround/Player/AxisPlayer/SoundOffetButton").GetComponent<UIButton>().normalSprite = "kai";
            if (SceneManager.Instance.CurrentSceneName == "ScenePrefab/RoomScene" && ShareBoard.Instance != null)
            {
                ShareBoard.Instance.ShowCoordinateNum();
            }
        }
        else
        {
            transform.Find("BackGround/Player/AxisPlayer/SoundOffetButton").GetComponent<UISprite>().spriteName = "guan";
            transform.Find("BackGround/Player/AxisPlayer/SoundOffetButton").GetComponent<UIButton>().normalSprite = "guan";

            if (SceneManager.Instance.CurrentSceneName == "ScenePrefab/RoomScene" && ShareBoard.Instance != null)
            {
                ShareBoard.Instance.HideCoordinateNum();
            }
        }
        setXml.SetAxisPlayerState(setXml.m_AxisPlayerState, true);

        // Player-tab toggles close an open Player number list; Watch-tab toggles close
        // WatchNumberList instead.
        if (PlayerNumberList.active)
        {
            PlayerNumberList.SetActive(false);
        }
    }

    /// <summary>
    /// Watch-side copy of AxisPlayerBtnClick. Coordinates are shown or hidden on ShareBoard in the
    /// live and record scenes, not in the room scene.
    /// </summary>
    private void AxisWatchBtnClick()
    {
        OnReqReportingEvent(USER_EPORTED.EPORTED_NUMBER_HAND_CLICK);
        setXml.m_AxisWatchState = !setXml.m_AxisWatchState;
        if (setXml.m_AxisWatchState)
        {
            transform.Find("BackGround/Watch/AxisWatch/SoundOffetButton").GetComponent<UISprite>().spriteName = "kai";
            transform.Find("BackGround/Watch/AxisWatch/SoundOffetButton").GetComponent<UIButton>().normalSprite = "kai";
            if (SceneManager.Instance.CurrentSceneName == "ScenePrefab/LiveScene" || SceneManager.Instance.CurrentSceneName == "ScenePrefab/RecordScene")
            {
                if (ShareBoard.Instance != null)
                {
                    ShareBoard.Instance.ShowCoordinateNum();
                }
            }
        }
        else
        {
            transform.Find("BackGround/Watch/AxisWatch/SoundOffetButton").GetComponent<UISprite>().spriteName = "guan";
            transform.Find("BackGround/Watch/AxisWatch/SoundOffetButton").GetComponent<UIButton>().normalSprite = "guan";

            if (SceneManager.Instance.CurrentSceneName == "ScenePrefab/LiveScene" || SceneManager.Instance.CurrentSceneName == "ScenePrefab/RecordScene")
            {
                if (ShareBoard.Instance != null)
                {
                    ShareBoard.Instance.HideCoordinateNum();
                }
            }
        }
        setXml.SetAxisWatchState(setXml.m_AxisWatchState, true);

        if (WatchNumberList.active)
        {
            WatchNumberList.SetActive(false);
        }
    }

    /// <summary>
    /// Flips and stores the 19-line flag, then draws it with the same "kai"/"guan" pairing as
    /// Start. The 13 and 9 handlers below follow the same steps with their own flags.
    /// </summary>
    private void PutStoneConfirmPlayerClick()
    {
        OnReqReportingEvent(USER_EPORTED.EPORTED_NUMBER_HAND_CLICK);
        setXml.m_PutStoneConfirmPlayer = !setXml.m_PutStoneConfirmPlayer;
        if (setXml.m_PutStoneConfirmPlayer)
        {
            transform.Find("BackGround/Player/PutStoneConfirmPlayer19/SoundOffetButton").GetComponent<UISprite>().spriteName = "kai";
            transform.Find("BackGround/Player/PutStoneConfirmPlayer19/SoundOffetButton").GetComponent<UIButton>().normalSprite = "kai";
        }
        else
        {
            transform.Find("BackGround/Player/PutStoneConfirmPlayer19/SoundOffetButton").GetComponent<UISprite>().spriteName = "guan";
            transform.Find("BackGround/Player/PutStoneConfirmPlayer19/SoundOffetButton").GetComponent<UIButton>().normalSprite = "guan";
        }
        setXml.SetPutStoneConfirmPlayer(setXml.m_PutStoneConfirmPlayer, true);

        if (PlayerNumberList.active)
        {
            PlayerNumberList.SetActive(false);
        }
    }

    private void PutStoneConfirmPlayerClick13()
    {
        OnReqReportingEvent(USER_EPORTED.EPORTED_NUMBER_HAND_CLICK);
        setXml.m_PutStoneConfirmPlayer13 = !setXml.m_PutStoneConfirmPlayer13;
        if (setXml.m_PutStoneConfirmPlayer13)
        {
            transform.Find("BackGround/Player/PutStoneConfirmPlayer13/SoundOffetButton").GetComponent<UISprite>().spriteName = "kai";
            transform.Find("BackGround/Player/PutStoneConfirmPlayer13/SoundOffetButton").GetComponent<UIButton>().normalSprite = "kai";
        }
        else
        {
            transform.Find("BackGround/Player/PutStoneConfirmPlayer13/SoundOffetButton").GetComponent<UISprite>().spriteName = "guan";
            transform.Find("BackGround/Player/PutStoneConfirmPlayer13/SoundOffetButton").GetComponent<UIButton>().normalSprite = "guan";
        }
        setXml.SetPutStoneConfirmPlayer13(setXml.m_PutStoneConfirmPlayer13, true);

        if (PlayerNumberList.active)
        {
            PlayerNumberList.SetActive(false);
        }
    }

    private void PutStoneConfirmPlayerClick9()
    {
        OnReqReportingEvent(USER_EPORTED.EPORTED_NUMBER_HAND_CLICK);
        setXml.m_PutStoneConfirmPlayer9 = !setXml.m_PutStoneConfirmPlayer9;
        if (setXml.m_PutStoneConfirmPlayer9)
        {
            transform.Find("BackGround/Player/PutStoneConfirmPlayer9/SoundOffetButton").GetComponent<UISprite>().spriteName = "kai";
            transform.Find("BackGround/Player/PutStoneConfirmPlayer9/SoundOffetButton").GetComponent<UIButton>().normalSprite = "kai";
        }
        else
        {
            transform.Find("BackGround/Player/PutStoneConfirmPlayer9/SoundOffetButton").GetComponent<UISprite>().spriteName = "guan";
            transform.Find("BackGround/Player/PutStoneConfirmPlayer9/SoundOffetButton").GetComponent<UIButton>().normalSprite = "guan";
        }
        setXml.SetPutStoneConfirmPlayer9(setXml.m_PutStoneConfirmPlayer9, true);

        if (PlayerNumberList.active)
        {
            PlayerNumberList.SetActive(false);
        }
    }

    /// <summary>
    /// Watch-tab confirm toggle. It closes WatchNumberList rather than the Player list.
    /// </summary>
    private void PutStoneConfirmTryClick()
    {
        OnReqReportingEvent(USER_EPORTED.EPORTED_NUMBER_HAND_CLICK);
        setXml.m_PutStoneConfirmTry = !setXml.m_PutStoneConfirmTry;
        if (setXml.m_PutStoneConfirmTry)
        {
            transform.Find("BackGround/Watch/PutStoneConfirmTry/SoundOffetButton").GetComponent<UISprite>().spriteName = "kai";
            transform.Find("BackGround/Watch/PutStoneConfirmTry/SoundOffetButton").GetComponent<UIButton>().normalSprite = "kai";
        }
        else
        {
            transform.Find("BackGround/Watch/PutStoneConfirmTry/SoundOffetButton").GetComponent<UISprite>().spriteName = "guan";
            transform.Find("BackGround/Watch/PutStoneConfirmTry/SoundOffetButton").GetComponent<UIButton>().normalSprite = "guan";
        }
        setXml.SetPutStoneConfirmTry(setXml.m_PutStoneConfirmTry, true);

        if (WatchNumberList.active)
        {
            WatchNumberList.SetActive(false);
        }
    }

    /// <summary>
    /// Records that the Player side opened the dropdown, which SelectNumberShow reads. The arrow's
    /// collider is enabled only in mode 2, so clicks reach this only while LastNumber is selected.
    /// </summary>
    private void PlayerNumberArrowClick()
    {
        arrowClick = 1;
        PlayerNumberList.SetActive(true);
    }

    /// <summary>
    /// 0 until an arrow is clicked, then 1 for the Player list or 2 for the Watch list. No code
    /// here resets it, so it keeps the side opened last.
    /// </summary>
    private int arrowClick = 0;

    /// <summary>
    /// 更改界面参数
    /// </summary>
    /// <param name="number"></param>
    public void SelectNumberShow(string number)
    {
        // Example: after the Player arrow sets arrowClick to 1, SelectNumberShow("5") writes "5"
        // to PlayerNumber, hides the list, stores 5 in m_PlayerNumber, turns the label and arrow
        // white and, in RoomScene, calls GameView's RefBoard. While arrowClick is still 0, neither
        // branch runs and nothing changes.
        if (arrowClick == 1)
        {
            PlayerNumber.text = number;
            PlayerNumberList.SetActive(false);
            setXml.m_PlayerNumber = int.Parse(PlayerNumber.text);
            setXml.SetPlayerNumber(setXml.m_PlayerNumber, true);
            PlayerNumber.color = Color.white;
            PlayerNumberArrow.GetComponent<UISprite>().color = Color.white;

            if (SceneManager.Instance.CurrentSceneName == "ScenePrefab/RoomScene")
            {
                GameView.Instance.RefBoard();
            }
        }
        else if (arrowClick == 2)
        {
            WatchNumber.text = number;
            WatchNumberList.SetActive(false);
            setXml.m_WatchNumber = int.Parse(WatchNumber.text);
            setXml.SetWatchNumber(setXml.m_WatchNumber, true);
            WatchNumber.color = Color.white;
            WatchNumberArrow.GetComponent<UISprite>().color = Color.white;

            // Watch numbers refresh LiveView in the live scene unless its isTry flag is set, or
            // the record board in RecordScene when Record_GameView exists.
            if (SceneManager.Instance.CurrentSceneName == "ScenePrefab/LiveScene")
            {
                if (!LiveView.Instance.isTry)
                {
                    LiveView.Instance.OnRefresh();
                }
            }
            else if(SceneManager.Instance.CurrentSceneName == "ScenePrefab/RecordScene")
            {
                if (Record_GameView.Instance != null)
                {
                    Record_GameView.Instance.RefreshBoard();
                }
            }
        }
    }

    BoxCollider shadow;
    private void HandNumberListHideClick(GameObject go)
    {
        // Takes the point 1000 units along the current UI camera ray and acts only when its x is
        // above -100. It then hides the Player list if that is open, otherwise the Watch list.
        // Example: a point at x = -150 leaves both lists as they are.
        float x = UICamera.currentRay.GetPoint(1000f).x;
        if (x>-100f)
        {
            if (PlayerNumberList.active)
            {
                PlayerNumberList.SetActive(false);
            }
            else if (WatchNumberList.active)
            {
                WatchNumberList.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Stores mode 0 and redraws markers and picker the way InitHandleSelectArea does for 0, then
    /// closes the list, saves, and in RoomScene calls GameView's RefBoard.
    /// </summary>
    private void HandNumberPlayerCloseClick()
    {
        OnReqReportingEvent(USER_EPORTED.EPORTED_NUMBER_HAND_CLICK);
        setXml.m_HandleNumberPlayer = 0;
        transform.Find("BackGround/Player/NumberPlayer/Close/bg/point").active = true;
        transform.Find("BackGround/Player/NumberPlayer/TotalNumber/bg/point").active = false;
        transform.Find("BackGround/Player/NumberPlayer/LastNumber/bg/point").active = false;

        transform.Find("BackGround/Player/NumberPlayer/LastNumber/NumberBg").GetComponent<UISprite>().spriteName = "rect1";
        transform.Find("BackGround/Player/NumberPlayer/LastNumber/NumberBg/arrow").GetComponent<BoxCollider>().enabled = false;
        transform.Find("BackGround/Player/NumberPlayer/LastNumber/NumberBg/arrow").GetComponent<UISprite>().color = new Color(130 / 255f, 164 / 255f, 144 / 255f, 1f);
        if (PlayerNumberList.active)
        {
            PlayerNumberList.SetActive(false);
        }
        setXml.SetHandleNumberPlayer(setXml.m_HandleNumberPlayer, true);
        if(SceneManager.Instance.CurrentSceneName == "ScenePrefab/RoomScene")
        {
            GameView.Instance.RefBoard();
        }
    }

    /// <summary>
    /// Same steps as the Close handler with mode 1; the picker stays disabled.
    /// </summary>
    private void HandNumberPlayerTotalClick()
    {
        OnReqReportingEvent(USER_EPORTED.EPORTED_NUMBER_HAND_CLICK);
        setXml.m_HandleNumberPlayer = 1;
        transform.Find("BackGround/Player/NumberPlayer/Close/bg/point").active = false;
        transform.Find("BackGround/Player/NumberPlayer/TotalNumber/bg/point").active = true;
        transform.Find("BackGround/Player/NumberPlayer/LastNumber/bg/point").active = false;

        transform.Find("BackGround/Player/NumberPlayer/LastNumber/NumberBg").GetComponent<UISprite>().spriteName = "rect1";
        transform.Find("BackGround/Player/NumberPlayer/LastNumber/NumberBg/arrow").GetComponent<BoxCollider>().enabled = false;
        transform.Find("BackGround/Player/NumberPlayer/LastNumber/NumberBg/arrow").GetComponent<UISprite>().color = new Color(130 / 255f, 164 / 255f, 144 / 255f, 1f);
        if (PlayerNumberList.active)
        {
            PlayerNumberList.SetActive(false);
        }
        setXml.SetHandleNumberPlayer(setXml.m_HandleNumberPlayer, true);
        if (SceneManager.Instance.CurrentSceneName == "ScenePrefab/RoomScene")
        {
            GameView.Instance.RefBoard();
        }
    }

    /// <summary>
    /// Enables the picker for mode 2 but neither closes the list nor refreshes the board. In
    /// RoomScene the board is refreshed once a number is chosen through SelectNumberShow.
    /// </summary>
    private void HandNumberPlayerLastClick()
    {
        OnReqReportingEvent(USER_EPORTED.EPORTED_NUMBER_HAND_CLICK);
        setXml.m_HandleNumberPlayer = 2;
        transform.Find("BackGround/Player/NumberPlayer/Close/bg/point").active = false;
        transform.Find("BackGround/Player/NumberPlayer/TotalNumber/bg/point").active = false;
        transform.Find("BackGround/Player/NumberPlayer/LastNumber/bg/point").active = true;

        transform.Find("BackGround/Player/NumberPlayer/LastNumber/NumberBg").GetComponent<UISprite>().spriteName = "rect";
        transform.Find("BackGround/Player/NumberPlayer/LastNumber/NumberBg/arrow").GetComponent<BoxCollider>().enabled = true;
        transform.Find("BackGround/Player/NumberPlayer/LastNumber/NumberBg/arrow").GetComponent<UISprite>().color = Color.white;
        setXml.SetHandleNumberPlayer(setXml.m_HandleNumberPlayer, true);
    }

    /// <summary>
    /// Stores state 2 with grade 21, the pair Start reads to light ShieldGrade4. Unlike most
    /// toggles here, the shield handlers report no event. In LiveScene, BroadChatView's
    /// InitShieldingMsgCount is called when the view exists.
    /// </summary>
    private void LiveShieldGrade4ButtonClick()
    {
        transform.Find("BackGround/Watch/ShieldWatch/ShieldTotalMsg/bg/point").active = false;
        transform.Find("BackGround/Watch/ShieldWatch/ShowtotalMsg/bg/point").active = false;
        transform.Find("BackGround/Watch/ShieldWatch/ShieldGrade9/bg/point").active = false;
        transform.Find("BackGround/Watch/ShieldWatch/ShieldGrade4/bg/point").active = true;

        setXml.m_LiveShieldState = 2;
        setXml.SetLiveSheildType(2, true);
        setXml.m_LiveShieldGrade = 21;
        setXml.SetLiveSheildGrade(21, true);

        if (SceneManager.Instance.CurrentSceneName == "ScenePrefab/LiveScene")
        {
            if (BroadChatView.instance != null)
            {
                BroadChatView.instance.InitShieldingMsgCount();
            }
        }
    }

    /// <summary>
    /// Same as the grade-4 handler but stores grade 26, which Start maps to ShieldGrade9.
    /// </summary>
    private void LiveShieldGrade9ButtonClick()
    {
        transform.Find("BackGround/Watch/ShieldWatch/ShieldTotalMsg/bg/point").active = false;
        transform.Find("BackGround/Watch/ShieldWatch/ShowtotalMsg/bg/point").active = false;
        transform.Find("BackGround/Watch/ShieldWatch/ShieldGrade9/bg/point").active = true;
        transform.Find("BackGround/Watch/ShieldWatch/ShieldGrade4/bg/point").active = false;

        setXml.m_LiveShieldState = 2;
        setXml.SetLiveSheildType(2, true);
        setXml.m_LiveShieldGrade = 26;
        setXml.SetLiveSheildGrade(26, true);

        if (SceneManager.Instance.CurrentSceneName == "ScenePrefab/LiveScene")
        {
            if (BroadChatView.instance != null)
            {
                BroadChatView.instance.InitShieldingMsgCount();
            }
        }
    }

    /// <summary>
    /// State 1 is the only shield choice that also notifies the room scene, through
    /// GameChatView.OnShieldingMsgStateChange. The other three notify BroadChatView in LiveScene
    /// only.
    /// </summary>
    private void LiveShieldTotalMsgButtonClick()
    {
        transform.Find("BackGround/Watch/ShieldWatch/ShieldTotalMsg/bg/point").active = true;
        transform.Find("BackGround/Watch/ShieldWatch/ShowtotalMsg/bg/point").active = false;
        transform.Find("BackGround/Watch/ShieldWatch/ShieldGrade9/bg/point").active = false;
        transform.Find("BackGround/Watch/ShieldWatch/ShieldGrade4/bg/point").active = false;

        setXml.m_LiveShieldState = 1;
        setXml.SetLiveSheildType(1, true);

        if (SceneManager.Instance.CurrentSceneName == "ScenePrefab/LiveScene")
        {
            if (BroadChatView.instance != null)
            {
                BroadChatView.instance.InitShieldingMsgCount();
            }
        }

        if (SceneManager.Instance.CurrentSceneName == "ScenePrefab/RoomScene")
        {
            if (GameChatView.instance != null)
            {
                GameChatView.instance.OnShieldingMsgStateChange();
            }
        }
    }

    /// <summary>
    /// Stores state 0 and leaves the stored grade as it was; Start reads the grade only when the
    /// state is 2.
    /// </summary>
    private void LiveShowtotalMsgButtonClick()
    {
        transform.Find("BackGround/Watch/ShieldWatch/ShieldTotalMsg/bg/point").active = false;
        transform.Find("BackGround/Watch/ShieldWatch/ShowtotalMsg/bg/point").active = true;
        transform.Find("BackGround/Watch/ShieldWatch/ShieldGrade9/bg/point").active = false;
        transform.Find("BackGround/Watch/ShieldWatch/ShieldGrade4/bg/point").active = false;

        setXml.m_LiveShieldState = 0;
        setXml.SetLiveSheildType(0, true);

        if (SceneManager.Instance.CurrentSceneName == "ScenePrefab/LiveScene")
        {
            if (BroadChatView.instance != null)
            {
                BroadChatView.instance.InitShieldingMsgCount();
            }
        }
    }

    /// <summary>
    /// Watch-side mode 0. After saving, it refreshes LiveView unless isTry is set, or the record
    /// board when Record_GameView exists.
    /// </summary>
    private void HandNumberWatchCloseClick()
    {
        OnReqReportingEvent(USER_EPORTED.EPORTED_NUMBER_HAND_CLICK);
        setXml.m_HandleNumberWatch = 0;
        transform.Find("BackGround/Watch/NumberWatch/Close/bg/point").active = true;
        transform.Find("BackGround/Watch/NumberWatch/TotalNumber/bg/point").active = false;
        transform.Find("BackGround/Watch/NumberWatch/LastNumber/bg/point").active = false;
        transform.Find("BackGround/Watch/NumberWatch/LastNumber/NumberBg").GetComponent<UISprite>().spriteName = "rect1";
        transform.Find("BackGround/Watch/NumberWatch/LastNumber/NumberBg/arrow").GetComponent<BoxCollider>().enabled = false;
        transform.Find("BackGround/Watch/NumberWatch/LastNumber/NumberBg/arrow").GetComponent<UISprite>().color = new Color(130 / 255f, 164 / 255f, 144 / 255f, 1f);
        if (WatchNumberList.active)
        {
            WatchNumberList.SetActive(false);
        }
        setXml.SetHandleNumberWatch(setXml.m_HandleNumberWatch, true);

        if (SceneManager.Instance.CurrentSceneName == "ScenePrefab/LiveScene")
        {
            if (!LiveView.Instance.isTry)
            {
                LiveView.Instance.OnRefresh();
            }
        }
        else if (SceneManager.Instance.CurrentSceneName == "ScenePrefab/RecordScene")
        {
            if (Record_GameView.Instance != null)
            {
                Record_GameView.Instance.RefreshBoard();
            }
        }
    }

    /// <summary>
    /// Watch-side mode 1, with the same refresh rules as the Close handler.
    /// </summary>
    private void HandNumberWatchTotalClick()
    {
        OnReqReportingEvent(USER_EPORTED.EPORTED_NUMBER_HAND_CLICK);
        setXml.m_HandleNumberWatch = 1;
        transform.Find("BackGround/Watch/NumberWatch/Close/bg/point").active = false;
        transform.Find("BackGround/Watch/NumberWatch/TotalNumber/bg/point").active = true;
        transform.Find("BackGround/Watch/NumberWatch/LastNumber/bg/point").active = false;
        transform.Find("BackGround/Watch/NumberWatch/LastNumber/NumberBg").GetComponent<UISprite>().spriteName = "rect1";
        transform.Find("BackGround/Watch/NumberWatch/LastNumber/NumberBg/arrow").GetComponent<BoxCollider>().enabled = false;
        transform.Find("BackGround/Watch/NumberWatch/LastNumber/NumberBg/arrow").GetComponent<UISprite>().color = new Color(130 / 255f, 164 / 255f, 144 / 255f, 1f);
        if (WatchNumberList.active)
        {
            WatchNumberList.SetActive(false);
        }
        setXml.SetHandleNumberWatch(setXml.m_HandleNumberWatch, true);

        if (SceneManager.Instance.CurrentSceneName == "ScenePrefab/LiveScene")
        {
            if (!LiveView.Instance.isTry)
            {
                LiveView.Instance.OnRefresh();
            }
        }
        else if (SceneManager.Instance.CurrentSceneName == "ScenePrefab/RecordScene")
        {
            if (Record_GameView.Instance != null)
            {
                Record_GameView.Instance.RefreshBoard();
            }
        }
    }

    /// <summary>
    /// Watch-side mode 2. Unlike the Player version, it refreshes the live or record board at once
    /// and does not close the list.
    /// </summary>
    private void HandNumberWatchLastClick()
    {
        OnReqReportingEvent(USER_EPORTED.EPORTED_NUMBER_HAND_CLICK);
        setXml.m_HandleNumberWatch = 2;
        transform.Find("BackGround/Watch/NumberWatch/Close/bg/point").active = false;
        transform.Find("BackGround/Watch/NumberWatch/TotalNumber/bg/point").active = false;
        transform.Find("BackGround/Watch/NumberWatch/LastNumber/bg/point").active = true;

        transform.Find("BackGround/Watch/NumberWatch/LastNumber/NumberBg").GetComponent<UISprite>().spriteName = "rect";
        transform.Find("BackGround/Watch/NumberWatch/LastNumber/NumberBg/arrow").GetComponent<BoxCollider>().enabled = true;
        transform.Find("BackGround/Watch/NumberWatch/LastNumber/NumberBg/arrow").GetComponent<UISprite>().color = Color.white;
        setXml.SetHandleNumberWatch(setXml.m_HandleNumberWatch, true);

        if (SceneManager.Instance.CurrentSceneName == "ScenePrefab/LiveScene")
        {
            if (!LiveView.Instance.isTry)
            {
                LiveView.Instance.OnRefresh();
            }
        }
        else if (SceneManager.Instance.CurrentSceneName == "ScenePrefab/RecordScene")
        {
            if (Record_GameView.Instance != null)
            {
                Record_GameView.Instance.RefreshBoard();
            }
        }
    }

    /// <summary>
    /// Records that the Watch side opened the dropdown, so SelectNumberShow writes to WatchNumber.
    /// </summary>
    private void WatchNumberArrowClick()
    {
        arrowClick = 2;
        WatchNumberList.SetActive(true);
    }

    private void downBtnClick()
    {
        // Reports EPORTED_OPERATIO_SWITH, stores 3 (the value Start tests for) and shows the
        // FixBottom marker.
        OnReqReportingEvent(USER_EPORTED.EPORTED_OPERATIO_SWITH);
        setXml.m_putStoneSwitch = 3;
        transform.Find("BackGround/Global/PutStonePotion/bg/followStone/bg/bg").gameObject.SetActive(false);
        transform.Find("BackGround/Global/PutStonePotion/bg/fixBottom/bg/bg").gameObject.SetActive(true);
        setXml.SetPutStoneSwitch(3, true);
    }

    private void followStoneClick()
    {
        // Stores 0, which Start and any value other than 3 show as FollowStone.
        OnReqReportingEvent(USER_EPORTED.EPORTED_OPERATIO_SWITH);
        setXml.m_putStoneSwitch = 0;
        transform.Find("BackGround/Global/PutStonePotion/bg/followStone/bg/bg").gameObject.SetActive(true);
        transform.Find("BackGround/Global/PutStonePotion/bg/fixBottom/bg/bg").gameObject.SetActive(false);
        setXml.SetPutStoneSwitch(0, true);
    }


    private void GlobalBtnClick()
    {
        // Writes the tab into GlobalView.Instance.status before redrawing, so the next OnInit
        // reopens on it.
        GlobalView.Instance.status = SettingStatus.Global;
        StatusChange(GlobalView.Instance.status);
    }
    private void PlayerBtnClick()
    {
        GlobalView.Instance.status = SettingStatus.Player;
        StatusChange(GlobalView.Instance.status);
    }
    private void WatchBtnClick()
    {
        GlobalView.Instance.status = SettingStatus.Watch;
        StatusChange(GlobalView.Instance.status);
    }


    /// <summary>
    /// 界面状态改变
    /// </summary>
    /// <param name="status"></param>
    public void StatusChange(SettingStatus status)
    {
        // For the chosen tab this shows its first child and hides the other two tabs' first
        // children, gives it the sprite name ending in 1 and the others their plain names, resizes
        // all three with MakePixelPerfect and shows only its content root. A status outside the
        // three values changes no tab but still closes an open list.
        if (status == SettingStatus.Global)
        {
            GlobalBtn.transform.GetChild(0).active = true;
            PlayerBtn.transform.GetChild(0).active = false;
            WatchBtn.transform.GetChild(0).active = false;
            GlobalBtn.GetComponent<UIButton>().normalSprite = "global1";
            PlayerBtn.GetComponent<UIButton>().normalSprite = "duiyi";
            WatchBtn.GetComponent<UIButton>().normalSprite = "guanzhan";
            GlobalBtn.GetComponent<UISprite>().MakePixelPerfect();
            PlayerBtn.GetComponent<UISprite>().MakePixelPerfect();
            WatchBtn.GetComponent<UISprite>().MakePixelPerfect();
            this.transform.FindChild("BackGround/Global").gameObject.SetActive(true);
            this.transform.FindChild("BackGround/Player").gameObject.SetActive(false);
            this.transform.FindChild("BackGround/Watch").gameObject.SetActive(false);
        }
        else if (status == SettingStatus.Player)
        {
            GlobalBtn.transform.GetChild(0).active = false;
            PlayerBtn.transform.GetChild(0).active = true;
            WatchBtn.transform.GetChild(0).active = false;
            GlobalBtn.GetComponent<UIButton>().normalSprite = "global";
            PlayerBtn.GetComponent<UIButton>().normalSprite = "duiyi1";
            WatchBtn.GetComponent<UIButton>().normalSprite = "guanzhan";
            GlobalBtn.GetComponent<UISprite>().MakePixelPerfect();
            PlayerBtn.GetComponent<UISprite>().MakePixelPerfect();
            WatchBtn.GetComponent<UISprite>().MakePixelPerfect();
            this.transform.FindChild("BackGround/Global").gameObject.SetActive(false);
            this.transform.FindChild("BackGround/Player").gameObject.SetActive(true);
            this.transform.FindChild("BackGround/Watch").gameObject.SetActive(false);
        }
        else if (status == SettingStatus.Watch)
        {
            GlobalBtn.transform.GetChild(0).active = false;
            PlayerBtn.transform.GetChild(0).active = false;
            WatchBtn.transform.GetChild(0).active = true;
            GlobalBtn.GetComponent<UIButton>().normalSprite = "global";
            PlayerBtn.GetComponent<UIButton>().normalSprite = "duiyi";
            WatchBtn.GetComponent<UIButton>().normalSprite = "guanzhan1";
            GlobalBtn.GetComponent<UISprite>().MakePixelPerfect();
            PlayerBtn.GetComponent<UISprite>().MakePixelPerfect();
            WatchBtn.GetComponent<UISprite>().MakePixelPerfect();
            this.transform.FindChild("BackGround/Global").gameObject.SetActive(false);
            this.transform.FindChild("BackGround/Player").gameObject.SetActive(false);
            this.transform.FindChild("BackGround/Watch").gameObject.SetActive(true);
        }

        // Closes at most one list: if the Player list is open, the Watch list is not checked.
        if (PlayerNumberList.active)
        {
            PlayerNumberList.SetActive(false);
        }
        else if (WatchNumberList.active)
        {
            WatchNumberList.SetActive(false);
        }
    }

    private void OnForumButtonClick()
    {
        // ForumView.Show is static; the open number list is closed afterwards, as in the agreement
        // handlers.
        ForumView.Show();

        if (PlayerNumberList.active)
        {
            PlayerNumberList.SetActive(false);
        }
        else if (WatchNumberList.active)
        {
            WatchNumberList.SetActive(false);
        }
    }

    private void OnHelpButtonClick()
    {
        // Opens a panel by name through UIManager, as OnFeedBackButtonClick and OnAboutButtonClick
        // do; the cast result stays in a local.
        HelpView helpView = UIManager.instance.Open("HelpPanel") as HelpView; //打开帮助界面   
    }

    private void OnFeedBackButtonClick()
    {
        FeedBackView feedBackView = UIManager.instance.Open("FeedBackPanel") as FeedBackView;//打开意见反馈 界面
    }

    private void OnAboutButtonClick()
    {
        AboutView aboutView = UIManager.instance.Open("AboutPanel") as AboutView;//打开关于界面
    }

    private void OnChangeUserWXButtonClick()
    {
        // Start binds both the WX and QQ account buttons to this handler.
        UserExitView.OnShowUserExit();
    }

    /// <summary>
    /// 设置按钮的样式
    /// </summary>
    /// <param name="nType"> 1. 背景音乐 2.对弈音效 3. 震动 4.观战音效 5.约读倒计时</param>
    /// <param name="bTrue">是否打开</param>
    private void SetButtonStatus(int nType, bool bTrue)
    {
        // Example: SetButtonStatus(1, false) sets muicButton's sprite and normalSprite to "guan"
        // and IsMusicTrue to false. Type codes outside 1 to 5 do nothing. It only draws and sets
        // the mirror bool; callers store the value in setXml.
        if (nType == 1)
        {
            if (bTrue)
            {
                muicButton.GetComponent<UISprite>().spriteName = "kai";
                muicButton.normalSprite = "kai";
                IsMusicTrue = true;
            }
            else
            {
                muicButton.GetComponent<UISprite>().spriteName = "guan";
                muicButton.normalSprite = "guan";
                IsMusicTrue = false;
            }

        }
        else if (nType == 2)
        {
            if (bTrue)
            {
                soundPlayerButton.GetComponent<UISprite>().spriteName = "kai";
                soundPlayerButton.normalSprite = "kai";
                IsSoundPlayerTrue = true;
            }
            else
            {
                soundPlayerButton.GetComponent<UISprite>().spriteName = "guan";
                soundPlayerButton.normalSprite = "guan";
                IsSoundPlayerTrue = false;
            }
        }
        else if (nType == 3)
        {
            // No control on this panel shows vibration, so only the flag changes.
            if (bTrue)
            {
                IsShockTrue = true;
            }
            else
            {
                IsShockTrue = false;
            }
        }
        else if (nType == 4)
        {
            if (bTrue)
            {
                soundWatchButton.GetComponent<UISprite>().spriteName = "kai";
                soundWatchButton.normalSprite = "kai";
                IsSoundWatchTrue = true;
            }
            else
            {
                soundWatchButton.GetComponent<UISprite>().spriteName = "guan";
                soundWatchButton.normalSprite = "guan";
                IsSoundWatchTrue = false;
            }
        }
        else if (nType == 5)
        {
            if (bTrue)
            {
                PieceCountTenSecondButton.GetComponent<UISprite>().spriteName = "kai";
                PieceCountTenSecondButton.normalSprite = "kai";

                IsPieceCountTrue = true;
            }
            else
            {
                PieceCountTenSecondButton.GetComponent<UISprite>().spriteName = "guan";
                PieceCountTenSecondButton.normalSprite = "guan";
                IsPieceCountTrue = false;
            }
        }

    }

    /// <summary>
    /// Flips through SetButtonStatus, so IsMusicTrue already holds the new value when it is stored
    /// and tested. Turning music on plays RoomMusicRes in the live, room and record scenes and
    /// MainMusicRes elsewhere; turning it off calls StopMusic.
    /// </summary>
    private void OnMuicSelectButtonClick()
    {
        OnReqReportingEvent(USER_EPORTED.EPORTED_SETTING_SOUND);
        SetButtonStatus(1, !IsMusicTrue);
        setXml.SetMusic(IsMusicTrue, true);


        if (IsMusicTrue)
        {
            if (SceneManager.Instance.CurrentSceneName == "ScenePrefab/LiveScene" ||
            SceneManager.Instance.CurrentSceneName == "ScenePrefab/RoomScene"
            || SceneManager.Instance.CurrentSceneName == "ScenePrefab/RecordScene")
            {
                ShareSounds.Instance.PlayMusic(GameResPath.RoomMusicRes);
            }
            else
            {
                ShareSounds.Instance.PlayMusic(GameResPath.MainMusicRes);
            }
        }
        else
        {
            ShareSounds.Instance.StopMusic();
        }
    }
    private void OnPieceCountTenSecondSelectButtonClick()
    {
        // Unlike the sound and music toggles, this one reports no event and closes no list.
        SetButtonStatus(5, !IsPieceCountTrue);
        setXml.SetPieceCount(IsPieceCountTrue, true);
    }


    /// <summary>
    /// 对局音效按钮点击了
    /// </summary>
    private void OnSoundPlayerButtonClick()
    {
        // Reports EPORTED_SETTING_SOUND, like the music and watch-sound toggles, then flips,
        // stores and closes the Player list.
        OnReqReportingEvent(USER_EPORTED.EPORTED_SETTING_SOUND);
        SetButtonStatus(2, !IsSoundPlayerTrue);
        setXml.SetSoundPlayer(IsSoundPlayerTrue, true);
        if (PlayerNumberList.active)
        {
            PlayerNumberList.SetActive(false);
        }
    }



    /// <summary>
    /// 观战音效按钮点击了
    /// </summary>
    private void OnSoundWatchButtonClick()
    {
        // Watch-side sound toggle; closes WatchNumberList instead.
        OnReqReportingEvent(USER_EPORTED.EPORTED_SETTING_SOUND);
        SetButtonStatus(4, !IsSoundWatchTrue);
        setXml.SetSoundWatch(IsSoundWatchTrue, true);
        if (WatchNumberList.active)
        {
            WatchNumberList.SetActive(false);
        }
    }



    /// <summary>
    /// 震动 按钮点击了
    /// </summary>
    private void OnShakeButtonClick()
    {

        // Flips and stores the vibration flag, then calls Handheld.Vibrate once when it has just
        // turned on.
        SetButtonStatus(3, !IsShockTrue);
        setXml.SetShock(IsShockTrue, true);

        if (IsShockTrue)
        {
            Handheld.Vibrate();
        }
    }
    public enum MuicState
    {
        ON,OFF
    }

    #endregion

    public static void ShowSetting()
    {
        // Opens the panel under the same name that UIName returns; the cast result stays in a
        // local.
        SettingView settingView = UIManager.instance.Open("SystemSeting") as SettingView;
    }

    /// <summary>
    /// 用户协议
    /// </summary>
    public void OnSeverLabelClick()
    {
        // Asks the SDK for service 8, casts it to its common-service interface and opens a fixed
        // page, then closes any open number list. The two handlers below follow the same steps
        // with their own pages.
        Apollo.IApolloCommonService applo = Apollo.IApollo.Instance.GetService(8) as Apollo.IApolloCommonService;
        applo.OpenUrl("https://www.publisher.example/zc/termsofservice.shtml");
        if (PlayerNumberList.active)
        {
            PlayerNumberList.SetActive(false);
        }
        else if (WatchNumberList.active)
        {
            WatchNumberList.SetActive(false);
        }
    }

    /// <summary>
    /// 服务协议
    /// </summary>
    public void OnAgreementLabelClick()
    {
        Apollo.IApolloCommonService applo = Apollo.IApollo.Instance.GetService(8) as Apollo.IApolloCommonService;
        applo.OpenUrl("http://game.publisher.example/contract.shtml");
        if (PlayerNumberList.active)
        {
            PlayerNumberList.SetActive(false);
        }
        else if (WatchNumberList.active)
        {
            WatchNumberList.SetActive(false);
        }
    }

    /// <summary>
    /// 隐私政策
    /// </summary>
    public void OnIntimateClick()
    {
        Apollo.IApolloCommonService applo = Apollo.IApollo.Instance.GetService(8) as Apollo.IApolloCommonService;
        applo.OpenUrl("https://www.publisher.example/zc/privacypolicy.shtml");
        if (PlayerNumberList.active)
        {
            PlayerNumberList.SetActive(false);
        }
        else if (WatchNumberList.active)
        {
            WatchNumberList.SetActive(false);
        }
    }

    private void OnReqReportingEvent(USER_EPORTED type)
    {
        // Reports go through HallView's dispatcher while the player status is LoginMSDK and
        // through GameView's otherwise. Both carry the type, AppData's sns subtype and the count
        // 1.
        if (PlayerDataMgr.GetInstance().GetSelfPlayerStatus() == PLAYER_STATUS.LoginMSDK)
        {
            HallView.Instance.dispatcher.Dispatch(HallViewEvent.ActiHallReportingReq, new RsportingData(type, AppData.instance.GetRepotingDataSnsSubType(), 1));
        }
        else
        {
            GameView.Instance.dispatcher.Dispatch(GameViewEvent.ReportingReq, new RsportingData(type, AppData.instance.GetRepotingDataSnsSubType(), 1));
        }
    }

    /// <summary>
    /// Local copy of the friend switch drawn on FriendSettingBtn. It is false until a reply or a
    /// click sets it.
    /// </summary>
    private bool FriendSettingOpen;

    /// <summary>
    /// 设置是否允许添加好友
    /// </summary>
    private void FriendSettingBtnClick()
    {
        // Sends the opposite of the current state (open sends 0, closed sends 1) with first value
        // 2, then flips the button at once without waiting. OnFriendOperateSwitchRsp later
        // confirms the new state or flips it back.
        uint type = 0;
        if (FriendSettingOpen)
        {
            type = 0;
        }
        else
        {
            type = 1;
        }


        dispatcher.Dispatch(SettingViewEvent.FriendOperateSwitchReq, new FriendOperateSwitch(2,type));

        if (FriendSettingOpen)
        {
            FriendSettingOpen = false;
            FriendSettingBtn.GetComponent<UISprite>().spriteName = "guan";
            FriendSettingBtn.GetComponent<UIButton>().normalSprite = "guan";
        }
        else
        {
            FriendSettingOpen = true;
            FriendSettingBtn.GetComponent<UISprite>().spriteName = "kai";
            FriendSettingBtn.GetComponent<UIButton>().normalSprite = "kai";
        }
    }



    /// <summary>
    /// On iResultID 0, dwBeAddedONOFF 0 or 1 sets the state, and any other value leaves it. On any
    /// other result the local state is flipped, which reverses the immediate flip from
    /// FriendSettingBtnClick, and the code is logged. Example: open, click shows closed, reply
    /// fails, shows open again.
    /// </summary>
    public void OnFriendOperateSwitchRsp(IEvent evt)
    {
        FriendOperateSwitchRsp rsp = (FriendOperateSwitchRsp)evt.data;

        if (rsp.iResultID == 0)
        {
            if (rsp.dwBeAddedONOFF == 0)
            {
                FriendSettingOpen = false;
                FriendSettingBtn.GetComponent<UISprite>().spriteName = "guan";
                FriendSettingBtn.GetComponent<UIButton>().normalSprite = "guan";
            }
            else if (rsp.dwBeAddedONOFF == 1)
            {
                FriendSettingOpen = true;
                FriendSettingBtn.GetComponent<UISprite>().spriteName = "kai";
                FriendSettingBtn.GetComponent<UIButton>().normalSprite = "kai";
            }
        }
        else
        {
            if (FriendSettingOpen)
            {
                FriendSettingOpen = false;
                FriendSettingBtn.GetComponent<UISprite>().spriteName = "guan";
                FriendSettingBtn.GetComponent<UIButton>().normalSprite = "guan";
            }
            else
            {
                FriendSettingOpen = true;
                FriendSettingBtn.GetComponent<UISprite>().spriteName = "kai";
                FriendSettingBtn.GetComponent<UIButton>().normalSprite = "kai";
            }
            Log.Info("OnFriendOperateSwitchRsp  Fail" + rsp.iResultID);

        }
    }
}
