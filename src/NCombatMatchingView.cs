/*
 * Runs the screen shown before a two-player board game begins. Awake finds the UI children once.
 * After that the screen either runs a matchmaking overlay with a 30-second countdown, shows the
 * opponent once one joins, or offers a panel for setting up a game against the computer. Outside
 * code moves it forward through Matching, PersonJoin, Hide9luOr13luInfo, StartGame or
 * QuickStartGame, ContinueGame and EnterGame. These calls share MatchingMaskObj, the Timer
 * countdown and the onTimerOver callback, which each step replaces or clears. The computer-game
 * choices are written into RenjiData and AppData, so Init can restore them the next time the view
 * is built.
 */
using System;
using System.Collections.Generic;
using sellalia;
using strange.extensions.context.impl;
using UnityEngine;
using strange.extensions.dispatcher.api;

public class NCombatMatchingView : NotificationBase
{
    /// <summary>
    /// Set in Awake and again in OnEnable, and cleared by DestroyCombatView. Static callers reach
    /// the live view through it.
    /// </summary>
    public static NCombatMatchingView Instance;
    /// <summary>
    /// Signature of onTimerOver, which Timer invokes once the countdown drops below zero.
    /// </summary>
    public delegate void Timerover();

    /// <summary>
    /// Read only by PopupChange. Its first call copies the stored value into the label and sets
    /// this flag; later calls copy the label back into RenjiData.
    /// </summary>
    private bool isInit;  //人机默认数据赋值时使用
    /// <summary>
    /// Starts at 19. ClickLu replaces it with the parsed name of the selected board marker (9, 13
    /// or 19), and RenJI sends it to the computer opponent.
    /// </summary>
    private byte boardSize = 19; 

    public GameObject MyPlayerInfo;
    private UISprite MyPlayerInfoBG;
    private UITexture MyPlayerHead;
    private UILabel MyPlayerNickLabel;
    private UILabel MyPlayerGradeLabel;
    public GameObject OtherPlayerInfo;
    private UISprite OtherPlayerInfoBG;
    private UITexture OtherPlayerHead;
    private UILabel OtherPlayerNickLabel;
    private UILabel OtherPlayerGradeLabel;
    private UITexture PlayerInfoHead;
    private UILabel PlayerInfoNickLabel;
    private UILabel PlayerInfoGradeLabel;
    private GameObject Back;
    private GameObject cancelMatching;
    public GameObject Rule_9luORule_13lu;
    private GameObject MatchingMaskObj;
    private UISprite MathingBG;
    private UISprite prompt;
    private UILabel promptLabel;
    private UILabel TimerLabel;
    private UISprite RingBg;
    private GameObject LeaveButton;
    private GameObject RenJi;//人机玩法界面对象
    private UIPopupList popuplist;
    

    private GameObject lu9Btn;
    private GameObject lu9Go;
    private GameObject lu13Btn;
    private GameObject lu13Go;
    private GameObject lu19Btn;
    private GameObject lu19Go;

    private GameObject CaixianBtn;
    private GameObject CaixianGo;
    private GameObject BlackBtn;
    private GameObject BlackGo;
    private GameObject WhiteBtn;
    private GameObject WhiteGo;

    private GameObject curLevel;
    private GameObject curLushu;
    private GameObject curBlackWhite;

    private UILabel popupLable;        //rang
    private GameObject startBtn;

    /// <summary>
    /// Set by ClickHeibai to 0, 1 or 2 and copied into AIServerInitData.chColor.
    /// </summary>
    private byte colorbyte;   //人机颜色属性
    /// <summary>
    /// Computed in RenJI from the popup label just before the init data is sent.
    /// </summary>
    private byte rangzi;      //人机让子属性

    public string MaskName = "ink_CT_TD_000";
    /// <summary>
    /// Number of mask textures OnEnable loads. MatchingAniSwitch(true, 60) indexes entry 60, so
    /// this must stay above 60.
    /// </summary>
    public int frames = 61;
    private Texture2D[] MaskLib;
    /// <summary>
    /// Next mask frame to show. Update advances it only while MaskPlayer is true.
    /// </summary>
    private int frameIndex;
    private bool MaskPlayer;

    /// <summary>
    /// Seconds left, as shown in TimerLabel. Timer recomputes it and TimeStop resets it to 30.
    /// </summary>
    private int AllTime = 30;
    /// <summary>
    /// Moment the countdown started from. Only TimeStop sets it, so TimeStop must run before
    /// TimeRun for the countdown to start at 30.
    /// </summary>
    private DateTime allTime;
    /// <summary>
    /// Set when the player backs out. EnterGame checks it, so a delayed EnterGame call after
    /// leaving does nothing.
    /// </summary>
    public bool isBack;
    /// <summary>
    /// Run once when the countdown expires. Matching and ContinueGame replace it; StartGame and
    /// QuickStartGame set it to null so a late timeout has no effect.
    /// </summary>
    public Timerover onTimerOver;

    private XmlSetting setXml;

    /// <summary>
    /// Static so it outlives the view. The level methods set it to 0, 2 or 4.
    /// </summary>
    public static byte AILevel;

    /// <summary>
    /// Set by ContinueGame so that Start skips its mode setup. Cleared by the Common branch of
    /// ContinueOut and by the computer-game timeout box.
    /// </summary>
    public bool isContinue;
    /// <summary>
    /// True from Matching until a timeout, StartGame or QuickStartGame. OtherPlayerInfoAni uses it
    /// to choose its tween path.
    /// </summary>
    public bool isMathing;

    //通用文件
    public static void ShowCombatView()
    {
        // Any earlier view is removed first, so two of them are never registered together.
        DestroyCombatView();
        // When the game is over, the old view has already been removed and nothing new is added.
        if (GameView.Instance.inGameOver)
        {
            return;
        }
        NotificationManager.Instance.Add("nCombatMatching");
    }

    public static void DestroyCombatView()
    {
        if (null != Instance)
        {
            // Removes by the same name ShowCombatView adds, then drops the static reference.
            NotificationManager.Instance.Remove(Instance.NotificationName);
            Instance = null;
        }
    }

    /// <summary>
    /// Must match the string passed to NotificationManager.Add in ShowCombatView, or Remove will
    /// miss the entry.
    /// </summary>
    public override string NotificationName
    {
        get
        {
            return "nCombatMatching";
        }
    }


    //点击返回键
    public override void OnEscapeKeyBack()
    {
        
        // Set first so that an EnterGame still waiting on Invoke will not start the game.
        isBack = true;
        // The share-event handler is unhooked only when both the Sns service and
        // FriendGameReadyView exist; otherwise this step is skipped.
        Apollo.IApolloSnsService service = (Apollo.IApollo.Instance.GetService(Apollo.EBusinessType.Sns)) as Apollo.IApolloSnsService;

        if (service != null && FriendGameReadyView.Instance != null)
        {
            service.onShareEvent -= FriendGameReadyView.Instance.PlantfromBackEvent;
        }



        //若通过邀请 加入空房间   并且离开该房间清空保存的是属性
        GlobalView.curDateInfo = new RenviNor.MsgCGIInvite();
        AppData.instance.SetSitDownState(false);

        // Once the game has started, GameView.OnBack handles leaving. Otherwise this view
        // dispatches the back event and loads a scene itself.
        if (GameView.GameIsBegin)
        {
            GameView.Instance.OnBack();
        }
        else
        {
            GameView.Instance.dispatcher.Dispatch(GameViewEvent.BackSceneClk);
            AppData.instance.InviteInRoom = false;
            GameView.GameIsBegin = false;

            //在不同的房间是跳转不同的场景
            if (GameView.CurrentGameType == GameView.GameRoomType.Common)
            {
                // Only Common and Friend rooms switch scene here; any other room type only gets
                // the dispatch.
                SceneManager.Instance.CreatScene("ScenePrefab/DanRemouldScene");
            }
            else if (GameView.CurrentGameType == GameView.GameRoomType.Friend)
            {
                SceneManager.Instance.CreatScene("ScenePrefab/FriendRoomListScene");
            }
        }
        // The computer-game flag is cleared in both branches.
        if (AppData.instance.GetAIState())
        {
            AppData.instance.SetAIState(false);
        }

    }



    void Awake()
    {
        Instance = this;
        setXml = XmlSetting.GetInstance();
        // Each path must exist under this object. Transform.Find returns null for a missing one,
        // the chained call then throws, and the rest of Awake is skipped.
        MyPlayerInfo = transform.Find("MyPlayerInfoMask").gameObject;
        MyPlayerInfoBG = transform.Find("MyPlayerInfoMask/PlayerInfoSprite").GetComponent<UISprite>();
        MyPlayerHead = transform.Find("MyPlayerInfoMask/PlayerInfoSprite/playermask/playerframe").GetComponent<UITexture>();
        MyPlayerNickLabel = transform.Find("MyPlayerInfoMask/PlayerInfoSprite/lbl_username").GetComponent<UILabel>();
        MyPlayerGradeLabel = transform.Find("MyPlayerInfoMask/PlayerInfoSprite/lbl_userGrade").GetComponent<UILabel>();

        OtherPlayerInfo = transform.Find("OtherPlayerInfoMask").gameObject;
        OtherPlayerInfoBG = transform.Find("OtherPlayerInfoMask/PlayerInfoSprite").GetComponent<UISprite>();
        OtherPlayerHead = transform.Find("OtherPlayerInfoMask/PlayerInfoSprite/playermask/playerframe").GetComponent<UITexture>();
        OtherPlayerNickLabel = transform.Find("OtherPlayerInfoMask/PlayerInfoSprite/lbl_username").GetComponent<UILabel>();
        OtherPlayerGradeLabel = transform.Find("OtherPlayerInfoMask/PlayerInfoSprite/lbl_userGrade").GetComponent<UILabel>();

        PlayerInfoHead = transform.Find("PlayTogether/Rule/PlayerInfo/PlayerInfoSprite/playermask/playerframe").GetComponent<UITexture>();
        PlayerInfoNickLabel = transform.Find("PlayTogether/Rule/PlayerInfo/PlayerInfoSprite/lbl_username").GetComponent<UILabel>();
        PlayerInfoGradeLabel = transform.Find("PlayTogether/Rule/PlayerInfo/PlayerInfoSprite/lbl_userGrade").GetComponent<UILabel>();

        Back = transform.Find("back").gameObject;
        // The Vector2 converts to a Vector3 with z = 0, giving the back button a 77 by 72 hit box.
        Back.GetComponent<BoxCollider>().size = new Vector2(77f, 72f);
        cancelMatching = transform.Find("cancelMatching").gameObject;
        // The back button and the hardware escape key share one handler.
        EventDelegate.Add(Back.GetComponent<UIButton>().onClick, OnEscapeKeyBack);
        // Cancelling a search repeats the not-yet-started branch of OnEscapeKeyBack. It does not
        // set isBack and does not check GameView.GameIsBegin.
        EventDelegate.Add(cancelMatching.GetComponent<UIButton>().onClick, delegate()
        {
            Apollo.IApolloSnsService service = (Apollo.IApollo.Instance.GetService(Apollo.EBusinessType.Sns)) as Apollo.IApolloSnsService;

            if (service != null && FriendGameReadyView.Instance != null)
            {
                service.onShareEvent -= FriendGameReadyView.Instance.PlantfromBackEvent;
            }
            //若通过邀请 加入空房间   并且离开该房间清空保存的是属性
            GlobalView.curDateInfo = new RenviNor.MsgCGIInvite();
            AppData.instance.SetSitDownState(false);

            GameView.Instance.dispatcher.Dispatch(GameViewEvent.BackSceneClk);
            AppData.instance.InviteInRoom = false;
            GameView.GameIsBegin = false;

            //在不同的房间是跳转不同的场景
            if (GameView.CurrentGameType == GameView.GameRoomType.Common)
            {
                SceneManager.Instance.CreatScene("ScenePrefab/DanRemouldScene");
            }
            else if (GameView.CurrentGameType == GameView.GameRoomType.Friend)
            {
                SceneManager.Instance.CreatScene("ScenePrefab/FriendRoomListScene");
            }
            if (AppData.instance.GetAIState())
            {
                AppData.instance.SetAIState(false);
            }
        });
        MatchingMaskObj = transform.Find("MatchingMask").gameObject;
        MathingBG = transform.Find("MatchingMask/bg").GetComponent<UISprite>();
        prompt = transform.Find("MatchingMask/bg/prompt").GetComponent<UISprite>();
        promptLabel = transform.Find("MatchingMask/bg/promptLabel").GetComponent<UILabel>();
        TimerLabel = transform.Find("MatchingMask/bg/TimerLabel").GetComponent<UILabel>();
        RingBg = transform.Find("MatchingMask/bg/TimerLabel/ringbg").GetComponent<UISprite>();

        RenJi = transform.Find("RenJi").gameObject;

        Rule_9luORule_13lu = transform.Find("9luOr13luRule").gameObject;

        lu9Btn = transform.Find("RenJi/qnum/9l").gameObject;
        lu13Btn = transform.Find("RenJi/qnum/13l").gameObject;
        lu19Btn = transform.Find("RenJi/qnum/19l").gameObject;
        lu9Go = transform.Find("RenJi/qnum/9").gameObject;
        lu13Go = transform.Find("RenJi/qnum/13").gameObject;
        lu19Go = transform.Find("RenJi/qnum/19").gameObject;

        // All three buttons share ClickLu, which branches on the clicked object's name, so these
        // objects must stay named "9l", "13l" and "19l".
        UIEventListener.Get(lu9Btn).onClick = ClickLu;
        UIEventListener.Get(lu13Btn).onClick = ClickLu;
        UIEventListener.Get(lu19Btn).onClick = ClickLu;

        CaixianBtn = transform.Find("RenJi/BlakWhite/cail").gameObject;
        BlackBtn = transform.Find("RenJi/BlakWhite/blackl").gameObject;
        WhiteBtn = transform.Find("RenJi/BlakWhite/whitel").gameObject;
        CaixianGo = transform.Find("RenJi/BlakWhite/caixian").gameObject;
        BlackGo = transform.Find("RenJi/BlakWhite/black").gameObject;
        WhiteGo = transform.Find("RenJi/BlakWhite/white").gameObject;

        // ClickHeibai likewise branches on the names "cail", "blackl" and "whitel".
        UIEventListener.Get(CaixianBtn.gameObject).onClick = ClickHeibai;
        UIEventListener.Get(BlackBtn.gameObject).onClick = ClickHeibai;
        UIEventListener.Get(WhiteBtn.gameObject).onClick = ClickHeibai;

        popupLable = transform.Find("RenJi/tiaojian/tLable").GetComponent<UILabel>();
        popuplist = transform.Find("RenJi/tiaojian").GetComponent<UIPopupList>();
        startBtn = transform.Find("RenJi/Start").gameObject;
        UIEventListener.Get(startBtn).onClick = RenJI;

        // Runs last because it calls ClickLu, ClickHeibai and the level methods, which use the
        // references found above.
        Init();



    }

    /// <summary>
    /// The first call loads the stored handicap text into the label. Each later call saves the
    /// label text into RenjiData.instance.rang.
    /// </summary>
    public void PopupChange()
    {
        if (isInit == true)
        {
            RenjiData.instance.rang = popupLable.text;
        }
        else
        {
            isInit = true;
            popupLable.text = RenjiData.instance.rang;
        }
    }
    /// <summary>
    /// Restores the last computer-game choices from RenjiData by replaying the same click handlers
    /// the buttons use, which also writes them back unchanged.
    /// </summary>
    void Init()
    {
        // Stored level 0 is easy and 1 is normal; any other value falls through to difficult.
        if (RenjiData.instance.level == 0)
        {
            EasyRenJi();
        }
        else if (RenjiData.instance.level == 1)
        {
            CommonRenJi();
        }
        else
        {
            DifficultRenJi();
        }

        // If roadNum matches none of the three strings, no board marker is shown and boardSize
        // keeps its default of 19.
        if (RenjiData.instance.roadNum == "9")
        {
            ClickLu(lu9Btn.gameObject);
        }
        else if (RenjiData.instance.roadNum == "13")
        {
            ClickLu(lu13Btn.gameObject);
        }
        else if (RenjiData.instance.roadNum == "19")
        {
            ClickLu(lu19Btn.gameObject);
        }

        if (RenjiData.instance.whiteorblack == 0)
        {
            ClickHeibai(CaixianBtn.gameObject);
        }
        else if (RenjiData.instance.whiteorblack == 1)
        {
            ClickHeibai(BlackBtn.gameObject);
        }
        else if (RenjiData.instance.whiteorblack == 2)
        {
            ClickHeibai(WhiteBtn.gameObject);
        }

        // Restored last. For black or white this brings back the saved handicap text; for "cail"
        // ClickHeibai has already written the same "分先" text into both places.
        popupLable.text = RenjiData.instance.rang;
    }

    void ClickHeibai(GameObject go)
    {
        // The previous marker is hidden first. An unknown name leaves curBlackWhite unchanged, so
        // the same marker is shown again.
        if (curBlackWhite != null)
        {
            curBlackWhite.SetActive(false);
        }
        switch (go.name)
        {
            case "cail":
                colorbyte = 0;
                curBlackWhite = CaixianGo;
                // For "cail" the popup is disabled and the text is forced to "分先", which RenJI
                // turns into rangzi 0.
                popuplist.enabled = false;
                popupLable.text = "分先";
                RenjiData.instance.whiteorblack = 0;
                RenjiData.instance.rang = "分先";
                break;
            case "blackl":
                colorbyte = 1;
                curBlackWhite = BlackGo;
                popuplist.enabled = true;
                RenjiData.instance.whiteorblack = 1;
                break;
            case "whitel":
                colorbyte = 2;
                curBlackWhite = WhiteGo;
                popuplist.enabled = true;
                RenjiData.instance.whiteorblack = 2;
                break;
        }
        if (curBlackWhite != null)
        {
            curBlackWhite.SetActive(true);
        }

    }

    void ClickLu(GameObject go)
    {
        // An unknown name leaves curLushu unchanged. On the very first call curLushu is still
        // null, so only the three known names avoid a null dereference on the SetActive below.
        if (curLushu != null)
        {
            curLushu.SetActive(false);

        }
        switch (go.name)
        {
            case "9l":
                curLushu = lu9Go;
                AppData.instance.BoardSize = BoardSize.BS_9;
                RenjiData.instance.roadNum = "9";
                break;
            case "13l":
                curLushu = lu13Go;
                AppData.instance.BoardSize = BoardSize.BS_13;
                RenjiData.instance.roadNum = "13";
                break;
            case "19l":
                curLushu = lu19Go;
                AppData.instance.BoardSize = BoardSize.BS_19;
                RenjiData.instance.roadNum = "19";
                break;
        }
        curLushu.SetActive(true);
        // The markers are found at RenJi/qnum/9, /13 and /19, so their names parse to 9, 13 or 19.
        // For example, clicking "13l" selects the object named "13" and boardSize becomes 13.
        boardSize = Byte.Parse(curLushu.name);
    }

    void OnEnable()
    {
        // Shown again from the notification cache (continue after a game), it is the last opened.
        Instance = this;
        // The frames are reloaded on every enable. A missing resource leaves a null entry, which
        // then clears the panel's clip texture when that frame is shown.
        MaskLib = new Texture2D[frames];
        for (int index = 0; index < frames; ++index)
        {
            // Two-digit suffix: index 5 gives "05" and index 60 gives "60", appended to MaskName.
            var indexString = string.Format("{0:D2}", index);
            MaskLib[index] = Resources.Load(MaskName + indexString, typeof(Texture2D)) as Texture2D;
        }
    }

    void Start()
    {
        // Called without an argument, so id is 0 and this fills in the player's own card.
        UpdatePlayerInfo();
        ChangeChessBoardStyle();
        // ContinueGame has already arranged the screen for a continued game, so the mode setup
        // below is skipped.
        if (isContinue)
        {
            Log.Info("NCombatMatchingView  start isContinue is true, return ");
            return;
        }

        // Friend rooms show neither the matching overlay nor the rule panel.
        if ((GameView.CurrentGameType == GameView.GameRoomType.Friend))
        {
            MatchingMaskObj.SetActive(false);
            Rule_9luORule_13lu.SetActive(false);
        }
        else if (GameView.CurrentGameType == GameView.GameRoomType.Common && !AppData.instance.GetAIState())
        {
            // A locked-room state of 1 hides the overlay instead of starting a search.
            // FriendGameReadyView.Instance must exist for the ShowChat call that follows.
            if (AppData.instance.GetRoomLockedState() == 1)
            {
                MatchingMaskObj.SetActive(false);
                Rule_9luORule_13lu.SetActive(false);
            }
            else
            {
                Matching();
            }
            FriendGameReadyView.Instance.ShowChat(false);
        }
        else if (GameView.CurrentGameType == GameView.GameRoomType.Common && AppData.instance.GetAIState())
        {
            RenJi.SetActive(true);
            // Unity runs Start only once per component, so these level handlers are added a single
            // time.
            EventDelegate.Add(RenJi.transform.Find("jiandanl").GetComponent<UIButton>().onClick, EasyRenJi);
            EventDelegate.Add(RenJi.transform.Find("putongl").GetComponent<UIButton>().onClick, CommonRenJi);
            EventDelegate.Add(RenJi.transform.Find("kunnanl").GetComponent<UIButton>().onClick, DifficultRenJi);

            MyPlayerInfo.SetActive(false);
        }


    }

    void Update()
    {
        // Shows one mask texture per rendered frame. With 61 frames at 60 frames per second, the
        // full mask plays in about one second.
        if (MaskPlayer && frameIndex < frames)
        {
            MatchingMaskObj.GetComponent<UIPanel>().clipTexture = MaskLib[frameIndex];
            frameIndex++;
            // After the last frame, MatchingAniSwitch(false) stops the stepping and resets
            // frameIndex to 0. The panel keeps the last texture.
            if (frameIndex >= frames)
            {
                MatchingAniSwitch(false);
            }
        }

    }

    /// <summary>
    /// AILevel and the stored level use different numbers: easy is 0/0, normal 2/1 and difficult
    /// 4/2. Init maps the stored level back to the right method.
    /// </summary>
    void EasyRenJi()
    {
        RestSprite();
        AILevel = 0;
        curLevel = RenJi.transform.Find("jiandan").gameObject;
        curLevel.SetActive(true);
        RenjiData.instance.level = 0;
    }

    void CommonRenJi()
    {
        RestSprite();
        AILevel = 2;
        curLevel = RenJi.transform.Find("putong").gameObject;
        curLevel.SetActive(true);
        RenjiData.instance.level = 1;
    }

    void DifficultRenJi()
    {
        RestSprite();
        AILevel = 4;
        curLevel = RenJi.transform.Find("kunnan").gameObject;
        curLevel.SetActive(true);
        RenjiData.instance.level = 2;
    }

    /// <summary>
    /// Hides the marker of the previously chosen level, if there is one, before a new one is shown.
    /// </summary>
    void RestSprite()
    {
        if (curLevel != null)
        {
            curLevel.SetActive(false);
        }

    }

    void RenJI(GameObject go)
    {
        // "分先" gives 0 and "让先" gives 1. Any other text must carry a single digit as its second
        // character: a label whose second character is '3' gives 3. A non-digit makes Byte.Parse
        // throw FormatException, and a one-character label throws IndexOutOfRangeException.
        string rangStr = popupLable.text;
        switch (rangStr)
        {
            case "分先":
                rangzi = 0;
                break;
            case "让先":
                rangzi = 1;
                break;
            default:
                char show = popupLable.text[1];
                string numString = show.ToString();
                rangzi = Byte.Parse(numString);
                break;
        }

        // Shows a 10-second ring box on this object while the computer opponent is set up.
        MessageBox.ShowRing(gameObject, "TimerMum", 10, BaseBox.EnumBoxType.Ring, null);

        PlayerDataVO myVO = PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(1);

        AIServerInitData initData = new AIServerInitData();
        initData.chAILevel = AILevel;
        initData.chBoardSize = boardSize;
        initData.chColor = colorbyte;
        initData.chHandcap = rangzi;

        // The board size goes both into AppData and into the init data dispatched next.
        AppData.instance.SetBoardSize(boardSize);
        Log.Info("lushu==" + boardSize);
        GameView.Instance.dispatcher.Dispatch(GameViewEvent.AIServerInit, initData);
        // The epoch takes DateTime.Now's kind (Local), so the difference counts seconds of local
        // wall time. At local 1970-01-02 00:00:00 it gives 86400 in any time zone; the value is
        // then cut to UInt32.
        DateTime dtStart = new DateTime(1970, 1, 1, 0, 0, 0, DateTime.Now.Kind);
        long curTime = Convert.ToInt64((DateTime.Now - dtStart).TotalSeconds);
        GameView.GameStartTime = (UInt32)curTime;
        AppData.instance.isRenji = true;


    }

    void ChangeChessBoardStyle()
    {
        // Any exception is logged and every styling step after the failing one is skipped; the
        // view keeps working.
        try
        {
            MyPlayerInfoBG.spriteName = "touxiangBg";
            MyPlayerInfoBG.MakePixelPerfect();
            OtherPlayerInfoBG.spriteName = "touxiangBg";
            OtherPlayerInfoBG.MakePixelPerfect();
            transform.FindChild("PlayTogether/Invite/InviteFriend").GetComponent<UISprite>().spriteName = "SZanniuBG";
            transform.FindChild("PlayTogether/Invite/InvitePlatFriend").GetComponent<UISprite>().spriteName = "SZanniuBG";

            MyPlayerInfoBG.transform.Find("playermask/pic_box").GetComponent<UISprite>().spriteName = "avatorBox";
            OtherPlayerInfoBG.transform.Find("playermask/pic_box").GetComponent<UISprite>().spriteName = "avatorBox";

            MathingBG.spriteName = "textBg";
            RingBg.spriteName = "loadquansz";
            promptLabel.effectStyle = UILabel.Effect.Outline;
            // Dark green outline around light green text, written as RGBA bytes.
            promptLabel.effectColor = new Color32(48, 89, 78, 255);
            promptLabel.color = new Color32(197, 239, 213, 255);


        }
        catch (Exception ex)
        {
            Log.Info(" NCombatMatchingView ChangeChessBoardStyle exception: " + ex.ToString());
        }
    }

    public void UpdatePlayerInfo(int id = 0)
    {
        // Id 0 fills the player's own card. Id 1 fills the opponent card and the PlayTogether info
        // card. Any other id does nothing.
        if (id == 0)
        {
            PlayerDataVO selfVO = PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(id);

            MyPlayerNickLabel.text = StringHelper.GetNickName(selfVO.nickName, 10);
            MyPlayerGradeLabel.text = UIHelper.GetGradeString(selfVO.nGrade);
            // The head image is loaded into the texture asynchronously, so it may appear after the
            // labels.
            AsyncImageDownload.CreateSingleton().SetAsyncImage(selfVO.headPicUrl, MyPlayerHead);
        }
        else if (id == 1)
        {
            PlayerDataVO opponentVO = PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(id);

            OtherPlayerNickLabel.text = StringHelper.GetNickName(opponentVO.nickName, 10);
            OtherPlayerGradeLabel.text = UIHelper.GetGradeString(opponentVO.nGrade);
            AsyncImageDownload.CreateSingleton().SetAsyncImage(opponentVO.headPicUrl, OtherPlayerHead);

            AsyncImageDownload.CreateSingleton().SetAsyncImage(opponentVO.headPicUrl, PlayerInfoHead);
            PlayerInfoNickLabel.text = StringHelper.GetNickName(opponentVO.nickName, 10);
            PlayerInfoGradeLabel.text = UIHelper.GetGradeString(opponentVO.nGrade);
        }

    }

    private void MyPlayerInfoAni()
    {
        FriendGameReadyView.Instance.HideMyTalk();

        // The card is always reset to x = 50 first, so each animation starts from the same place.
        MyPlayerInfo.transform.localPosition = new Vector3(50, 0, 0);
        TweenPosition tweenX = MyPlayerInfo.GetComponent<TweenPosition>();
        // Works as a toggle. If a tween is still attached, it is removed and no new one starts,
        // which leaves the card at (50, 0, 0).
        if (tweenX != null)
        {
            Destroy(MyPlayerInfo.GetComponent<TweenPosition>());
        }
        else
        {
            tweenX = MyPlayerInfo.AddComponent<TweenPosition>();
            tweenX.from = MyPlayerInfo.transform.localPosition;
            tweenX.to = new Vector3(-(117), 0, 0);
            tweenX.duration = 0.5f;
            // With ignoreTimeScale false, the tween follows Time.timeScale and stalls when time is
            // paused.
            tweenX.ignoreTimeScale = false;
            // The tween removes itself when done, so the next call takes the else branch and
            // animates again.
            tweenX.AddOnFinished(delegate()
            {
                Destroy(MyPlayerInfo.GetComponent<TweenPosition>());
            });
        }
    }

    public void SetOtherhPlayer(bool value)
    {
        OtherPlayerInfo.SetActive(value);
    }

    private void OtherPlayerInfoAni(bool two = true)
    {
        FriendGameReadyView.Instance.HideOtherTalk();

        // Reset to the origin. An attached tween is removed without starting a new one, the same
        // toggle as in MyPlayerInfoAni.
        OtherPlayerInfo.transform.localPosition = Vector3.zero;
        TweenPosition tweenX = OtherPlayerInfo.GetComponent<TweenPosition>();
        if (tweenX != null)
        {
            Destroy(OtherPlayerInfo.GetComponent<TweenPosition>());
        }
        else
        {
            tweenX = OtherPlayerInfo.AddComponent<TweenPosition>();

            // While matching, the card slides right along y = 0. Otherwise it jumps to y = 92 and
            // slides right there.
            if (isMathing)
            {
                tweenX.from = OtherPlayerInfo.transform.localPosition;
                tweenX.to = new Vector3(70, 0, 0);
            }
            else
            {
                tweenX.from = new Vector3(0, 92, 0);
                tweenX.to = new Vector3(70, 92, 0);
            }

            tweenX.duration = 0.5f;
            tweenX.ignoreTimeScale = false;
            tweenX.AddOnFinished(delegate()
            {
                Destroy(OtherPlayerInfo.GetComponent<TweenPosition>());
                // With two set, a 1.5-second second tween carries the card from wherever the first
                // tween left it, about (70, 0, 0) while matching, up to (70, 92, 0).
                if (two)
                {
                    TweenPosition tweenY = OtherPlayerInfo.AddComponent<TweenPosition>();

                    tweenY.from = OtherPlayerInfo.transform.localPosition;
                    tweenY.to = new Vector3(70, 92, 0);


                    tweenY.duration = 1.5f;
                    tweenY.ignoreTimeScale = false;
                    tweenY.AddOnFinished(delegate()
                    {
                        Destroy(OtherPlayerInfo.GetComponent<TweenPosition>());
                    });
                }
            });
        }
    }

    private void MatchingAniSwitch(bool playMask = true, int index = 0)
    {

        // Only true makes Update step frames. False just stops the stepping; it does not stop the
        // countdown.
        MaskPlayer = playMask;
        if (playMask)
        {
            // The mask object is switched off, given its starting texture, and switched on again.
            MatchingMaskObj.SetActive(false);
            frameIndex = index;
            MatchingMaskObj.GetComponent<UIPanel>().clipTexture = MaskLib[index];
            MatchingMaskObj.SetActive(true);
            // Starting the mask also starts the countdown and the ring rotation. Callers run
            // TimeStop before this so the countdown starts from 30.
            TimeRun();
            RingBg.GetComponent<TweenRotation>().PlayForward();
        }
        else
        {
            frameIndex = 0;
        }
    }

    void TimeRun()
    {
        // Timer runs at once and then every second. A second TimeRun without CancelInvoke would
        // schedule Timer twice.
        InvokeRepeating("Timer", 0f, 1f);
    }

    void TimeStop()
    {
        CancelInvoke("Timer");
        // Resets the count and marks now as the new start. This does not stop the mask frames.
        AllTime = 30;
        allTime = DateTime.Now;
        RingBg.GetComponent<TweenRotation>().Play(false);
    }

    void Timer()
    {
        TimeSpan ts = DateTime.Now - allTime;
        // Uses ts.Seconds, the seconds component, not TotalSeconds. At 12.4 s elapsed the label
        // shows 18, and at 31 s it shows -1 and the countdown ends.
        AllTime = 30 - ts.Seconds;

        TimerLabel.text = AllTime.ToString();
        if (AllTime < 0)
        {
            // The countdown is stopped and the mask hidden before onTimerOver runs, so the
            // callback can start a fresh one.
            TimeStop();
            MatchingMaskObj.SetActive(false);
            if (onTimerOver != null)
            {
                onTimerOver();
            }
        }
    }

    public void PersonJoin()
    {
        if (OnlineFriendsView.Instance != null)
        {
            OnlineFriendsView.Instance.isInvite = false;
            NotificationManager.Instance.Remove(OnlineFriendsView.Instance.NotificationName, false);
        }
        // View seat 1 is the opponent. Its uin is used to request the full person info.
        PlayerDataVO opponentDataVO = PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx((int)1);

        RenviNor.QueryPersonInfoStruct personInfo = new RenviNor.QueryPersonInfoStruct();
        personInfo.iDstUin = opponentDataVO.playerUin;
        TSDKService.dispatcher.Dispatch(TSDKMessageEvnet.GetPersonInfo, personInfo);
        Back.SetActive(true);



        // In a Common room of type 2 on a 19 board, no join message or card animation is shown.
        // The opponent card is placed directly at (70, 92, 0).
        if (GameView.CurrentGameType == GameView.GameRoomType.Common && AppData.instance.GetRoomType() == 2 && AppData.instance.GetBoardSize() == 19)
        {
            MyPlayerInfo.SetActive(false);
            UpdatePlayerInfo(1);
            OtherPlayerInfo.SetActive(true);
            Apollo.IApolloSnsService service = (Apollo.IApollo.Instance.GetService(Apollo.EBusinessType.Sns)) as Apollo.IApolloSnsService;

            if (service != null && FriendGameReadyView.Instance != null)
            {
                service.onShareEvent -= FriendGameReadyView.Instance.PlantfromBackEvent;
            }
            BaseBox.Destroy();
            FriendGameReadyView.Instance.HideOtherTalk();
            OtherPlayerInfo.transform.localPosition = new Vector3(70, 92, 0);
        }
        else
        {
            MyPlayerInfo.SetActive(true);
            UpdatePlayerInfo(1);
            OtherPlayerInfo.SetActive(true);

            if (GameView.CurrentGameType == GameView.GameRoomType.Friend)
            {
                // A non-persistent prompt, so HideLablePrompt hides the mask and text after 3
                // seconds.
                CommomLabelPrompt(OtherPlayerNickLabel.text + "进入对局室", false, true, 3);
            }
            else if (GameView.CurrentGameType == GameView.GameRoomType.Common)
            {
                CommomLabelPrompt("匹配到对手" + OtherPlayerNickLabel.text, false, true, 3);
            }
            // The card animation starts half a second after the join message.
            Invoke("PlayerInfoAniPlay", 0.5f);
        }

        FriendGameReadyView.Instance.ShowChat(false);
        // Stops the matching countdown so the matching timeout callback cannot fire once an
        // opponent is present.
        TimeStop();


        GameView.Instance.IsNegotiate = true;
        cancelMatching.SetActive(false);

        Back.SetActive(true);
    }

    /// <summary>
    /// Closes any open message box and animates both cards; PersonJoin calls it through Invoke.
    /// </summary>
    private void PlayerInfoAniPlay()
    {
        Apollo.IApolloSnsService service = (Apollo.IApollo.Instance.GetService(Apollo.EBusinessType.Sns)) as Apollo.IApolloSnsService;

        if (service != null && FriendGameReadyView.Instance != null)
        {
            service.onShareEvent -= FriendGameReadyView.Instance.PlantfromBackEvent;
        }
        BaseBox.Destroy();
        MyPlayerInfoAni();
        OtherPlayerInfoAni(true);
    }

    public void CommomSpritePrompt()
    {


        setXml = XmlSetting.GetInstance();
        prompt.spriteName = "waitInvite";

        // The countdown and mask are reset, then restarted from frame 0 with a fresh 30 seconds by
        // the MatchingAniSwitch call with no arguments.
        TimeStop();
        MatchingAniSwitch(false);
        promptLabel.gameObject.SetActive(false);
        prompt.gameObject.SetActive(true);
        prompt.transform.localPosition = new Vector3(0, 20, 0);
        prompt.MakePixelPerfect();
        TimerLabel.gameObject.SetActive(true);
        MatchingAniSwitch();

        FriendGameReadyView.Instance.HideInvite();
    }

    /// <summary>
    /// Any countdown is reset first. With persistent true the mask stays up and, if timer is true,
    /// shows a running countdown. With persistent false the text disappears after Tip seconds.
    /// </summary>
    public void CommomLabelPrompt(string msg = "", bool persistent = true, bool timer = true, float Tip = 3f)
    {
        TimeStop();
        MatchingAniSwitch(false);

        // This one message is shown as a sprite instead of label text, and the label is hidden.
        if (msg == "匹配成功")
        {
            prompt.gameObject.SetActive(true);
            prompt.spriteName = "ppcg";
            prompt.MakePixelPerfect();
            prompt.transform.localPosition = Vector3.zero;
            promptLabel.gameObject.SetActive(false);
        }
        else
        {
            prompt.gameObject.SetActive(false);
            promptLabel.gameObject.SetActive(true);
            promptLabel.text = msg;
        }

        if (persistent)
        {
            promptLabel.transform.localPosition = new Vector3(0, 20, 0);
            TimerLabel.gameObject.SetActive(true);
            // Index 60 is the last of 61 frames, so the full mask appears at once and Update ends
            // the stepping on the next frame. It also starts the countdown.
            MatchingAniSwitch(true, 60);
            if (!timer)
            {
                // With timer false, the countdown that MatchingAniSwitch just started is cancelled
                // and the timer label hidden.
                TimeStop();
                promptLabel.transform.localPosition = Vector3.zero;
                TimerLabel.gameObject.SetActive(false);
            }

            // The searching message moves the countdown beside the text and hides the spinning
            // ring; every other persistent message shows the ring.
            if (msg == "正在为你匹配对手")
            {
                RingBg.gameObject.SetActive(false);
                TimerLabel.transform.localPosition = new Vector3(125, 15, 0);
                TimerLabel.transform.Find("Label").gameObject.SetActive(true);
                promptLabel.transform.localPosition = new Vector3(-45, 0, 0);
            }
            else
            {
                RingBg.gameObject.SetActive(true);
                TimerLabel.transform.Find("Label").gameObject.SetActive(false);
            }
        }
        else
        {
            if (null != FriendGameReadyView.Instance)
            {
                FriendGameReadyView.Instance.HideInvite();
            }
            promptLabel.transform.localPosition = Vector3.zero;
            MatchingAniSwitch(true, 60);
            TimerLabel.gameObject.SetActive(false);
            // With persistent false, the message stays for Tip seconds (3 by default), and then the mask
            // and text are hidden.
            Invoke("HideLablePrompt", Tip);
        }

    }

    void HideLablePrompt()
    {
        MatchingMaskObj.SetActive(false);
        promptLabel.gameObject.SetActive(false);

    }

    public void ContinueGame()
    {
        Back.SetActive(true);
        // In a Common room of type 2 with a 9 or 13 board, continuing goes straight back into a
        // new search and then reports ready.
        if ((GameView.CurrentGameType == GameView.GameRoomType.Common && AppData.instance.GetRoomType() == 2 && RoomManage.getRoomInstance().gameInfo().rule()._boardSize == BoardSize.BS_9) ||
            (GameView.CurrentGameType == GameView.GameRoomType.Common && AppData.instance.GetRoomType() == 2 && RoomManage.getRoomInstance().gameInfo().rule()._boardSize == BoardSize.BS_13))
        {
            ContinueOut();
            GameView.Instance.dispatcher.Dispatch(GameViewEvent.UserReady);
        }
        else
        {
            UpdatePlayerInfo(0);
            MyPlayerInfo.transform.localPosition = new Vector3(0, 0, 0);
            OtherPlayerInfo.SetActive(true);
            UpdatePlayerInfo(1);
            OtherPlayerInfo.transform.localPosition = Vector3.zero;
            CommomSpritePrompt();
            RenJi.SetActive(false);
            // Tells Start to skip its mode setup. Until the new game starts, the waiting prompt
            // counts down.
            isContinue = true;

            if (AppData.instance.GetAIState())
            {
                // For a computer game, a timeout shows a connection-failed box. Confirming it
                // leaves to the rank scene and clears the AI, invite and continue flags.
                onTimerOver = delegate()
                {
                    MessageBox.ShowBox(gameObject, "提示", "连接失败，请稍后再试", delegate(BaseBox.EnumButtonClick a)
                    {
                        GameView.Instance.dispatcher.Dispatch(GameViewEvent.BackSceneClk);
                        AppData.instance.InviteInRoom = false;
                        AppData.instance.SetAIState(false);
                        SceneManager.Instance.CreatScene("ScenePrefab/DanRemouldScene");
                        isContinue = false;
                        return true;

                    }, BaseBox.EnumBoxType.OK);
                };
                // The computer game is restarted with the init data that AppData kept from the
                // previous one.
                GameView.Instance.dispatcher.Dispatch(GameViewEvent.AIServerInit, AppData.instance.GetAIServerInitTemp());
            }
            else
            {
                // For a human game, a timeout falls back to ContinueOut.
                onTimerOver = ContinueOut;
                GameView.Instance.dispatcher.Dispatch(GameViewEvent.UserReady);
            }
        }
    }

    /// <summary>
    /// A Friend room shows the invite panel and reports ready. A Common room starts a new search
    /// and sits down. Both then hide the chat, the opponent card and the mask.
    /// </summary>
    void ContinueOut()
    {
        if (GameView.CurrentGameType == GameView.GameRoomType.Friend)
        {
            FriendGameReadyView.Instance.ShowInvite();
            GameView.Instance.dispatcher.Dispatch(GameViewEvent.UserReady);
        }
        else if (GameView.CurrentGameType == GameView.GameRoomType.Common)
        {
            Matching();
            isContinue = false;
            GameView.Instance.dispatcher.Dispatch(GameViewEvent.SitDownClk);
        }
        FriendGameReadyView.Instance.ShowChat(false);
        OtherPlayerInfo.SetActive(false);
        MatchingMaskObj.SetActive(false);
    }

    public void Matching()
    {
        // Read by OtherPlayerInfoAni and cleared when the search times out or the game starts.
        isMathing = true;
        MatchingMaskObj.SetActive(true);

        // Only Common rooms of type 2 show the rule panel. Any other room shows the player's own
        // card instead.
        if (GameView.CurrentGameType == GameView.GameRoomType.Common && AppData.instance.GetRoomType() == 2)
        {
            if (AppData.instance.GetBoardSize() == 9 || AppData.instance.GetBoardSize() == 13)
            {
                MyPlayerInfo.SetActive(false);
                Rule_9luORule_13lu.SetActive(true);
                Rule_9luORule_13lu.transform.Find("Panel/ruleTitle").GetComponent<UILabel>().text = AppData.instance.GetBoardSize() + "路对局";

                // For the title on 9 and 13 boards, the player's grade is compared with the limits
                // from ShowTypeManager. Between the two limits, a 9 board and a 13 board get
                // different titles; at or above the upper limit both get the same title; below the
                // lower limit the other title applies.
                if (PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).nGrade >= ShowTypeManager.GetInstance().m_4DanLimit && PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).nGrade < ShowTypeManager.GetInstance().m_6DanLimit)
                {
                    if (AppData.instance.GetBoardSize() == 9)
                        Rule_9luORule_13lu.transform.Find("Panel/Title").GetComponent<UILabel>().text = "友谊对局";
                    else if (AppData.instance.GetBoardSize() == 13)
                        Rule_9luORule_13lu.transform.Find("Panel/Title").GetComponent<UILabel>().text = "升降级";
                }
                else if (PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).nGrade >= ShowTypeManager.GetInstance().m_6DanLimit)
                {
                    if (AppData.instance.GetBoardSize() == 9 || AppData.instance.GetBoardSize() == 13)
                    {
                        Rule_9luORule_13lu.transform.Find("Panel/Title").GetComponent<UILabel>().text = "友谊对局";
                    }
                }
                else
                {
                    Rule_9luORule_13lu.transform.Find("Panel/Title").GetComponent<UILabel>().text = "升降级";
                }
                // The quick and slow settings each carry their own times for 9 and 13 boards. The
                // inner else here cannot be reached, because the enclosing branch already limits
                // the size to 9 or 13.
                if (AppData.instance.IsQuick)
                {
                    if (AppData.instance.GetBoardSize() == 9)
                    {
                        Rule_9luORule_13lu.transform.Find("Panel/ReadTime/Label").GetComponent<UILabel>().text = ShowTypeManager.GetInstance().CountdownTime9Quick.ToString();
                        Rule_9luORule_13lu.transform.Find("Panel/BaseTime/Label").GetComponent<UILabel>().text = ShowTypeManager.GetInstance().BaseTime9Quick.ToString();
                    }
                    else if (AppData.instance.GetBoardSize() == 13)
                    {
                        Rule_9luORule_13lu.transform.Find("Panel/ReadTime/Label").GetComponent<UILabel>().text = ShowTypeManager.GetInstance().CountdownTime13Quick.ToString();
                        Rule_9luORule_13lu.transform.Find("Panel/BaseTime/Label").GetComponent<UILabel>().text = ShowTypeManager.GetInstance().BaseTime13Quick.ToString();
                    }
                    else
                    {
                        Rule_9luORule_13lu.transform.Find("Panel/ReadTime/Label").GetComponent<UILabel>().text = ShowTypeManager.GetInstance().CountdownTime19Quick.ToString();
                        Rule_9luORule_13lu.transform.Find("Panel/BaseTime/Label").GetComponent<UILabel>().text = ShowTypeManager.GetInstance().BaseTime19Quick.ToString();
                    }
                    Rule_9luORule_13lu.transform.Find("Panel/Countdown/Label").GetComponent<UILabel>().text = ShowTypeManager.GetInstance().CountdownCountQuick.ToString();
                }
                else
                {
                    if (AppData.instance.GetBoardSize() == 9)
                    {
                        Rule_9luORule_13lu.transform.Find("Panel/ReadTime/Label").GetComponent<UILabel>().text = ShowTypeManager.GetInstance().CountdownTime9Slow.ToString();
                        Rule_9luORule_13lu.transform.Find("Panel/BaseTime/Label").GetComponent<UILabel>().text = ShowTypeManager.GetInstance().BaseTime9Slow.ToString();
                    }
                    else if (AppData.instance.GetBoardSize() == 13)
                    {
                        Rule_9luORule_13lu.transform.Find("Panel/ReadTime/Label").GetComponent<UILabel>().text = ShowTypeManager.GetInstance().CountdownTime13Slow.ToString();
                        Rule_9luORule_13lu.transform.Find("Panel/BaseTime/Label").GetComponent<UILabel>().text = ShowTypeManager.GetInstance().BaseTime13Slow.ToString();
                    }
                    else
                    {
                        Rule_9luORule_13lu.transform.Find("Panel/ReadTime/Label").GetComponent<UILabel>().text = ShowTypeManager.GetInstance().CountdownTime19Slow.ToString();
                        Rule_9luORule_13lu.transform.Find("Panel/BaseTime/Label").GetComponent<UILabel>().text = ShowTypeManager.GetInstance().BaseTime19Slow.ToString();
                    }
                    Rule_9luORule_13lu.transform.Find("Panel/Countdown/Label").GetComponent<UILabel>().text = ShowTypeManager.GetInstance().CountdownCountSlow.ToString();
                }


            }
            else
            {
                // Boards other than 9 and 13. Quick games use the 19 quick times, and the
                // combat19_30 button overrides all three of them.
                if (AppData.instance.IsQuick)
                {
                    MyPlayerInfo.SetActive(false);
                    Rule_9luORule_13lu.SetActive(true);
                    Rule_9luORule_13lu.transform.Find("Panel/ruleTitle").GetComponent<UILabel>().text = AppData.instance.GetBoardSize() + "路对局";
                    Rule_9luORule_13lu.transform.Find("Panel/Title").GetComponent<UILabel>().text = "升降级";
                    Rule_9luORule_13lu.transform.Find("Panel/ReadTime/Label").GetComponent<UILabel>().text = ShowTypeManager.GetInstance().CountdownTime19Quick.ToString();
                    Rule_9luORule_13lu.transform.Find("Panel/BaseTime/Label").GetComponent<UILabel>().text = ShowTypeManager.GetInstance().BaseTime19Quick.ToString();
                    Rule_9luORule_13lu.transform.Find("Panel/Countdown/Label").GetComponent<UILabel>().text = ShowTypeManager.GetInstance().CountdownCountQuick.ToString();
                    if (GameView.CombatButtonType == DanRemouldView.CombatButtonType.combat19_30)
                    {
                        Rule_9luORule_13lu.transform.Find("Panel/ReadTime/Label").GetComponent<UILabel>().text = ShowTypeManager.GetInstance().CountdownTime19Btn3Special.ToString();
                        Rule_9luORule_13lu.transform.Find("Panel/BaseTime/Label").GetComponent<UILabel>().text = ShowTypeManager.GetInstance().BaseTime19Speical.ToString();
                        Rule_9luORule_13lu.transform.Find("Panel/Countdown/Label").GetComponent<UILabel>().text = ShowTypeManager.GetInstance().CountdownCountBt3Speical.ToString();
                    }
                }
                else
                {
                    // Slow games on these boards hide the title and the three time rows.
                    MyPlayerInfo.SetActive(false);
                    Rule_9luORule_13lu.SetActive(true);
                    Rule_9luORule_13lu.transform.Find("Panel/ruleTitle").GetComponent<UILabel>().text = AppData.instance.GetBoardSize() + "路对局";
                    Rule_9luORule_13lu.transform.Find("Panel/Title").gameObject.SetActive(false);
                    Rule_9luORule_13lu.transform.Find("Panel/BaseTime").gameObject.SetActive(false);
                    Rule_9luORule_13lu.transform.Find("Panel/ReadTime").gameObject.SetActive(false);
                    Rule_9luORule_13lu.transform.Find("Panel/Countdown").gameObject.SetActive(false);
                }
            }

        }
        else
        {
            MyPlayerInfo.SetActive(true);
            Rule_9luORule_13lu.SetActive(false);
        }


        // These three assignments run in every branch and replace whatever the branches above
        // wrote into the same labels.
        Rule_9luORule_13lu.transform.Find("Panel/ReadTime/Label").GetComponent<UILabel>().text = ShowTypeManager.GetInstance().RedTime.ToString();
        Rule_9luORule_13lu.transform.Find("Panel/BaseTime/Label").GetComponent<UILabel>().text = ShowTypeManager.GetInstance().BaseTime.ToString();
        Rule_9luORule_13lu.transform.Find("Panel/Countdown/Label").GetComponent<UILabel>().text = ShowTypeManager.GetInstance().Countdownnum.ToString();
        // Unless the button type is combat_Nego, the title and time rows are shown again,
        // including those the slow branch above hid.
        if (GameView.CombatButtonType != DanRemouldView.CombatButtonType.combat_Nego)
        {
            Rule_9luORule_13lu.transform.Find("Panel/Title").gameObject.SetActive(true);
            Rule_9luORule_13lu.transform.Find("Panel/BaseTime").gameObject.SetActive(true);
            Rule_9luORule_13lu.transform.Find("Panel/ReadTime").gameObject.SetActive(true);
            Rule_9luORule_13lu.transform.Find("Panel/Countdown").gameObject.SetActive(true);
        }

        // Shows the searching message and starts a fresh 30-second countdown.
        CommomLabelPrompt("正在为你匹配对手");

        // Failure result captured by the timeout handler below: id -1 and an empty message.
        SitFailedResult rst = new SitFailedResult();
        rst.dwResultID = -1;
        rst.szResultStr = string.Empty;

        // Installed after the prompt so this search's timeout clears isMathing and reports the
        // match as failed to GameView.
        onTimerOver = delegate()
        {
            isMathing = false;
            GameView.Instance.CombatMastChingFailureRsp(rst);
        };


        Back.SetActive(true);
        cancelMatching.SetActive(true);
    }

    public void Hide9luOr13luInfo()
    {
        // Only the UIButton component is disabled, so the back button stays visible but cannot be
        // clicked until StartGame enables it again.
        Back.GetComponent<UIButton>().enabled = false;
        MyPlayerInfo.SetActive(false);
        OtherPlayerInfo.SetActive(false);
        MatchingMaskObj.SetActive(true);
        cancelMatching.SetActive(false);

        // Shows the match-success sprite with the mask up and no countdown.
        CommomLabelPrompt("匹配成功", true, false);
    }

    public void StartGame()
    {
        // The pending timeout callback is cleared and the countdown stopped, so a search that has
        // already ended cannot report failure.
        onTimerOver = null;
        isMathing = false;
        TimeStop();
        Back.SetActive(true);
        Back.GetComponent<UIButton>().enabled = true;

        FriendGameReadyView.Instance.ShowNegotiate(false);

        MatchingAniSwitch(false);
        promptLabel.gameObject.SetActive(false);
        TimerLabel.gameObject.SetActive(false);
        MatchingMaskObj.SetActive(false);
        RenJi.SetActive(false);
        cancelMatching.SetActive(false);

        MyPlayerInfo.SetActive(true);

        // Both cards are animated in. The opponent card takes the single-tween path, since
        // isMathing was just cleared.
        MyPlayerInfoAni();
        UpdatePlayerInfo(1);
        OtherPlayerInfo.SetActive(true);
        OtherPlayerInfoAni(false);
        // Color components are 0 to 1 floats, so 227/255 and 218/255 give the light green used on
        // all four labels.
        MyPlayerNickLabel.color = new Color(227.0f / 255, 1, 218.0f / 255, 1);
        MyPlayerGradeLabel.color = new Color(227.0f / 255, 1, 218.0f / 255, 1);
        OtherPlayerNickLabel.color = new Color(227.0f / 255, 1, 218.0f / 255, 1);
        OtherPlayerGradeLabel.color = new Color(227.0f / 255, 1, 218.0f / 255, 1);
        MyPlayerInfoBG.spriteName = "touxiangBg";
        MyPlayerInfoBG.MakePixelPerfect();
        OtherPlayerInfoBG.spriteName = "touxiangBg";
        OtherPlayerInfoBG.MakePixelPerfect();
        // About 2 seconds for the cards, then DelayStartGame adds 2.5 more before EnterGame:
        // roughly 4.5 seconds in all.
        Invoke("DelayStartGame", 2f);
    }

    public void QuickStartGame()
    {
        onTimerOver = null;
        isMathing = false;
        TimeStop();
        // Unlike StartGame, this hides back and both cards and enters the game at once with no
        // delay.
        Back.SetActive(false);

        FriendGameReadyView.Instance.ShowNegotiate(false);

        MatchingAniSwitch(false);
        promptLabel.gameObject.SetActive(false);
        TimerLabel.gameObject.SetActive(false);
        MatchingMaskObj.SetActive(false);
        RenJi.SetActive(false);
        cancelMatching.SetActive(false);

        MyPlayerInfo.SetActive(false);
        OtherPlayerInfo.SetActive(false);
        EnterGame();
    }

    private void DelayStartGame()
    {
        setXml = XmlSetting.GetInstance();
        // The board-style setting chooses between the two start sprites.
        switch (setXml.m_ChessBoardStyle)
        {
            case true:
                prompt.spriteName = "SZdykaishi";
                break;
            case false:
                prompt.spriteName = "MZdykaishi";
                break;
        }
        MatchingMaskObj.transform.localPosition = new Vector3(0, 110, 0);
        prompt.gameObject.SetActive(true);
        // Plays all 61 mask frames from frame 0. Because the countdown is started too, a later
        // TimeStop or StartGame must stop it.
        MatchingAniSwitch(true, 0);
        prompt.transform.localPosition = Vector3.zero;
        prompt.MakePixelPerfect();
        Invoke("EnterGame", 2.5f);
    }

    public void EnterGame()
    {
        // Does nothing if GameView has not begun the game or if the player backed out in the
        // meantime.
        if (GameView.GameIsBegin && !isBack)
        {
            GameView.Instance.OnStartGameEvent();
            // Hides this view. Enabling it again runs OnEnable, which reloads the mask textures
            // and reclaims Instance.
            transform.gameObject.SetActive(false);
        }
    }

}
