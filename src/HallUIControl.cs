/*
 * Drives the hall screen. Awake makes this the shared Instance, and Start wires NGUI buttons,
 * finds child objects by path and rebuilds a layout chosen by the static SceneID and
 * AppData.m_GameType values that survive scene loads. Click handlers switch between the main room
 * view and sub-panels: the offline dojo with player and AI tabs, the rank arena and the chess-book
 * lists. Other handlers load scenes for mail, friends, shops and the live list, with a spinner
 * shown first. Many switches wait on Invoke delays so a short rotate and scale tween on the quan
 * and zi sprites can play, and the cd flag blocks repeat taps until ResetCD runs. Update polls the
 * static isplay and isalph flags every frame to force the final layout and colours, and advances a
 * texture-frame animation timed from ClickTime. Chess-book lists are filled from ChessBookManage
 * pages, and further pages are requested through the HallView dispatcher when a list is dragged to
 * its bottom.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

/// <summary>
/// 大厅View；
/// 显示和操作方法；
/// </summary>
public class HallUIControl : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so it refers to the most recently awakened hall; callers elsewhere reach this
    /// component through it.
    /// </summary>
    public static HallUIControl Instance;

    #region 左边界面逻辑添加
    /// <summary>
    /// select is the sub-panel that slides in and room is the main room panel that slides out:
    /// xxdyNewPersonDelay and jcdyClickDelay tween select from x 630.1 to -14.7 and room from -15
    /// to -660.4, and BackClick plays the same moves in reverse.
    /// </summary>
    public GameObject select;
    public GameObject room;
    /// <summary>
    /// 金币按钮
    /// </summary>
    public GameObject money;
    /// <summary>
    /// 钻石按钮
    /// </summary>
    public GameObject diamond;

    /// <summary>
    /// 设置按钮
    /// </summary>
    public GameObject setting;
    /// <summary>
    /// 玩家信息按钮
    /// </summary>
    public GameObject Info;
    /// <summary>
    /// 商城按钮
    /// </summary>
    public GameObject shop;
    /// <summary>
    /// 邮箱按钮
    /// </summary>
    public GameObject Email;
    /// <summary>
    /// 好友按钮
    /// </summary>
    public GameObject Tribe;
    /// <summary>
    /// 朋友圈
    /// </summary>
    public GameObject Moments;
    /// <summary>
    /// 牌友
    /// </summary>
    public GameObject Friend;
    /// <summary>
    /// 好友房
    /// </summary>
    public GameObject FriendRoom;
    /// <summary>
    /// 调整段位
    /// </summary>
    public GameObject ChangeGrade;
    /// <summary>
    /// 活动中心按钮
    /// </summary>
    public GameObject acti;
    /// <summary>
    /// 奖券按钮
    /// </summary>
    public GameObject lotu;
    /// <summary>
    /// 返回按钮
    /// </summary> 
    public GameObject Back_Btn;
    /// <summary>
    /// 线下道场按钮
    /// </summary> 
    public GameObject xxdy;
    /// <summary>
    /// 段位竞技按钮
    /// </summary> 
    public GameObject dwjj;
    /// <summary>
    /// 经策典集按钮
    /// </summary> 
    public GameObject jcdj;
    /// <summary>
    /// 围棋学苑按钮
    /// </summary>
    public GameObject wqxy;
    /// <summary>
    /// 虚拟对局金钱遮罩
    /// </summary>
    public GameObject quan;
    /// <summary>
    /// 线下道场文字
    /// </summary>
    public GameObject xxdy_truth;
    /// <summary>
    /// 段位竞技文字
    /// </summary>
    public GameObject dwjj_truth;
    /// <summary>
    /// 经策典集文字
    /// </summary>
    public GameObject jcdj_truth;
    /// <summary>
    /// 围棋学苑文字
    /// </summary>
    public GameObject wqxy_truth;
    /// <summary>
    /// 虚拟对局金钱字
    /// </summary>
    public GameObject zi;
    /// <summary>
    /// 战报金钱遮罩
    /// </summary>
    public GameObject quan1;
    /// <summary>
    /// 战报金钱字
    /// </summary>
    public GameObject zi1;
    /// <summary>
    /// 解说挑战金钱遮罩
    /// </summary>
    public GameObject quan2;
    /// <summary>
    /// 解说挑战金钱字
    /// </summary>
    public GameObject zi2;
    /// <summary>
    /// 成就试炼金钱遮罩
    /// </summary>
    public GameObject quan3;
    /// <summary>
    /// 成就试炼金钱字
    /// </summary>
    public GameObject zi3;

    /// <summary>
    /// Overwritten in Start with the playerFrame child under select_Sprite, so any Inspector value
    /// is replaced; dwjjCk shows it and copies the avatar and nickname into it, and dwjjRet hides
    /// it.
    /// </summary>
    public GameObject dwjjPlayer;
    public Texture2D dwjjPlayerMask;
    /// <summary>
    /// 线下道场帮助按钮
    /// </summary>
    GameObject SelectHelp;
    /// <summary>
    /// 跑马灯
    /// </summary>
    public GameObject marq;
    /// <summary>
    /// 金钱按钮
    /// </summary>
    UIButton Money_Btn;
    /// <summary>
    /// 钻石按钮
    /// </summary>
    UIButton Diamond_Btn;
    /// <summary>
    /// 邮箱按钮
    /// </summary>
    UIButton Email_Btn;
    /// <summary>
    /// 交友圈按钮
    /// </summary>
    UIButton Tribe_Btn;
    UIButton MomentsBtn;
    /// <summary>
    /// 商城按钮
    /// </summary>
    UIButton Shop_Btn;
    /// <summary>
    /// 活动中心按钮
    /// </summary>
    UIButton Acti_Btn;
    /// <summary>
    /// 好友按钮
    /// </summary>
    UIButton Friend_Btn;
    /// <summary>
    /// 段位调整
    /// </summary>
    UIButton ChangeGrade_Btn;
    /// <summary>
    /// 好友房
    /// </summary>
    UIButton FriendRoom_Btn;
    /// <summary>
    /// 首页界面按钮索引
    /// </summary>
    public static int option = 0;
    /// <summary>
    /// 向子界面添加协议
    /// </summary>
    public static bool isplay = false;
    /// <summary>
    /// 添加操作是否完成
    /// </summary>
    public static bool isalph = false;
    public GameObject secondLine;
    /// <summary>
    /// Shared tap cooldown for stdyClick, jcdyClick and gameTelecastClick; each sets it when its
    /// tween starts and schedules ResetCD 0.8 s later, so any of those taps made in that window is
    /// ignored.
    /// </summary>
    bool cd = false;
    /// <summary>
    /// 表示点击的游戏类型 1玩家 2人机 3 本地
    /// </summary>
    static int gametype = 1;
    /// <summary>
    /// Maps a handicap step 0..9 to a sprite name for the rangzi Content sprite; it is built only
    /// in renjiPlayChessChose, so leftrangziRule and rightrangziRule read it only after a
    /// difficulty has been picked.
    /// </summary>
    Dictionary<int, string> rangziRules;
    /// <summary>
    /// 记录执行规则
    /// </summary>
    public byte RuleCount = 0;
    /// <summary>
    /// 记录执子方式
    /// </summary>
    public byte zhiziWay = 0;
    /// <summary>
    /// 人机难度等级
    /// </summary>
    public byte AILevel = 0;

#endregion
    /// <summary>
    /// Assigned in Start from XmlSetting.GetInstance(); its music flag decides play or pause there,
    /// and Notice writes the notice timestamp through it.
    /// </summary>
    public XmlSetting setXml;
    #region 玩家对弈界面，人机对弈页面，单机对弈页面逻辑添加
    /// <summary>
    /// 场景跳转回合标识
    /// </summary>
    public static int SceneID = 0;
    /// <summary>
    /// The four panels show the ink animation frames via clipTexture: 1 for the 19-line board, 2
    /// for 13, 3 for 9 and 4 for the AI board. Start and quickSlowAniInit hide all of them.
    /// </summary>
    public UIPanel m_Panel1 = null;
    public UIPanel m_Panel2 = null;
    public UIPanel m_Panel3 = null;
    public UIPanel m_Panel4 = null;
    /// <summary>
    /// The first four arrays hold the frames played backwards when a board closes, and the
    /// double-digit arrays hold the frames played forwards when it opens; quickSlowAniInit fills
    /// each with 61 textures.
    /// </summary>
    public Texture2D[] m_Sprites1 = null;
    public Texture2D[] m_Sprites2 = null;
    public Texture2D[] m_Sprites3 = null;
    public Texture2D[] m_Sprites4 = null;
    public Texture2D[] m_Sprites11 = null;
    public Texture2D[] m_Sprites22 = null;
    public Texture2D[] m_Sprites33 = null;
    public Texture2D[] m_Sprites44 = null;

    /// <summary>
    /// Current frame number for each of the four animations; the playback methods recompute it from
    /// elapsed time on every call and set it back to 0 when a play-through ends.
    /// </summary>
    int index1 = 0;
    int index2 = 0;
    int index3 = 0;
    int index4 = 0;
    int lastIndex = 0;

    /* 19路棋局快慢棋界面位置动画显示标识 */
    private bool quickSlowShow19 = false;
    /* 13路棋局快慢棋界面位置动画显示标识 */
    private bool quickSlowShow13 = false;
    /* 9路棋局快慢棋界面位置动画显示标识 */
    private bool quickSlowShow9 = false;
    /* 人机对弈界面位置动画显示标识 */
    private bool quickSlowShowRenji = false;
    /* 19路棋局快慢棋界面帧动画点击次数 */
    private int clickCount1 = 0;
    /* 13路棋局快慢棋界面帧动画点击次数 */
    private int clickCount2 = 0;
    /* 9路棋局快慢棋界面帧动画点击次数 */
    private int clickCount3 = 0;
    /* 判断快慢棋界面帧动画点击次数 */
    private int clickCount4 = 0;
    /* 快慢棋界面帧动画点击时间 */
    private float ClickTime1 = 0.0f;
    private float ClickTime2 = 0.0f;
    private float ClickTime3 = 0.0f;
    private float ClickTime4 = 0.0f;
    /// <summary>
    /// Time of the last quickSlowClickRenji tap; all four playback methods measure elapsed time
    /// from this one value, so every animation started by the same tap stays in step.
    /// </summary>
    private float ClickTime = 0.0f;
    /// <summary>
    /// Opening playback runs at this rate and closing at this plus 40. Example: 0.5 s after a tap,
    /// opening shows frame (int)(0.5 × 60) = 30, while closing reaches index (int)(0.5 × 100) = 50.
    /// </summary>
    private float framesPerSecond = 60.0f;
    /// <summary>
    /// Found in Start under select_Sprite; wonderfulChess is the chess-book panel that holds both
    /// the jcdj landing page and the jcdjList tabs, and myChessManual is the button on that landing
    /// page that opens the list.
    /// </summary>
    GameObject wonderfulChess;
    GameObject myChessManual;
    /// <summary>
    /// 只是控制老的 序列帧视图 weizhi同步临时
    /// </summary>
    UIPanel roomPanel = null;
    /// <summary>
    /// Nothing here assigns it after initialization, so dwjjCk always rewinds the rule tween before
    /// playing it.
    /// </summary>
    bool XxLxSwitch = true;
    /// <summary>
    /// Set to true by xxdyClick.
    /// </summary>
    public bool isxxdy = true;
    /// <summary>
    /// Marquee object, hidden by jcdyClickDelay and by BackClick's chess-book branch, and shown
    /// again by MarqueeRecover.
    /// </summary>
    public GameObject m_marq;
    public GameObject rankPanel;
    /// <summary>
    /// 9段位锁定按钮
    /// </summary>
    GameObject Dw9;
    /// <summary>
    /// 9段位解锁按钮
    /// </summary>
    GameObject LockDw9;
    /// <summary>
    /// 9段位解锁按钮点击提示
    /// </summary>
    GameObject LockDw9Tip;
    /// <summary>
    /// 13段位锁定按钮
    /// </summary>
    GameObject Dw13;
    /// <summary>
    /// 13段位解锁按钮
    /// </summary>
    GameObject LockDw13;
    /// <summary>
    /// 13段位解锁按钮点击提示
    /// </summary>
    GameObject LockDw13Tip;

    /// <summary>
    /// 19段位锁定按钮
    /// </summary>
    GameObject Dw19;
    /// <summary>
    /// 19段位解锁按钮
    /// </summary>
    GameObject LockDw19;
    /// <summary>
    /// 19段位解锁按钮点击提示
    /// </summary>
    GameObject LockDw19Tip;

    /// <summary>
    /// Wrap is the rank list's container whose children HorizontalRankShow blinks one by one;
    /// Scroll is the list object that receives a fresh TweenAlpha fade whenever the main view
    /// returns.
    /// </summary>
    GameObject HorizontalRankWrap;
    GameObject HorizontalRankScroll;
    /// <summary>
    /// 段位帧动画播放CD
    /// </summary>
    bool ClickCD = false;
    /// <summary>
    /// Created lazily by ActiClick and set back to null when the page sends its close message or
    /// asks to close, so the next ActiClick builds and subscribes a new view.
    /// </summary>
    private UniWebView _webView;
    /// <summary>
    /// 9路段位规则
    /// </summary>
    public GradeRule grade9;
    /// <summary>
    /// 13路段位规则
    /// </summary>
    public GradeRule grade13;
    /// <summary>
    /// 19路段位规则
    /// </summary>
    public GradeRule grade19;
    #endregion
    #region 精彩对局数据
    /// <summary>
    /// Scroll views for the recent-game tab and the favorites tab; their onDragFinished handlers
    /// page in more games, and the tab clicks keep only one of the two subscribed at a time.
    /// </summary>
    UIScrollView RecentChessScroll;
    UIScrollView MyChessScroll;
    /// <summary>
    /// Grids that receive one prefab instance per game; their child counts are compared with each
    /// list's total to decide whether another page is needed.
    /// </summary>
    GameObject RecentChessGrid;
    GameObject MyChessGrid;
    /// <summary>
    /// 搜索按钮
    /// </summary>
    UIButton SearchiconButton;
    UILabel SearchiconLabel;
    int recentIndex;
    int MyFaverateIndex;
    /// <summary>
    /// 收藏列表是否需要重建
    /// </summary>
    bool MyChessListInitState;
    /// <summary>
    /// First-fill flags set in initChessBook; while set, the next create pass covers the whole
    /// cached list instead of one step, then clears the flag.
    /// </summary>
    bool recent;
    bool faverate;
    /// <summary>
    /// ChessBookManage singleton cached when the component is created; the recent list comes from
    /// GetChessBook() and the favorites from GetFaverateList().
    /// </summary>
    ChessBookManage chessbookManage = SingletonBase<ChessBookManage>.instance;
    int CreateCount = 10;
    GameTelecastManager telMgr = SingletonBase<GameTelecastManager>.instance;
    #endregion
    /// <summary>
    /// Runs before Start: makes sure a SoundManager exists, schedules crossfade, publishes Instance
    /// and caches the room panel whose clip offset FixedUpdate and LateUpdate shift.
    /// </summary>
    void Awake()
    {
        // GameObject.Find returns null when nothing has that name, and Unity's object-to-bool
        // conversion makes the comparison with false true in that case, so a new SoundManager is
        // built only when none exists.
        if (GameObject.Find("SoundManager") == false)
        {
            GameObject SoundManagerobj = new GameObject();
            SoundManagerobj.name = "SoundManager";
            if (!SoundManagerobj.GetComponent<SoundManeger>())
            {
                SoundManagerobj.AddComponent<SoundManeger>();
            }
        }
        // crossfade sets the static isalph after 2 s; from then on Update strips the fade tweens
        // and forces the hall buttons to full colour every frame.
        Invoke("crossfade", 2.0f);
        Instance = this;
        // Child "Main/room" must exist and carry a UIPanel, or this throws before Start runs.
        roomPanel = this.transform.FindChild("Main/room").gameObject.GetComponent<UIPanel>();
    }

    void Start()
    {
        // Start resets AILevel and RuleCount, so each hall load begins at the easiest AI level
        // with no handicap, whatever the Inspector held.
        AILevel = 0;
        SelectHelp = this.transform.Find("Main/room_truth/select_Sprite/help").gameObject;
        wonderfulChess = transform.Find("Main/room_truth/select_Sprite/wonderfulChess").gameObject;
        myChessManual = transform.Find("Main/room_truth/select_Sprite/wonderfulChess/jcdj/myChessManual").gameObject;
        SearchiconButton = transform.FindChild("Main/room_truth/select_Sprite/wonderfulChess/jcdjList/Panel/search/searchicon").GetComponent<UIButton>();
        SearchiconLabel = transform.FindChild("Main/room_truth/select_Sprite/wonderfulChess/jcdjList/Panel/search/Label").GetComponent<UILabel>();
        // This handler has to be added before initChessBook and the SceneID branches below, which
        // rely on wonderfulChess and myChessManual already being found.
        EventDelegate.Add(myChessManual.GetComponent<UIButton>().onClick, myChessManualClick);

        setXml = XmlSetting.GetInstance();
        // The music flag comes from the saved settings; the same clip is either played or paused
        // on APPMainRoot, so a muted player keeps it paused across hall loads.
        if (setXml.m_bMusic)
        {

            SoundManeger.instance.PlayMusic(GameObject.Find("APPMainRoot").gameObject, "Audio/MainMusic");
        }
        else
        {
            SoundManeger.instance.PauseMusic(GameObject.Find("APPMainRoot").gameObject, "Audio/MainMusic");
        }
        #region 左边界面逻辑添加
        RuleCount = 0;
        dwjjPlayer = transform.Find("Main/room_truth/select_Sprite/playerFrame").gameObject;
        // Tab 1 opens the player-vs-player layout and tab 2 the AI layout; both restyle the same
        // two tab sprites.
        EventDelegate.Add(select.transform.Find("TabBtn1/Sprite").GetComponent<UIButton>().onClick, wanjiaPlayChess);
        EventDelegate.Add(select.transform.Find("TabBtn2/Sprite").GetComponent<UIButton>().onClick, renjiPlayChess);

        // Binds children 1, 2 and 3 of the AI chooser background to renjiPlayChessChose; child 0
        // is left alone, and the handler reads the clicked child's name ("1", "2" or "3") to pick
        // the AI level.
        for (int i = 1; i < 4; i++)
        {
            UIEventListener.Get(select.transform.Find("QuickAndSlowrenji/Bg").GetChild(i).gameObject).onClick = renjiPlayChessChose;
        }
        // The minus and plus buttons step RuleCount down or up through 0..9, and the three colour
        // buttons below set zhiziWay.
        EventDelegate.Add(select.transform.Find("renjiInterface/rule/rangzi/-").GetComponent<UIButton>().onClick, leftrangziRule);
        EventDelegate.Add(select.transform.Find("renjiInterface/rule/rangzi/+").GetComponent<UIButton>().onClick, rightrangziRule);
        UIEventListener.Get(select.transform.Find("renjiInterface/Chose/Content/bai").gameObject).onClick = zhiziChose;
        UIEventListener.Get(select.transform.Find("renjiInterface/Chose/Content/hei").gameObject).onClick = zhiziChose;
        UIEventListener.Get(select.transform.Find("renjiInterface/Chose/Content/caixian").gameObject).onClick = zhiziChose;

        // hidden sets the static isplay after 1.5 s, and from then on Update keeps the room_truth
        // and juanzhou_truth layouts active instead of the plain ones.
        Invoke("hidden", 1.5f);
        Money_Btn = transform.Find("money_Sprite").GetComponent<UIButton>();
        Diamond_Btn = transform.Find("diamond_Sprite").GetComponent<UIButton>();
        Email_Btn = transform.Find("Main/FnPanel/email/Email_Btn").GetComponent<UIButton>();
        Friend_Btn = transform.Find("Main/FnPanel/friend/Friend_Btn").GetComponent<UIButton>();
        Tribe_Btn = transform.Find("Main/FnPanel/tribe/Tribe_Btn").GetComponent<UIButton>();
        MomentsBtn = transform.Find("Main/FnPanel/Moments/Moments_Btn").GetComponent<UIButton>();
        Shop_Btn = transform.Find("Main/FnPanel/shop/Shop_Btn").GetComponent<UIButton>();
        Acti_Btn = transform.Find("Main/FnPanel/acti/Acti_Btn").GetComponent<UIButton>();
        ChangeGrade_Btn = transform.Find("Main/FnPanel/changeGrade/changeGrade_Btn").GetComponent<UIButton>();
        FriendRoom_Btn = transform.Find("Main/FnPanel/friendRoom/FriendRoom_Btn").GetComponent<UIButton>();
        EventDelegate.Add(Money_Btn.onClick, MoneyClick);
        EventDelegate.Add(Diamond_Btn.onClick, DiamondClick);
        UIEventListener.Get(Email_Btn.gameObject).onClick = EmailClick;
        UIEventListener.Get(Friend_Btn.gameObject).onClick = FriendClick;
        UIEventListener.Get(Tribe_Btn.gameObject).onClick = TribeClick;
        UIEventListener.Get(MomentsBtn.gameObject).onClick = GameCenterClick;
        UIEventListener.Get(ChangeGrade_Btn.gameObject).onClick = ChangeGradeClick;
        EventDelegate.Add(Shop_Btn.onClick, ShopClick);
        UIEventListener.Get(Acti_Btn.gameObject).onClick = ActiClick;
        UIEventListener.Get(FriendRoom_Btn.gameObject).onClick = FriendRoomClick;

        Dw9 = transform.Find("Main/room_truth/select_Sprite/LockSP/Sp9").gameObject;
        LockDw9 = transform.Find("Main/room_truth/select_Sprite/LockSP/LockSp9").gameObject;
        LockDw9Tip = transform.Find("Main/room_truth/select_Sprite/LockSP/LockSp9/TipSP").gameObject;
        Dw13 = transform.Find("Main/room_truth/select_Sprite/LockSP/Sp13").gameObject;
        LockDw13 = transform.Find("Main/room_truth/select_Sprite/LockSP/LockSp13").gameObject;
        LockDw13Tip = transform.Find("Main/room_truth/select_Sprite/LockSP/LockSp13/TipSP").gameObject;
        Dw19 = transform.Find("Main/room_truth/select_Sprite/LockSP/Sp19").gameObject;
        LockDw19 = transform.Find("Main/room_truth/select_Sprite/LockSP/LockSp19").gameObject;
        LockDw19Tip = transform.Find("Main/room_truth/select_Sprite/LockSP/LockSp19/TipSP").gameObject;
        EventDelegate.Add(Dw9.GetComponent<UIButton>().onClick, ClickDw9);
        EventDelegate.Add(Dw13.GetComponent<UIButton>().onClick, ClickDw13);
        EventDelegate.Add(Dw19.GetComponent<UIButton>().onClick, ClickDw19);
        EventDelegate.Add(LockDw9.GetComponent<UIButton>().onClick, ClickLockDw9);
        EventDelegate.Add(LockDw13.GetComponent<UIButton>().onClick, ClickLockDw13);
        EventDelegate.Add(LockDw19.GetComponent<UIButton>().onClick, ClickLockDw19);
        // Recomputes the locks whenever the player's own info updates; OnDestroy removes this
        // handler. The direct call gives the correct lock state before any update arrives.
        SingletonBase<UserInfoData>.instance.OnSelfInfoUpdate += ShowDwLocks;
        ShowDwLocks();

        HorizontalRankWrap = transform.Find("Main/room_truth/room_Sprite/RankPanel/List/Container").gameObject;
        HorizontalRankScroll = transform.Find("Main/room_truth/room_Sprite/RankPanel/List").gameObject;

        EventDelegate.Add(transform.Find("Main/room_truth/select_Sprite/duanwei_Info/Rule/RuleBtn").GetComponent<UIButton>().onClick, dwjjRuleClick);

        // The Tribe button is shown for one login type and the Moments button for another;
        // BackClick and the return branch below repeat the same checks.
        if (PlayerLoginDataMgr.GetInstance().GetLoginType() == LoginType.LoginByQQ)
        {
            Tribe.SetActive(true);
        }
        else
        {
            Tribe.SetActive(false);
        }
        if (PlayerLoginDataMgr.GetInstance().GetLoginType() == LoginType.LoginByWeiXin)
        {
            Moments.SetActive(true);
        }
        else
        {
            Moments.SetActive(false);
        }
        // ChangeGrade is shown when nSelected is 1 and hidden when it is 0 or 2; any other value
        // leaves its scene state unchanged.
        if (PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).nSelected == 1)
        {
            ChangeGrade.SetActive(true);
        }
        else if (PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).nSelected == 0 || PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).nSelected == 2)
        {
            ChangeGrade.SetActive(false);
        }
        #endregion
        #region 段位竞技界面布局防止场景回退时布局的混乱
        // Resets the static game-room type so layouts do not keep the rank-arena type when the
        // player returns to the hall.
        GameView.CurrentGameType = GameView.GameRoomType.Common;
        #endregion

        #region 40段和常态线下道场
        // Taken when the hall reloads after the rank arena: m_GameType 2, or SceneID 2 left by
        // stdyClick or stdyBtnClick before the scene change. It rebuilds the main room view in the
        // same way as BackClick's else branch.
        if (SingletonBase<AppData>.instance.m_GameType == 2 || SceneID == 2)
        {
            //人机
            Invoke("personinfo", 0.2f);

            // Hides children 1 to 4 of select, the same range that wanjiaPlayChess shows and
            // renjiPlayChess hides.
            for (int i = 1; i < 5; i++)
            {
                select.transform.GetChild(i).gameObject.SetActive(false);
            }
            transform.Find("Main/room_truth/select_Sprite/parting").gameObject.active = false;
            // Cleared so that the next hall load does not take this branch again unless a handler
            // sets SceneID to 2 once more.
            SceneID = 0;

            Back_Btn.active = false;
            SelectHelp.SetActive(false);
            rankPanel.SetActive(true);
            Info.active = true;
            shop.active = true;
            Email.active = true;
            Friend.active = true;
            FriendRoom.active = true;
            if (PlayerLoginDataMgr.GetInstance().GetLoginType() == LoginType.LoginByQQ)
            {
                Tribe.SetActive(true);
            }
            else
            {
                Tribe.SetActive(false);
            }
            if (PlayerLoginDataMgr.GetInstance().GetLoginType() == LoginType.LoginByWeiXin)
            {
                Moments.SetActive(true);
            }
            else
            {
                Moments.SetActive(false);
            }
            acti.active = true;
            lotu.active = true;
            if (PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).nSelected == 1)
            {
                ChangeGrade.SetActive(true);
            }
            // Undoes the tap tweens: the zi labels return to scale 1 and full colour, and the quan
            // rings get a rotation value again, so each button looks as it did before being
            // tapped.
            zi.GetComponent<UISprite>().color = new Color(255, 255, 255, 1);
            zi1.GetComponent<UISprite>().color = new Color(255, 255, 255, 1);
            zi2.GetComponent<UISprite>().color = new Color(255, 255, 255, 1);
            zi3.GetComponent<UISprite>().color = new Color(255, 255, 255, 1);
            zi.transform.localScale = new Vector3(1, 1, 1);
            zi1.transform.localScale = new Vector3(1, 1, 1);
            zi2.transform.localScale = new Vector3(1, 1, 1);
            zi3.transform.localScale = new Vector3(1, 1, 1);
            quan.transform.localRotation = new Quaternion(0, 0, 0, 0);
            quan1.transform.localRotation = new Quaternion(0, 0, 0, 0);
            quan2.transform.localRotation = new Quaternion(0, 0, 0, 0);
            quan3.transform.localRotation = new Quaternion(0, 0, 0, 0);
            Invoke("headDelay", 0.3f);
            #region 段位竞技界面按钮显示平滑过度
            // A fresh fade from alpha 0 to 1 over 0.4 s; when it finishes the lambda destroys the
            // component, so the next return can add a new TweenAlpha without finding an old one.
            TweenAlpha ta = HallView.Instance.m_ScrollView.gameObject.AddComponent<TweenAlpha>();
            ta.from = 0;
            ta.to = 1.0f;
            ta.duration = 0.4f;
            ta.ignoreTimeScale = false;
            ta.AddOnFinished(() => Destroy(HallView.Instance.m_ScrollView.GetComponent<TweenAlpha>()));
            TweenAlpha horizonta = HorizontalRankScroll.AddComponent<TweenAlpha>();
            horizonta.from = 0;
            horizonta.to = 1.0f;
            horizonta.duration = 0.4f;
            horizonta.ignoreTimeScale = false;
            horizonta.AddOnFinished(() => Destroy(HorizontalRankScroll.GetComponent<TweenAlpha>()));
            #endregion
        }
        #endregion

        #region 经策典集和围棋学苑
        // SceneID 6 or 7 is left by the chess-book list tabs, so returning from a game opened from
        // that list shows the list again, already slid in by isRoomBack.
        if (SceneID == 6 || SceneID == 7)
        {
            HallView.Instance.StopMove();
            isRoomBack();
            select.transform.Find("TabBtn1").GetComponent<UISprite>().color = new Color(255, 255, 255, 0);
            select.transform.Find("TabBtn2").GetComponent<UISprite>().color = new Color(255, 255, 255, 0);
            for (int i = 1; i < 5; i++)
            {
                select.transform.GetChild(i).gameObject.SetActive(false);
            }
            select.transform.Find("renjiPlayChessChose").gameObject.SetActive(false);
            select.transform.Find("renjiInterface").gameObject.SetActive(false);
            select.transform.Find("renjiPlayChessChose").gameObject.SetActive(false);
            transform.Find("Main/room_truth/select_Sprite/Tip").active = false;
            transform.Find("Main/room_truth/room_Sprite/dwjjflower").active = true;
            wonderfulChess.SetActive(true);
            //挪动到偏下方看到中间版面
            wonderfulChess.transform.Find("jcdjList/jinqiduijuScroll/Grid").transform.localPosition = new Vector3(-7, 274, 0);
            // Reopens the list and sets SceneID to 6, so the recent tab stays the target of the
            // next return.
            myChessManualClick();
            transform.Find("Main/room_truth/select_Sprite/parting").active = false;
        }
        // SceneID 3 comes from jcdyClick and jcdyClickDelay: this shows the jcdj landing page
        // instead of the list and hides the dojo and rank items under select.
        if (SceneID == 3)
        {
            HallView.Instance.StopMove();
            isRoomBack();
            select.transform.Find("TabBtn1").GetComponent<UISprite>().color = new Color(255, 255, 255, 0);
            select.transform.Find("TabBtn2").GetComponent<UISprite>().color = new Color(255, 255, 255, 0);
            for (int i = 1; i < 5; i++)
            {
                select.transform.GetChild(i).gameObject.SetActive(false);
            }
            select.transform.Find("renjiPlayChessChose").gameObject.SetActive(false);
            select.transform.Find("renjiInterface").gameObject.SetActive(false);
            select.transform.Find("renjiPlayChessChose").gameObject.SetActive(false);
            transform.Find("Main/room_truth/select_Sprite/Tip").active = false;
            transform.Find("Main/room_truth/room_Sprite/dwjjflower").active = true;
            wonderfulChess.SetActive(true);
            //挪动到偏下方看到中间版面
            wonderfulChess.transform.Find("jcdjList/jinqiduijuScroll/Grid").transform.localPosition = new Vector3(-7, 274, 0);
            transform.Find("Main/room_truth/select_Sprite/parting").active = false;
            wonderfulChess.transform.Find("jcdj").gameObject.SetActive(true);
            wonderfulChess.transform.Find("jcdjList").gameObject.SetActive(false);
            transform.Find("Main/room_truth/room_Sprite/dwjjflower").active = true;
            transform.Find("Main/room_truth/select_Sprite/stdyBtn").gameObject.SetActive(false);
            transform.Find("Main/room_truth/select_Sprite/xxlxBtn").gameObject.SetActive(false);
            select.transform.Find("BgNew").gameObject.SetActive(false);
            select.transform.Find("LockSP").gameObject.SetActive(false);
            select.transform.Find("stdyBtn").gameObject.SetActive(false);
            select.transform.Find("xxlxBtn").gameObject.SetActive(false);
            select.transform.Find("Tip").gameObject.SetActive(false);
            select.transform.Find("playerFrame").gameObject.SetActive(false);
            select.transform.Find("duanwei_Info").gameObject.SetActive(false);
            select.transform.Find("split_Bg").gameObject.SetActive(false);



        }
        #endregion
        // SceneID 8 is left by broadcastDelay before the live list loads; coming back, it is
        // simply cleared.
        if (SceneID == 8)
        {
            SceneID = 0;

        }
        // All four animation panels start hidden; the playback methods show them again when a
        // board opens.
        m_Panel1.gameObject.SetActive(false);
        m_Panel2.gameObject.SetActive(false);
        m_Panel3.gameObject.SetActive(false);
        m_Panel4.gameObject.SetActive(false);
        // Needs wonderfulChess and the search button found earlier in Start, since it looks up the
        // scroll views under them.
        initChessBook();
        EventDelegate.Add(SelectHelp.GetComponent<UIButton>().onClick, SelectHelpTip);
        // isplay is static, so after a scene change it is already true and the final layout is
        // shown at once instead of waiting for the hidden timer.
        if (isplay)
        {
            transform.Find("Main/room").gameObject.active = false;
            transform.Find("Main/room_truth").gameObject.active = true;
            transform.Find("Main/juanzhou").gameObject.active = false;
            transform.Find("Main/juanzhou_truth").gameObject.active = true;
            diamond.transform.Find("spt_diamond").active = true;
            diamond.transform.Find("spt_diamond").GetComponent<UISprite>().color = new Color(1, 1, 1, 1);
        }
    }
    private void PartAndriodAndIos()
    {
    }
    /// <summary>
    /// Shows a fixed OK-only notice explaining the skill rating; no callback runs when it closes.
    /// </summary>
    private void SelectHelpTip()
    {
        var curSceneInfo = SceneManage.GetInstance().FindSceneInfoById(1369);
        MessageBox.ShowNotice(this.gameObject, "提示", "1、【棋力】初始值为1000，胜利将上升，失败则下降；\n2、休闲场将为您寻找【棋力】相近的对手", null, BaseBox.EnumBoxType.OK);
    }
    /// <summary>
    /// Message-box callback: on OK it stores the current time as the notice timestamp and, if the
    /// newcomer-tip setting is on, adds the newComerTip prefab under the first UIRoot found.
    /// </summary>
    bool Notice(BaseBox.EnumButtonClick result)
    {
        switch (result)
        {
            case BaseBox.EnumButtonClick.OK:
                {
                    setXml.SetNoticeTip(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), true);
                    if (setXml.m_bnewComerTip)
                    {
                        UIRoot root = (UIRoot)GameObject.FindObjectOfType(typeof(UIRoot));
                        GameObject prefab0 = (GameObject)Resources.Load(@"Prefabs/newComerTip");
                        GameObject game0 = NGUITools.AddChild(root.transform.gameObject, prefab0);
                    }
                }
                break;
        }

        return true;
    }
    /// <summary>
    /// Exit confirmation callback; only OK calls LoginView.Instance.Exit(), and any other button
    /// just closes the box.
    /// </summary>
    bool OnUserEixt(BaseBox.EnumButtonClick result)
    {
        switch (result)
        {
            case BaseBox.EnumButtonClick.OK:
                {
                    LoginView.Instance.Exit();
                }
                break;
        }

        return true;
    }
    /// <summary>
    /// Runs every frame: the Android back key, forced colours for the top buttons, the static-flag
    /// layout fixes and the AI board animation.
    /// </summary>
    void Update()
    {
        // The back key opens an OK/Cancel exit box, unless SettingView.Boxback says the settings
        // box is handling it.
        if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape) && !SettingView.Boxback)
        {
            BaseBox.onBoxResultDele itemResult = OnUserEixt;
            MessageBox.ShowBox(this.gameObject, "提示", "确定要退出游戏？", itemResult, BaseBox.EnumBoxType.OKCancel);
        }
        #region 点击设置按钮时间变淡
        // Each top-bar button that carries a TweenColor gets its target reset to white every
        // frame, so a fade started elsewhere always ends at full colour.
        if (money.transform.GetComponent<TweenColor>() != null)
        {
            money.transform.GetComponent<TweenColor>().to = new Color(255, 255, 255, 1);
        }
        if (diamond.transform.GetComponent<TweenColor>() != null)
        {
            diamond.transform.GetComponent<TweenColor>().to = new Color(255, 255, 255, 1);
        }
        if (setting.transform.GetComponent<TweenColor>() != null)
        {
            setting.transform.GetComponent<TweenColor>().to = new Color(255, 255, 255, 1);
        }
        if (shop.transform.GetComponent<TweenColor>() != null)
        {
            shop.transform.GetComponent<TweenColor>().to = new Color(255, 255, 255, 1);
        }
        if (Email.transform.GetComponent<TweenColor>() != null)
        {
            Email.transform.GetComponent<TweenColor>().to = new Color(255, 255, 255, 1);
        }
        if (Friend.transform.GetComponent<TweenColor>() != null)
        {
            Friend.transform.GetComponent<TweenColor>().to = new Color(255, 255, 255, 1);
        }
        if (FriendRoom.transform.GetComponent<TweenColor>() != null)
        {
            FriendRoom.transform.GetComponent<TweenColor>().to = new Color(255, 255, 255, 1);
        }
        if (Info.transform.GetComponent<TweenColor>() != null)
        {
            Info.transform.GetComponent<TweenColor>().to = new Color(255, 255, 255, 1);
        }
        if (acti.transform.GetComponent<TweenColor>() != null)
        {
            acti.transform.GetComponent<TweenColor>().to = new Color(255, 255, 255, 1);
        }
        if (Tribe.transform.GetComponent<TweenColor>() != null)
        {
            Tribe.transform.GetComponent<TweenColor>().to = new Color(255, 255, 255, 1);
        }
        if (Moments.transform.GetComponent<TweenColor>() != null)
        {
            Moments.transform.GetComponent<TweenColor>().to = new Color(255, 255, 255, 1);
        }
        if (ChangeGrade.transform.GetComponent<TweenColor>() != null)
        {
            ChangeGrade.transform.GetComponent<TweenColor>().to = new Color(255, 255, 255, 1);
        }
        if (marq.transform.GetComponentInChildren<TweenColor>() != null)
        {
            marq.transform.GetComponentInChildren<TweenColor>().to = new Color(255, 255, 255, 1);
        }
        #endregion
        // While isplay is set, the truth layouts and the diamond icon are forced on every frame,
        // which overrides any other code that hides them while the hall is open.
        if (isplay)
        {
            transform.Find("Main/room").gameObject.active = false;
            transform.Find("Main/room_truth").gameObject.active = true;
            transform.Find("Main/juanzhou").gameObject.active = false;
            transform.Find("Main/juanzhou_truth").gameObject.active = true;
            diamond.transform.Find("spt_diamond").active = true;
            diamond.transform.Find("spt_diamond").GetComponent<UISprite>().color = new Color(1, 1, 1, 1);
            if (marq.transform.GetComponentInChildren<UISprite>() != null)
            {
                marq.transform.GetComponentInChildren<UISprite>().color = new Color(255, 255, 255, 1);
            }
        }
        // While isalph is set, the fade tweens are destroyed again and the button sprites pushed
        // to full colour every frame, which keeps the buttons from fading out after the first 2 s.
        if (isalph)
        {
            #region  点击设置按钮时间变淡
            Destroy(money.transform.GetComponent<TweenAlpha>());
            Destroy(diamond.transform.GetComponent<TweenAlpha>());
            Destroy(setting.transform.GetComponent<TweenAlpha>());
            Destroy(Info.transform.parent.GetComponent<TweenAlpha>());
            Destroy(shop.transform.parent.GetComponent<TweenAlpha>());
            Destroy(acti.transform.parent.GetComponent<TweenAlpha>());
            Destroy(Email.transform.parent.GetComponent<TweenAlpha>());
            Destroy(Friend.transform.parent.GetComponent<TweenAlpha>());
            Destroy(FriendRoom.transform.parent.GetComponent<TweenAlpha>());
            Destroy(Tribe.transform.parent.GetComponent<TweenAlpha>());
            Destroy(Moments.transform.parent.GetComponent<TweenAlpha>());
            Destroy(ChangeGrade.transform.parent.GetComponent<TweenAlpha>());
            Destroy(lotu.GetComponent<TweenAlpha>());
            lotu.GetComponent<UITexture>().color = new Color(255, 255, 255, 1);
            money.transform.GetComponent<UISprite>().color = new Color(255, 255, 255, 1);
            diamond.transform.GetComponent<UISprite>().color = new Color(255, 255, 255, 1);
            setting.transform.GetComponent<UISprite>().color = new Color(255, 255, 255, 1);
            Info.transform.parent.GetComponent<UISprite>().color = new Color(255, 255, 255, 1);
            shop.transform.parent.GetComponent<UISprite>().color = new Color(255, 255, 255, 1);
            Email.transform.parent.GetComponent<UISprite>().color = new Color(255, 255, 255, 1);
            Friend.transform.parent.GetComponent<UISprite>().color = new Color(255, 255, 255, 1);
            FriendRoom.transform.parent.GetComponent<UISprite>().color = new Color(255, 255, 255, 1);
            Tribe.transform.parent.GetComponent<UISprite>().color = new Color(255, 255, 255, 1);
            Moments.transform.parent.GetComponent<UISprite>().color = new Color(255, 255, 255, 1);
            acti.transform.parent.GetComponent<UISprite>().color = new Color(255, 255, 255, 1);
            ChangeGrade.transform.parent.GetComponent<UISprite>().color = new Color(255, 255, 255, 1);
            diamond.transform.Find("spt_diamond").active = true;
            diamond.transform.Find("spt_diamond").GetComponent<UISprite>().color = new Color(1, 1, 1, 1);
            if (marq.transform.GetComponentInChildren<UISprite>() != null)
            {
                marq.transform.GetComponentInChildren<UISprite>().color = new Color(255, 255, 255, 1);
            }
            #endregion
        }
        // Only the AI board animation is advanced from Update; it does nothing unless
        // quickSlowClickRenji has set clickCount4 to 1 or 2.
        playAniForQuickSlowRenji();
    }

    /// <summary>
    /// 快慢棋界面帧动画初始化
    /// </summary>
    public void quickSlowAniInit()
    {
        // Resets every board to closed and idle, then loads 61 frames (00..60) into each array.
        // For example, i = 5 formats as "05", giving the name "ink_CT_TDR_000" + "05"; a frame
        // that Resources.Load cannot find leaves a null entry.
        quickSlowShow19 = false;
        quickSlowShow13 = false;
        quickSlowShow9 = false;
        quickSlowShowRenji = false;
        m_Panel1.gameObject.SetActive(false);
        m_Panel2.gameObject.SetActive(false);
        m_Panel3.gameObject.SetActive(false);
        m_Panel4.gameObject.SetActive(false);
        index1 = 0;
        index2 = 0;
        index3 = 0;
        index4 = 0;
        clickCount1 = 0;
        clickCount2 = 0;
        clickCount3 = 0;
        clickCount4 = 0;
        m_Sprites1 = new Texture2D[61];
        m_Sprites2 = new Texture2D[61];
        m_Sprites3 = new Texture2D[61];
        m_Sprites4 = new Texture2D[61];
        for (int i = 0; i < 61; i++)
        {
            string indexstr = string.Format("{0:D2}", i);
            m_Sprites1[i] = Resources.Load("ink_CT_TDR_000" + indexstr, typeof(Texture2D)) as Texture2D;
        }
        for (int i = 0; i < 61; i++)
        {
            string indexstr = string.Format("{0:D2}", i);
            m_Sprites2[i] = Resources.Load("ink_CT_TDR_000" + indexstr, typeof(Texture2D)) as Texture2D;
        }
        for (int i = 0; i < 61; i++)
        {
            string indexstr = string.Format("{0:D2}", i);
            m_Sprites3[i] = Resources.Load("ink_CT_TDR_000" + indexstr, typeof(Texture2D)) as Texture2D;
        }
        for (int i = 0; i < 61; i++)
        {
            string indexstr = string.Format("{0:D2}", i);
            m_Sprites4[i] = Resources.Load("ink_CT_TDR_000" + indexstr, typeof(Texture2D)) as Texture2D;
        }
        m_Sprites11 = new Texture2D[61];
        m_Sprites22 = new Texture2D[61];
        m_Sprites33 = new Texture2D[61];
        m_Sprites44 = new Texture2D[61];
        for (int i = 0; i < 61; i++)
        {
            string indexstr = string.Format("{0:D2}", i);
            m_Sprites11[i] = Resources.Load("ink_CT_TD_000" + indexstr, typeof(Texture2D)) as Texture2D;
        }
        for (int i = 0; i < 61; i++)
        {
            string indexstr = string.Format("{0:D2}", i);
            m_Sprites22[i] = Resources.Load("ink_CT_TD_000" + indexstr, typeof(Texture2D)) as Texture2D;
        }
        for (int i = 0; i < 61; i++)
        {
            string indexstr = string.Format("{0:D2}", i);
            m_Sprites33[i] = Resources.Load("ink_CT_TD_000" + indexstr, typeof(Texture2D)) as Texture2D;
        }
        for (int i = 0; i < 61; i++)
        {
            string indexstr = string.Format("{0:D2}", i);
            m_Sprites44[i] = Resources.Load("ink_CT_TD_000" + indexstr, typeof(Texture2D)) as Texture2D;
        }
    }

    /// <summary>
    /// 执行19路棋局快慢棋界面帧动画播放或复原
    /// </summary>
    private void playAniForQuickSlow19()
    {
        // Opening phase (shown flag set, count 1): the static board sprite is hidden and the frame
        // is elapsed × 60, capped at 60. After 0.25 s it shows frame 15, and after 1 s it reaches
        // 60, where the count drops to 0 and the last frame stays on screen.
        if (quickSlowShow19 && clickCount1 == 1)
        {
            this.transform.Find("Main/room_truth/select_Sprite/Sprite19").gameObject.SetActive(false);
            m_Panel1.active = true;
            index1 = (int)((Time.time - ClickTime) * framesPerSecond);
            index1 = index1 < m_Sprites11.Length ? index1 : (m_Sprites11.Length - 1);
            m_Panel1.clipTexture = m_Sprites11[index1];
            if (index1 >= m_Sprites11.Length - 1)
            {
                clickCount1 = 0;
                index1 = 0;
            }
        }
        // Closing phase (flag clear, count 2): the index is elapsed × 100 and the array is read
        // from its end. After 0.3 s the index is 30, frame 30 shows and the static sprite comes
        // back; after 0.6 s the index is 60, frame 0 shows and the panel is switched off.
        if (quickSlowShow19 == false && clickCount1 == 2)
        {
            index1 = (int)((Time.time - ClickTime) * (framesPerSecond + 40));
            index1 = index1 < m_Sprites1.Length ? index1 : (m_Sprites1.Length - 1);
            m_Panel1.clipTexture = m_Sprites1[m_Sprites1.Length - index1 - 1];
            // This hides the panel early only on a frame where the computed index is exactly 50;
            // otherwise the panel stays on until the index reaches 60.
            if (index1 == 50) { m_Panel1.gameObject.SetActive(false); }
            if (index1 >= m_Sprites1.Length - 1)
            {
                clickCount1 = 0;
                index1 = 0;
                m_Panel1.active = false;
            }
            if (index1 >= 30)
            {
                this.transform.Find("Main/room_truth/select_Sprite/Sprite19").gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// 执行13路棋局快慢棋界面帧动画播放或复原
    /// </summary>
    private void playAniForQuickSlow13()
    {
        // Same as the 19-line version, but the opening play-through ends when the index reaches 59
        // rather than the last frame, 60.
        if (quickSlowShow13 && clickCount2 == 1)
        {
            this.transform.Find("Main/room_truth/select_Sprite/Sprite13").gameObject.SetActive(false);
            m_Panel2.active = true;
            index2 = (int)((Time.time - ClickTime) * framesPerSecond);
            index2 = index2 < m_Sprites22.Length ? index2 : (m_Sprites22.Length - 1);
            m_Panel2.clipTexture = m_Sprites22[index2];
            if (index2 >= 59)
            {
                clickCount2 = 0;
                index2 = 0;
            }
        }
        if (quickSlowShow13 == false && clickCount2 == 2)
        {
            index2 = (int)((Time.time - ClickTime) * (framesPerSecond + 40));
            index2 = index2 < m_Sprites2.Length ? index2 : (m_Sprites2.Length - 1);
            m_Panel2.clipTexture = m_Sprites2[m_Sprites2.Length - index2 - 1];
            if (index2 == 50) { m_Panel2.gameObject.SetActive(false); }
            if (index2 >= m_Sprites2.Length - 1)
            {
                clickCount2 = 0;
                index2 = 0;
                m_Panel2.active = false;
            }
            if (index2 >= 30)
            {
                this.transform.Find("Main/room_truth/select_Sprite/Sprite13").gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// 执行9路棋局快慢棋界面帧动画播放或复原
    /// </summary>
    private void playAniForQuickSlow9()
    {
        // Same timing as the 19-line version, using m_Panel3, the 9-line frame arrays and the
        // Sprite9 board image.
        if (quickSlowShow9 && clickCount3 == 1)
        {
            this.transform.Find("Main/room_truth/select_Sprite/Sprite9").gameObject.SetActive(false);
            m_Panel3.active = true;
            index3 = (int)((Time.time - ClickTime) * framesPerSecond);
            index3 = index3 < m_Sprites33.Length ? index3 : (m_Sprites33.Length - 1);
            m_Panel3.clipTexture = m_Sprites33[index3];
            if (index3 >= m_Sprites33.Length - 1)
            {
                clickCount3 = 0;
                index3 = 0;

            }
        }
        if (quickSlowShow9 == false && clickCount3 == 2)
        {
            index3 = (int)((Time.time - ClickTime) * (framesPerSecond + 40));
            index3 = index3 < m_Sprites3.Length ? index3 : (m_Sprites3.Length - 1);
            m_Panel3.clipTexture = m_Sprites3[m_Sprites3.Length - index3 - 1];
            if (index3 == 50) { m_Panel3.gameObject.SetActive(false); }
            if (index3 >= m_Sprites3.Length - 1)
            {
                clickCount3 = 0;
                index3 = 0;
                m_Panel3.active = false;
            }
            if (index3 >= 30)
            {
                this.transform.Find("Main/room_truth/select_Sprite/Sprite9").gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// 执行人机对弈界面帧动画播放或复原
    /// </summary>
    private void playAniForQuickSlowRenji()
    {
        // AI board copy of the same two phases, driven by clickCount4 and m_Panel4; this is the
        // variant that Update calls every frame.
        if (quickSlowShowRenji && clickCount4 == 1)
        {
            this.transform.Find("Main/room_truth/select_Sprite/renji").gameObject.SetActive(false);
            m_Panel4.active = true;
            index4 = (int)((Time.time - ClickTime) * framesPerSecond);
            index4 = index4 < m_Sprites44.Length ? index4 : (m_Sprites44.Length - 1);
            m_Panel4.clipTexture = m_Sprites44[index4];
            if (index4 >= m_Sprites44.Length - 1)
            {
                clickCount4 = 0;
                index4 = 0;
            }
        }
        if (quickSlowShowRenji == false && clickCount4 == 2)
        {
            index4 = (int)((Time.time - ClickTime) * (framesPerSecond + 40));
            index4 = index4 < m_Sprites4.Length ? index4 : (m_Sprites4.Length - 1);
            m_Panel4.clipTexture = m_Sprites4[m_Sprites4.Length - index4 - 1];
            if (index4 == 50) { m_Panel4.gameObject.SetActive(false); }
            if (index4 >= m_Sprites4.Length - 1)
            {
                clickCount4 = 0;
                index4 = 0;
                m_Panel4.active = false;
            }
            if (index4 >= 30)
            {
                this.transform.Find("Main/room_truth/select_Sprite/renji").gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// 快慢棋播放CD结束、复原
    /// </summary>
    private void resetCD()
    {
        // Scheduled by quickSlowClickRenji 0.75 s after a tap, so the AI board toggle accepts a
        // new tap after that time.
        ClickCD = false;
    }

    /// <summary>
    /// 线下道场快慢棋节点点击监听
    /// </summary>
    public void quickSlowClick19()
    {
        // Room type 1 is set before entering, so HallView.OnEnterGames sees the dojo type together
        // with the board size; the 13 and 9 versions differ only in the size passed.
        SingletonBase<AppData>.instance.SetRoomType(1);
        HallView.Instance.OnEnterGames(19);
    }
    public void quickSlowClick13()
    {
        SingletonBase<AppData>.instance.SetRoomType(1);
        HallView.Instance.OnEnterGames(13);
    }
    public void quickSlowClick9()
    {
        SingletonBase<AppData>.instance.SetRoomType(1);
        HallView.Instance.OnEnterGames(9);
    }

    /// <summary>
    /// 段位竞技棋界面点击监听
    /// </summary>
    private void ClickDw9()
    {
        // The rank-arena buttons use room type 2 with the same board sizes; they are reachable
        // only while ShowDwLocks keeps the unlocked button active.
        SingletonBase<AppData>.instance.SetRoomType(2);
        HallView.Instance.OnEnterGames(9);
    }
    private void ClickDw13()
    {
        SingletonBase<AppData>.instance.SetRoomType(2);
        HallView.Instance.OnEnterGames(13);
    }
    private void ClickDw19()
    {
        SingletonBase<AppData>.instance.SetRoomType(2);
        HallView.Instance.OnEnterGames(19);
    }
    /// <summary>
    /// 段位竞技棋按钮：玩家段位在规则内显示Sp，否则显示LockSp
    /// </summary>
    void ShowDwLocks()
    {
        // The player's level unlocks a board when mingrade ≤ level ≤ maxgrade, both ends included.
        // Example: with 5 and 10 as limits, level 10 shows Dw and hides LockDw, and level 11 does
        // the reverse. Each lock button copies the opposite of its Dw button's activeSelf, so
        // exactly one of each pair shows.
        int level = SingletonBase<UserInfoData>.instance.self.level;
        grade9 = ShowTypeManager.GetInstance().FindGradeRuleBySize(9);
        grade13 = ShowTypeManager.GetInstance().FindGradeRuleBySize(13);
        grade19 = ShowTypeManager.GetInstance().FindGradeRuleBySize(19);
        Dw9.SetActive(level >= grade9.mingrade && level <= grade9.maxgrade);
        LockDw9.SetActive(!Dw9.activeSelf);
        Dw13.SetActive(level >= grade13.mingrade && level <= grade13.maxgrade);
        LockDw13.SetActive(!Dw13.activeSelf);
        Dw19.SetActive(level >= grade19.mingrade && level <= grade19.maxgrade);
        LockDw19.SetActive(!Dw19.activeSelf);
    }
    /// <summary>
    /// Matches the subscription made in Start, so the singleton's event does not keep calling into
    /// a destroyed hall.
    /// </summary>
    void OnDestroy()
    {
        SingletonBase<UserInfoData>.instance.OnSelfInfoUpdate -= ShowDwLocks;
    }
    /// <summary>
    /// Shows the tip with the grade range built from grade9's limits, then HideTip hides it 0.8 s
    /// later; each tap starts its own coroutine, so the first one to finish hides the tip.
    /// </summary>
    private void ClickLockDw9()
    {
        LockDw9Tip.SetActive(true);
        LockDw9Tip.GetComponentInChildren<UILabel>().text = UIHelper.GetGradeString(grade9.mingrade) + "-"
            + UIHelper.GetGradeString(grade9.maxgrade) + "玩家可以进入9路棋局";
        StartCoroutine(HideTip(LockDw9Tip));
    }
    private void ClickLockDw13()
    {
        LockDw13Tip.SetActive(true);
        LockDw13Tip.GetComponentInChildren<UILabel>().text = UIHelper.GetGradeString(grade13.mingrade) + "-"
            + UIHelper.GetGradeString(grade13.maxgrade) + "玩家可以进入13路棋局";
        StartCoroutine(HideTip(LockDw13Tip));
    }
    private void ClickLockDw19()
    {
        LockDw19Tip.SetActive(true);
        // The 19-line tip uses the rule's lower limit and a fixed upper text instead of
        // grade19.maxgrade.
        LockDw19Tip.GetComponentInChildren<UILabel>().text = UIHelper.GetGradeString(grade19.mingrade) + "-9段玩家可以进入19路棋局";
        StartCoroutine(HideTip(LockDw19Tip));
    }
    /// <summary>
    /// Shared hide step for the three lock tips: it waits 0.8 s of scaled game time, then
    /// deactivates the given object.
    /// </summary>
    IEnumerator HideTip(GameObject hideObj)
    {
        yield return new WaitForSeconds(0.8f);
        hideObj.SetActive(false);
    }

    /// <summary>
    /// Toggles the AI board between opening and closing. ClickCD blocks taps while it is set, but
    /// the resetCD Invoke at the end is scheduled on every call, blocked ones included, so the flag
    /// clears 0.75 s after the earliest pending reset.
    /// </summary>
    public void quickSlowClickRenji()
    {
        /* 快慢棋播放CD u3d7帧动画 */
        if (ClickCD == false)
        {
            ClickCD = true;
            // A true value starts the opening phase (count 1) and slides the three level buttons
            // forward; false starts the closing phase (count 2) and reverses every board's button
            // slide.
            quickSlowShowRenji = !quickSlowShowRenji;
            if (quickSlowShowRenji)
            {
                m_Panel4.gameObject.SetActive(true);
                this.transform.Find("Main/room_truth/select_Sprite/QuickAndSlowrenji/Bg/1/slowBtn").GetComponent<TweenPosition>().PlayForward();
                this.transform.Find("Main/room_truth/select_Sprite/QuickAndSlowrenji/Bg/2/quickBtn").GetComponent<TweenPosition>().PlayForward();
                this.transform.Find("Main/room_truth/select_Sprite/QuickAndSlowrenji/Bg/3/quickBtn").GetComponent<TweenPosition>().PlayForward();
                clickCount4 = 1;
            }
            else
            {
                clickCount4 = 2;
                quickSlowBtnAniReverse();
            }
            // Stamped after the phase is chosen; the playback methods subtract this to get elapsed
            // time, so a stale value would jump the animation forward.
            ClickTime = Time.time;
            #region 快速棋和慢速棋状态图恢复激活状态
            this.transform.Find("Main/room_truth/select_Sprite/Sprite19").gameObject.SetActive(true);
            this.transform.Find("Main/room_truth/select_Sprite/Sprite13").gameObject.SetActive(true);
            this.transform.Find("Main/room_truth/select_Sprite/Sprite9").gameObject.SetActive(true);
            #endregion
            /* 快慢棋帧动画复原判定，即快速或慢速再次点击按钮时标识重置 */
            if (quickSlowShow13)
            {
                quickSlowShow13 = false;
                clickCount2 = 2;
            }
            if (quickSlowShow19)
            {

                quickSlowShow19 = false;
                clickCount1 = 2;
            }
            if (quickSlowShow9)
            {

                quickSlowShow9 = false;
                clickCount3 = 2;
            }
        }
        Invoke("resetCD", 0.75f);
    }

    /// <summary>
    /// 快慢棋帧动画开始时，快速棋及慢速棋点击按钮滑动播放动画开始
    /// </summary>
    private void quickSlowBtnAniPlay(int index)
    {
        // Builds the path from the board size. Example: index 13 plays the slide on
        // "QuickAndSlow13/Bg/slowRule/slowBtn" and on the matching quickBtn.
        transform.Find("Main/room_truth/select_Sprite/QuickAndSlow" + index + "/Bg/slowRule/slowBtn").GetComponent<TweenPosition>().PlayForward();
        transform.Find("Main/room_truth/select_Sprite/QuickAndSlow" + index + "/Bg/quickRule/quickBtn").GetComponent<TweenPosition>().PlayForward();
    }

    /// <summary>
    /// 快慢棋帧动画结束时，快速棋及慢速棋点击按钮滑动动画反向播放复原
    /// </summary>
    private void quickSlowBtnAniReverse()
    {
        // Reverses the slow and fast button slides for all three board sizes and the three AI
        // level buttons, whichever of them were played forward.
        transform.Find("Main/room_truth/select_Sprite/QuickAndSlow13/Bg/slowRule/slowBtn").GetComponent<TweenPosition>().PlayReverse();
        transform.Find("Main/room_truth/select_Sprite/QuickAndSlow13/Bg/quickRule/quickBtn").GetComponent<TweenPosition>().PlayReverse();
        transform.Find("Main/room_truth/select_Sprite/QuickAndSlow9/Bg/slowRule/slowBtn").GetComponent<TweenPosition>().PlayReverse();
        transform.Find("Main/room_truth/select_Sprite/QuickAndSlow9/Bg/quickRule/quickBtn").GetComponent<TweenPosition>().PlayReverse();
        transform.Find("Main/room_truth/select_Sprite/QuickAndSlow19/Bg/slowRule/slowBtn").GetComponent<TweenPosition>().PlayReverse();
        transform.Find("Main/room_truth/select_Sprite/QuickAndSlow19/Bg/quickRule/quickBtn").GetComponent<TweenPosition>().PlayReverse();

        //人机
        transform.Find("Main/room_truth/select_Sprite/QuickAndSlowrenji/Bg/1/slowBtn").GetComponent<TweenPosition>().PlayReverse();
        transform.Find("Main/room_truth/select_Sprite/QuickAndSlowrenji/Bg/1/slowBtn").GetComponent<TweenPosition>().PlayReverse();
        transform.Find("Main/room_truth/select_Sprite/QuickAndSlowrenji/Bg/2/quickBtn").GetComponent<TweenPosition>().PlayReverse();
        transform.Find("Main/room_truth/select_Sprite/QuickAndSlowrenji/Bg/2/quickBtn").GetComponent<TweenPosition>().PlayReverse();
        transform.Find("Main/room_truth/select_Sprite/QuickAndSlowrenji/Bg/3/quickBtn").GetComponent<TweenPosition>().PlayReverse();
        transform.Find("Main/room_truth/select_Sprite/QuickAndSlowrenji/Bg/3/quickBtn").GetComponent<TweenPosition>().PlayReverse();
    }
    #region 左边界面逻辑添加
    /// <summary>
    /// 金币钻石交叉淡入
    /// </summary>
    void crossfade()
    {
        // Invoked 2 s after Awake; see Update for what the flag triggers every frame.
        isalph = true;
    }
    /// <summary>
    /// Invoked 1.5 s after Start; once set, the flag stays true for later hall loads because it is
    /// static.
    /// </summary>
    void hidden()
    {
        isplay = true;
    }
    /// <summary>
    /// Builds the web view only on first use and subscribes its five callbacks once; later taps
    /// reuse the same component and just load the freshly built URL.
    /// </summary>
    void ActiClick(GameObject button)
    {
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
        // The address is the AppData activity base plus the query built by
        // CGIMaker.ActivityCgiMake(), so both must be ready before the tap.
        string url = SingletonBase<AppData>.instance.ActivityCenterUrl + CGIMaker.ActivityCgiMake();
        _webView.url = url;
        _webView.Load();
        _webView.Show();
        if (HallView.Instance != null)
        {
            // If the HallView pull-down is open, it is folded first; the same step runs before the
            // other overlays in this file.
            if (HallView.Instance.isPull == true) { HallView.Instance.OnClickUpArrow(); }  //活动中心只在主页显示需求添加 
        }
        
    }
    /// <summary>
    /// Only failures are acted on: the error is logged and an OK box asks the player to try again
    /// later.
    /// </summary>
    private void OnLoadComplete(UniWebView webView, bool success, string errorMessage)
    {
        if (success)
        {
        }
        else
        {
            Log.Info("uniwebview：" + errorMessage);
            MessageBox.ShowBox(this.gameObject, "提示", "加载失败，请稍后再试", null, BaseBox.EnumBoxType.OK);
        }
    }
    /// <summary>
    /// The page closes itself by sending a message whose path is "close": the view is hidden, its
    /// component destroyed, cache cleared and callbacks removed, and the field is cleared so
    /// ActiClick will build a new one.
    /// </summary>
    private void OnReceivedMessage(UniWebView webView, UniWebViewMessage message)
    {
        if (string.Equals(message.path, "close"))
        {
            webView.Hide();
            Destroy(webView);//销毁活动界面
            webView.CleanCache();
            webView.OnReceivedMessage -= OnReceivedMessage;
            webView.OnLoadComplete -= OnLoadComplete;
            webView.OnWebViewShouldClose -= OnWebViewShouldClose;
            webView.OnEvalJavaScriptFinished -= OnEvalJavaScriptFinished;
            webView.InsetsForScreenOreitation -= InsetsForScreenOreitation;
            _webView = null;
        }

    }
    /// <summary>
    /// Lets only the current view close, clearing the field first; any other view is told not to
    /// close.
    /// </summary>
    private bool OnWebViewShouldClose(UniWebView webView)
    {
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
    /// <summary>
    /// Zero insets on every side, so the page covers the whole screen in any orientation.
    /// </summary>
    private UniWebViewEdgeInsets InsetsForScreenOreitation(UniWebView webView, UniWebViewOrientation orientation)
    {
        return new UniWebViewEdgeInsets(0, 0, 0, 0);
    }
    /// <summary>
    /// 钻石按钮点击去钻石商城
    /// </summary>
    void DiamondClick()
    {
        // Shows the waiting ring, marks isplay so the hall comes back in its final layout, then
        // opens the shop with code 1 on iPhone or code 4 on Android and the Windows editor; other
        // platforms get the ring but no shop load.
        MessageBox.ShowRing(this.gameObject, "TimerMum", 10, BaseBox.EnumBoxType.Ring);
        isplay = true;
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            LoadShopCommand.Load(1);
        }
        else if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.WindowsEditor)
        {
            LoadShopCommand.Load(4);
        }
    }
    /// <summary>
    /// 金币按钮点击去金币商城
    /// </summary>
    public void MoneyClick()
    {
        // Same flow as DiamondClick with shop code 2 on every platform.
        MessageBox.ShowRing(this.gameObject, "TimerMum", 10, BaseBox.EnumBoxType.Ring);
        isplay = true;
        LoadShopCommand.Load(2);
    }
    /// <summary>
    /// 邮箱按钮点击去邮箱
    /// 有未读邮件的时候启动红点
    /// </summary>
    void EmailClick(GameObject button)
    {
        // Sets the statics before leaving: option 3, SceneID 5, isplay and isalph. None of Start's
        // SceneID branches match 5, so the hall comes back in its default layout.
        MessageBox.ShowRing(this.gameObject, "TimerMum", 10, BaseBox.EnumBoxType.Ring);
        isplay = true;
        option = 3;
        SceneID = 5;
        isalph = true;
        Application.LoadLevel("MailScence");
    }
    /// <summary>
    /// 好友按钮点击去好友
    /// </summary>
    void FriendClick(GameObject button)
    {
        // Loads the friend scene directly, without the ring and without touching any static state.
        Application.LoadLevel("FriendScene");
        
    }
    /// <summary>
    /// 交友圈按钮点击
    /// </summary>
    void TribeClick(GameObject button)
    {
        // Sets isplay and isalph and clears SceneID, so the hall comes back in its plain layout;
        // the page is opened through the common service returned by GetService(8), which the next
        // line casts.
        isplay = true;
        SceneID = 0;
        isalph = true;
        string url = string.Empty;
        Apollo.IApolloCommonService gameService = Apollo.IApollo.Instance.GetService(8) as Apollo.IApolloCommonService;
        url = "http://xiaoqu.qq.com/cgi-bin/bar/qqgame/handle_ticket?redirect_url=http%3A%2F%2Fxiaoqu.qq.com%2Fmobile%2Fbarindex.html%3F%26_bid%3D%26_wv%3D1027%26from%3Dgameblog_txwq%23bid%3D286631&sourcetype=1";
        gameService.OpenUrl(url);
        if (HallView.Instance != null)
        {
            if (HallView.Instance.isPull == true) { HallView.Instance.OnClickUpArrow(); }  //活动中心只在主页显示需求添加 
        }
    }
    /// <summary>
    /// 朋友圈点击
    /// </summary>
    /// <param name="button"></param>
    void GameCenterClick(GameObject button)
    {
        // Fills the page address with GameDefine.WXAppId, logs it and opens it in portrait through
        // the same common service.
        Apollo.IApolloCommonService gameService = Apollo.IApollo.Instance.GetService(8) as Apollo.IApolloCommonService;
        string url = string.Format("http://game.weixin.qq.com/cgi-bin/h5/static/circle/index.html?jsapi=1&appid={0}&auth_type=2&ssid=12",GameDefine.WXAppId);
        Log.Info(url);
        gameService.OpenUrl(url, Apollo.APOLLO_SCREENDIR.APO_SCREENDIR_PORTRAIT);
        if (HallView.Instance != null)
        {
            if (HallView.Instance.isPull == true) { HallView.Instance.OnClickUpArrow(); }  //活动中心只在主页显示需求添加 
        }
    }
    /// <summary>
    /// 调整段位按钮点击
    /// </summary>
    /// <param name="button"></param>
    void ChangeGradeClick(GameObject button)
    {
        // Adds the SelectGrade prefab under the first UIRoot found, at a fixed local position;
        // xxdyClick and stdyClick add the same prefab at the same spot when nSelected is 0.
        if (HallView.Instance != null)
        {
            if (HallView.Instance.isPull == true) { HallView.Instance.OnClickUpArrow(); }  //活动中心只在主页显示需求添加 
        }
        UIRoot root = (UIRoot)GameObject.FindObjectOfType(typeof(UIRoot));
        GameObject prefab = (GameObject)Resources.Load(@"Prefabs/SelectGrade");
        GameObject game = NGUITools.AddChild(root.transform.gameObject, prefab);
        game.transform.localPosition = new Vector3(-285.24f, 416.47f, 0f);
    }
    /// <summary>
    /// 商城按钮点击
    /// </summary>
    void ShopClick()
    {
        // Folds the pull-down, opens shop code 3 and dispatches GetBeanAndDiamond on the TSDK
        // dispatcher.
        MessageBox.ShowRing(this.gameObject, "TimerMum", 10, BaseBox.EnumBoxType.Ring);
        isplay = true;

        if (HallView.Instance != null)
        {
            if (HallView.Instance.isPull == true) { HallView.Instance.OnClickUpArrow(); }
        }
        LoadShopCommand.Load(3);
        ((strange.extensions.dispatcher.api.IDispatcher)TSDKService.dispatcher).Dispatch(TSDKMessageEvnet.GetBeanAndDiamond);

    }
    /// <summary>
    /// 好友房按钮点击
    /// </summary>
    /// <param name="button"></param>
    private void FriendRoomClick(GameObject button)
    {
        // Room type 6 and the CombatGains list type are stored before loading the friend-room list
        // scene, so that scene is set up before it starts.
        SingletonBase<AppData>.instance.SetRoomType(6);
        SingletonBase<AppData>.instance.SetFriendRoomListType(FriendRoomListType.CombatGains);
        Application.LoadLevel("FriendRoomListScene");
    }
    #region 段位解锁等级监听
    /// <summary>
    /// On even frame counts every FixedUpdate step sets the room clip offset to x +2, and
    /// LateUpdate then sets it to -2 before rendering; on odd frames neither changes it.
    /// </summary>
    void FixedUpdate()
    {
        if (Time.frameCount % 2 == 0) roomPanel.clipOffset = new Vector2(2, 0);
    }

    void LateUpdate()
    {
        if (Time.frameCount % 2 == 0) roomPanel.clipOffset = new Vector2(-2, 0);
    }
    /// <summary>
    /// Invoked 0.8 s after a guarded tap and clears cd; a tap made before then only ends up doing
    /// the spinner-free parts of its handler.
    /// </summary>
    void ResetCD()
    {
        cd = false;
    }
    #endregion
    #endregion
    
    #region 左边界面逻辑添加
    /// <summary>
    /// 线下道场点击事件
    /// </summary>

    public void xxdyClick()
    {
        // With nSelected 0 the player first gets the grade selector; otherwise the chess-book
        // panel is hidden and Mask.bo is switched on. In both cases the game-room type goes back
        // to Common.
        HallView.Instance.StopMove();
        isxxdy = true;
        if (PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).nSelected == 0)
        {
            UIRoot root = (UIRoot)GameObject.FindObjectOfType(typeof(UIRoot));
            GameObject prefab = (GameObject)Resources.Load(@"Prefabs/SelectGrade");
            GameObject game = NGUITools.AddChild(root.transform.gameObject, prefab);
            game.transform.localPosition = new Vector3(-285.24f, 416.47f, 0f);
        }
        else
        {
            wonderfulChess.SetActive(false);
            if (Mask.bo == false)
            {
                Mask.bo = true;
            }
        }
        /* 进入聊天有聊天--设置当前为休闲场 */
        GameView.CurrentGameType = GameView.GameRoomType.Common;
    }
    /// <summary>
    /// 判断是否为新手的线下道场点击事件
    /// </summary>
    public void xxdyNewPerson()
    {
    }
    /// <summary>
    /// 新手线下道场点击事件定时器
    /// </summary>
    void xxdyNewPersonDelay()
    {
        // Slides select in and room out, hides the top-bar buttons but keeps the lottery button
        // and help visible, sets m_GameType 1 and then opens the player tab through
        // wanjiaPlayChess.
        select.GetComponent<TweenPosition>().from = new Vector3(630.1f, 37f, 0);
        select.GetComponent<TweenPosition>().to = new Vector3(-14.7f, 37f, 0);
        select.GetComponent<TweenPosition>().ResetToBeginning();
        select.GetComponent<TweenPosition>().Play();
        room.GetComponent<TweenPosition>().from = new Vector3(-15f, 37f, 0);
        room.GetComponent<TweenPosition>().to = new Vector3(-660.4f, 37f, 0);
        room.GetComponent<TweenPosition>().ResetToBeginning();
        room.GetComponent<TweenPosition>().Play();
        Back_Btn.active = true;
        Info.SetActive(false);
        shop.SetActive(false);
        Email.SetActive(false);
        Friend.SetActive(false);
        FriendRoom.SetActive(false);
        Tribe.SetActive(false);
        Moments.SetActive(false);
        ChangeGrade.SetActive(false);
        acti.SetActive(false);
        lotu.SetActive(true);
        SelectHelp.SetActive(true);
        
        HallView.Instance.StopMove();
        quan.transform.Rotate(new Vector3(0f, 0f, 0f));
        SingletonBase<AppData>.instance.m_GameType = 1;

        #region 新手引导隐藏界面上不必要的显示
        this.transform.Find("Main/room_truth/select_Sprite/parting").gameObject.SetActive(true);
        this.transform.Find("Main/room_truth/room_Sprite/dwjjflower").active = true;
        select.transform.Find("Tip").gameObject.SetActive(false);
        select.transform.Find("playerFrame").gameObject.SetActive(false);
        select.transform.Find("duanwei_Info").gameObject.SetActive(false);
        select.transform.Find("split_Bg").gameObject.SetActive(false);
        this.transform.Find("Main/room_truth/select_Sprite/duanwei_Info/Rule").gameObject.SetActive(true);
        for (int i = 1; i < 5; i++)
        {
            select.transform.GetChild(i).gameObject.SetActive(true);
        }
        select.transform.Find("renjiPlayChessChose").gameObject.SetActive(false);
        select.transform.Find("renjiInterface").gameObject.SetActive(false);
        #endregion

        wanjiaPlayChess();
    }

    /// <summary>
    /// 单机对弈点击事件
    /// </summary>
    public void stdyClick()
    {
        // SceneID 2 and room type 2 are set first, so when the hall reloads later Start takes the
        // rank-arena return branch.
        SceneID = 2;
        SingletonBase<AppData>.instance.SetRoomType(2);
        if (PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).nSelected == 0)
        {
            UIRoot root = (UIRoot)GameObject.FindObjectOfType(typeof(UIRoot));
            GameObject prefab = (GameObject)Resources.Load(@"Prefabs/SelectGrade");
            GameObject game = NGUITools.AddChild(root.transform.gameObject, prefab);
            game.transform.localPosition = new Vector3(-285.24f, 416.47f, 0f);
        }
        else
        {
            // Both tweens end before the scene loads: quan turns from 0 to 179 degrees in 0.25 s
            // and zi grows from 1 to 1.8 in 0.3 s, then stdyClickDelay loads at 0.32 s.
            if (cd == false)
            {
                Invoke("stdyClickDelay", 0.32f);
                Invoke("ResetCD", 0.8f);
                quan.GetComponent<TweenRotation>().from.z = 0;
                quan.GetComponent<TweenRotation>().to.z = 179;
                quan.GetComponent<TweenRotation>().duration = 0.25f;
                quan.GetComponent<TweenRotation>().ResetToBeginning();
                quan.GetComponent<TweenRotation>().Play(true);
                zi.GetComponent<TweenScale>().from.x = 1;
                zi.GetComponent<TweenScale>().to.x = 1.8f;
                zi.GetComponent<TweenScale>().from.y = 1;
                zi.GetComponent<TweenScale>().to.y = 1.8f;
                zi.GetComponent<TweenScale>().duration = 0.3f;
                zi.GetComponent<TweenScale>().ResetToBeginning();
                zi.GetComponent<TweenScale>().Play(true);
                zi.GetComponent<TweenAlpha>().ResetToBeginning();
                zi.GetComponent<TweenAlpha>().Play();
                cd = true;

                wonderfulChess.SetActive(false);
                // The avatar mask is turned on before the scene change, while the player frame is
                // being readied.
                this.transform.Find("Main/room_truth/select_Sprite/playerFrame/playerPicMask").active = true;
            }
            /* 遮罩判断标识 */
            if (Mask.bo == false)
            {
                Mask.bo = true;
            }
        }
    }

    /// <summary>
    /// 单机对弈按钮点击事件
    /// </summary>
    public void stdyBtnClick()
    {
        // Layout-only variant with no animation or scene load: SceneID 2, Common room type, room
        // type 2, then the help, divider and AI chooser panels are hidden.
        SceneID = 2;
        GameView.CurrentGameType = GameView.GameRoomType.Common;
        SingletonBase<AppData>.instance.SetRoomType(2);
        HallView.Instance.StopMove();
        SelectHelp.active = false;
        this.transform.Find("Main/room_truth/select_Sprite/parting").gameObject.SetActive(false);
        select.transform.Find("renjiPlayChessChose").gameObject.SetActive(false);
        select.transform.Find("renjiInterface").gameObject.SetActive(false);
        PlayerDataMgr playerDataInstance = PlayerDataMgr.GetInstance();
    }
    /// <summary>
    /// 人机点击事件
    /// </summary>
    private void personinfo()
    {
    }
    /// <summary>
    /// 经策典集点击事件
    /// </summary>
    public void jcdyClick()
    {
        // SceneID 3 is set before the 0.32 s delay, so jcdyClickDelay and any later hall load both
        // see the landing-page state; quan3 and zi3 play the same turn and grow as in stdyClick.
        SceneID = 3;
        HallView.Instance.StopMove();
        if (cd == false)
        {
            Invoke("jcdyClickDelay", 0.32f);
            Invoke("ResetCD", 0.8f);
            quan3.GetComponent<TweenRotation>().from.z = 0;
            quan3.GetComponent<TweenRotation>().to.z = 179;
            quan3.GetComponent<TweenRotation>().duration = 0.25f;
            quan3.GetComponent<TweenRotation>().ResetToBeginning();
            quan3.GetComponent<TweenRotation>().Play(true);
            zi3.GetComponent<TweenScale>().from.x = 1;
            zi3.GetComponent<TweenScale>().to.x = 1.8f;
            zi3.GetComponent<TweenScale>().from.y = 1;
            zi3.GetComponent<TweenScale>().to.y = 1.8f;
            zi3.GetComponent<TweenScale>().duration = 0.3f;
            zi3.GetComponent<TweenScale>().ResetToBeginning();
            zi3.GetComponent<TweenScale>().Play(true);
            zi3.GetComponent<TweenAlpha>().ResetToBeginning();
            zi3.GetComponent<TweenAlpha>().Play();
            cd = true;
        }
    }

    /// <summary>
    /// 围棋学苑点击事件
    /// </summary>
    public void wqxyClick()
    {
        // Shows only a 1.5 s tip; wqxyClickDelay, which would load StudySchool, is not called from
        // here.
        MessageBox.ShowBoxCopy(this.gameObject, "即将开启，敬请期待", BaseBox.EnumBoxType.Tip, 0, false, 1.5f);
    }
    /// <summary>
    /// 点击返回大厅
    /// </summary>
    void isRoomBack()
    {
        // Snaps select and room straight to the end positions of the slide-in without a tween,
        // hides the top-bar and rank items, clears GameView.isRoomeBack and leaves m_GameType at
        // 1.
        Back_Btn.active = true;
        Back_Btn.GetComponent<UISprite>().color = new Color(255, 255, 255, 1);
        select.transform.localPosition = new Vector3(-14.7f, 37f, 0f);
        room.transform.localPosition = new Vector3(-660.4f, 37f, 0f);
        HallView.Instance.StopMove();
        rankPanel.SetActive(false);
        Info.SetActive(false);
        shop.SetActive(false);
        Email.SetActive(false);
        Friend.SetActive(false);
        FriendRoom.SetActive(false);
        Tribe.SetActive(false);
        Moments.SetActive(false);
        ChangeGrade.SetActive(false);
        acti.SetActive(false);
        lotu.SetActive(false);
        quan.transform.Rotate(new Vector3(0f, 0f, 0f));
        GameView.isRoomeBack = false;
        SingletonBase<AppData>.instance.m_GameType = 1;
        if (SingletonBase<AppData>.instance.m_GameType != 2)
        {
            SingletonBase<AppData>.instance.m_GameType = 1;
        }
        else
        {
            SingletonBase<AppData>.instance.m_GameType = 2;
        }
        this.transform.Find("Main/room_truth/room_Sprite/dwjjflower").active = true;
    }
    #region 定时器
    /// <summary>
    /// Timer step for the dojo: SceneID 1, top bar hidden with help shown, the AI animation flag
    /// cleared, children 1 to 4 of select shown, then the player tab is selected.
    /// </summary>
    void xxdyClickDelay()
    {
        SceneID = 1;
        Back_Btn.active = true;
        Info.SetActive(false);
        shop.SetActive(false);
        Email.SetActive(false);
        Friend.SetActive(false);
        FriendRoom.SetActive(false);
        Tribe.SetActive(false);
        Moments.SetActive(false);
        ChangeGrade.SetActive(false);
        acti.SetActive(false);
        lotu.SetActive(false);
        SelectHelp.SetActive(true);
        quan.transform.Rotate(new Vector3(0f, 0f, 0f));
        HallView.Instance.StopMove();
        SingletonBase<AppData>.instance.m_GameType = 1;
        quickSlowShowRenji = false;
        this.transform.Find("Main/room_truth/select_Sprite/parting").gameObject.SetActive(true);
        this.transform.Find("Main/room_truth/room_Sprite/dwjjflower").active = true;
        for (int i = 1; i < 5; i++)
        {
            select.transform.GetChild(i).gameObject.SetActive(true);
        }
        select.transform.Find("renjiPlayChessChose").gameObject.SetActive(false);
        select.transform.Find("renjiInterface").gameObject.SetActive(false);
        wanjiaPlayChess();
    }
    /// <summary>
    /// Timer step for the friend room: m_GameType 5, the dojo and rank items under select hidden,
    /// then the friend-room list scene is loaded.
    /// </summary>
    void hytwClickDelay()
    {
        Back_Btn.active = true;
        Info.SetActive(false);
        shop.SetActive(false);
        Email.SetActive(false);
        Friend.SetActive(false);
        FriendRoom.SetActive(false);
        Tribe.SetActive(false);
        Moments.SetActive(false);
        ChangeGrade.SetActive(false);
        acti.SetActive(false);
        lotu.SetActive(false);
        SelectHelp.SetActive(true);
        quan.transform.Rotate(new Vector3(0f, 0f, 0f));
        HallView.Instance.StopMove();
        SingletonBase<AppData>.instance.m_GameType = 5;
        quickSlowShowRenji = false;
        this.transform.Find("Main/room_truth/select_Sprite/parting").gameObject.SetActive(false);
        this.transform.Find("Main/room_truth/room_Sprite/dwjjflower").active = false;
        select.transform.Find("Tip").gameObject.SetActive(false);
        select.transform.Find("playerFrame").gameObject.SetActive(false);
        select.transform.Find("duanwei_Info").gameObject.SetActive(false);
        select.transform.Find("split_Bg").gameObject.SetActive(false);
        select.transform.Find("BgNew").gameObject.SetActive(false);
        select.transform.Find("LockSP").gameObject.SetActive(false);
        select.transform.Find("renjiPlayChessChose").gameObject.SetActive(false);
        select.transform.Find("renjiInterface").gameObject.SetActive(false);
        Application.LoadLevel("FriendRoomListScene");
    }
    void delayEffect()
    {
        select.transform.Find("renjiPlayChessChose").gameObject.SetActive(true);
    }
    /// <summary>
    /// 玩家对弈界面启动函数
    /// </summary>
    void wanjiaPlayChess()
    {
        // gametype 1 marks the player tab. Tab 1's label is first sized 148×54 and later 146×40,
        // so the second size is the one that remains; children 1 to 4 of select are shown and the
        // AI panels hidden.
        gametype = 1;

        GameObject one = select.transform.Find("TabBtn1").gameObject;
        GameObject two = select.transform.Find("TabBtn2").gameObject;
        one.transform.GetChild(0).GetComponent<UISprite>().spriteName = "xxdy玩家对弈点击";
        one.transform.GetChild(0).GetComponent<UIButton>().normalSprite = "xxdy玩家对弈点击";
        two.transform.GetChild(0).GetComponent<UISprite>().spriteName = "xxdy人机对弈常态";
        two.transform.GetChild(0).GetComponent<UIButton>().normalSprite = "xxdy人机对弈常态";
        one.transform.GetChild(0).GetComponent<UISprite>().width = 148;
        one.transform.GetChild(0).GetComponent<UISprite>().height = 54;
        two.transform.GetChild(0).GetComponent<UISprite>().width = 130;
        two.transform.GetChild(0).GetComponent<UISprite>().height = 28;
        two.GetComponent<UISprite>().spriteName = "changtai";
        one.GetComponent<UISprite>().spriteName = "dianji";
        one.transform.localPosition = new Vector3(-181, 422.8f, 0);
        one.transform.GetChild(0).transform.localPosition = Vector3.zero;
        two.transform.GetChild(0).transform.localPosition = new Vector3(0, -3, 0);
        one.transform.GetChild(0).GetComponent<UISprite>().width = 146;
        one.transform.GetChild(0).GetComponent<UISprite>().height = 40;
        for (int i = 1; i < 5; i++)
        {
            select.transform.GetChild(i).gameObject.SetActive(true);
        }
        select.transform.Find("renjiPlayChessChose").gameObject.SetActive(false);
        select.transform.Find("renjiInterface").gameObject.SetActive(false);
    }
    /// <summary>
    /// 人机对弈界面启动函数
    /// </summary>
    void renjiPlayChess()
    {
        // gametype 2 marks the AI tab. The minus sign is greyed if no handicap is chosen, the tab
        // sprites swap roles with wanjiaPlayChess, and the level chooser replaces children 1 to 4.
        gametype = 2;
        if(RuleCount==0)
        {
            select.transform.Find("renjiInterface/rule/rangzi/-").GetComponent<UISprite>().spriteName = "xxdy灰态减号";
        }
        GameObject one = select.transform.Find("TabBtn1").gameObject;
        GameObject two = select.transform.Find("TabBtn2").gameObject;
        one.transform.GetChild(0).GetComponent<UISprite>().spriteName = "xxdy玩家对弈_1";
        two.transform.GetChild(0).GetComponent<UISprite>().spriteName = "xxdyDJ人机对弈";
        one.transform.GetChild(0).GetComponent<UIButton>().normalSprite = "xxdy玩家对弈_1";
        two.transform.GetChild(0).GetComponent<UIButton>().normalSprite = "xxdyDJ人机对弈";
        two.transform.GetChild(0).GetComponent<UISprite>().width = 148;
        two.transform.GetChild(0).GetComponent<UISprite>().height = 54;
        one.transform.GetChild(0).GetComponent<UISprite>().width = 172;
        one.transform.GetChild(0).GetComponent<UISprite>().height = 54;
        one.GetComponent<UISprite>().spriteName = "changtai";
        two.GetComponent<UISprite>().spriteName = "dianji";
        one.transform.GetChild(0).transform.localPosition = new Vector3(0, -4, 0);
        two.transform.GetChild(0).transform.localPosition = new Vector3(0, 0, 0);
        one.transform.GetChild(0).GetComponent<UISprite>().width = 132;
        one.transform.GetChild(0).GetComponent<UISprite>().height = 28;
        two.transform.GetChild(0).GetComponent<UISprite>().width = 146;
        two.transform.GetChild(0).GetComponent<UISprite>().height = 40;
        for (int i = 1; i < 5; i++)
        {
            select.transform.GetChild(i).gameObject.SetActive(false);
        }
        select.transform.Find("renjiPlayChessChose").gameObject.SetActive(true);
        select.transform.Find("renjiInterface").gameObject.SetActive(false);
    }
    /// <summary>
    /// 人机对弈界面  走线名按键回调
    /// </summary>
    /// <param name="button"></param>
    void renjiPlayChessChose(GameObject button)
    {
        // gametype 3 marks that a level was picked. The name mapping is "1"→0, "2"→2 and "3"→4;
        // any other name keeps the previous AILevel. The rangzi map is rebuilt on every call, then
        // HallView.AiInit gets the level.
        gametype = 3;

        select.transform.Find("TabBtn1").gameObject.SetActive(false);
        select.transform.Find("TabBtn2").gameObject.SetActive(false);
        // The interface background sprite takes the clicked button's name, so sprite assets must
        // exist under the names "1", "2" and "3".
        select.transform.Find("renjiInterface").GetComponent<UISprite>().spriteName = button.name;
        if (button.name == "1")
        {
            AILevel = 0;
        }
        else if (button.name == "2")
        {
            AILevel = 2;
        }
        else if (button.name == "3")
        {
            AILevel = 4;
        }
        select.transform.Find("TabBtn1").gameObject.SetActive(true);
        select.transform.Find("TabBtn2").gameObject.SetActive(true);
        rangziRules = new Dictionary<int, string>();
        rangziRules.Add(0, "xxdy猜先");
        rangziRules.Add(1, "xxdy让先");
        rangziRules.Add(2, "xxdy让2子");
        rangziRules.Add(3, "xxdy让3子");
        rangziRules.Add(4, "xxdy让4子");
        rangziRules.Add(5, "xxdy让5子");
        rangziRules.Add(6, "xxdy让6子");
        rangziRules.Add(7, "xxdy让7子");
        rangziRules.Add(8, "xxdy让8子");
        rangziRules.Add(9, "xxdy让9子");
        HallView.Instance.AiInit(AILevel);
    }
    /// <summary>
    /// Highlights the clicked colour option with its DJ sprite, larger size and active child 0, and
    /// sets the others to CT. zhiziWay becomes 2 for bai, 1 for hei and 0 for caixian; any other
    /// name changes nothing.
    /// </summary>
    void zhiziChose(GameObject button)
    {
        if (button.name == "bai")
        {
            select.transform.Find("renjiInterface/Chose/Content/bai").GetComponent<UISprite>().spriteName = "xxdyDJ我方执白";
            select.transform.Find("renjiInterface/Chose/Content/bai").GetComponent<UIButton>().normalSprite = "xxdyDJ我方执白";
            select.transform.Find("renjiInterface/Chose/Content/hei").GetComponent<UISprite>().spriteName = "xxdyCT我方执黑";
            select.transform.Find("renjiInterface/Chose/Content/hei").GetComponent<UIButton>().normalSprite = "xxdyCT我方执黑";
            select.transform.Find("renjiInterface/Chose/Content/caixian").GetComponent<UISprite>().spriteName = "xxdyCT自动猜先";
            select.transform.Find("renjiInterface/Chose/Content/caixian").GetComponent<UIButton>().normalSprite = "xxdyCT自动猜先";
            select.transform.Find("renjiInterface/Chose/Content/bai").GetComponent<UISprite>().width = 126;
            select.transform.Find("renjiInterface/Chose/Content/bai").GetComponent<UISprite>().height = 36;
            select.transform.Find("renjiInterface/Chose/Content/hei").GetComponent<UISprite>().width = 116;
            select.transform.Find("renjiInterface/Chose/Content/hei").GetComponent<UISprite>().height = 24;
            select.transform.Find("renjiInterface/Chose/Content/caixian").GetComponent<UISprite>().width = 112;
            select.transform.Find("renjiInterface/Chose/Content/caixian").GetComponent<UISprite>().height = 24;

            select.transform.Find("renjiInterface/Chose/Content/bai").GetChild(0).active = true;
            select.transform.Find("renjiInterface/Chose/Content/hei").GetChild(0).active = false;
            select.transform.Find("renjiInterface/Chose/Content/caixian").GetChild(0).active = false;

            zhiziWay = 2;
        }
        if (button.name == "hei")
        {
            select.transform.Find("renjiInterface/Chose/Content/bai").GetComponent<UISprite>().spriteName = "xxdyCT我方执白";
            select.transform.Find("renjiInterface/Chose/Content/bai").GetComponent<UIButton>().normalSprite = "xxdyCT我方执白";
            select.transform.Find("renjiInterface/Chose/Content/hei").GetComponent<UISprite>().spriteName = "xxdyDJ我方执黑";
            select.transform.Find("renjiInterface/Chose/Content/hei").GetComponent<UIButton>().normalSprite = "xxdyDJ我方执黑";
            select.transform.Find("renjiInterface/Chose/Content/caixian").GetComponent<UISprite>().spriteName = "xxdyCT自动猜先";
            select.transform.Find("renjiInterface/Chose/Content/caixian").GetComponent<UIButton>().normalSprite = "xxdyCT自动猜先";
            select.transform.Find("renjiInterface/Chose/Content/bai").GetComponent<UISprite>().width = 112;
            select.transform.Find("renjiInterface/Chose/Content/bai").GetComponent<UISprite>().height = 22;
            select.transform.Find("renjiInterface/Chose/Content/hei").GetComponent<UISprite>().width = 130;
            select.transform.Find("renjiInterface/Chose/Content/hei").GetComponent<UISprite>().height = 36;
            select.transform.Find("renjiInterface/Chose/Content/caixian").GetComponent<UISprite>().width = 112;
            select.transform.Find("renjiInterface/Chose/Content/caixian").GetComponent<UISprite>().height = 24;

            select.transform.Find("renjiInterface/Chose/Content/bai").GetChild(0).active = false;
            select.transform.Find("renjiInterface/Chose/Content/hei").GetChild(0).active = true;
            select.transform.Find("renjiInterface/Chose/Content/caixian").GetChild(0).active = false;

            zhiziWay = 1;

        }
        if (button.name == "caixian")
        {
            select.transform.Find("renjiInterface/Chose/Content/bai").GetComponent<UISprite>().spriteName = "xxdyCT我方执白";
            select.transform.Find("renjiInterface/Chose/Content/bai").GetComponent<UIButton>().normalSprite = "xxdyCT我方执白";
            select.transform.Find("renjiInterface/Chose/Content/hei").GetComponent<UISprite>().spriteName = "xxdyCT我方执黑";
            select.transform.Find("renjiInterface/Chose/Content/hei").GetComponent<UIButton>().normalSprite = "xxdyCT我方执黑";
            select.transform.Find("renjiInterface/Chose/Content/caixian").GetComponent<UISprite>().spriteName = "xxdyDJ自动猜先";
            select.transform.Find("renjiInterface/Chose/Content/caixian").GetComponent<UIButton>().normalSprite = "xxdyDJ自动猜先";
            select.transform.Find("renjiInterface/Chose/Content/bai").GetComponent<UISprite>().width = 112;
            select.transform.Find("renjiInterface/Chose/Content/bai").GetComponent<UISprite>().height = 22;
            select.transform.Find("renjiInterface/Chose/Content/hei").GetComponent<UISprite>().width = 116;
            select.transform.Find("renjiInterface/Chose/Content/hei").GetComponent<UISprite>().height = 24;
            select.transform.Find("renjiInterface/Chose/Content/caixian").GetComponent<UISprite>().width = 124;
            select.transform.Find("renjiInterface/Chose/Content/caixian").GetComponent<UISprite>().height = 38;

            select.transform.Find("renjiInterface/Chose/Content/bai").GetChild(0).active = false;
            select.transform.Find("renjiInterface/Chose/Content/hei").GetChild(0).active = false;
            select.transform.Find("renjiInterface/Chose/Content/caixian").GetChild(0).active = true;
            zhiziWay = 0;

        }
    }
    /// <summary>
    /// Moves the handicap one step down. From 1 it reaches 0 and disables and greys the minus
    /// button; at 0 nothing changes. Any value below 9 then re-enables the plus button. Example: 3
    /// becomes 2, and the content shows rangziRules[2].
    /// </summary>
    void leftrangziRule()

    {
        if (RuleCount == 1)
        {
            RuleCount = 0;
            select.transform.Find("renjiInterface/rule/rangzi/-").GetChild(0).active = false;
            select.transform.Find("renjiInterface/rule/rangzi/-").GetComponent<BoxCollider>().enabled = false;
            select.transform.Find("renjiInterface/rule/rangzi/-").GetComponent<UISprite>().spriteName = "xxdy灰态减号";
        }
        else if (RuleCount == 9) { RuleCount = 8; }
        else if (RuleCount == 8) { RuleCount = 7; }
        else if (RuleCount == 7) { RuleCount = 6; }
        else if (RuleCount == 6) { RuleCount = 5; }
        else if (RuleCount == 5) { RuleCount = 4; }
        else if (RuleCount == 4) { RuleCount = 3; }
        else if (RuleCount == 3) { RuleCount = 2; }
        else if (RuleCount == 2) { RuleCount = 1; }
        if (RuleCount != 9)
        {
            select.transform.Find("renjiInterface/rule/rangzi/+").GetChild(0).active = true;
            select.transform.Find("renjiInterface/rule/rangzi/+").GetComponent<BoxCollider>().enabled = true;
            select.transform.Find("renjiInterface/rule/rangzi/+").GetComponent<UISprite>().spriteName = "xxdy矩形 7";
            select.transform.Find("renjiInterface/rule/rangzi/+").GetComponent<UIButton>().normalSprite = "xxdy矩形 7";
        }

        select.transform.Find("renjiInterface/rule/rangzi/Content").GetChild(0).active = false;
        // Reads the map that renjiPlayChessChose builds, so this lookup needs a level to have been
        // picked since Start.
        select.transform.Find("renjiInterface/rule/rangzi/Content").GetComponent<UISprite>().spriteName = rangziRules[RuleCount]; 
    }
    /// <summary>
    /// Mirror of leftrangziRule: 8 becomes 9 and disables the plus button, 9 stays at 9, and any
    /// nonzero result re-enables minus. Example: 0 becomes 1, minus turns active, and the content
    /// shows rangziRules[1].
    /// </summary>
    void rightrangziRule()
    {
        if (RuleCount == 8)
        {
            RuleCount = 9;
            select.transform.Find("renjiInterface/rule/rangzi/+").GetChild(0).active = false;
            select.transform.Find("renjiInterface/rule/rangzi/+").GetComponent<BoxCollider>().enabled = false;
            select.transform.Find("renjiInterface/rule/rangzi/+").GetComponent<UISprite>().spriteName = "xxdy灰态加号";
        }
        else if (RuleCount == 0) { RuleCount = 1; }
        else if (RuleCount == 1) { RuleCount = 2; }
        else if (RuleCount == 2) { RuleCount = 3; }
        else if (RuleCount == 3) { RuleCount = 4; }
        else if (RuleCount == 4) { RuleCount = 5; }
        else if (RuleCount == 5) { RuleCount = 6; }
        else if (RuleCount == 6) { RuleCount = 7; }
        else if (RuleCount == 7) { RuleCount = 8; }
        if (RuleCount != 0)
        {
            select.transform.Find("renjiInterface/rule/rangzi/-").GetChild(0).active = true;
            select.transform.Find("renjiInterface/rule/rangzi/-").GetComponent<BoxCollider>().enabled = true;
            select.transform.Find("renjiInterface/rule/rangzi/-").GetComponent<UISprite>().spriteName = "xxdy矩形 7";
            select.transform.Find("renjiInterface/rule/rangzi/-").GetComponent<UIButton>().normalSprite = "xxdy矩形 7";
        }
        select.transform.Find("renjiInterface/rule/rangzi/Content").GetComponent<UISprite>().spriteName = rangziRules[RuleCount]; 
    }
    /// <summary>
    /// 单机对弈点击事件定时器
    /// </summary>
    void stdyClickDelay()
    {
        // Runs 0.32 s after stdyClick, once its tweens have finished; the ring covers the scene
        // load.
        MessageBox.ShowRing(this.gameObject, "TimerMum", 10, BaseBox.EnumBoxType.Ring);
       
		Application.LoadLevel("DanRemouldScene");
    }
    /// <summary>
    /// 经策典集点击事件定时器
    /// </summary>
    void jcdyClickDelay()
    {
        // Full landing-page layout: select slides in and room out, the top bar and marquee are
        // hidden, m_GameType is set to 3, and select keeps only what the chess-book panel needs.
        SceneID = 3;
        select.GetComponent<TweenPosition>().from = new Vector3(630.1f, 37f, 0);
        select.GetComponent<TweenPosition>().to = new Vector3(-14.7f, 37f, 0);
        select.GetComponent<TweenPosition>().ResetToBeginning();
        select.GetComponent<TweenPosition>().Play();
        room.GetComponent<TweenPosition>().from = new Vector3(-15f, 37f, 0);
        room.GetComponent<TweenPosition>().to = new Vector3(-660.4f, 37f, 0);
        room.GetComponent<TweenPosition>().ResetToBeginning();
        room.GetComponent<TweenPosition>().Play();
        Back_Btn.active = true;
        rankPanel.SetActive(false);
        Info.active = false;
        shop.active = false;
        Email.active = false;
        Friend.active = false;
        FriendRoom.active = false;
        Tribe.SetActive(false);
        Moments.SetActive(false);
        ChangeGrade.SetActive(false);
        acti.active = false;
        lotu.active = false;
        SelectHelp.active = false;
        HallView.Instance.StopMove();
        m_marq.SetActive(false);
        this.transform.Find("Main/room_truth/select_Sprite/stdyBtn").gameObject.SetActive(false);
        this.transform.Find("Main/room_truth/select_Sprite/xxlxBtn").gameObject.SetActive(false);
        quan2.transform.Rotate(new Vector3(0f, 0f, 0f));
        SingletonBase<AppData>.instance.m_GameType = 3;

        #region 经策典集重新布局
        this.transform.Find("Main/room_truth/select_Sprite/parting").gameObject.SetActive(false);
        select.transform.Find("renjiPlayChessChose").gameObject.SetActive(false);
        this.transform.Find("Main/room_truth/room_Sprite/dwjjflower").active = true;
        wonderfulChess.SetActive(true);
        for (int i = 1; i < 5; i++)
        {
            select.transform.GetChild(i).gameObject.SetActive(false);
        }
        select.transform.Find("renjiInterface").gameObject.SetActive(false);
        select.transform.Find("BgNew").gameObject.SetActive(false);
        select.transform.Find("LockSP").gameObject.SetActive(false);
        select.transform.Find("stdyBtn").gameObject.SetActive(false);
        select.transform.Find("xxlxBtn").gameObject.SetActive(false);
        select.transform.Find("Tip").gameObject.SetActive(false);
        select.transform.Find("playerFrame").gameObject.SetActive(false);
        select.transform.Find("duanwei_Info").gameObject.SetActive(false);
        select.transform.Find("split_Bg").gameObject.SetActive(false);
        #endregion
    }
    /// <summary>
    /// 围棋学苑点击事件定时器
    /// </summary>
    void wqxyClickDelay()
    {
        // Sets SceneID 4 and the two static flags around the StudySchool load; Unity's LoadLevel
        // switches scenes at the end of the frame, so the assignments after it still take effect.
        SceneID = 4;
        this.transform.Find("Main/room_truth/select_Sprite/parting").gameObject.SetActive(false);
        quan3.transform.Rotate(new Vector3(0f, 0f, 0f));
        Application.LoadLevel("StudySchool");
        isalph = true;
        isplay = true;
    }
    /// <summary>
    /// 复原段位对弈界面
    /// </summary>
    void dwjjRet()
    {
        // Puts the select header (child 0) back to its leisure-play sprite, size and position,
        // shows children 1 to 3 and hides the player frame; BackClick calls it 0.5 s after leaving
        // with m_GameType 2.
        this.transform.Find("Main/room_truth/select_Sprite").GetChild(0).GetComponent<UISprite>().spriteName = "xiuxianduiyi_wenzi";
        this.transform.Find("Main/room_truth/select_Sprite").GetChild(0).localPosition = new Vector3(8.44f, 201.7f, 0);
        this.transform.Find("Main/room_truth/room_Sprite/dwjjflower").active = false;
        this.transform.Find("Main/room_truth/select_Sprite").GetChild(0).GetComponent<UISprite>().width = 640;
        this.transform.Find("Main/room_truth/select_Sprite").GetChild(0).GetComponent<UISprite>().height = 222;
        this.transform.Find("Main/room_truth/select_Sprite").GetChild(1).gameObject.SetActive(true);
        this.transform.Find("Main/room_truth/select_Sprite").GetChild(2).gameObject.SetActive(true);
        this.transform.Find("Main/room_truth/select_Sprite").GetChild(3).gameObject.SetActive(true);
        dwjjPlayer.active = false;
    }
    /// <summary>
    /// 段位竞技访问规则
    /// </summary>
    void dwjjRuleClick()
    {
        // Opens the rule panel and registers the close handler on its close button on every open.
        transform.Find("dwjjRulePanel").gameObject.SetActive(true);
        EventDelegate.Add(transform.Find("dwjjRulePanel/dwjjRuleBg/close").GetComponent<UIButton>().onClick, dwjjRuleCloseClick);
    }
    void dwjjRuleCloseClick()
    {
        transform.Find("dwjjRulePanel").gameObject.SetActive(false);
    }
    /// <summary>
    /// Invoked 0.16 s after dwjjCk shows the player frame, then turns on the avatar, its mask and
    /// the sex panel.
    /// </summary>
    void des()
    {
        dwjjPlayer.transform.Find("playerPicMask/playerPic").active = true;
        dwjjPlayer.transform.Find("playerPicMask").active = true;
        dwjjPlayer.transform.Find("SexPanel").active = true;
        
    }
    /// <summary>
    /// 复原线下道场界面
    /// </summary>
    void dwjjCk()
    {
        // Switches the select header to the rank layout, hides children 1 to 4, shows the player
        // frame, plays the rule fade, and copies the avatar material, texture and nickname from
        // the top-bar info panel.
        this.transform.Find("Main/room_truth/select_Sprite").GetChild(0).GetComponent<UISprite>().spriteName = "段位竞技";
        this.transform.Find("Main/room_truth/select_Sprite").GetChild(0).localPosition = new Vector3(8.44f, 213.71f, 0);
        this.transform.Find("Main/room_truth/room_Sprite/dwjjflower").active = true;
        this.transform.Find("Main/room_truth/select_Sprite").GetChild(0).GetComponent<UISprite>().width = 552;
        this.transform.Find("Main/room_truth/select_Sprite").GetChild(0).GetComponent<UISprite>().height = 60;
        this.transform.Find("Main/room_truth/select_Sprite").GetChild(1).gameObject.SetActive(false);
        this.transform.Find("Main/room_truth/select_Sprite").GetChild(2).gameObject.SetActive(false);
        this.transform.Find("Main/room_truth/select_Sprite").GetChild(3).gameObject.SetActive(false);
        this.transform.Find("Main/room_truth/select_Sprite").GetChild(4).gameObject.SetActive(false);
        this.transform.Find("Main/room_truth/select_Sprite/parting").gameObject.SetActive(false);
        dwjjPlayer.active = true;
        Invoke("des", 0.16f);
        if(XxLxSwitch)
        {
            this.transform.Find("Main/room_truth/select_Sprite/duanwei_Info/Rule").GetComponent<TweenAlpha>().ResetToBeginning();
        }
        this.transform.Find("Main/room_truth/select_Sprite/duanwei_Info/Rule").GetComponent<TweenAlpha>().Play();
        this.transform.Find("Main/room_truth/select_Sprite/playerFrame/playerPicMask/playerPic").GetComponent<UITexture>().material = this.transform.Find("Main/FnPanel/Panel/info/Info_Sprite/playermask/player").GetComponent<UITexture>().material;
        this.transform.Find("Main/room_truth/select_Sprite/playerFrame/playerPicMask/playerPic").GetComponent<UITexture>().mainTexture = this.transform.Find("Main/FnPanel/Panel/info/Info_Sprite/playermask/player").GetComponent<UITexture>().mainTexture;  //获取个人头像
        this.transform.Find("Main/room_truth/select_Sprite/playerFrame/edNickName").GetComponent<UILabel>().text = this.transform.Find("Main/FnPanel/Panel/info/Info_Sprite/lbl_username").GetComponent<UILabel>().text; //获取个人昵称
    }

    #endregion
    #endregion
    #region 设置界面添加调用
    /// <summary>
    /// Folds the pull-down, opens settings, then dispatches a report event tagged as a settings
    /// click with the SNS subtype from AppData.
    /// </summary>
    public void OnSettingButtonClick()
    {
        if (HallView.Instance != null)
        {
            if (HallView.Instance.isPull == true) { HallView.Instance.OnClickUpArrow(); }  //活动中心只在主页显示需求添加 
        }
        SettingView.ShowSetting();
        ((strange.extensions.dispatcher.api.IDispatcher)HallView.Instance.dispatcher).Dispatch(HallViewEvent.ActiHallReportingReq, new RsportingData(RenviNor.USER_EPORTED.EPORTED_USER_SETTING_CLICK, SingletonBase<AppData>.instance.GetRepotingDataSnsSubType(), 1));
    }
    #endregion
    #region 人机对弈和线下道场返回大厅
  
    /// <summary>
    /// The condition groups as (jcdj hidden and SceneID 6) or SceneID 7: in those cases the list
    /// returns to the jcdj landing page with SceneID 3. Otherwise the whole hall slides back to the
    /// main view with SceneID 0.
    /// </summary>
    public void BackClick()
    {
        diamond.transform.Find("spt_diamond").active = true;
        diamond.transform.Find("spt_diamond").GetComponent<UISprite>().color = new Color(1, 1, 1, 1);
        if (wonderfulChess.transform.Find("jcdj").active == false && SceneID == 6 || SceneID == 7)
        {
            SceneID = 3;
            m_marq.SetActive(false);
            wonderfulChess.transform.Find("jcdj").gameObject.SetActive(true);
            wonderfulChess.transform.Find("jcdjList").gameObject.SetActive(false);
            transform.Find("Main/room_truth/room_Sprite/dwjjflower").active = true;
            SelectHelp.SetActive(false);
        }
        else
        {
            SceneID = 0;
            select.transform.Find("TabBtn1").active = false;
            select.transform.Find("TabBtn2").active = false;
            // Plays the entry slide in reverse: select goes from -14.7 back to 630.1 and room from
            // -660.4 back to -15.
            select.GetComponent<TweenPosition>().to = new Vector3(630.1f, 37f, 0);
            select.GetComponent<TweenPosition>().from = new Vector3(-14.7f, 37f, 0);
            select.GetComponent<TweenPosition>().ResetToBeginning();
            select.GetComponent<TweenPosition>().Play();

            room.GetComponent<TweenPosition>().to = new Vector3(-15f, 37f, 0);
            room.GetComponent<TweenPosition>().from = new Vector3(-660.4f, 37f, 0);
            room.GetComponent<TweenPosition>().ResetToBeginning();
            // Clears the marquee flag and restarts the marquee before room's tween plays;
            // MarqueeRecover also clears room's onFinished handler.
            SingletonBase<AppData>.instance.SetMarquee(false);
            MarqueeRecover();
            room.GetComponent<TweenPosition>().Play();
            Back_Btn.active = false;
            SelectHelp.SetActive(false);
            rankPanel.SetActive(true);
            Info.active = true;
            shop.active = true;
            Email.active = true;
            Friend.active = true;
            FriendRoom.active = true;
            if (PlayerLoginDataMgr.GetInstance().GetLoginType() == LoginType.LoginByQQ)
            {
                Tribe.SetActive(true);
            }
            else
            {
                Tribe.SetActive(false);
            }
            if (PlayerLoginDataMgr.GetInstance().GetLoginType() == LoginType.LoginByWeiXin)
            {
                Moments.SetActive(true);
            }
            else
            {
                Moments.SetActive(false);
            }
            acti.active = true;
            lotu.active = true;
            if (PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).nSelected == 1)
            {
                ChangeGrade.SetActive(true);
            }
            zi.GetComponent<UISprite>().color = new Color(255, 255, 255, 1);
            zi1.GetComponent<UISprite>().color = new Color(255, 255, 255, 1);
            zi2.GetComponent<UISprite>().color = new Color(255, 255, 255, 1);
            zi3.GetComponent<UISprite>().color = new Color(255, 255, 255, 1);
            zi.transform.localScale = new Vector3(1, 1, 1);
            zi1.transform.localScale = new Vector3(1, 1, 1);
            zi2.transform.localScale = new Vector3(1, 1, 1);
            zi3.transform.localScale = new Vector3(1, 1, 1);
            quan.transform.localRotation = new Quaternion(0, 0, 0, 0);
            quan1.transform.localRotation = new Quaternion(0, 0, 0, 0);
            quan2.transform.localRotation = new Quaternion(0, 0, 0, 0);
            quan3.transform.localRotation = new Quaternion(0, 0, 0, 0);
            // dwjjRet is scheduled only if the rank arena was active; m_GameType is reset to 1
            // right after, and the delayed call does not read it.
            if (SingletonBase<AppData>.instance.m_GameType == 2)
            {
                Invoke("dwjjRet", 0.5f);
            }      
            Invoke("headDelay", 0.3f);
            #region
            SingletonBase<AppData>.instance.m_GameType = 1;
            TweenAlpha ta = HallView.Instance.m_ScrollView.gameObject.AddComponent<TweenAlpha>();
            ta.from = 0;
            ta.to = 1.0f;
            ta.duration = 0.4f;
            ta.ignoreTimeScale = false;
            ta.AddOnFinished(() => Destroy(HallView.Instance.m_ScrollView.GetComponent<TweenAlpha>()));
            TweenAlpha horizonta = HorizontalRankScroll.AddComponent<TweenAlpha>();
            horizonta.from = 0;
            horizonta.to = 1.0f;
            horizonta.duration = 0.4f;
            horizonta.ignoreTimeScale = false;
            horizonta.AddOnFinished(() => Destroy(HorizontalRankScroll.GetComponent<TweenAlpha>()));
            #endregion
        }
    }
    /// <summary>
    /// Blinks the rank entries from last to first, 0.04 s each. Fewer than 7 entries first wait the
    /// missing share: with 4 children that is (7 - 4) × 0.04 = 0.12 s; with 7 or more there is no
    /// wait.
    /// </summary>
    IEnumerator HorizontalRankShow()
    {
        if (HorizontalRankWrap.transform.childCount < 7)
        {
            yield return new WaitForSeconds((7 - HorizontalRankWrap.transform.childCount) * 0.04f);
        }
        for (int i = HorizontalRankWrap.transform.childCount - 1; i >= 0; i--)
        {
            HorizontalRankWrap.transform.GetChild(i).active = false;
            yield return new WaitForSeconds(0.04f);
            HorizontalRankWrap.transform.GetChild(i).active = true;
        }
    }
    #endregion
    /// <summary>
    /// 跑马灯滚动
    /// </summary>
    public void MarqueeRecover()
    {
        // Shows the marquee and resumes its scroll only when the broadcast and watch lists
        // together hold at least 2 items.
        m_marq.SetActive(true);
        if (HallView.Instance.m_BoardcastList.Count + HallView.Instance.m_WatchChessList.Count >= 2)
        {
            HallView.Instance.PosRest();
            HallView.Instance.ContinueMove();
        }
        room.GetComponent<TweenPosition>().onFinished = null;
    }
    /// <summary>
    /// For each active child of HallView's content it briefly hides and shows Player2, Title,
    /// Status and Player1 in turn, about 0.23 s per item; it does nothing when the content is null.
    /// </summary>
    private IEnumerator SetMove()
    {
        if (HallView.Instance.m_content != null)
        {
            for (int i = 0; i < HallView.Instance.m_content.transform.childCount; i++)
            {
                GameObject centerObj = HallView.Instance.m_content.transform.GetChild(i).gameObject;
                if (centerObj.active == true)
                {
                    centerObj.transform.Find("Player2").gameObject.SetActive(false);
                    centerObj.transform.Find("Title").gameObject.SetActive(false);
                    yield return new WaitForSeconds(0.05f);
                    centerObj.transform.Find("Title").gameObject.SetActive(true);
                    centerObj.transform.Find("Player2").gameObject.SetActive(true);
                    centerObj.transform.Find("Status").gameObject.SetActive(false);
                    yield return new WaitForSeconds(0.05f);
                    centerObj.transform.Find("Status").gameObject.SetActive(true);
                    centerObj.transform.Find("Player1").gameObject.SetActive(false);
                    yield return new WaitForSeconds(0.08f);
                    centerObj.transform.Find("Player1").gameObject.SetActive(true);
                    centerObj.transform.Find("Title").gameObject.SetActive(false);
                    yield return new WaitForSeconds(0.05f);
                    centerObj.transform.Find("Title").gameObject.SetActive(true);
                }
            }
        }

    }
    #region 解决排在下方的头像会被遮挡问题
    void headDelay()
    {
    }
    #endregion
    #region 精彩对局界面逻辑添加
    /// <summary>
    /// 精彩对局我的对局界面显示
    /// </summary>
    void myChessManualClick()
    {
        // If AppData says the recent list is stale, the flag is cleared and page 0 of STEPNUM
        // games is requested, with a ring whose timeout goes to OnRing; the list tabs then open
        // and fade in.
        if (SingletonBase<AppData>.instance.GetRecentChessbook())
        {
            SingletonBase<AppData>.instance.SetRecentChessbook(false);
            MessageBox.ShowRing(this.gameObject, "TimerMum", 10, BaseBox.EnumBoxType.Ring, OnRing);
            ((strange.extensions.dispatcher.api.IDispatcher)HallView.Instance.dispatcher).Dispatch(HallViewEvent.QueryPlayerChessReqViewEvent, new StViewQueryChess(0, (int)ChessBookManage.STEPNUM));
        }

        wonderfulChess.transform.Find("jcdj").gameObject.SetActive(false);
        transform.Find("Main/room_truth/room_Sprite/dwjjflower").gameObject.SetActive(false);
        wonderfulChess.transform.Find("jcdjList").gameObject.SetActive(true);
        GameObject chessBtn = wonderfulChess.transform.Find("jcdjList/jqdjTabBtn/Sprite").gameObject;
        GameObject myCollectBtn = wonderfulChess.transform.Find("jcdjList/myCollectTabBtn/Sprite").gameObject;

        // Adds the two tab handlers each time the list opens.
        EventDelegate.Add(chessBtn.GetComponent<UIButton>().onClick, jqdjTabBtnClick);
        EventDelegate.Add(myCollectBtn.GetComponent<UIButton>().onClick, myCollectTabBtnClick);
        chessBtn.transform.parent.GetComponent<TweenAlpha>().ResetToBeginning();
        chessBtn.transform.parent.GetComponent<TweenAlpha>().PlayForward();
        myCollectBtn.transform.parent.GetComponent<TweenAlpha>().ResetToBeginning();
        myCollectBtn.transform.parent.GetComponent<TweenAlpha>().PlayForward();
        // SceneID 6 makes a later hall load reopen this list, through the 6/7 branch in Start.
        SceneID = 6;//解决精彩对局进入对局后退回的页面的判断bug
    }

    /// <summary>
    /// 精彩对局的对局界面显示
    /// </summary>
    void jqdjTabBtnClick()
    {
        // Removing before adding keeps exactly one drag handler on the recent list, since removing
        // an absent delegate does nothing; the favorites handler is removed so only the visible
        // list pages.
        SceneID = 6;
        MyChessScroll.onDragFinished -= OnMyChessBook;
        RecentChessScroll.onDragFinished -= OnRecentChessBook;
        RecentChessScroll.onDragFinished += OnRecentChessBook;
        GameObject chessBtn = wonderfulChess.transform.Find("jcdjList/jqdjTabBtn").gameObject;
        GameObject myCollectBtn = wonderfulChess.transform.Find("jcdjList/myCollectTabBtn").gameObject;
        chessBtn.transform.GetChild(0).GetComponent<UISprite>().spriteName = "近期对局DJ";
        chessBtn.transform.GetChild(0).GetComponent<UIButton>().normalSprite = "近期对局DJ";
        myCollectBtn.transform.GetChild(0).GetComponent<UISprite>().spriteName = "我的收藏CT";
        myCollectBtn.transform.GetChild(0).GetComponent<UIButton>().normalSprite = "我的收藏CT";
        chessBtn.transform.GetChild(0).GetComponent<UISprite>().width = 148;
        chessBtn.transform.GetChild(0).GetComponent<UISprite>().height = 54;
        myCollectBtn.transform.GetChild(0).GetComponent<UISprite>().width = 132;
        myCollectBtn.transform.GetChild(0).GetComponent<UISprite>().height = 28;
        myCollectBtn.GetComponent<UISprite>().spriteName = "changtai";
        chessBtn.GetComponent<UISprite>().spriteName = "dianji";
        chessBtn.transform.localPosition = new Vector3(-181, 422.8f, 0);
        chessBtn.transform.GetChild(0).transform.localPosition = Vector3.zero;
        myCollectBtn.transform.GetChild(0).transform.localPosition = new Vector3(0, -3, 0);
        chessBtn.transform.GetChild(0).GetComponent<UISprite>().width = 146;
        chessBtn.transform.GetChild(0).GetComponent<UISprite>().height = 40;
        wonderfulChess.transform.Find("jcdjList/jinqiduijuScroll").gameObject.SetActive(true);
        wonderfulChess.transform.Find("jcdjList/myCollectScroll").gameObject.SetActive(false);
        flushRankRecentChessGrid();
    }

    /// <summary>
    /// 精彩对局的收藏界面显示
    /// </summary>
    void myCollectTabBtnClick()
    {
        // A stale favorites list is reset and marked so MyGetInfo clears the grid before
        // refilling, then page 0 is requested; SceneID 7 then marks the favorites tab as the
        // return target.
        if (SingletonBase<AppData>.instance.GetFavoriteChessbook())
        {
            SingletonBase<AppData>.instance.SetFavoriteChessbook(false);
            SingletonBase<ChessBookManage>.instance.GetFaverateList().Reset();
            MyChessListInitState = true;
            MessageBox.ShowRing(this.gameObject, "TimerMum", 10, BaseBox.EnumBoxType.Ring, OnRing);
            ((strange.extensions.dispatcher.api.IDispatcher)HallView.Instance.dispatcher).Dispatch(HallViewEvent.QueryFavoriteChessReqViewEnvet, new StViewQueryChess(0, (int)ChessBookManage.STEPNUM));
        }
        SceneID = 7;
        GameObject chessBtn = wonderfulChess.transform.Find("jcdjList/jqdjTabBtn").gameObject;
        GameObject myCollectBtn = wonderfulChess.transform.Find("jcdjList/myCollectTabBtn").gameObject;
        chessBtn.transform.GetChild(0).GetComponent<UISprite>().spriteName = "近期对局CT";
        myCollectBtn.transform.GetChild(0).GetComponent<UISprite>().spriteName = "我的收藏DJ";
        chessBtn.transform.GetChild(0).GetComponent<UIButton>().normalSprite = "近期对局CT";
        myCollectBtn.transform.GetChild(0).GetComponent<UIButton>().normalSprite = "我的收藏DJ";
        myCollectBtn.transform.GetChild(0).GetComponent<UISprite>().width = 148;
        myCollectBtn.transform.GetChild(0).GetComponent<UISprite>().height = 54;
        chessBtn.transform.GetChild(0).GetComponent<UISprite>().width = 130;
        chessBtn.transform.GetChild(0).GetComponent<UISprite>().height = 26;
        chessBtn.GetComponent<UISprite>().spriteName = "changtai";
        myCollectBtn.GetComponent<UISprite>().spriteName = "dianji";
        chessBtn.transform.GetChild(0).transform.localPosition = new Vector3(0, -4, 0);
        myCollectBtn.transform.GetChild(0).transform.localPosition = new Vector3(0, 0, 0);
        chessBtn.transform.GetChild(0).GetComponent<UISprite>().width = 130;
        chessBtn.transform.GetChild(0).GetComponent<UISprite>().height = 26;
        myCollectBtn.transform.GetChild(0).GetComponent<UISprite>().width = 146;
        myCollectBtn.transform.GetChild(0).GetComponent<UISprite>().height = 40;
        // Keeps exactly one drag handler, on the favorites list, in the same way as
        // jqdjTabBtnClick.
        RecentChessScroll.onDragFinished -= OnRecentChessBook;
        MyChessScroll.onDragFinished -= OnMyChessBook;
        MyChessScroll.onDragFinished += OnMyChessBook;
        wonderfulChess.transform.Find("jcdjList/jinqiduijuScroll").gameObject.SetActive(false);
        wonderfulChess.transform.Find("jcdjList/myCollectScroll").gameObject.SetActive(true);
        flushRankMyChessGrid();
    }

    /// <summary>
    /// 精彩对局界面数据表初始化
    /// </summary>
    private void initChessBook()
    {
        // Looks up both lists, rewinds both page starts to 0, sets the first-fill flags and builds
        // both grids from whatever is cached. Only the recent list listens for drags at first; the
        // search delegate is bound by method name.
        RecentChessScroll = wonderfulChess.transform.FindChild("jcdjList/jinqiduijuScroll").GetComponent<UIScrollView>();
        RecentChessGrid = wonderfulChess.transform.FindChild("jcdjList/jinqiduijuScroll/Grid").gameObject;
        MyChessScroll = wonderfulChess.transform.FindChild("jcdjList/myCollectScroll").GetComponent<UIScrollView>();
        MyChessGrid = wonderfulChess.transform.FindChild("jcdjList/myCollectScroll/Grid").gameObject;
        chessbookManage.GetChessBook().startidx = 0;
        chessbookManage.GetFaverateList().startidx = 0;
        recent = true;
        faverate = true;
        OnRecentChessBookCreate();
        MyGetInfo();
        RecentChessScroll.onDragFinished += OnRecentChessBook;
        EventDelegate searchicon = new EventDelegate(this, "SearchiconButtonClick");
        SearchiconButton.onClick.Add(searchicon);
    }
    /// <summary>
    /// 搜索按钮点击调用
    /// </summary>
    void SearchiconButtonClick()
    {

    }
    /// <summary>
    /// 精彩对局界面收藏部分滑动表监听回调
    /// </summary>
    void OnMyChessBook()
    {
        // Treats a y offset of at most 1 as the bottom of the list. If the grid holds fewer items
        // than the server total, it requests STEPNUM more starting at startidx + STEPNUM, for
        // example games 10 to 19 after a first page of 10.
        MyChessScroll.UpdateScrollbars(true);
        Vector3 constraint = MyChessScroll.panel.CalculateConstrainOffset(MyChessScroll.bounds.min, MyChessScroll.bounds.min);
        int MyFaverateIndex = SingletonBase<ChessBookManage>.instance.GetFaverateList().GetbookListCount();
        if (constraint.y <= 1f && MyChessGrid.transform.childCount < SingletonBase<ChessBookManage>.instance.GetFaverateList().total)
        {
            MessageBox.ShowRing(this.gameObject, "TimerMum", 5, BaseBox.EnumBoxType.Ring, OnRing);
            ((strange.extensions.dispatcher.api.IDispatcher)HallView.Instance.dispatcher).Dispatch(HallViewEvent.QueryFavoriteChessReqViewEnvet, new StViewQueryChess(SingletonBase<ChessBookManage>.instance.GetFaverateList().startidx + ChessBookManage.STEPNUM, ChessBookManage.STEPNUM));
        }
    }
    /// <summary>
    /// Closes the box in every case; any result other than OK marks the recent list stale so the
    /// next open refetches, and shows the timeout message 0.2 s later.
    /// </summary>
    bool OnRing(BaseBox.EnumButtonClick result)
    {
        BaseBox.Destroy();
        if (result != BaseBox.EnumButtonClick.OK)
        {
            SingletonBase<AppData>.instance.SetRecentChessbook(true);
            Invoke("OnTitle", 0.2f);
        }
        return true;
    }

    void OnTitle()
    {
        MessageBox.ShowBox(this.gameObject, "提示", "网络连接超时，请稍后再试。", null, BaseBox.EnumBoxType.OK);
    }
    /// <summary>
    /// 精彩对局收藏数据表动态添加
    /// </summary>
    public void MyGetInfo()
    {
        // Builds items startidx up to startidx + stepidx, capped at the cached count. Example:
        // start 10, step 10 and 15 cached gives an end of 15, so items 10 to 14 are added. On the
        // first fill the end is the whole count.
        int chessBookListCount = chessbookManage.GetFaverateList().GetbookListCount();
        int start = chessbookManage.GetFaverateList().startidx;
        int End = chessbookManage.GetFaverateList().stepidx;
        int idxEnd = End + start;
        if (MyChessListInitState == true)
        {
            MyChessListInitState = false;
            // Clears the grid at once with DestroyImmediate, so childCount falls to 0 inside the
            // loop and the new items are numbered from the start.
            while (MyChessGrid.transform.childCount > 0)
            {
                DestroyImmediate(MyChessGrid.transform.GetChild(0).gameObject);
            }//解决我的收藏页面，在第二次进来的情况下收藏对局有后来的变为先前对局的问题
        }
        if (faverate || idxEnd > chessBookListCount)
        {
            faverate = false;
            idxEnd = chessBookListCount;
        }
        for (int i = start; i < idxEnd; i++)
        {
            GameObject item = NGUITools.AddChild(MyChessGrid, (GameObject)Resources.Load("Prefabs/myCollect"));
            // The name uses the child count after AddChild, so the first item in an empty grid is
            // "Myitem1".
            item.name = "Myitem" + (int)MyChessGrid.transform.childCount;
            item.AddComponent<MyChessbookView>();
            item.GetComponent<MyChessbookView>().OnShowMyChessbookInfo(chessbookManage.GetFaverateList().m_bookList[i], chessbookManage.GetFaverateList().m_bochessTitle[i]);
        }
        flushRankMyChessGrid();
    }

    /// <summary>
    /// 精彩对局界面近期对局部分滑动表监听回调
    /// </summary>
    public void OnRecentChessBook()
    {
        // Same bottom test and page request as OnMyChessBook, applied to the recent list and
        // QueryPlayerChessReqViewEvent.
        RecentChessScroll.UpdateScrollbars(true);
        Vector3 constraint = RecentChessScroll.panel.CalculateConstrainOffset(RecentChessScroll.bounds.min, RecentChessScroll.bounds.min);
        int chessBookListCount = chessbookManage.GetChessBook().GetbookListCount();
        if (constraint.y <= 1f && RecentChessGrid.transform.childCount < chessbookManage.GetChessBook().total)
        {
            MessageBox.ShowRing(this.gameObject, "TimerMum", 5, BaseBox.EnumBoxType.Ring, OnRing);
            ((strange.extensions.dispatcher.api.IDispatcher)HallView.Instance.dispatcher).Dispatch(HallViewEvent.QueryPlayerChessReqViewEvent, new StViewQueryChess(chessbookManage.GetChessBook().startidx + ChessBookManage.STEPNUM, ChessBookManage.STEPNUM));
        }
    }

    /// <summary>
    /// 精彩对局近期对局数据动态添加
    /// </summary>
    public void OnRecentChessBookCreate()
    {
        // Same range rule as MyGetInfo, applied to the recent list; each item is named after its
        // ullChessID, so item names follow game ids rather than positions.
        int chessBookListCount = chessbookManage.GetChessBook().GetbookListCount();
        int start = chessbookManage.GetChessBook().startidx;
        int End = chessbookManage.GetChessBook().stepidx;
        int idxEnd = End + start;
        if (recent || idxEnd > chessBookListCount)
        {
            recent = false;
            idxEnd = chessBookListCount;
        }
        for (int i = start; i < idxEnd; i++)
        {
            GameObject item = NGUITools.AddChild(RecentChessGrid, (GameObject)Resources.Load("Prefabs/jinqiduijuItem"));
            item.name = chessbookManage.GetChessBook().m_bookList[i].ullChessID.ToString();
            item.AddComponent<RecenChessbookView>();
            item.GetComponent<RecenChessbookView>().OnShowRecentChessbookInfo(chessbookManage.GetChessBook().m_bookList[i], chessbookManage.GetChessBook().m_bochessTitle[i]);
        }
        flushRankRecentChessGrid();
    }

    /// <summary>
    /// 精彩对局近期对局数据排布重置
    /// </summary>
    public void flushRankRecentChessGrid()
    {
        // Repositions at once and again on the grid's next update, then marks the grid dirty so
        // NGUI redraws it with the new children.
        RecentChessGrid.GetComponent<UIGrid>().Reposition();
        RecentChessGrid.GetComponent<UIGrid>().repositionNow = true;
        NGUITools.SetDirty(RecentChessGrid);
    }

    /// <summary>
    /// 精彩对局收藏数据排布重置
    /// </summary>
    public void flushRankMyChessGrid()
    {
        MyChessGrid.GetComponent<UIGrid>().Reposition();
        MyChessGrid.GetComponent<UIGrid>().repositionNow = true;
        NGUITools.SetDirty(MyChessGrid);
    }
    #endregion
    #region 解说挑战界面逻辑添加

    /// <summary>
    /// 解说挑战按钮点击
    /// </summary>
    public void gameTelecastClick()
    {
        // Same guarded turn-and-grow tap as stdyClick, using quan2 and zi2, with broadcastDelay
        // after 0.32 s.
        if (cd == false)
        {
            Invoke("broadcastDelay", 0.32f);
            Invoke("ResetCD", 0.8f);
            quan2.GetComponent<TweenRotation>().from.z = 0;
            quan2.GetComponent<TweenRotation>().to.z = 179;
            quan2.GetComponent<TweenRotation>().duration = 0.25f;
            quan2.GetComponent<TweenRotation>().ResetToBeginning();
            quan2.GetComponent<TweenRotation>().Play(true);
            zi2.GetComponent<TweenScale>().from.x = 1;
            zi2.GetComponent<TweenScale>().to.x = 1.8f;
            zi2.GetComponent<TweenScale>().from.y = 1;
            zi2.GetComponent<TweenScale>().to.y = 1.8f;
            zi2.GetComponent<TweenScale>().duration = 0.3f;
            zi2.GetComponent<TweenScale>().ResetToBeginning();
            zi2.GetComponent<TweenScale>().Play(true);
            zi2.GetComponent<TweenAlpha>().ResetToBeginning();
            zi2.GetComponent<TweenAlpha>().Play();
            cd = true;

        }
    }
    #region 定时器
    /// <summary>
    /// SceneID 8 is set for the return (Start clears it), and the BW type, telecast and marquee
    /// flags are set in AppData before the live list scene loads.
    /// </summary>
    void broadcastDelay()
    {
        MessageBox.ShowRing(this.gameObject, "TimerMum", 10, BaseBox.EnumBoxType.Ring);
        SceneID = 8;
        SingletonBase<AppData>.instance.SetBWType(1);
        SingletonBase<AppData>.instance.SetTelecast(true);
        SingletonBase<AppData>.instance.SetMarquee(true);
        Application.LoadLevel("LiveListScene"); 
    }
    #endregion
    #endregion
}
