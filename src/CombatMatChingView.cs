using UnityEngine;
using sellalia;

/// <summary>
/// 对战匹配界面
/// </summary>
public class CombatMatChingView : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so it refers to the most recently awakened view; other code reaches the screen
    /// through it.
    /// </summary>
    public static CombatMatChingView Instance;
    private XmlSetting setXml;
    /// <summary>
    /// Selects which panel ReturnMatchingAnimator shows, which timer label OnTheTimer writes, and
    /// which branch OnMatchResult takes; NO means no matching is in progress.
    /// </summary>
    private StartMatchingState startMatchingState;
    /// <summary>
    /// Read every frame by OnaddIndex: True shrinks the button-mask softness to reveal the buttons,
    /// False grows it back to hide them, No leaves it alone.
    /// </summary>
    private CombatMatChingView.StartButtonState startButtonState;
    private UIButton startCombatButton;                //开始按钮
    private UIButton returnButton;                     //返回按钮
    private UIButton DwjjQuickButton;                      //获取快棋按钮
    private UIButton DwjjSlowButton;                      //获取慢棋按钮
    private UILabel playerNameLable;                 //玩家昵称
    private UITexture playerHeadSprite;                //玩家头像
    private UILabel rivalNameLable;                  //对手昵称
    private UITexture rivalHeadSpritePic;              //对手头像
    private UILabel playerGrade;                     //玩家段位
    private UILabel rivalGrade;                      //对手段位

    private GameObject matchingLable;               //匹配中的文字
    private GameObject forAnimatorGameObject;
    private GameObject black;                             //黑棋背景
    private GameObject white;                             //白棋背景
    /// <summary>
    /// Both masks share softValueX/softValueY, so the start button and the DwjjQuick/DwjjSlow
    /// buttons fade together.
    /// </summary>
    private UIPanel startButtonMask;                   //NGUI遮罩面板
    private UIPanel DwjjButtonMask;                        //NGUI遮罩面板
    private GameObject rivalHeadSprite;
    private TweenPosition playerTweenP;

    private TweenRotation forAnimatorTweenR;
    private TweenPosition blackTweenP;                   //棋子Tween组件
    private TweenPosition whiteTweenP;
    /// <summary>
    /// Frame index computed from elapsed time in ReturnMatchingAnimator; OnIsPlayer resets it to 0.
    /// </summary>
    public int index;
    /// <summary>
    /// Clip softness of both button masks. It starts at 250, drops by 10 per frame in the True
    /// state until it reaches 0 or less, and rises by 10 per frame in the False state; the Y value
    /// moves twice as fast.
    /// </summary>
    private float softValueX = 250f;
    private float softValueY = 250f;
    private UIPanel waitResponsPanel;                  //等待回应的面板
    private UIPanel matchingRivalPanel;
    /// <summary>
    /// Panel whose clip texture shows the matching animation frames while startMatchingState is
    /// MatchingLablePanel.
    /// </summary>
    public UIPanel m_Panel;
    /// <summary>
    /// Converts elapsed seconds into a frame index: 1.2 s elapsed times 25 gives frame 30, which is
    /// then wrapped by the number of loaded frames.
    /// </summary>
    public float framesPerSecond = 25f;
    /// <summary>
    /// Scaled by 0.077 in OnBlackAndWhiteRotateAnimator, so the default 360 turns each piece 27.72
    /// degrees per rendered frame.
    /// </summary>
    public float rotateSpeed = 360f;
    /// <summary>
    /// Countdown in seconds. OnReturnTimer and OnStopTimer both put it back to 35, and OnTheTimer
    /// ends a wait once it falls to 1 or below.
    /// </summary>
    private float timer = 35f;
    private UILabel MatchingrivlTimerLable;
    private UILabel WaitResponsTimerLable;
    private UILabel RivalHeadTimerLable;
    /// <summary>
    /// Resource path prefix for the animation frames; StartAnimation appends a two-digit index to
    /// it.
    /// </summary>
    public string strName;
    /// <summary>
    /// Number of frames StartAnimation loads. Other methods read frame 60 directly, so this must be
    /// above 60.
    /// </summary>
    public int frames;
    /// <summary>
    /// ReturnMatchingAnimator does nothing until this many seconds have passed since startTime.
    /// </summary>
    public float delayTime;
    /// <summary>
    /// Set to Time.timeSinceLevelLoad when a start click arrives; the matching animation measures
    /// its frame index and its initial delay from this moment.
    /// </summary>
    public float startTime;
    /// <summary>
    /// Time.time when OnPlayerHeadAnimator began; playChessStartAnimator measures its frame index
    /// from it.
    /// </summary>
    private float playChessSt;//播放动画开始的时间
    private int playChessindex;//动画播放
    public bool isRun;
    private Texture2D[] m_Sprites;
    /// <summary>
    /// Time.time at which OnEnterGame handed over to the game; it is static, so the value outlives
    /// this view.
    /// </summary>
    public static float start;
    /// <summary>
    /// Pivot around which the black and white pieces orbit in OnBlackAndWhiteRotateAnimator.
    /// </summary>
    public GameObject target;
    /// <summary>
    /// True from DelTime until StopAnimator; while set, Update orbits the pieces.
    /// </summary>
    private bool IsSetRotate;
    /// <summary>
    /// Enables the countdown in OnTheTimer; set by OnStartTimer and OnReturnTimer, cleared by
    /// OnStopTimer.
    /// </summary>
    private bool b_Tricking;
    /// <summary>
    /// Filled in Start only when the AI state is off, and only used there to request profile info
    /// for seat 0.
    /// </summary>
    private PlayerDataVO playerDataVO;
    private PlayerDataVO rivalDataVO;
    private Transform MatchLabelTran;
    private Transform TimerLabelTran;
    /// <summary>
    /// While true, Update runs playChessStartAnimator. OnPlayerHeadAnimator sets it, and it clears
    /// once the frame index reaches 45.
    /// </summary>
    private bool circulation;//播放动画开始的标志
    /// <summary>
    /// Guard so the body of the repeating OnCurrentForm runs once per match result; OnMatchResult
    /// and the WaitLablePanel path of ReturnMatchingAnimator clear it.
    /// </summary>
    private bool isAnimator;
    /// <summary>
    /// True after a failed match restarted through InitContine with InvokeContine.
    /// ChangeChessBoardStyle then keeps the switch-mode label instead of the default matching
    /// label.
    /// </summary>
    private bool isContinue;


    /// <summary>
    /// Makes sure StopAnimator is scheduled only once per orbit; DelTime clears it and the first
    /// orbit frame sets it.
    /// </summary>
    private bool blackRotateState;
    private bool IsPlayer;//匹配界面求点目面板出现时，不会播放动画。当这个界面出现时设置成true
    /// <summary>
    /// While set, ReturnMatchingAnimator steps m_Panel through the frames one per call using
    /// m_index instead of by elapsed time.
    /// </summary>
    private bool IsPlayMatchAnimatorFlag;//匹配界面是否有动画播放，默认是没有动画的
    private int m_index;//增加策略索引
    private int m_frameIndex;//动画图片播放帧数
    private bool m_indexChanged = false;

    /// <summary>
    /// Button reveal state used by OnaddIndex; see startButtonState.
    /// </summary>
    public enum StartButtonState
    { 
        No = 0,
        True = 1,
        False = 2
    }

    /// <summary>
    /// Caches child nodes by their path in the prefab hierarchy, so renaming or moving any of these
    /// nodes breaks the lookups here. The label and timer references are also used later to swap
    /// sprites and reposition them.
    /// </summary>
    void Awake()
    {
        Instance = this;
        waitResponsPanel = transform.FindChild("WaitResponsPanel").GetComponent<UIPanel>();
        matchingRivalPanel = transform.FindChild("MatchingRivalPanel").GetComponent<UIPanel>();
        matchingLable = this.transform.FindChild("MatchingMask").gameObject;         //匹配时候的文字
        startButtonMask = transform.FindChild("StartButton/StartButtonMask").GetComponent<UIPanel>();
        DwjjButtonMask = transform.Find("StartButton/DwjjButtonMask").GetComponent<UIPanel>();
        returnButton = transform.FindChild("ReturnButton/back").GetComponent<UIButton>();
        rivalHeadSprite = this.transform.FindChild("rivalHeadPanel/rivalHeadSprite").gameObject;
        playerTweenP = transform.FindChild("PlayerInfoMask/PlayerInfoSprite").GetComponent<TweenPosition>();
        forAnimatorTweenR = this.transform.FindChild("For/ForLable/ForAnimator").GetComponent<TweenRotation>();
        forAnimatorGameObject = this.transform.FindChild("For").gameObject;
        black = this.transform.FindChild("Black").gameObject;
        white = this.transform.FindChild("White").gameObject;
        blackTweenP = this.transform.FindChild("Black").GetComponent<TweenPosition>();
        whiteTweenP = this.transform.FindChild("White").GetComponent<TweenPosition>();
        MatchingrivlTimerLable = transform.Find("MatchingRivalPanel/Sprite/Sprite/TimerLabel").GetComponent<UILabel>();
        WaitResponsTimerLable = transform.Find("WaitResponsPanel/WaitResponsSprite/WaitLable/TimerLabel").GetComponent<UILabel>();
        RivalHeadTimerLable = transform.Find("MatchingMask/MatchingSprite/matchingLable/TimerLabel").GetComponent<UILabel>();
        MatchLabelTran = transform.Find("MatchingMask/MatchingSprite/matchingLable");
        TimerLabelTran = transform.Find("MatchingMask/MatchingSprite/matchingLable/TimerLabel");
        // Friend rooms replace the start button group with the PlayTogether invite group.
        if (GameView.CurrentGameType == GameView.GameRoomType.Friend)
        {
            transform.FindChild("StartButton").gameObject.SetActive(false);
            transform.FindChild("PlayTogether").gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Frames are loaded first because Update, which runs after Start, indexes m_Sprites. The
    /// own-seat info is then shown, and the button reveal begins 0.3 s later through
    /// StartButtonAnimator.
    /// </summary>
    void Start()
    {
        StartAnimation();
        // Outside AI mode, profile info is requested for both view seats 0 and 1 through the SDK
        // dispatcher.
        if (!SingletonBase<AppData>.instance.GetAIState())
        {
            playerDataVO = PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0);
            TSDKService.dispatcher.Dispatch(TSDKMessageEvnet.GetPersonInfo, playerDataVO.playerUin);
            rivalDataVO = PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(1);
            TSDKService.dispatcher.Dispatch(TSDKMessageEvnet.GetPersonInfo, rivalDataVO.playerUin);
        }
        OnUpdateShowPlayerInfo(0);
        Invoke("StartButtonAnimator", 0.3f);
        // Moves a node under the parent, not under this view, to a fixed local position.
        this.transform.parent.Find("plBg/ParentRoot").localPosition = new Vector3(0, 70, 0);
        DwjjQuickButton = this.transform.Find("StartButton/DwjjButtonMask/DwjjQuick").GetComponent<UIButton>();
        // Both DwjjQuick and DwjjSlow share one handler, which tells them apart by GameObject
        // name.
        UIEventListener.Get(DwjjQuickButton.gameObject).onClick = this.OnDwjjButtonClickEvent;
        DwjjSlowButton = this.transform.Find("StartButton/DwjjButtonMask/DwjjSlow").GetComponent<UIButton>();
        UIEventListener.Get(DwjjSlowButton.gameObject).onClick = this.OnDwjjButtonClickEvent;
        // AI rooms never show the DwjjQuick and DwjjSlow buttons.
        if (SingletonBase<AppData>.instance.GetRoomType() == (int)GameView.GameRoomType.AI)
        {
            DwjjQuickButton.gameObject.SetActive(false);
            DwjjSlowButton.gameObject.SetActive(false);
        }
        startCombatButton = transform.FindChild("StartButton/StartButtonMask/StartButton").GetComponent<UIButton>();
        // Bound by method name through EventDelegate, so renaming OnStartCombatButtonClickEvent
        // breaks this binding silently.
        EventDelegate clickEvent = new EventDelegate(this, "OnStartCombatButtonClickEvent");
        startCombatButton.onClick.Add(clickEvent);
        // Stays disabled until OnaddIndex finishes revealing the buttons and enables it.
        startCombatButton.isEnabled = false;
        EventDelegate returnClickEvent = new EventDelegate(this, "OnReturnButtonClick");
        returnButton.onClick.Add(returnClickEvent);
    }

    /// <summary>
    /// Order per frame: opening frame animation, piece orbit, button mask, countdown, and then, on
    /// even frames only, the matching panel animation.
    /// </summary>
    void Update()
    {
        if (circulation)
        {
            playChessStartAnimator();
        }
        if (IsSetRotate)
        {
            OnBlackAndWhiteRotateAnimator();
        }
        OnaddIndex(this.startButtonState);
        OnTheTimer();
        // On even frames only, so the m_index path in ReturnMatchingAnimator advances one texture
        // per two rendered frames; the time-based index is unaffected except for being refreshed
        // half as often.
        if (Time.frameCount % 2 == 0)
        {
            ReturnMatchingAnimator();
        }
    }
    /// <summary>
    /// 更新玩家界面头像
    /// </summary>    
    public void OnUpdateShowPlayerInfo(int index)
    {
        // Index 0 fills the own-player card and 1 fills the rival card. Any other value only
        // restyles the view. The labels are looked up again on every call.
        if (index == 0)
        {
            playerGrade = transform.Find("PlayerInfoMask/PlayerInfoSprite/lbl_userGrade").GetComponent<UILabel>();
            playerNameLable = transform.FindChild("PlayerInfoMask/PlayerInfoSprite/lbl_username").GetComponent<UILabel>();
            playerHeadSprite = transform.FindChild("PlayerInfoMask/PlayerInfoSprite/playermask/playerframe").GetComponent<UITexture>();

            PlayerDataVO playerVO = PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(index);
            // The nickname is shortened by StringHelper.GetNickName with limit 10 and wrapped in
            // NGUI bold markup; the avatar loads asynchronously into the texture.
            playerNameLable.text = "[b]" + StringHelper.GetNickName(playerVO.nickName, 10) + "[-]";
            AsyncImageDownload.CreateSingleton().SetAsyncImage(playerVO.headPicUrl, playerHeadSprite);

            // Game type 1 shows the nRP rating; every other type shows the grade string for
            // nGrade.
            if (SingletonBase<AppData>.instance.m_GameType == 1)
            {
                playerGrade.text = "[b]棋力 " + playerVO.nRP + "[-]";
            }
            else
            {
                playerGrade.text = "[b]" + UIHelper.GetGradeString(playerVO.nGrade) + "[-]";
            }
        }
        else if (index == 1)
        {
            rivalGrade = transform.Find("rivalHeadPanel/rivalHeadSprite/lbl_userGrade").GetComponent<UILabel>();
            rivalNameLable = transform.FindChild("rivalHeadPanel/rivalHeadSprite/lbl_username").GetComponent<UILabel>();
            rivalHeadSpritePic = transform.FindChild("rivalHeadPanel/rivalHeadSprite/playermask/playerframe").GetComponent<UITexture>();
            PlayerDataVO rivalVO = PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(index);
            rivalNameLable.text = "[b]" + StringHelper.GetNickName(rivalVO.nickName, 10) + "[-]";
            AsyncImageDownload.CreateSingleton().SetAsyncImage(rivalVO.headPicUrl, rivalHeadSpritePic);

            // AI level 2 is checked first, so it wins over the game type and shows the grade one
            // above the rival's nGrade.
            if (HallUIControl.Instance.AILevel == 2)
            {
                rivalGrade.text = "[b]" + UIHelper.GetGradeString(rivalVO.nGrade + 1) + "[-]";
            }
            else if (SingletonBase<AppData>.instance.m_GameType == 1)
            {
                rivalGrade.text = "[b]棋力 " + rivalVO.nRP + "[-]";
            }
            else
            {
                rivalGrade.text = "[b]" + UIHelper.GetGradeString(rivalVO.nGrade) + "[-]";
            }
        }

        // Restyles the whole view after every info update, so style and match label stay in line
        // with the current settings.
        ChangeChessBoardStyle();
    }
    
    /// <summary>
    /// Applies one of two sprite sets depending on XmlSetting.m_ChessBoardStyle. Both branches set
    /// the same nodes, so a node added to one branch needs a match in the other. It also caches
    /// setXml, which InitContine and OnDwjjButtonClickEvent read, so it must run first; Start makes
    /// sure of this through OnUpdateShowPlayerInfo(0).
    /// </summary>
    private void ChangeChessBoardStyle()
    {
        setXml = XmlSetting.GetInstance();

        if (setXml.m_ChessBoardStyle == true)
        {
            transform.FindChild("PlayerInfoMask/PlayerInfoSprite").GetComponent<UISprite>().spriteName = "playerBG";
            transform.FindChild("rivalHeadPanel/rivalHeadSprite").GetComponent<UISprite>().spriteName = "playerBG";
            transform.FindChild("PlayerInfoMask/PlayerInfoSprite").GetComponent<UISprite>().MakePixelPerfect();
            transform.FindChild("rivalHeadPanel/rivalHeadSprite").GetComponent<UISprite>().MakePixelPerfect();
            transform.FindChild("StartButton/StartButtonMask/StartButton").GetComponent<UISprite>().spriteName = "按钮底_1";
            transform.FindChild("StartButton/DwjjButtonMask/DwjjQuick").GetComponent<UISprite>().spriteName = "按钮底_1";
            transform.FindChild("StartButton/DwjjButtonMask/DwjjSlow").GetComponent<UISprite>().spriteName = "按钮底_1";
            transform.FindChild("PlayTogether/Invite/InviteFriend").GetComponent<UISprite>().spriteName = "按钮底_1";
            transform.FindChild("PlayTogether/Invite/InvitePlatFriend").GetComponent<UISprite>().spriteName = "按钮底_1";

            transform.FindChild("PlayerInfoMask/PlayerInfoSprite/playermask/pic_box").GetComponent<UISprite>().spriteName = "kuang2";
            transform.FindChild("rivalHeadPanel/rivalHeadSprite/playermask/pic_box").GetComponent<UISprite>().spriteName = "kuang2";
            transform.FindChild("MatchingMask/MatchingSprite").GetComponent<UISprite>().spriteName = "new 底部Bg";
            transform.FindChild("MatchingMask/MatchingSprite/matchingLable/TimerLabel/Sprite").GetComponent<UISprite>().spriteName = "TimerMum";
            transform.FindChild("MatchingMask/MatchingSprite/matchingLable/TimerLabel").GetComponent<UILabel>().effectStyle = UILabel.Effect.Outline;
            // Timer labels in this style get an outline and this fixed colour; the other style
            // removes the outline and uses a different colour.
            transform.FindChild("MatchingMask/MatchingSprite/matchingLable/TimerLabel").GetComponent<UILabel>().color = new Color(0.9411765f, 0.8392157f, 0.5921569f, 1f);
                
            // The scene types here map to the names InitContine picks, seen after its flip. For
            // example, InitContine in scene 1 sets the "noquicktoslow1" label and switches to
            // scene 2; a later restyle sees scene 2 and picks "noquicktoslow1" again, keeping the
            // label.
            if (isContinue)
            {
                if (SingletonBase<AppData>.instance.GetSceneType() == 1)
                {
                    MatchLabelTran.GetComponent<UISprite>().spriteName = "noslowtoquick1";
                }
                else if (SingletonBase<AppData>.instance.GetSceneType() == 2)
                {
                    MatchLabelTran.GetComponent<UISprite>().spriteName = "noquicktoslow1";
                }
            }
            else
            { 
                transform.FindChild("MatchingMask/MatchingSprite/matchingLable").GetComponent<UISprite>().spriteName = "zzppds1";
            }
            
            transform.FindChild("MatchingRivalPanel/Sprite").GetComponent<UISprite>().spriteName = "new 底部Bg";
            transform.FindChild("MatchingRivalPanel/Sprite/Sprite/TimerLabel/Sprite").GetComponent<UISprite>().spriteName = "TimerMum";
            transform.FindChild("MatchingRivalPanel/Sprite/Sprite/TimerLabel").GetComponent<UILabel>().effectStyle = UILabel.Effect.Outline;
            transform.FindChild("MatchingRivalPanel/Sprite/Sprite/TimerLabel").GetComponent<UILabel>().color = new Color(0.9411765f, 0.8392157f, 0.5921569f, 1f);
            transform.FindChild("MatchingRivalPanel/Sprite/Sprite").GetComponent<UISprite>().spriteName = "new对方已离开";

            transform.FindChild("WaitResponsPanel/WaitResponsSprite").GetComponent<UISprite>().spriteName = "new 底部Bg";
            transform.FindChild("WaitResponsPanel/WaitResponsSprite/WaitLable/TimerLabel/Sprite").GetComponent<UISprite>().spriteName = "TimerMum";
            transform.FindChild("WaitResponsPanel/WaitResponsSprite/WaitLable/TimerLabel").GetComponent<UILabel>().effectStyle = UILabel.Effect.Outline;
            transform.FindChild("WaitResponsPanel/WaitResponsSprite/WaitLable/TimerLabel").GetComponent<UILabel>().color = new Color(0.9411765f, 0.8392157f, 0.5921569f, 1f);
            transform.FindChild("WaitResponsPanel/WaitResponsSprite/WaitLable").GetComponent<UISprite>().spriteName = "new等待对方回应邀请";

            transform.FindChild("For/playChessStart/WaitResponsSprite").GetComponent<UISprite>().spriteName = "new 底部Bg";
            transform.FindChild("For/playChessStart/WaitResponsSprite/WaitLable").GetComponent<UISprite>().spriteName = "对弈开始";
            transform.FindChild("For/playChessStart/WaitResponsSprite/WaitLable").GetComponent<UISprite>().MakePixelPerfect();
        }
        else
        {
            transform.FindChild("PlayerInfoMask/PlayerInfoSprite").GetComponent<UISprite>().spriteName = "木质玩家背景";
            transform.FindChild("rivalHeadPanel/rivalHeadSprite").GetComponent<UISprite>().spriteName = "木质玩家背景";
            transform.FindChild("PlayerInfoMask/PlayerInfoSprite").GetComponent<UISprite>().MakePixelPerfect();
            transform.FindChild("rivalHeadPanel/rivalHeadSprite").GetComponent<UISprite>().MakePixelPerfect();
            transform.FindChild("StartButton/StartButtonMask/StartButton").GetComponent<UISprite>().spriteName = "木质开始对局";
            transform.FindChild("StartButton/DwjjButtonMask/DwjjQuick").GetComponent<UISprite>().spriteName = "木质开始对局";
            transform.FindChild("StartButton/DwjjButtonMask/DwjjSlow").GetComponent<UISprite>().spriteName = "木质开始对局";
            transform.FindChild("PlayTogether/Invite/InviteFriend").GetComponent<UISprite>().spriteName = "木质开始对局";
            transform.FindChild("PlayTogether/Invite/InvitePlatFriend").GetComponent<UISprite>().spriteName = "木质开始对局";

            transform.FindChild("PlayerInfoMask/PlayerInfoSprite/playermask/pic_box").GetComponent<UISprite>().spriteName = "kuang1";
            transform.FindChild("rivalHeadPanel/rivalHeadSprite/playermask/pic_box").GetComponent<UISprite>().spriteName = "kuang1";
            transform.FindChild("MatchingMask/MatchingSprite").GetComponent<UISprite>().spriteName = "木质等待对方回应点目申请";                 
            transform.FindChild("MatchingMask/MatchingSprite/matchingLable/TimerLabel/Sprite").GetComponent<UISprite>().spriteName = "木质圈";
            transform.FindChild("MatchingMask/MatchingSprite/matchingLable/TimerLabel").GetComponent<UILabel>().effectStyle = UILabel.Effect.None;
            transform.FindChild("MatchingMask/MatchingSprite/matchingLable/TimerLabel").GetComponent<UILabel>().color = new Color(0.8901961f, 1f, 0.854902f, 1f);          

            // Same mapping as the other style branch, using the sprite names that end in 2.
            if (isContinue)
            {
                if (SingletonBase<AppData>.instance.GetSceneType() == 1)
                {
                    MatchLabelTran.GetComponent<UISprite>().spriteName = "noslowtoquick2";
                }
                else if (SingletonBase<AppData>.instance.GetSceneType() == 2)
                {
                    MatchLabelTran.GetComponent<UISprite>().spriteName = "noquicktoslow2";
                }
            }
            else
            { 
                transform.FindChild("MatchingMask/MatchingSprite/matchingLable").GetComponent<UISprite>().spriteName = "zzppds2";
            }
            
            transform.FindChild("MatchingRivalPanel/Sprite").GetComponent<UISprite>().spriteName = "木质等待对方回应点目申请";
            transform.FindChild("MatchingRivalPanel/Sprite/Sprite/TimerLabel/Sprite").GetComponent<UISprite>().spriteName = "木质圈";
            transform.FindChild("MatchingRivalPanel/Sprite/Sprite/TimerLabel").GetComponent<UILabel>().effectStyle = UILabel.Effect.None;
            transform.FindChild("MatchingRivalPanel/Sprite/Sprite/TimerLabel").GetComponent<UILabel>().color = new Color(0.8901961f, 1f, 0.854902f, 1f);
            transform.FindChild("MatchingRivalPanel/Sprite/Sprite").GetComponent<UISprite>().spriteName = "木质对方已离开 正为您匹配对手";

            transform.FindChild("WaitResponsPanel/WaitResponsSprite").GetComponent<UISprite>().spriteName = "木质等待对方回应点目申请";
            transform.FindChild("WaitResponsPanel/WaitResponsSprite/WaitLable/TimerLabel/Sprite").GetComponent<UISprite>().spriteName = "木质圈";
            transform.FindChild("WaitResponsPanel/WaitResponsSprite/WaitLable/TimerLabel").GetComponent<UILabel>().effectStyle = UILabel.Effect.None;
            transform.FindChild("WaitResponsPanel/WaitResponsSprite/WaitLable/TimerLabel").GetComponent<UILabel>().color = new Color(0.8901961f, 1f, 0.854902f, 1f);
            transform.FindChild("WaitResponsPanel/WaitResponsSprite/WaitLable").GetComponent<UISprite>().spriteName = "木质等待对方回应邀请";

            transform.FindChild("For/playChessStart/WaitResponsSprite").GetComponent<UISprite>().spriteName = "木质等待对方回应点目申请";
            transform.FindChild("For/playChessStart/WaitResponsSprite/WaitLable").GetComponent<UISprite>().spriteName = "木质对弈开始";
            transform.FindChild("For/playChessStart/WaitResponsSprite/WaitLable").GetComponent<UISprite>().MakePixelPerfect();
        }
    }    

    /// <summary>
    ///开始按钮动画状态
    /// </summary> 
    private void StartButtonAnimator()
    {
        // Run 0.3 s after Start. Switching to True makes OnaddIndex begin shrinking the mask
        // softness on the next frame.
        startButtonState = CombatMatChingView.StartButtonState.True;
        DwjjButtonMask.gameObject.SetActive(true);
    }

    /// <summary>
    /// 开局动画
    /// </summary>
    public void StartAnimation()
    {
        // Loads textures strName+"00" up to strName followed by frames-1. A frame that fails to
        // load leaves null in its slot because of the as-cast.
        m_Sprites = new Texture2D[frames];
        for (var i = 0; i < frames; i++)
        {
            // D2 pads to at least two digits: 5 becomes "05", 12 stays "12", 100 stays "100".
            var n = string.Format("{0:D2}", i);
            m_Sprites[i] = Resources.Load(strName + n, typeof(Texture2D)) as Texture2D;
        }
    }

    /// <summary>
    /// 播放棋子下棋的动画
    /// </summary>
    private void playChessStartAnimator()
    {
        // Runs only while the playChessStart node is active; OnCurrentForm activates it and
        // OnEnterGame deactivates it.
        if (forAnimatorGameObject.transform.FindChild("playChessStart").gameObject.activeSelf)
        {
            // Frame index from time since OnPlayerHeadAnimator. At 25 frames per second it reaches
            // 45 about 1.8 s later; circulation then clears and the last frame set stays on
            // screen.
            playChessindex = (int)((Time.time - playChessSt) * framesPerSecond);
            playChessindex = playChessindex % (m_Sprites.Length);
            forAnimatorGameObject.transform.FindChild("playChessStart").GetComponent<UIPanel>().clipTexture = m_Sprites[playChessindex];
            if (playChessindex >= 45)
            {
                circulation = false;
            }
        }
    }

    /// <summary>
    /// 匹配界面的计时器
    /// </summary>
    private void OnTheTimer()
    {
        // Counts down only while enabled and above zero. The label shows the truncated seconds, so
        // 1.5 shows 1. The wait ends at the first frame with timer 1 or below, about 34 s after a
        // reset to 35. States other than the three handled ones just count down.
        if (b_Tricking && timer > 0)
        {
            timer -= UnityEngine.Time.deltaTime;
            switch (startMatchingState)
            {
                //匹配中的计时器
                case StartMatchingState.MatchingLablePanel:
                    RivalHeadTimerLable.text = ((int)timer).ToString();
                    //35s没回应认为匹配失败
                    if (timer <= 1)
                    {
                        // OnStopTimer resets the timer to 35, so the failure is handled only once.
                        // The 0.3 s delayed call can still be cancelled by InitContine or
                        // OnRivalEqit.
                        OnStopTimer();
                        Invoke("CombatMastChingFailureRspState", 0.3f);
                    }
                    break;
                //匹配中对方要退出的计时器
                case StartMatchingState.MatchingRivalPanel:
                    MatchingrivlTimerLable.text = ((int)timer).ToString();
                    //35s后没人就开启匹配失败
                    if (timer <= 1)
                    {
                        OnStopTimer();
                        Invoke("CombatMastChingFailureRspState", 0.3f);
                    }
                    break;
                //邀请对方对战时的等待回应的计时器
                case StartMatchingState.WaitLablePanel:
                    WaitResponsTimerLable.text = ((int)timer).ToString();
                    // An unanswered invitation is treated like the rival leaving, and the view
                    // asks GameView to sit down again.
                    if (timer <= 1)
                    {
                        OnStopTimer();
                        OnRivalEqit();
                        GameView.Instance.dispatcher.Dispatch(GameViewEvent.SitDownClk); 
                    }
                    break;
            }           
        }
    }

    /// <summary>
    /// 匹配失败的情况下
    /// </summary>
    private void CombatMastChingFailureRspState()
    {
        //匹配失败启动计时器
        GameView.Instance.isCombatInvokeContine = true;
        //匹配失败启动界面重新开始
        InitContine((int)GameView.ContineGame.InvokeContine);
    }

    /// <summary>
    /// 匹配界面的动画
    /// </summary>
    public void ReturnMatchingAnimator()
    {
        // While IsPlayer is false, a panel animation is in progress. Nothing happens until
        // delayTime has passed since startTime.
        if (!IsPlayer)
        {       
            if (Time.timeSinceLevelLoad - startTime < delayTime)
            {
                return;
            }

            // For example, 2.4 s after startTime at 25 frames per second gives frame 60, wrapped
            // by the number of loaded frames.
            index = (int)((Time.timeSinceLevelLoad - startTime) * framesPerSecond);
            index = index % (m_Sprites.Length);
            // isRun is a one-shot armed by LabelState or by the False state of OnaddIndex.
            // Consuming it restarts the 35 s countdown and shows the panel that belongs to
            // startMatchingState.
            if (isRun)
            {
                isRun = false;
                OnReturnTimer();   //开启计时器
                switch (startMatchingState)
                {
                    //开始对弈
                    case StartMatchingState.MatchingLablePanel:
                        matchingRivalPanel.gameObject.SetActive(false);
                        waitResponsPanel.gameObject.SetActive(false);
                        // MatchingLablePanel sets IsPlayer at once and plays the m_index sequence
                        // instead of the time-based one; OnIsPlayer_MatchingLabel ends it 1 s
                        // later.
                        IsPlayer = true;
                        Invoke("OnIsPlayer_MatchingLabel", 1f);
                        matchingLable.SetActive(true);
                        IsPlayMatchAnimatorFlag = true;
                        break;
                    //当有人想要退出的时候
                    case StartMatchingState.MatchingRivalPanel:
                        rivalHeadSprite.SetActive(false);
                        matchingLable.SetActive(false);
                        waitResponsPanel.gameObject.SetActive(false);
                        matchingRivalPanel.gameObject.SetActive(true);
                        // The rival-left panel is frozen on frame 60 instead of being animated;
                        // OnIsPlayer then freezes the other panels 1 s later.
                        matchingRivalPanel.clipTexture = m_Sprites[60];
                        Invoke("OnIsPlayer", 1f);
                        break;
                    //等待回应
                    case StartMatchingState.WaitLablePanel:
                        matchingLable.SetActive(false);
                        matchingRivalPanel.gameObject.SetActive(false);
                        waitResponsPanel.gameObject.SetActive(true);
                        isAnimator = false;
                        Invoke("OnIsPlayer", 1f);
                        break;
                }
            }

            // Time-based playback for the matching and waiting panels; MatchingRivalPanel has no
            // time-based playback here.
            switch (startMatchingState)
            {
                case StartMatchingState.MatchingLablePanel:
                    {
                        if (!IsPlayMatchAnimatorFlag)
                        {
                            m_Panel.clipTexture = m_Sprites[index];
                        }
                        break;
                    }
                case StartMatchingState.WaitLablePanel:
                    {
                        waitResponsPanel.clipTexture = m_Sprites[index];
                        break;
                    }
            }
        }

        // Sits outside the IsPlayer check so the sequence keeps playing after IsPlayer is set. At
        // 60 frames per second, the even-frame call gives about 30 steps before the 1 s reset in
        // OnIsPlayer_MatchingLabel.
        if (IsPlayMatchAnimatorFlag)
        {
            m_Panel.clipTexture = m_Sprites[m_index++];
        }
    }
    private void OnIsPlayer_MatchingLabel()
    {
        // Ends the sequential matching animation: it leaves frame 60 on m_Panel and rewinds
        // m_index for the next round.
        IsPlayer = true;
        m_Panel.clipTexture = m_Sprites[60];
        IsPlayMatchAnimatorFlag = false;
        m_index = 0;
    }
    private void OnIsPlayer()
    {
        // Freezes both the matching and waiting panels on frame 60 and rewinds the time-based
        // index.
        IsPlayer = true;
        m_Panel.clipTexture = m_Sprites[60];
        waitResponsPanel.clipTexture = m_Sprites[60];
        index = 0;
    }

    /// <summary>
    /// 棋子执白和执黑的动画
    /// </summary>
    private void OnPlayerHeadAnimator()
    {
        // Scheduled 0.5 s after OnCurrentForm. The opening chain then runs: DelTime 0.8 s later
        // starts the orbit, the first orbit frame schedules StopAnimator 0.5 s later, and that
        // schedules OnEnterGame 0.8 s after, so the view closes about 2.6 s after OnCurrentForm.
        forAnimatorTweenR.PlayForward();
        SoundManeger.instance.PlaySound(GameObject.Find("UICamera").gameObject, "Audio/start");
        if (GameView.CurrentGameType != GameView.GameRoomType.Friend)
        {
            // Only non-friend rooms restart the frame clock and slide the player and rival cards;
            // friend rooms slide them in FriendJoin instead.
            playChessSt = Time.time;
            playerTweenP.PlayForward();
            playerTweenP.ResetToBeginning();
            TweenPosition tween = rivalHeadSprite.GetComponent<TweenPosition>();
            // The rival's TweenPosition is created on first use with these values, sliding from 0
            // to x 170 over 0.2 s after a 0.6 s delay; later rounds replay the existing one.
            if (null == tween)
            {
                tween = rivalHeadSprite.AddComponent<TweenPosition>();
                tween.from = Vector3.zero;
                tween.to = new Vector3(170f, 0f, 0f);
                tween.duration = 0.2f;
                tween.delay = 0.6f;
            }
            else
            {
                tween.PlayForward();
            }
        }
        // Starts playChessStartAnimator from Update, which measures its frames from playChessSt.
        circulation = true;
        Invoke("DelTime", 0.8f);
    }

    private void DelTime()
    {
        // Starts the orbit and clears blackRotateState, so the first orbit frame schedules
        // StopAnimator.
        IsSetRotate = true;
        blackRotateState = false;
    }

    /// <summary>
    /// 黑白子环绕动画
    /// </summary>
    private void OnBlackAndWhiteRotateAnimator()
    {
        // Rotation is per rendered frame, not per second: at 60 frames per second the 0.5 s before
        // StopAnimator gives about 30 steps of 27.72 degrees, about 830 degrees.
        black.transform.RotateAround(target.transform.position, Vector3.forward, rotateSpeed * 0.077f);
        white.transform.RotateAround(target.transform.position, Vector3.forward, rotateSpeed * 0.077f);
        if (IsSetRotate && !blackRotateState)
        {
            blackRotateState = true;
            Invoke("StopAnimator", 0.5f);
        }
    }

    private void StopAnimator()
    {
        // Ends the orbit and plays both piece tweens; OnEnterGame follows 0.8 s later, and it puts
        // the pieces back to their start positions.
        IsSetRotate = false;
        blackTweenP.PlayForward();
        whiteTweenP.PlayForward();
        if (!IsSetRotate)
        {
            Invoke("OnEnterGame", 0.8f);
        }
    }
    /// <summary>
    /// 返回按钮处理事件
    /// </summary>
    private void OnReturnButtonClick()
    {
        // Leaving is delayed 0.3 s; delayLeave then informs GameView before hiding this view.
        Invoke("delayLeave", 0.3f);
    }
    private void delayLeave()
    {
        GameView.Instance.OnReturnButtonClick();
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// 开始按钮背景动画
    /// </summary>
    void OnaddIndex(CombatMatChingView.StartButtonState IsTrueAndFalse)
    {
        // Called every frame. In True, softness goes from 250 down by 10 and 20 per frame, so
        // after 25 frames X reaches 0, Y reaches -250, and the buttons are enabled.
        switch (IsTrueAndFalse)
        {
            case CombatMatChingView.StartButtonState.True:
                {
                    softValueX -= 10f;
                    softValueY -= 20f;
                    startButtonMask.clipSoftness = new Vector2(softValueX, softValueY);
                    DwjjButtonMask.clipSoftness = new Vector2(softValueX, softValueY);
                    if (softValueX <= 0)
                    {
                        startButtonState = CombatMatChingView.StartButtonState.No;
                        returnButton.transform.parent.gameObject.SetActive(true);
                        startCombatButton.isEnabled = true;
                        DwjjQuickButton.isEnabled = true;
                        DwjjSlowButton.isEnabled = true;
                    }
                    break;
                }
            case CombatMatChingView.StartButtonState.False:
                {
                    // In False, the check runs before the step. Starting from 0, X reaches 250 on
                    // the 26th frame; the buttons are then hidden, isRun is armed and the state
                    // returns to No. That same frame still steps X to 260.
                    if (softValueX == 250)
                    {
                        startCombatButton.gameObject.SetActive(false);
                        DwjjQuickButton.gameObject.SetActive(false);
                        DwjjSlowButton.gameObject.SetActive(false);
                        isRun = true;
                        startButtonState = CombatMatChingView.StartButtonState.No;
                    }
                    OnStartButtonFalseState();
                    break;
                }
        }
    }

    private void OnStartButtonFalseState()
    {
        // Grows the softness of both masks by the same steps the True state removes.
        softValueX += 10f;
        softValueY += 20f;
        DwjjButtonMask.clipSoftness = new Vector2(softValueX, softValueY);
        startButtonMask.clipSoftness = new Vector2(softValueX, softValueY);
    }
    
    /// <summary>
    /// 只适用于对弈的初始化工作
    /// </summary>
    public void InitContine(int continueState)
    {
        // Prepares the reused view for another round. It first cancels a pending failure call,
        // clears the sit-down state, rewinds the card and rotation tweens, hides the buttons and
        // panels, and clears the board pieces through GameView.
        CancelInvoke("CombatMastChingFailureRspState");
        SingletonBase<AppData>.instance.SetSitDownState(false); 
        playerTweenP.ResetToBeginning();
        forAnimatorTweenR.ResetToBeginning();
        // The rival head must already carry a TweenPosition here, from the prefab,
        // OnPlayerHeadAnimator or FriendJoin.
        TweenPosition tweenPosition = rivalHeadSprite.transform.GetComponent<TweenPosition>();
        tweenPosition.ResetToBeginning();
        startCombatButton.gameObject.SetActive(false);
        DwjjQuickButton.gameObject.SetActive(false);
        DwjjSlowButton.gameObject.SetActive(false);
        forAnimatorGameObject.SetActive(false);
        matchingRivalPanel.gameObject.SetActive(false);
        GameView.Instance.OnClearPieces();

        // After a failed match, the label sprite is picked for the opposite mode and the scene
        // type is then set from that name. Scene 1 gives "noquicktoslow" and switches to 2; scene
        // 2 gives "noslowtoquick" and switches to 1. With another scene type, the label keeps its
        // previous name, and the name checks act on that.
        if (continueState == (int)GameView.ContineGame.InvokeContine)
        {
            isContinue = true;
            if (setXml.m_ChessBoardStyle)
            {
                if (SingletonBase<AppData>.instance.GetSceneType() == 1)
                {
                    MatchLabelTran.GetComponent<UISprite>().spriteName = "noquicktoslow1";
                }
                else if (SingletonBase<AppData>.instance.GetSceneType() == 2)
                {
                    MatchLabelTran.GetComponent<UISprite>().spriteName = "noslowtoquick1";
                }
            }
            else
            {
                if (SingletonBase<AppData>.instance.GetSceneType() == 1)
                {
                    MatchLabelTran.GetComponent<UISprite>().spriteName = "noquicktoslow2";            
                }
                else if (SingletonBase<AppData>.instance.GetSceneType() == 2)
                {
                    MatchLabelTran.GetComponent<UISprite>().spriteName = "noslowtoquick2";
                }
            }
            
            if (MatchLabelTran.GetComponent<UISprite>().spriteName == "noquicktoslow1" || MatchLabelTran.GetComponent<UISprite>().spriteName == "noquicktoslow2")
            {
                SingletonBase<AppData>.instance.SetSceneType(2);
            }
            else if (MatchLabelTran.GetComponent<UISprite>().spriteName == "noslowtoquick1" || MatchLabelTran.GetComponent<UISprite>().spriteName == "noslowtoquick2")
            {
                SingletonBase<AppData>.instance.SetSceneType(1);
            }
                              
            // The switch-mode label uses its own layout and a GameView BackSceneClk dispatch with
            // argument 2.
            MatchLabelTran.GetComponent<UISprite>().MakePixelPerfect();
            MatchLabelTran.localPosition = new Vector3(-18, 0, 0);
            TimerLabelTran.localPosition = new Vector3(136, -32, 0);
            GameView.Instance.dispatcher.Dispatch(GameViewEvent.BackSceneClk, 2);
        }
        else
        {
           // Every other state shows the default matching label in the current style, with its own
           // label and timer positions.
           isContinue = false; 
            if (setXml.m_ChessBoardStyle == true)
            {
                MatchLabelTran.GetComponent<UISprite>().spriteName = "zzppds1";
            }
            else
            {                
                MatchLabelTran.GetComponent<UISprite>().spriteName = "zzppds2";                
            }

            MatchLabelTran.GetComponent<UISprite>().MakePixelPerfect();
            MatchLabelTran.localPosition = new Vector3(0f, 25.4f, 0);
            TimerLabelTran.localPosition = new Vector3(0, -54.9f, 0f);
        }
        // Parks the panels and player cards at fixed local positions for the next round.
        waitResponsPanel.gameObject.transform.localPosition = new Vector3(0f, 480f, 0f);
        matchingRivalPanel.gameObject.transform.localPosition = new Vector3(0f, 480f, 0f);
        playerTweenP.transform.parent.transform.localPosition = new Vector3(0f, 520f, 0f);
        rivalHeadSprite.transform.parent.transform.localPosition = new Vector3(0f, 650f, 0f);
        this.gameObject.SetActive(true);
        returnButton.transform.parent.gameObject.SetActive(true);
        // Rearms the panel animation (isRun set, IsPlayer cleared) and restarts the 35 s countdown
        // before the round-specific steps below.
        LabelState();
        OnReturnTimer();
        
        if (!SingletonBase<AppData>.instance.GetAIState())
        {
            PlayerDataVO playerDataVO = PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0);
            TSDKService.dispatcher.Dispatch(TSDKMessageEvnet.GetPersonInfo, playerDataVO.playerUin);
            PlayerDataVO rivalDataVO = PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(1);
            TSDKService.dispatcher.Dispatch(TSDKMessageEvnet.GetPersonInfo, rivalDataVO.playerUin);
        }

        // A normal start hides the matching panel and shows the rival card. It dispatches
        // UserReady unless the room rule is an AI game, which instead dispatches AIServerInit with
        // the cached init data.
        if (continueState == (int)GameView.ContineGame.StartCombat)//正常的对弈
        {
            matchingLable.transform.localPosition = new Vector3(0f, 480f, 0f);
            m_Panel.gameObject.SetActive(false);
            rivalHeadSprite.SetActive(true);
            if (sellalia.RoomManage.getRoomInstance().gameInfo().rule().gameType() != GameType.GT_AI)
            {         
                GameView.Instance.dispatcher.Dispatch(GameViewEvent.UserReady);
            }
            else
            {
                GameView.Instance.dispatcher.Dispatch(GameViewEvent.AIServerInit, SingletonBase<AppData>.instance.GetAIServerInitTemp());
            }
        }
        else if (continueState == (int)GameView.ContineGame.FriendContine)//邀请对方对弈
        {
            // A friend continuation waits on the matching panel and asks GameView to sit down
            // again. InvokeContine does neither branch and keeps its current matching state.
            startMatchingState = StartMatchingState.MatchingLablePanel;
            rivalHeadSprite.SetActive(false);
            m_Panel.gameObject.SetActive(true);
            GameView.Instance.dispatcher.Dispatch(GameViewEvent.SitDownClk);
        }
    }
    private void LabelState()
    {
        // Clears IsPlayer and arms isRun, so the next ReturnMatchingAnimator pass shows the panel
        // for the current startMatchingState.
        IsPlayer = false;
        isRun = true;
    }
    public void OnRivalEqit()//对方要退出
    {
        // Called when the rival leaves. It rearms the panel animation, hides the waiting, matching
        // and rival panels and every start button, then branches on room type.
        LabelState();
        if (GameView.CurrentGameType == GameView.GameRoomType.Friend)
        {
            // In friend rooms, matching stops: the state goes to NO, the button mask starts
            // hiding, the countdown stops, IsPlayer overrides LabelState, pending failure and
            // OnCurrentForm calls are cancelled, and the invite view opens.
            startMatchingState = StartMatchingState.NO;
            startButtonState = StartButtonState.False;
            OnStopTimer();
            IsPlayer = true;
            CancelInvoke("CombatMastChingFailureRspState");
            CancelInvoke("OnCurrentForm");
            FriendGameReadyView.Instance.ShowInvite();
        }
        waitResponsPanel.gameObject.SetActive(false);
        matchingLable.SetActive(false);
        rivalHeadSprite.SetActive(false);
        waitResponsPanel.gameObject.SetActive(false);
        startCombatButton.gameObject.SetActive(false);
        DwjjQuickButton.gameObject.SetActive(false);
        DwjjSlowButton.gameObject.SetActive(false);
        // In common rooms, the view switches to the rival-left panel, which ReturnMatchingAnimator
        // shows on its next pass because LabelState armed isRun.
        if (GameView.CurrentGameType == GameView.GameRoomType.Common)
        {
            CancelInvoke("OnCurrentForm");
            startMatchingState = StartMatchingState.MatchingRivalPanel;
        }
    }

    public static void OnShowCombatMatChingView()
    {
        // Instantiates the CombatMatching prefab under the first UIRoot found; the new view's
        // Awake then sets Instance.
        UIRoot root = FindObjectOfType<UIRoot>();
        GameObject wrap = (GameObject)Resources.Load("Prefabs/CombatMatching");
        GameObject CombatMatChingViewObject = NGUITools.AddChild(root.transform.gameObject, wrap);
        CombatMatChingViewObject.transform.localPosition = new Vector3(0f, 31.84f, 0f);
    }

    public void OnStartCombatButtonClickEvent(StartMatchingState State)
    {
        // Records the matching state and the moment the animation clock starts.
        startMatchingState = State;
        //匹配开启计时器
        startTime = Time.timeSinceLevelLoad;
        // WaitLablePanel goes straight into a normal start through InitContine. Any other state
        // hides the buttons through the False state and asks GameView to sit down.
        if (startMatchingState == StartMatchingState.WaitLablePanel)
        {
            InitContine((int)GameView.ContineGame.StartCombat);
        }
        else
        {
            startButtonState = CombatMatChingView.StartButtonState.False;
            GameView.Instance.dispatcher.Dispatch(GameViewEvent.SitDownClk);
        }
        
    }
    
    //快棋慢棋开局按钮点击
    private void OnDwjjButtonClickEvent(GameObject button)
    {
        // Clears isContinue so later restyles show the default matching label. The button name
        // chooses scene type 1 or 2, and both paths then hide the buttons and dispatch
        // QuickEnterGame with the board size.
        isContinue = false;
        if (button.name == "DwjjQuick")
        {
            SingletonBase<AppData>.instance.SetSceneType(1);
            setXml.SetQuickMateTip(1369, true);
        }
        else if (button.name == "DwjjSlow")
        {
            SingletonBase<AppData>.instance.SetSceneType(2);
            setXml.SetQuickMateTip(1369, true);            
        }
        startButtonState = CombatMatChingView.StartButtonState.False;
        GameView.Instance.dispatcher.Dispatch(GameViewEvent.QuickEnterGame, SingletonBase<AppData>.instance.GetBoardSize());
    }
    private void OnPlayerinfo()
    {
        // Wrapper with no parameters so the rival card update can be scheduled by Invoke.
        OnUpdateShowPlayerInfo(1);
    }

    public void OnMatchResult()
    {
        // A match was found: the countdown stops, the buttons are hidden, rival info follows 0.7 s
        // later and the cards are parked above view.
        OnStopTimer();
        startCombatButton.gameObject.SetActive(false);
        DwjjQuickButton.gameObject.SetActive(false);
        DwjjSlowButton.gameObject.SetActive(false);
        Invoke("OnPlayerinfo", 0.7f);
        playerTweenP.transform.parent.transform.localPosition = new Vector3(0f, 520f, 0f);
        rivalHeadSprite.transform.parent.transform.localPosition = new Vector3(0f, 730f, 0f);
        switch (startMatchingState)
        {
            //邀请对方
            case StartMatchingState.WaitLablePanel:
                {
                    GameView.Instance.num_letter.transform.parent.transform.localScale = new Vector3(0.8535314f, 0.8535314f, 1f);
                    waitResponsPanel.gameObject.transform.localPosition = new Vector3(0f, 535f, 0f);
                    matchingLable.transform.localPosition = new Vector3(0f, 535f, 0f);
                    matchingRivalPanel.gameObject.transform.localPosition = new Vector3(0f, 535f, 0f);
                    isAnimator = false;
                    InvokeRepeating("OnCurrentForm", 0f, 0.25f);
                    break;
                }
            //当有人想要退出时
            case StartMatchingState.MatchingRivalPanel:
                {
                    // Switches back to the matching state so later passes treat the round as a
                    // normal match.
                    startMatchingState = StartMatchingState.MatchingLablePanel;
                    isAnimator = false;
                    InvokeRepeating("OnCurrentForm", 2f, 0.25f);
                    break;
                }
            default:
                {
                    GameView.Instance.num_letter.transform.parent.transform.localScale = new Vector3(0.8535314f, 0.8535314f, 1f);
                    waitResponsPanel.gameObject.transform.localPosition = new Vector3(0f, 535f, 0f);
                    matchingLable.transform.localPosition = new Vector3(0f, 535f, 0f);
                    matchingRivalPanel.gameObject.transform.localPosition = new Vector3(0f, 535f, 0f);
                    isAnimator = false;
                    InvokeRepeating("OnCurrentForm", 2f, 0.25f);
                    break;
                }
        }     
    }

    private void OnCurrentForm()
    {
        // Repeats every 0.25 s but acts only on the first call after isAnimator was cleared. It
        // hides the waiting panels and the return button, shows the rival card and opening node,
        // and schedules OnPlayerHeadAnimator 0.5 s later.
        if (!isAnimator)
        {
            isAnimator = true;
            m_Panel.gameObject.SetActive(false);
            matchingRivalPanel.gameObject.SetActive(false);
            waitResponsPanel.gameObject.SetActive(false);
            returnButton.transform.parent.gameObject.SetActive(false);
            rivalHeadSprite.SetActive(true);
            forAnimatorGameObject.SetActive(true);
            forAnimatorGameObject.transform.FindChild("playChessStart").gameObject.SetActive(true);
            Invoke("OnPlayerHeadAnimator", 0.5f);
        }
    }

    public void OnEnterGame()
    {
        // End of the opening chain. It rewinds the frame animation and piece tweens, puts the
        // pieces back at their fixed start positions for the next round, clears the matching
        // state, hides the view and stops the repeating OnCurrentForm before GameView starts the
        // game.
        OnStopTimer();
        forAnimatorGameObject.transform.FindChild("playChessStart").gameObject.SetActive(false);
        forAnimatorGameObject.transform.FindChild("playChessStart").GetComponent<UIPanel>().clipTexture = m_Sprites[0];
        playChessSt = 0f;
        playChessindex = 0;
        black.SetActive(false);
        white.SetActive(false);
        blackTweenP.ResetToBeginning();
        whiteTweenP.ResetToBeginning();
        black.transform.localPosition = new Vector3(107f, 625f, 0f);
        white.transform.localPosition = new Vector3(-107f, 416f, 0f);
        startMatchingState = StartMatchingState.NO;
        this.gameObject.SetActive(false);
        CancelInvoke("OnCurrentForm");
        start = Time.time;//获取开局时间
        GameView.Instance.OnStartGameEvent();
    }
    //打开计时器
    public void OnStartTimer()
    {
        // Resumes the countdown from its current value without resetting it.
        b_Tricking = true;
    }
    //返回初始化计时器
    public void OnReturnTimer()
    {
        // Restarts the countdown from 35 and enables it.
        b_Tricking = true;
        timer = 35;
    }
    //关闭计时器
    public void OnStopTimer()
    {
        // Disables the countdown and sets it back to 35, so the next OnStartTimer begins a full
        // wait.
        b_Tricking = false;
        timer = 35;
    }

    public void FriendJoin()
    {
        // A friend joined. Like OnMatchResult, it stops the countdown and hides the waiting panels
        // and return button, but it fills the rival card at once, parks it at y 750, and slides
        // both cards in right away without starting OnCurrentForm.
        OnStopTimer();
        m_Panel.gameObject.SetActive(false);
        this.matchingRivalPanel.gameObject.SetActive(false);
        this.waitResponsPanel.gameObject.SetActive(false);
        this.returnButton.transform.parent.gameObject.SetActive(false);
        OnPlayerinfo();
        rivalHeadSprite.transform.parent.localPosition = new Vector3(0, 750f, 0f);
        rivalHeadSprite.SetActive(true);
        TweenPosition tween = rivalHeadSprite.GetComponent<TweenPosition>();
        // Same first-use tween setup as in OnPlayerHeadAnimator, sliding the rival card from 0 to
        // x 170 over 0.2 s after a 0.6 s delay; an existing tween is rewound and replayed.
        if (null == tween)
        {
            tween = rivalHeadSprite.AddComponent<TweenPosition>();
            tween.from = Vector3.zero;
            tween.to = new Vector3(170f, 0f, 0f);
            tween.duration = 0.2f;
            tween.delay = 0.6f;
        }
        else
        {
            tween.ResetToBeginning();
            tween.PlayForward();
        }
        playerTweenP.ResetToBeginning();
        playerTweenP.PlayForward();
    }
}
