/*
 * GameView is the in-game screen for a Go match, shared across scenes through the static Instance
 * and the static room and game fields. Unity calls Awake first: it caches child objects, sets
 * Instance and preloads the mask animation frames. Start then attaches the board input components
 * to the scene camera, picks the title for the room type, wires button callbacks and marks the
 * reconnect state as normal. OnDestroy removes those camera components again. OnEscapeKeyBack
 * closes overlays in a fixed priority before offering to leave, and SendAIMakeRule builds the rule
 * message for a human-versus-AI game.
 */
using System;
using System.Text;
using UnityEngine;
using ZalnoMex;
using sellalia;

/// <summary>
/// 对局界面
/// </summary>
public partial class GameView : EventViewSceneBase
{
    #region  全局变量
    /// <summary>
    /// Set in Awake, so it points at the most recently awakened view; other code reaches the
    /// current screen through it.
    /// </summary>
    public static GameView Instance;  

    public static bool isRoomeBack;

    public static bool GameIsBegin = false;

    /// <summary>
    /// 0好友 1业余 2定段
    /// </summary>
    public static GameRoomType CurrentGameType = GameRoomType.Common;

    /// <summary>
    /// 业余房间类型
    /// </summary>
    public static WQGameRoomType CurGameRoomType = WQGameRoomType.DuanWei;

    public static DanRemouldView.CombatButtonType CombatButtonType = DanRemouldView.CombatButtonType.combat19_30;

    public static string RoomName = string.Empty;

    public static string GameTag = string.Empty;

    /// <summary>
    /// Reset to false in Start each time a view starts, so a continue state from an earlier match
    /// is not carried into the new one.
    /// </summary>
    private static bool isContinue = false;

    /// <summary>
    /// Static, but Awake replaces it with a fresh builder, so text left over from a previous view
    /// is dropped.
    /// </summary>
    private static StringBuilder stringCahce = new StringBuilder();


    /// <summary>
    /// Taken from the ChatBg child in Awake; if that child has no GameChatView, Awake adds one, so
    /// later code can assume it is not null.
    /// </summary>
    private GameChatView chatView;

    private GameObject MarkSettingBox;


    private GameObject ChatBg;


    private GameObject TelRoom;
    private GameObject ChatWindow;

    #endregion

    #region 游戏状态
    public static GameStatus g_GameStatus;
    public static GameNetStatus g_GameNetStatus;
   
    #endregion

    #region 棋子相关变量
    private bool isWhitePlaySound;
    private bool isBlackPlaySound;

    private bool isTimerSound;

    private GameObject zi;
    public GameObject zi1;

    public GameObject m_hintObj;

    /// <summary>
    /// 白棋
    /// </summary>
    private GameObject Whiteqizi;

    /// <summary>
    /// 黑棋
    /// </summary>
    private GameObject Blackqizi;

    private GameObject BigWhiteqizi;

    private GameObject BigBlackqizi;

    /// <summary>
    /// 最近一手
    /// </summary>
    private PutStone LastStone;

    /// <summary>
    /// 黑棋对象
    /// </summary>
    private GameObject blackplayer;

    /// <summary>
    /// 白棋对象
    /// </summary>
    private GameObject whiteplayer;

    public GameObject Share;

    /// <summary>
    /// 终局页面
    /// </summary>
    private GameObject GameEnd;

    /// <summary>
    /// 终局前头部
    /// </summary>
    private GameObject TopPlayer;

    /// <summary>
    /// 猜子结果动画部分
    /// </summary>
    public GameObject combatResultPanle;
    public GameObject combatResultWinAnimation;
    public GameObject combatResultLoserAnimator;
    public GameObject combateResultAndAnimator;
    private GameObject combatTypeLabel;
    private UILabel bandWLabel;
    #endregion

    #region 布局
    /// <summary>
    /// Read in Awake from the UISprite on plBg/top, so all sprites created later share the same
    /// atlas as the header.
    /// </summary>
    private UIAtlas m_uiAtlas;
    private int SelfColor;
    private UITexture m_blackSprite;



    private UILabel m_blackLabel;
    private UITexture m_whiteSprite;


    private UILabel m_whiteLabel;
    private UITexture m_shareSelfSprite;


    private UILabel m_shareSelfLabel;
    private UITexture m_shareOtherSprite;


    private UILabel m_shareOtherLabel;

    /// <summary>
    /// 主界面
    /// </summary>
    private GameObject plBg;

    /// <summary>
    /// 底部按钮区域
    /// </summary>
    private GameObject bn_func_bottom;

    /// <summary>
    /// 更多按钮
    /// </summary>
    private GameObject Planel_more;

    /// <summary>
    /// 分享按钮
    /// </summary>
    private GameObject ShareBtn;

    /// <summary>
    /// 连续按钮
    /// </summary>
    public GameObject ContineBtn;

    /// <summary>
    /// 返回按钮
    /// </summary>
    private UIButton returnButton;

    /// <summary>
    /// 连续按钮
    /// </summary>
    private UIButton contineButton;

    /// <summary>
    /// 头部
    /// </summary>
    private GameObject top;

    
    #endregion

    #region 走势图
    private bool isActive;

    private GameObject theTrendBtn;
    private GameObject[] linearTrend;
    private GameObject[,] doubleTrend;
    #endregion

    #region 静态按钮部分
    /// <summary>
    /// 离开按钮
    /// </summary>
    public GameObject LeaveSceneButton;

    /// <summary>
    /// 申请数子按钮
    /// </summary>
    private UIButton RequestCounterBtn;

    /// <summary>
    /// 申请和棋
    /// </summary>
    private UIButton RequestDrawBtn;

    /// <summary>
    /// 认输按钮
    /// </summary>
    private UIButton GiveUpBtn;

    /// <summary>
    /// 申请裁判按钮
    /// </summary>
    private UIButton CallWebMasterBtn;

    /// <summary>
    /// 强制算子按钮
    /// </summary>
    private UIButton forceCountPointBtn;

    /// <summary>
    /// 停一手按钮
    /// </summary>
    private UIButton StopOneBtn;

    /// <summary>
    /// 悔棋按钮
    /// </summary>
    private GameObject RegretBtn;

    /// <summary>
    /// 走势图按钮
    /// </summary>
    private UIButton TrendBtn;
    private UIButton TrendBtnClose;

    /// <summary>
    /// 提示讲解按钮
    /// </summary>
    private GameObject TitleInfoBtn;

    /// <summary>
    /// 天元标示设置对象
    /// </summary>
    public XmlSetting setXml;

    /// <summary>
    /// 提示显示状态
    /// </summary>
    private bool isShow;

    private int Tiziresult;



    private int jumpStart;

    private int jumpEnd;

    private int jumpTimes;
    private float eatStoneAniDelay;
    private int eatStoneAniDelayCount;

    private GameObject TitleInfo;

    private bool isTimer_white;

    private bool isTimer_black;

    private int branchCount;
    private int branchTime;
    private bool isExplain_white;

    private bool isExplain_black;

    private bool startGameTimer;

    private bool userExitState;

    private bool continueEvetState;

    private bool isAgreeCounter;

    private bool theTrendCloseExplainOnce;
    private bool explainBgOnce;
    private bool ReceiveTrend;

    #endregion

    #region 走势图相关
    /// <summary>
    /// TrendAniInit deactivates this panel from Start, so it has to reference the panel by then.
    /// </summary>
    private UIPanel TrendPanel;

    /// <summary>
    /// 走势图背景
    /// </summary>
    public Texture2D[] Trend_Sprites1;

    /// <summary>
    /// 走势图点
    /// </summary>
    public Texture2D[] Trend_Sprites2;
    private int TrnedIndex;
    private int TrnedLastIndex;
    /// <summary>
    /// True while the trend chart is open; OnEscapeKeyBack closes the chart instead of leaving when
    /// this is set, and TrendAniInit resets it to false.
    /// </summary>
    private bool trendShow;
    #endregion

    #region 断网变量
    private bool ispause;
    private bool isfocus;
    #endregion

    #region   断网处理
    /// <summary>
    /// 断网
    /// </summary>
    private UILabel OffLineTip;
    /// <summary>
    /// 断网倒计时
    /// </summary>
    private UILabel OffLineTimeCount;
    private int netType;
    #endregion


    /// <summary>
    /// Checked together with ResultPanelShow by OnEscapeKeyBack: when both are true and the
    /// reconnect state is 3, Escape leaves at once without a confirmation box.
    /// </summary>
    public bool inGameOver;
    private GameObject Speaker;
    private GameObject Mic;

    /// <summary>
    /// 对局是否开始的时间
    /// </summary>
    public static uint GameStartTime;

    public int PayForLimit;  
    #region  聊天相关

    private int clickCount;
    private float ClickTime;
    private GameObject quickMate;
    private UIButton chatButton;
    public GameObject  chatGrid;
    public GameObject faceGrid;
    private GameObject chatBtn;
    private GameObject faceBtn;
    /// <summary>
    /// When true, Escape toggles the chat off through OnChatButtonClick before any other overlay is
    /// handled.
    /// </summary>
    private bool isChatButtonState;
    private GameObject chatPanel;
    private UIInput TextInput;
    
    #endregion

    #region 数子判定解析
    
    /// <summary>
    /// 数子判定的prefab引用
    /// </summary>
    private GameObject counterPrefab;
    /// <summary>
    /// 数子倒计时十位
    /// </summary>
    private UISprite counterTimerTen;
    /// <summary>
    /// 数子倒计时个位
    /// </summary>
    private UISprite counterTimerPer;

    private float D_time;
    private float oldTime;
    private float totalTime;
    private float isTimer;
    private float counterTotalTime;
    private bool counterStatus;

    #endregion

    #region h5分享接口
    private UIButton h5ShareBtn;
    /// <summary>
    /// 微信分享按钮
    /// </summary>
    public GameObject ShareWX;
    /// <summary>
    /// QQ分享按钮
    /// </summary>
    public GameObject ShareQQ;
    /// <summary>
    /// QQ空间分享按钮
    /// </summary>
    public GameObject ShareQQZone;
    /// <summary>
    /// 朋友圈分享按钮
    /// </summary>
    public GameObject ShareWXFriends;
    /// <summary>
    /// 分享接口地址
    /// </summary>
    private string GameH5ShareUrl = "http://share.example/act/a20170110wq/index-share-test.html?debug=1&svrid={0}&roomid={1}&tableid={2}&gametag={3}&title={4}&uin={5}";
    #endregion

    #region 遮罩界面变量
    /// <summary>
    ///匹配作用的模糊遮罩层
    /// </summary>
    public GameObject MatchingMaskObj;
    private bool MaskPlayer;

    /// <summary>
    /// Holds one texture per mask frame; Awake sizes it to frames and fills it in index order, so
    /// frame i is at index i.
    /// </summary>
    private Texture2D[] MaskLib;
    public bool matchingOver;
    /// <summary>
    /// Number of mask frames Awake loads, with indices 0 to frames - 1. With 61, the suffixes run
    /// from 00 to 60.
    /// </summary>
    public int frames = 61;
    /// <summary>
    /// Prefix of each frame's resource name; Awake appends a two-digit index to it.
    /// </summary>
    public string MaskName = "ink_CT_TD_000";
    private float framesPerSecond = 60.0f; // frame per second

    /// <summary>
    /// 匹配时显示时间倒计时界面。
    /// </summary>
    private GameObject libTimeBox;
    private TweenAlpha matchingAlpha;

    private GameObject topOtherConfirm;

    private GameObject topConfirm;

    #endregion

    /// <summary>
    /// 续局是否需要调callplayerrsp指令，如果间隔在1分钟内，则
    /// 无需调callplayerrsp指令
    /// </summary>
    public int rightTime;
    public bool isCombatInvokeContine;
    private GameResult gameResult;
    private bool DanGap;
    private int TrendCount;
    private int OnCounterCount;
    private int SkipRoundCount;
    
    /// <summary>
    /// 控制结果页面是否弹出
    /// </summary>
    public bool ResultPanelShow;
    private bool CounBool;
    /// <summary>
    /// 网络信号
    /// </summary>
    public Transform netTypeTran;

    /// <summary>
    /// AI和棋次数计数器
    /// </summary>
    private int aiHeQiClickCount;
    #region 跨天续局
    /// <summary>
    ///检测是否是试用场
    /// </summary>
    public bool IsTry;
    /// <summary>
    /// 是否协商续局
    /// </summary>
    public bool IsNegotiate;

    private bool ResultInvalid = true;

    private bool ContinueCountOverTime;
    
    /// <summary>
    /// 之前局手数
    /// </summary>
    public UILabel lastRoundPieceHandl;

    /// <summary>
    /// 之前局手数是否激活
    /// </summary>
    public bool IsLastRoundPieceActive;
    /// <summary>
    /// 10秒倒计时节点
    /// </summary>
    public GameObject CountTenSecendHandle;

    /// <summary>
    /// 之前局十秒倒计时
    /// </summary>
    public UILabel CountTenSecendLabelHandle;

    /// <summary>
    /// 提示当前处于上一局标签
    /// </summary>
    public GameObject LastViewTag;

    /// <summary>
    /// 跨天续局图片资源
    /// </summary>
    public UIAtlas roomAtlas;
    #endregion

    #region 天元标示相关
    private int TotalTime = 1;


    #endregion

    #region 请求GM相关
    private UIButton webMasterJudgeBtn;

    private UIButton uncivilizedWordsBtn;

    private UIButton confirmCall;

    private UIButton closeCallBtn;

    private UIButton CallGMUIRspConfrim;
    private UILabel CallGMUIRspResult;
    private UILabel CallGMUIRspIsGMJudge;

    private WebMasterTabStatus CallGMType = WebMasterTabStatus.WebMasterJudge;
    #endregion

    #region 布局变化部分
    /// <summary>
    /// 是否落子,落子的时候置为true，收到视图状态notify后置为false
    /// </summary>
    public bool AllowPutStone = true;
    #endregion

    #region 掉线相关
    private bool isReconOver;

    private bool OffLineState;

    private bool SelfOffLine;

    private bool offLine;

    private float offTimer;

    private float offTimerMax;

    private DateTime last_updatetime_StartTime;

    private DateTime last_updatetime_OffTimer;

    private SoNotifyMsgTV gameMsg;

    #endregion

    #region  目数解析
    /// <summary>
    /// 有gm判定结果（断线续连后不再显示倒计时等目的操作，回合结束回归为false）
    /// </summary>
    private bool ShowFirstStepFlag = true;

    /// <summary>
    /// 倒计时1分钟更新计时标识符
    /// </summary>
    private float StartTime;

    private float RemingTimer;
    #endregion

    #region 悔棋相关
    /// <summary>
    /// sendstonecmd使用
    /// </summary>
    private ZalnoMex.TCMD_NOTIFY_MAKECURRULE makerule;
    #endregion

    #region 玩法模式
    private int StartState = 1;
    #endregion

    #region 点击次数防刷
    private float ReconnectionTimer = 10;
    #endregion

    #region 结果页面
    private float resultTimer = 180f;

    public int iRound = -1;

    private static BaseBox.onBoxResultDele kp;
    #endregion

    #region AI思考倒计时
    private int g_LastCountTimeLeft = -1;

    public bool AiDelayPlaying;
    #endregion

    #region 走势图与悔棋
    private bool GMCanBeCalled = true;

    private int roomID;

    private int g_dumiaocount = -1;
    #endregion

    private bool canSkip = true;

    #region  天元提示
    private int g_liveStoneNum = -1;
    private bool g_isRedPoint = false;
    #endregion
    /// <summary>
    /// Prefab path of this scene, returned to the scene base class.
    /// </summary>
    public override string SceneName
    {
        get
        {
            return ("ScenePrefab/RoomScene");
        }
    }

    /// <summary>
    /// Handles the back key in a fixed order. First it ignores the key while certain modal boxes,
    /// the counting panel or the user info box are open. Next it closes the share platform. After
    /// that, in both AI and online games, it closes chat, then the more menu, then the trend chart,
    /// taking only the first that applies per press. Only when none of these is open does it start
    /// leaving.
    /// </summary>
    public override void OnEscapeKeyBack()
    {
        try
        {
            // Open boxes are detected by their instantiated names with the (Clone) suffix, so
            // renaming these prefabs or instantiating them under other names would let Escape act
            // behind an open box.
            if (GameObject.Find("LogoutBox(Clone)") != null || GameObject.Find("UIMessageBox(Clone)") != null || GameObject.Find("UIUpDownRule(Clone)") != null || GameObject.Find("UIPersonInfoBox(Clone)") != null || GameObject.Find("UIOtherPersonInfoBox(Clone)") != null)
            {
                return;
            }

            if (GameObject.Find("UserInfo(Clone)") != null)
            {
                return;

            }


            if (GameObject.Find("UIUpDownRule(Clone)") != null || GameObject.Find("UIPersonInfoBox(Clone)") != null || GameObject.Find("UIOtherPersonInfoBox(Clone)") != null || GameObject.Find("OnlyOneBox(Clone)") != null || GameObject.Find("LogoutBox(Clone)") != null)
            {
                return;
            }
            
            // Counting is in progress, so the key is ignored rather than closing the panel.
            if (this.counterPrefab.activeSelf)
            {
                return;
            }

            // The share platform is closed first, and the method returns so a single press does
            // not also trigger a leave.
            if (this.transform.Find("plBg/top/share/SharePlatform").gameObject.activeSelf)
            {
                this.CloseSharePlatformCLick();
                return;
            }
            //处于人机对弈的逻辑
            if (SingletonBase<AppData>.instance.GetAIState())
            {
                // In AI play the same overlay order applies as online: chat first, then the more
                // menu, then the trend chart.
                if (this.isChatButtonState)
                {
                    this.OnChatButtonClick();
                }

                else if (this.Planel_more.activeSelf)
                {
                    this.OnMoreButtonClick();
                }
                //走势图弹出时候逻辑处理
                else if (this.trendShow)
                {
                    this.CloseTrendIfOpen();
                }
                else
                {
                    Log.Info("__GameIsBegin__" + GameIsBegin + "__state__" + SingletonBase<AppData>.instance.GetReconnectState());
                    //用户处于与ai对弈中
                    if (GameIsBegin && SingletonBase<AppData>.instance.GetReconnectState() == 2)
                    {
                        // While an AI game is running, reconnect state 2 (set as normal in Start),
                        // leaving needs confirmation; IfLeave receives the button the user
                        // pressed.
                        BaseBox.onBoxResultDele cb = new BaseBox.onBoxResultDele(this.IfLeave);
                        MessageBox.ShowBox(this.gameObject, "提示", "确定离开人机对弈？", cb, BaseBox.EnumBoxType.OKCancel, 0, BaseBox.OnLabelChooseState.TextLabel, 0, false);
                    }
                    //用户已经结束对局且已经处于赢子界面上的时候
                    else if (SingletonBase<AppData>.instance.GetReconnectState() == 3 && this.ResultPanelShow && this.inGameOver == true)
                    {
                        // The AI game has ended and its result is showing, so no prompt is needed;
                        // IfLeave is called as if OK had been pressed.
                        this.IfLeave(BaseBox.EnumButtonClick.OK);
                    }
                    else
                    {
                        //正常退出人机对弈的处理
                        SceneManager.Instance.CreatScene("ScenePrefab/DanRemouldScene");
                    }
                }
            }
            else
            {
                if (this.isChatButtonState)
                {
                    this.OnChatButtonClick();
                }

                else if (this.Planel_more.activeSelf)
                {
                    this.OnMoreButtonClick();
                }
                //走势图弹出时候逻辑处理
                else if (this.trendShow)
                {
                    this.CloseTrendIfOpen();
                }
                else
                {
                    // With no overlay open in an online game, the leave flow of DuijuLeave takes
                    // over.
                    this.DuijuLeave();
                }
            }
        }
        catch (System.SystemException _e)
        {
            // Any SystemException, including a NullReferenceException when a Find path does not
            // exist, is logged and swallowed, so the key press simply has no effect.
            Log.Error(" GameView Update Escape exc: " + _e);
        }
    }
    /// <summary>
    /// Removes BoardCheck and PutStoneView from the shared scene camera so they do not keep acting
    /// after this view is gone, and quits the voice room.
    /// </summary>
    void OnDestroy()
    {
        this.Dynamic(false);
        this.GCloudVoiceViewQuitRoom();
    }

    /// <summary>
    /// Runs before Start: it publishes Instance, resolves the chat input, speaker, mic, offline
    /// labels, more panel and confirm bars, and preloads the mask frames, so Start and the escape
    /// handler can use these references.
    /// </summary>
    public void Awake()
    {
        Log.Info("GameView start");
        Instance = this;
        
        GameObject go_TextInput = this.transform.Find("Panel/ChatPannel/InputChat").gameObject;
        TextInput = go_TextInput.GetComponent<UIInput>();

        this.transform.FindChild("plBg/bg_bamboo/PlayTogetherBg").gameObject.SetActive(true);

        // Shows the matching view as soon as the room view awakens, before Start runs.
        NCombatMatchingView.ShowCombatView();

        Speaker = this.transform.Find("Panel/Speaker").gameObject;
        Mic = this.transform.Find("Panel/Mic").gameObject;
        this.OffLineTip = this.transform.FindChild("plBg/DroppedhintsLabel").GetComponent<UILabel>();
        this.OffLineTimeCount = this.transform.FindChild("plBg/DroppedhintsLabel/Label").GetComponent<UILabel>();

        LeaveSceneButton = this.transform.FindChild("Panel/renjiLeave").gameObject;
        Planel_more = this.transform.FindChild("Panel_more").gameObject;
        
        ChatBg = this.transform.Find("plBg/chat").gameObject;
        chatView = ChatBg.GetComponent<GameChatView>();

        topOtherConfirm = this.transform.Find("TopPanel/otherConfirm").gameObject;
        topConfirm = this.transform.Find("TopPanel/confirm").gameObject;

        // Ensures a chat view component exists even if the prefab lacks one.
        if(chatView == null)
        {
            chatView = ChatBg.AddComponent<GameChatView>();
        }               
        m_uiAtlas = this.transform.Find("plBg/top").GetComponent<UISprite>().atlas;
        // Resets the global reconnect type to 0 when a new game view is created.
        GlobalView.Instance.SetReconnectType(0);       
        stringCahce = new StringBuilder();

        matchingAlpha = this.transform.Find("MatchingTip/bg").GetComponent<TweenAlpha>();
        // Loads the frames synchronously in Awake so the matching mask can play without loading
        // during the animation.
        MaskLib = new Texture2D[frames];
        for (int i = 0; i < frames; i++)
        {
            // The D2 format pads the index to two digits, for example i = 7 gives 07 and i = 60
            // gives 60.
            string frameSuffix = String.Format("{0:D2}", i);
            // Resources.Load returns null for a missing asset and the as cast keeps null, so an
            // absent frame leaves a null slot rather than throwing.
            MaskLib[i] = Resources.Load(MaskName + frameSuffix, typeof(Texture2D)) as Texture2D;
        }

    }

    /// <summary>
    /// Adds the board hit check and stone placement components to the scene camera when value is
    /// true, and removes them when false. Each step checks first, so repeated calls neither
    /// duplicate nor fail.
    /// </summary>
    private void Dynamic(bool value = true)
    {
        if (value)
        {
            if (SceneManager.Instance.SceneCamera.GetComponent<BoardCheck>() == null)
            {
                SceneManager.Instance.SceneCamera.AddComponent<BoardCheck>();
            }
            if (SceneManager.Instance.SceneCamera.GetComponent<PutStoneView>() == null)
            {
                SceneManager.Instance.SceneCamera.AddComponent<PutStoneView>();
            }
        }
        else
        {
            if (SceneManager.Instance.SceneCamera.GetComponent<BoardCheck>() != null)
            {
                // DestroyImmediate removes the component at once, so a GetComponent later in the
                // same frame no longer finds it.
                DestroyImmediate(SceneManager.Instance.SceneCamera.GetComponent<BoardCheck>());
            }
            if (SceneManager.Instance.SceneCamera.GetComponent<PutStoneView>() != null)
            {
                DestroyImmediate(SceneManager.Instance.SceneCamera.GetComponent<PutStoneView>());
            }
        }
    }

    /// <summary>
    /// Sets up the match screen after Awake. It enables board input, applies music and board style
    /// from saved settings, sets the title, caches and wires every button, hides the result and
    /// bottom controls, replays a pending call-player message for Common rooms, and finally marks
    /// the reconnect state as 2.
    /// </summary>
    private void Start()
    {
        // Board input components must be on the camera before the player can tap the board.
        this.Dynamic();
        this.setXml = XmlSetting.GetInstance();

        // Marks the build as not finished for the new match.
        SingletonBase<AppData>.instance.IsBuildFinished(false);
        isContinue = false;

        // Music follows the saved setting: stopped when off, otherwise the room track plays.
        if (!this.setXml.m_bMusic)
        {
            ShareSounds.Instance.StopMusic();
        }
        else
        {
            ShareSounds.Instance.PlayMusic(GameResPath.RoomMusicRes);
        }

        // Title choice: an AI game in a Common room gets the AI title. Otherwise room type 2 with
        // a promotion or friendly rule gets its own title, and m_GameType 1 gets the practice
        // title. If none matches, the prefab's label text stays. Team rooms use the friends title.
        if (CurrentGameType == GameRoomType.Common)
        {
            if (SingletonBase<AppData>.instance.GetAIState())
            {
                this.transform.Find("plBg/top/Title").GetComponent<UILabel>().text = "人机对弈";
            }
            else
            {
                // The game type comes from the current room's rule, so the room instance must
                // already hold game info when an online Common view starts.
                sellalia.GameType gamtype = sellalia.RoomManage.getRoomInstance().gameInfo().rule()._gameType;

                if (SingletonBase<AppData>.instance.GetRoomType() == 2 && gamtype == sellalia.GameType.GT_PROMOTION)
                {
                    this.transform.Find("plBg/top/Title").GetComponent<UILabel>().text = "升降级";
                }
                else if (SingletonBase<AppData>.instance.GetRoomType() == 2 && gamtype == sellalia.GameType.GT_FRIENDLY)
                {
                    this.transform.Find("plBg/top/Title").GetComponent<UILabel>().text = "友谊对局";
                }
                else if (SingletonBase<AppData>.instance.m_GameType == 1)
                {
                    this.transform.Find("plBg/top/Title").GetComponent<UILabel>().text = "休闲练习";
                }
            }
        }
        else if (CurrentGameType == GameRoomType.Team)
        {
            this.transform.Find("plBg/top/Title").GetComponent<UILabel>().text = "好友对局";
        }
        OnInitUserInfo();
        InitChatFaceContent();  
        
        this.isTimer_white = false;
        this.isTimer_black = false;
        this.startGameTimer = false;

        this.theTrendCloseExplainOnce = false;
        this.explainBgOnce = false;

        BoardStyleInit();//棋盘样式初始化


        // Hides the shared board when the screen opens.
        ShareBoard.Instance.SetBoardVisable(false);

        top = this.transform.Find("plBg/top").gameObject;
        this.GameEnd = this.transform.Find("GameEnd").gameObject;
        this.TopPlayer = this.transform.Find("GameEnd/TopPlayer").gameObject;
        TitleInfoBtn = this.transform.Find("plBg/top/turn").gameObject;

        //终局部分
        this.combatResultPanle = this.transform.FindChild("CombatResult").gameObject;
        this.combatResultWinAnimation = this.transform.FindChild("CombatResult/CombatResultWinAnimation").gameObject;
        this.combatResultLoserAnimator = this.transform.FindChild("CombatResult/GameObject/LoserAnimator").gameObject;
        this.combateResultAndAnimator = this.transform.FindChild("CombatResult/AndAnimationMask").gameObject;
        this.combatTypeLabel = this.transform.FindChild("CombatResult/CombatTypeLabel").gameObject;
        this.bandWLabel = this.transform.FindChild("CombatResult/BandWPanel/BandWLabel").GetComponent<UILabel>();
        this.theTrendBtn = this.transform.FindChild("Panel/theTrendBtn").gameObject;
        // Both handlers run on each click in the order added: first the trend toggle, then the
        // reverse animation.
        EventDelegate.Add(theTrendBtn.GetComponent<UIButton>().onClick, this.thetrendBtnClick);
        EventDelegate.Add(theTrendBtn.GetComponent<UIButton>().onClick, this.TrendAniForClickPlayReverse);
        // Enlarges the tap area of the turn indicator to 300 by 260 and offsets its center by -116
        // on both axes, so taps around the icon also open the tip.
        this.TitleInfoBtn.GetComponent<BoxCollider>().size = new Vector3(300, 260, 0);
        this.TitleInfoBtn.GetComponent<BoxCollider>().center = new Vector3(-116, -116, 0);
        this.plBg = this.transform.FindChild("plBg").gameObject;
        this.returnButton = this.transform.FindChild("CombatResult/LeaveButton").GetComponent<UIButton>();

        this.ShareBtn = this.transform.FindChild("CombatResult/ShareBtn").gameObject;

        this.ContineBtn = this.transform.FindChild("CombatResult/ContineBtn").gameObject;
        this.contineButton = this.transform.FindChild("CombatResult/ContineBtn/ContineButton").GetComponent<UIButton>();

        //跨天续局
        EventDelegate EventOnChangeContinueButton = new EventDelegate(this, "OnContinueButton");
        // Bound by method name string, so renaming OnContinueButton or OnReturnButtonClick breaks
        // these buttons without a compile error.
        this.contineButton.onClick.Add(EventOnChangeContinueButton);
        EventDelegate EventOnChangeReturnButtonClick = new EventDelegate(this, "OnReturnButtonClick");
        this.returnButton.onClick.Add(EventOnChangeReturnButtonClick);
        GiveUpBtn = this.transform.Find("Panel/btn_giveUp_bg/btn_giveup").GetComponent<UIButton>();
        RequestCounterBtn = this.transform.Find("Panel/btn_requestCounter_bg/RequestCounter").GetComponent<UIButton>();
        TrendBtn = this.transform.Find("Panel/bnTrend").GetComponent<UIButton>();
        TrendBtnClose = this.transform.Find("Panel/bnTrendClose").GetComponent<UIButton>();
        RequestDrawBtn = this.transform.Find("Panel_more/Bg_Sprite/btn_draw").GetComponent<UIButton>();
        CallWebMasterBtn = this.transform.Find("Panel_more/Bg_Sprite/CallWebMaster").GetComponent<UIButton>();
       
        EventDelegate.Add(CallWebMasterBtn.onClick, CallWebMasterClick);
        forceCountPointBtn = this.transform.Find("Panel_more/Bg_Sprite/forceCountPoint").GetComponent<UIButton>();
        EventDelegate.Add(forceCountPointBtn.onClick, OnForceCountPiece);
        StopOneBtn = this.transform.Find("Panel_more/Bg_Sprite/bnStopOne").GetComponent<UIButton>();
        RegretBtn = this.transform.Find("Panel_more/Bg_Sprite/bnRegret").gameObject;
        TitleInfo = this.transform.Find("plBg/top/Panel").gameObject;
        EventDelegate.Add(TitleInfoBtn.GetComponent<UIButton>().onClick, TitleInfoClick);

        // The result panel starts hidden; the bottom controls and the piece move group are also
        // switched off below until the game begins.
        this.OnInintCombatRusultState(false);
        this.topConfirm.SetActive(false);

        SetPieceButtonSwitch(false);
        bottonButtonSwitch(false);
        // Adds MenuBtnClickClose to the first four children of the more menu, so pressing any of
        // them also closes the menu; children beyond the fourth do not get it.
        for (int i = 0; i < 4; i++)
        {
            EventDelegate.Add(this.transform.Find("Panel_more/Bg_Sprite").GetChild(i).GetComponent<UIButton>().onClick, MenuBtnClickClose);
        }

        // The close button gets the same two handlers as the trend button, so opening and closing
        // share one toggle path.
        EventDelegate.Add(this.transform.Find("Panel/bnTrendClose").GetComponent<UIButton>().onClick, this.thetrendBtnClick);
        EventDelegate.Add(this.transform.Find("Panel/bnTrendClose").GetComponent<UIButton>().onClick, this.TrendAniForClickPlayReverse);

        EventDelegate.Add(Speaker.GetComponent<UIEventTrigger>().onClick, SpeakerClickEvent);

        EventDelegate.Add(Mic.GetComponent<UIEventTrigger>().onClick, MicClickEvent);
        //组队匹配开始对局时调用callplayerrsp,保护下全局路由，不然单局结束后，会不断发callplayerrsp协议等待开启对局
        if (SingletonBase<AppData>.instance.GetCallPlayer() != null && CurrentGameType == GameRoomType.Common)
        {
            // Replays the stored call-player response for Common rooms only, as the note above
            // explains.
            OnCallPlayerRspCmd(SingletonBase<AppData>.instance.GetCallPlayer());
        }

        SingletonBase<AppData>.instance.SetReconnectState(2);//正常情况为2,断线重连为1

        // Starts with the trend chart closed and its index and click counters at zero.
        TrendAniInit();

        // Passes each stored value back to its setter with true, so the saved confirm, player and
        // watch settings are reapplied for this view.
        this.setXml.SetPutStoneConfirmPlayer(this.setXml.m_PutStoneConfirmPlayer, true);
        this.setXml.SetPutStoneConfirmPlayer13(this.setXml.m_PutStoneConfirmPlayer13, true);
        this.setXml.SetPutStoneConfirmPlayer9(this.setXml.m_PutStoneConfirmPlayer9, true);
        this.setXml.SetPlayerNumber(this.setXml.m_PlayerNumber, true);
        this.setXml.SetWatchNumber(this.setXml.m_WatchNumber, true);


        // Looked up here so OnEscapeKeyBack can check its active state; a back press before Start
        // would find it unset and end in the catch block.
        counterPrefab = this.transform.Find("UICounterBox").gameObject;
        this.h5ShareBtn = this.transform.Find("plBg/top/share/h5Share").GetComponent<UIButton>();
        // The h5 share button and each platform button get their click handlers here; the cancel
        // button closes the platform panel.
        EventDelegate.Add(this.h5ShareBtn.onClick, new EventDelegate.Callback(Gameh5ShareBtnClick));
        this.ShareQQ = this.transform.Find("plBg/top/share/SharePlatform/Bg/shareQQ").gameObject;
        this.ShareWX = this.transform.Find("plBg/top/share/SharePlatform/Bg/shareWX").gameObject;
        this.ShareQQZone = this.transform.Find("plBg/top/share/SharePlatform/Bg/shareZoom").gameObject;
        this.ShareWXFriends = this.transform.Find("plBg/top/share/SharePlatform/Bg/shareFriend").gameObject;

        EventDelegate.Add(this.ShareQQ.GetComponent<UIButton>().onClick, new EventDelegate.Callback(this.ShareQQClick));
        EventDelegate.Add(this.ShareQQZone.GetComponent<UIButton>().onClick, new EventDelegate.Callback(this.ShareQQZoneClick));
        EventDelegate.Add(this.ShareWX.GetComponent<UIButton>().onClick, new EventDelegate.Callback(this.ShareWXFriendsClick));
        EventDelegate.Add(this.ShareWXFriends.GetComponent<UIButton>().onClick, new EventDelegate.Callback(this.ShareWXClick));
        EventDelegate.Add(this.transform.Find("plBg/top/share/SharePlatform/Bg/shareCancell").gameObject.GetComponent<UIButton>().onClick, new EventDelegate.Callback(this.CloseSharePlatformCLick));
    }

    private void OnEnable()
    {
    }
    /// <summary>
    /// 设置显示背景板
    /// </summary>
    private void BoardStyleInit()
    {
        // A true style flag selects the rock board, false selects wood.
        if (setXml.m_ChessBoardStyle)
        {
            ShareBoard.Instance.SetBoardStyle(ShareBoardStyle.Rock);
        }
        else
        {
            ShareBoard.Instance.SetBoardStyle(ShareBoardStyle.Wood);
        }
    }

    /// <summary>
    /// 刷新棋盘
    /// </summary>
    public void RefBoard()
    {
        Log.Info(" RefBoard ");
        // Redraws the board with no new data, then raises the AppData counter of refreshes during
        // message sending by one.
        RefreshBoard(null); 
        ++SingletonBase<AppData>.instance.IsRefBoardDurSendMsg;
    }

    /// <summary>
    /// 图标上移
    /// </summary>
    /// <param name="up"></param>
    public void OnSetPieceUp(int up = 1)
    {
        // The argument is replaced with 1, so each call requests a move of exactly one step; the
        // same holds for the down, left and right variants.
        up = 1;
        SetPieaceByHand(up, 0, 0, 0);
    }
    /// <summary>
    /// 图标下移
    /// </summary>
    /// <param name="down"></param>
    public void OnSetPieceDown(int down = 1)
    {
        down = 1;
        SetPieaceByHand(0, down, 0, 0);
    }

    /// <summary>
    /// 图标左移
    /// </summary>
    /// <param name="left"></param>
    public void OnSetPieceLeft(int left = 1)
    {
        left = 1;
        SetPieaceByHand(0, 0, left, 0);
    }
    /// <summary>
    /// 图标右移
    /// </summary>
    /// <param name="right"></param>
    public void OnSetPieceRight(int right = 1)
    {
        right = 1;
        SetPieaceByHand(0, 0, 0, right);
    }

    private void SetPieaceByHand(int up = 0, int down = 0, int left = 0, int right = 0)
    {
    }

    /// <summary>
    /// 上下左右移动按钮开关，iphone4以下需要显示，以上不需要显示
    /// </summary>
    /// <param name="value"></param>
    public void SetPieceButtonSwitch(bool value)
    {
        // Both branches set the group's active state to value, so the result is simply shown for
        // true and hidden for false.
        if (!value)
        {
            transform.Find("Panel/SetPieceButtonGroup").gameObject.SetActive(value);
        }
        else
        {
            transform.Find("Panel/SetPieceButtonGroup").gameObject.SetActive(value);
        }
    }

    /// <summary>
    /// 底部按钮显示开关
    /// </summary>
    /// <param name="value"></param>
    public void bottonButtonSwitch(bool value)
    {
        // Hiding also turns off the trend close button and the more panel, but not the leave
        // button. Showing turns the leave button on but leaves the trend close button and the more
        // panel as they were.
        if (!value)
        {
            transform.Find("Panel/chat").gameObject.SetActive(value);
            transform.Find("Panel/btn_giveUp_bg").gameObject.SetActive(value);
            transform.Find("Panel/btn_requestCounter_bg").gameObject.SetActive(value);

            transform.Find("Panel/bnTrend").gameObject.SetActive(value);
            transform.Find("Panel/bnTrendClose").gameObject.SetActive(value);
            transform.Find("Panel_more").gameObject.SetActive(value);

            transform.Find("Panel/buttonButtonBg").gameObject.SetActive(value);

            transform.Find("Panel/moreButton_bg").gameObject.SetActive(value);
        }
        else
        {
            transform.Find("Panel/renjiLeave").gameObject.SetActive(value);
            transform.Find("Panel/chat").gameObject.SetActive(value);
            transform.Find("Panel/btn_giveUp_bg").gameObject.SetActive(value);
            transform.Find("Panel/btn_requestCounter_bg").gameObject.SetActive(value);
            transform.Find("Panel/bnTrend").gameObject.SetActive(value);

            transform.Find("Panel/buttonButtonBg").gameObject.SetActive(value);

            transform.Find("Panel/moreButton_bg").gameObject.SetActive(value);
        }
        Log.Info(" bottonButtonSwitch: " + value);
    }

    /// <summary>
    /// 各个显示对象配置
    /// </summary>
    public void BoardConfig()
    {

    }

    private void TrendAniInit()
    {
        // Closes the trend panel and resets the trend index and chat click counter, giving a clean
        // state for each new view.
        trendShow = false;
        TrendPanel.gameObject.SetActive(false);

        TrnedIndex = 0;
        clickCount = 0;
        
    }

    /// <summary>
    /// 发送人机对弈判定限制数据
    /// </summary>
    public void SendAIMakeRule()
    {
        // Builds a rule notification for a human-versus-AI game and hands it to
        // TSDKGameProcess.Process. Black is seat 0, komi is 6.5, the board is 19 lines, and there
        // is no handicap.
        SoNotifyMsgTV soNotifyMsgTV = new SoNotifyMsgTV();
        // iType 3 selects the union member that the next line casts to TCMD_NOTIFY_MAKERULE, so
        // the two must stay in step.
        soNotifyMsgTV.iType = 3;

        TCMD_NOTIFY_MAKERULE sendUpRule = (TCMD_NOTIFY_MAKERULE)soNotifyMsgTV.stValue.select(soNotifyMsgTV.iType);
        sendUpRule.iBlackSeatID = 0;
        sendUpRule.iPlayType = 7;

        sendUpRule.stRule.fKomi = 6.5f;
        // Main time of 1200 seconds is 20 minutes, after which byoyomi begins.
        sendUpRule.stRule.nBasicSecond = 1200;
        // Each byoyomi period is 30 seconds, and 3 overtimes are allowed.
        sendUpRule.stRule.nByoyomiSecond = 30;
        sendUpRule.stRule.nAllowOverTimes = 3;
        sendUpRule.stRule.nHandicapNum = 0;
        // Take-backs, draws and positional judgements are each capped at 1000, a count an AI game
        // would hardly reach.
        sendUpRule.stRule.nAllowTakeBack = 1000;
        sendUpRule.stRule.nAllowDraw = 1000;
        sendUpRule.stRule.nAllowPositionalJudgement = 1000;
        sendUpRule.stRule.nBoardSize = 19;

        sendUpRule.stRule.nRule = 1;

        // The message is processed as if it had come in as a notification, so the AI game gets its
        // rules through the same path as an online game.
        TSDKGameProcess.Process(soNotifyMsgTV);
    }
}
