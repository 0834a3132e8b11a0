/*
 * Drives the live-game viewing scene for a Go broadcast room on NGUI widgets. Awake and the Start
 * coroutine look up every widget by fixed transform path, attach BoardCheck and LivePutStoneView
 * to the scene camera, and start a repeating show-info fetch plus a five-second online-count poll.
 * Navigation moves the view of the live room, or of the reference-book room while isTry is set,
 * through BackwardLocal/ForwardLocal and then calls OnRefresh, which only raises
 * ShareBoard.NeedRefreshBoard so LateUpdate redraws once per frame through RealRefresh. Network
 * results arrive in public IEvent handlers, requests leave through dispatcher.Dispatch, and Back
 * reports the usage counters before loading the list scene.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using sellalia;
using proto;
using strange.extensions.dispatcher.eventdispatcher.api;

/// <summary>
/// Scene view for one live room; Awake stores the instance in the static Instance field, and
/// IsInLiveRoom at the bottom reads that field together with LiveInfo to tell whether a given show
/// is already open.
/// </summary>
public class LiveView : EventViewSceneBase
{
	#region 实例变量
	/// <summary>
	/// Assigned in Awake; IsInLiveRoom also requires the current scene name to be this scene, so a
	/// leftover reference alone does not make it return true.
	/// </summary>
	public static LiveView	Instance;
	public XmlSetting		setXml;
			
	private GameObject WifiState;
	private UILabel NowTime;
	private UILabel TitleInfo1;
	private UILabel TitleInfo2;
	private UILabel PanelTitle;
	private UILabel PanelID;
	private UILabel PanelRule;
	private UILabel PanelKomi;
	private UILabel PanelPeopleNum;
	
	private UILabel PanelTitleRoundSP;
	private UILabel PanelTitleRound;
	/// <summary>
	/// Last viewed round of the live main line, copied into PanelTitleRound and numLable by the
	/// title-scroll finish handler, RefreshTitleRound and RealRefresh.
	/// </summary>
	private int titleRound;
	
	private GameObject blackplayer;
	private GameObject Black_stone_white;
	private GameObject Black_stone_black;
	private UITexture BlackPlayerHead;
	private UILabel BlackPlayerName;
	private UILabel BlackPlayerGrade;
	private UILabel BlackPlayerTime;
	private UILabel BlackPlayerJvTime;
	private UISprite BlackPlayerAttestationStatus;
	private GameObject BlackPlayerOffLineMask;
	
	private GameObject whiteplayer;
	private GameObject White_stone_white;
	private GameObject White_stone_black;
	private UITexture WhitePlayerHead;
	private UILabel WhitePlayerName;
	private UILabel WhitePlayerGrade;
	private UILabel WhitePlayerTime;
	private UILabel WhitePlayerJvTime;
	private UISprite WhitePlayerAttestationStatus;
	private GameObject WhitePlayerOffLineMask;
	
	private GameObject whiteGuess;
	private GameObject blackGuess;
	private GameObject whiteLight;
	private GameObject blackLight;
	
	private UISprite PlayerTurn;
	private GameObject PlayerTurnObj;
	private UILabel Handnum;
	
	private GameObject liveOpenTrend;
	private GameObject liveCloseTrend;
	private GameObject tryOpenTrend;
	private GameObject tryCloseTrend;
	private UIPanel TrendPanel;
    private GameObject TrendObj;

    public GameObject TrendPanelPrefab;
	
	private GameObject RefreshRed;
	private GameObject CancelTryBtn;
	
	private UISlider HandNumSlider;

	private UISlider processSlider;
	private UILabel numLable;
	
	private GameObject ChatBg;
	private BroadChatView chatView;	
	private GameObject TelRoom;
	public GameObject ChatWindow;
	private GameObject TabButtonRoot;

	/// <summary>
	/// Pairs EnterMessageRoomRequest with LeaveMessageRoomRequest: FetchShowInfoRspData sets it
	/// after entering the room, and GameInit clears it after leaving, so each is sent once per
	/// round.
	/// </summary>
	public bool isLoginedPCChatServer = false;
	
	private GameObject GuessPanle;
	private int Guess;
	/// <summary>
	/// Betting range bucket 0, 1 or 2 computed by RoundToRange from the live move count; SendGuess
	/// and the GetRatio requests send it to the server.
	/// </summary>
	private int curRange;

	private GameObject BottomBarNormal;
	private GameObject BottomBarTry;
	private GameObject BottomBarConfirmPutStone;
	private GameObject tryingHint;

	private StoneColor winner;
	private int points;
	public LiveRoom live;
	/// <summary>
	/// Becomes true once the title has finished scrolling; after that InitEssentialLiveBoard and
	/// RealRefresh keep PanelTitleRound updated with the viewed round.
	/// </summary>
	private bool delayTitleShow;
	/// <summary>
	/// Set through SetBoardPos; OnTrend reads it to pick the trend panel depth, background sprite
	/// and vertical position.
	/// </summary>
	private bool BoardIsTop;
	/// <summary>
	/// Number of completed title scroll passes; the tween in SetTitleInfo replays until it reaches
	/// 2 and then switches the title to the round display.
	/// </summary>
	private int ScrollNum;
	private string BlackPlayerHeadUrl;
	private string WhitePlayerHeadUrl;
	private bool isLongPress;
	private float longPressTime;
	private int iiii;
	/// <summary>
	/// Seconds accumulated in Update; every time it passes 5 the range is recomputed and reset to
	/// 0, and ClickGuess also resets it so the timer restarts after opening the guess panel.
	/// </summary>
	private float ratio;
	private float settime;
	/// <summary>
	/// True while the user explores a variation on the reference-book room; almost every navigation
	/// and refresh method reads it to decide which room's chess data to use.
	/// </summary>
	public bool isTry;
	/// <summary>
	/// True while the viewer stands behind the newest live move; RealRefresh then answers
	/// network-pushed refreshes by lighting the red refresh marker instead of redrawing.
	/// </summary>
	public bool isPause;
	/// <summary>
	/// Kept as float so setSlider's currentRound / allRound gives a fraction rather than integer
	/// division.
	/// </summary>
	private float currentRound;
	private float allRound;
	private bool isTrend;
	public int PayForLimit;
	private bool ReceiveTrend;
	/// <summary>
	/// While true, LiveOverResult leaves the result and guess widgets alone because the trend panel
	/// is covering that area.
	/// </summary>
	private bool trendShow;
	private int clickCount;
	/// <summary>
	/// Counts how often the slider reached the end; the tip about the last move is skipped on the
	/// very first arrival.
	/// </summary>
	private int count;
	/// <summary>
	/// With lastStoneY, forms the board node name "GameObject{y}-{x}" that delayShare looks up in
	/// the cloned board to print the try move number.
	/// </summary>
	private int lastStoneX;
	private int lastStoneY;
	public UILabel lastRoundPieceHandl;
	public GameObject CountTenSecendHandle;
	public UILabel CountTenSecendLabelHandle;
	/// <summary>
	/// Moves played in the current try session, shown in Handnum as the try label; StopTry resets
	/// it to 0.
	/// </summary>
	private int TryNum;
	/// <summary>
	/// Chosen in Share: 1 opens the link-share panel, 0 captures a picture of the board.
	/// </summary>
	private int m_h5share;
	private int m_h5whiteshare;
	/// <summary>
	/// Record_Share component fetched in Share's link branch; OnEscapeKeyBack closes it first when
	/// its object is active.
	/// </summary>
	private Record_Share rs;
	public bool LiveOver;
	private string comment;
	private SetPieceType type;
	private SP_RichCommentArray pSPRichCommentAry;
	private PlayerDataVO playerInfo;
	private GameObject PromptBg;
	private UILabel PromptLabel;
	private bool IsFirstRefresh = true;
	/// <summary>
	/// Records which player's card was opened last: 0 for black, 1 for white, -1 before any click.
	/// </summary>
	private int BlackorWhite = -1;
	#endregion
	
	#region 数据埋点
	/// <summary>
	/// Usage counters; Back sends each one once with a fixed index under the live or try report
	/// type.
	/// </summary>
	private int reportingChatCount = 0;
	private int reportingMarkCount = 0;
	private int reportingShareCount = 0;
	private int reportingStudyCount = 0;
	private int reportingTrendCount = 0;
	private int reportingTryCount = 0;
	private int reportingZuiQianStep = 0;
	private int reportingKuaiTuiStep = 0;
	private int reportingHouTuiStep = 0;
	private int reportingQianJinStep = 0;
	private int reportingKuaiJinStep = 0;
	private int reportingZuiHouRefreshStep = 0;
	private int reportingChangAnHouTuiStep = 0;
	private int reportingChangAnQianJinStep = 0;
	private int reportingInviteCount = 0;
	private int reportingSettingCount = 0;
	private int reportingTryKuaiTuiStep = 0;
	private int reportingTryHouTuiStep = 0;
	private int reportingTryQianJinStep = 0;
	private int reportingTryKuaiJinStep = 0;
	private int reportingTrySend = 0;
	private int reportingTryTrendCount = 0;	
	private int reportingEndTryCount = 0;
	private int reportingTryShareCount = 0;
	#endregion
	
	/// <summary>
	/// Interval in seconds for the InvokeRepeating of AutoRefreshFetchShowInfo, read once from
	/// ShowTypeManager when the component is created.
	/// </summary>
	private int refreshTimer = ShowTypeManager.GetInstance().m_ViewRefreshDelay;

	#region share
	
	public GameObject LiveShareObj;
	private GameObject ResultObj;
	private UILabel Winner;
	private UILabel Points;
	public Game gameinfo;
	private GameObject HandNumObj;
	public bool canShareDis = false;

	public GameObject shareH5;
	private UIButton shareQQBtn, shareWXBtn, shareZoomBtn, shareFriendBtn, CopyHttpBtn, inviteOnlineFreindBtn, shareCancellBtn;
	
	
	
	
	private string m_h5shareurl = string.Empty;
	/// <summary>
	/// Remember the last shared position so delayShare only calls ShareOnceTure when something
	/// changed; state is 0 for try, 1 for live and -1 before any share.
	/// </summary>
	private int lastShareState = -1;
	private int lastShareRound = -1;
	private int lastShareIndex = -1;
	#endregion share
	private GameObject ToLastBtn;
	private GameObject ToLastStepIsPlaying;
	private UISprite LiveRefresh;
	
	private GameObject GuessBtn;
	private UISprite GuessRed;

	private UISprite winOrLose;
	public int Win = -1;
	private GameObject GuessUI;
	
	#region DelTrend
	/// <summary>
	/// Chat background height captured in Awake and refreshed by SetBack.
	/// </summary>
	private int BackGroundH = 0;
	#endregion
	
	//button
	List<UIButton> ToFirstStepButtonList = new List<UIButton>();
	/// <summary>
	/// ChangeFirstOrLastBtnState enables or disables each button in these lists; with an empty list
	/// the call changes nothing.
	/// </summary>
	List<UIButton> SpeedUpForwardButtonList = new List<UIButton>();
	
	private float Boardposy;
	/// <summary>
	/// While true, Update re-applies the chat background position every frame until settime passes
	/// 0.3 seconds.
	/// </summary>
	private bool setPos = false;

	private GameObject topInfo;

	//realtime voice
	private GameObject RealTimeVoiceSwitchRoot;
	private UIButton RealTimeVoiceSwitchOn;
	private UIButton RealTimeVoiceSwitchOff;
	private GameObject RealTimeVoiceAnimation;
	private string operatorVoiceTips = "讲解员已切换为\"语音讲解\"模式";
	private string operatorWordTips = "讲解员已切换为\"文字讲解\"模式";
	private string viewerVoiceTips = "已切换为\"语音讲解\"模式";
	private string viewerWordTips = "已切换为\"文字讲解\"模式";
	private string roomVoiceTips = "当前处于\"语音讲解\"模式";
	/// <summary>
	/// Real-time voice event types that arrived before Start finished; InitLiveRealTimeVoiceEvent
	/// replays them once and then empties the list.
	/// </summary>
	private List<MsgTypeID> realTiemVoiceInitEvents = new List<MsgTypeID>();
	/// <summary>
	/// Set at the end of InitLiveRealTimeVoiceEvent; until then OnLiveRealTimeVoice(IEvent) queues
	/// instead of acting, and afterwards the open-state case shows the operator tips instead of the
	/// room tip.
	/// </summary>
	private bool isEnterRoomLiveRealTimeVoiceEventInit = false;
	#region 实例方法
	#region 事件处理
	/// <summary>
	/// Undoes what Awake set up outside this object: removes the camera components, clears the
	/// shared ShareBoard refresh flag so no redraw stays pending on the singleton, and leaves the
	/// voice room.
	/// </summary>
	private void OnDestroy()
	{
		Dynamic(false);
		ShareBoard.Instance.NeedRefreshBoard = false;
		closeRealTimeVoice();
	}
	public override string SceneName
	{
		get
		{
			return "ScenePrefab/LiveScene";
		}
	}
	
	//物理返回键事件
	public override void OnEscapeKeyBack()
	{
		// 分享时玻璃遮罩返回
		if(rs != null && rs.gameObject.activeSelf)
		{
			rs.ShareBack();
			return;
		}
		
		// Back-key handling runs in priority order and stops at the first open layer: share record
		// overlay, link-share panel, popups, guess panel, and only then Back.
		if(transform.Find("plBg/ShareH5").gameObject.activeSelf)
		{
			ShareCancell();
			return;
		}
		
		//用户信息框存在时，关闭用户信息框
		GameObject userInfoBox = GameObject.Find("UserInfo(Clone)");
		// When any of these popup clones exists the key press is consumed here without further
		// action.
		if(userInfoBox != null)
		{
			return;
		}
		
		//房间介绍框，双人信息框存在时，关闭该框
		GameObject ruleBox = GameObject.Find("UIUpDownRule(Clone)");
		GameObject checkUserInfoBox = GameObject.Find("CheckUserInfo(Clone)");
		GameObject personInfoBox = GameObject.Find("UIPersonInfoBox(Clone)");
		GameObject otherPersonInfoBox = GameObject.Find("UIOtherPersonInfoBox(Clone)");
		if(ruleBox != null || checkUserInfoBox != null || personInfoBox != null || otherPersonInfoBox != null)
		{
			return;
		}
		
		// 系统提示窗口存在时，关闭该框
		if(GameObject.Find("UIMessageBox(Clone)"))
		{
			return;
		}
		
		//点击竞猜界面返回	打开设置的battle标签 关掉battle界面。召回battle界面	
		GameObject goGuess =GameObject.Find("GuessPanel(Clone)/Guess/bg2/back");
		// The guess panel's own back buttons are clicked programmatically so the panel runs its
		// usual close logic; the three paths are tried from innermost to outermost.
		if(goGuess != null)
		{
			ClickEvt(goGuess);
			return;
		}
		goGuess = GameObject.Find("GuessPanel(Clone)/All/bg/AllBack");
		if(goGuess != null)
		{
			ClickEvt(goGuess);
			return;
		}
		//点击战绩界面战绩  直接关掉战绩界面
		goGuess = GameObject.Find("GuessPanel(Clone)/tback");
		if(goGuess != null)
		{
			ClickEvt(goGuess);
			return;
		}
		// Nothing overlays the scene, so the normal exit chain in Back runs.
		Back();
	}

		
	/// <summary>
	/// Runs before Start and sets up only what must exist early: the static instance, the chat view
	/// (added when the prefab lacks it), the voice switch buttons kept hidden until a voice
	/// open-state event arrives, and the camera components via Dynamic.
	/// </summary>
	private void Awake()
	{
        Log.Info("LiveView start");
		Instance = this;
		
		ChatBg = transform.Find("plBg/Bottom/ChatBG").gameObject;
		
		// Add chatView
		chatView = ChatBg.GetComponent<BroadChatView>();
		if (chatView == null)
			chatView = ChatBg.AddComponent<BroadChatView>();
		
		LiveShareObj = transform.Find("LiveShare").gameObject;
		topInfo = transform.Find("plBg/Top").gameObject;
		TitleInfo1 = transform.Find("plBg/Top/info/title/info1").GetComponent<UILabel>();
		TitleInfo2 = transform.Find("plBg/Top/info/title/info1/info2").GetComponent<UILabel>();
		
		PanelTitleRoundSP = transform.Find("plBg/Top/info/title/info1/Sprite").GetComponent<UILabel>();
		PanelTitleRound = transform.Find("plBg/Top/info/title/info1/roundNum").GetComponent<UILabel>();
		
		PanelTitle = transform.Find("plBg/Top/info/Panel/InfoBg/Title").GetComponent<UILabel>();
		PanelID = transform.Find("plBg/Top/info/Panel/InfoBg/ID/Label").GetComponent<UILabel>();
		PanelRule = transform.Find("plBg/Top/info/Panel/InfoBg/Rule/Label").GetComponent<UILabel>();
		PanelKomi = transform.Find("plBg/Top/info/Panel/InfoBg/komi/Label").GetComponent<UILabel>();
		PanelPeopleNum = transform.Find("plBg/Top/info/Panel/InfoBg/Pnum/Label").GetComponent<UILabel>();
		
		// Initial chat background height and board y position; SetBack later overwrites them only
		// with heights under 1000.
		BackGroundH = transform.Find("plBg/Bottom/ChatBG/TelRoom/RoomChat/Background").GetComponent<UISprite>().height;
		Boardposy = transform.Find("plBg/ShareBoardPrefab").localPosition.y;

		RealTimeVoiceSwitchRoot = transform.Find("plBg/Bottom/ChatBG/TelRoom/RoomChat/RealTimeVoiceSwitchRoot").gameObject;
		RealTimeVoiceSwitchOn = transform.Find("plBg/Bottom/ChatBG/TelRoom/RoomChat/RealTimeVoiceSwitchRoot/On").GetComponent<UIButton>();
		RealTimeVoiceSwitchOff = transform.Find("plBg/Bottom/ChatBG/TelRoom/RoomChat/RealTimeVoiceSwitchRoot/Off").GetComponent<UIButton>();
		RealTimeVoiceAnimation= transform.Find("plBg/Bottom/ChatBG/TelRoom/RoomChat/RealTimeVoiceAnimation").gameObject;
		RealTimeVoiceSwitchRoot.SetActive(false);
		RealTimeVoiceAnimation.SetActive(false);
		EventDelegate.Set(RealTimeVoiceSwitchOn.onClick, new EventDelegate.Callback(onRealTimeVoiceSwitchOnClick));
		EventDelegate.Set(RealTimeVoiceSwitchOff.onClick, new EventDelegate.Callback(onRealTimeVoiceSwitchOffClick));
		Dynamic ();
	}
	/// <summary>
	/// With true, adds BoardCheck and LivePutStoneView to the scene camera only when absent so
	/// repeated calls never stack duplicates; with false, removes them at once with
	/// DestroyImmediate, as OnDestroy does.
	/// </summary>
	private void Dynamic(bool value = true){
        Log.Info("Dynamic value:  " + value);
		if(value)
		{
			if(SceneManager.Instance.SceneCamera.GetComponent<BoardCheck>() == null)
				SceneManager.Instance.SceneCamera.AddComponent<BoardCheck>();
			if(SceneManager.Instance.SceneCamera.GetComponent<LivePutStoneView>()==null)
				SceneManager.Instance.SceneCamera.AddComponent<LivePutStoneView>();
		}
		else
		{
			if(SceneManager.Instance.SceneCamera.GetComponent<BoardCheck>() != null)
				GameObject.DestroyImmediate(SceneManager.Instance.SceneCamera.GetComponent<BoardCheck>());
			if(SceneManager.Instance.SceneCamera.GetComponent<LivePutStoneView>() != null)
				GameObject.DestroyImmediate(SceneManager.Instance.SceneCamera.GetComponent<LivePutStoneView>());
		}
	}
	
	/// <summary>
	/// Coroutine start: reads settings and the live room, looks up widgets, sets the bottom bar,
	/// title, guess state, board style and finished-game result, starts the periodic fetches, then
	/// waits for the end of the first frame before building the board and replaying queued voice
	/// events.
	/// </summary>
	private IEnumerator Start ()
	{
		setXml = XmlSetting.GetInstance();
		
		ShareBoard.Instance.SetBoardSize(LiveInfo.BoardSize);
		
		live = RoomManage.getLiveRoom();
		gameinfo = RoomManage.getLiveRoom().gameInfo();
		if(setXml.m_bMusic==false)
		{
			ShareSounds.Instance.StopMusic();
		}
		else
		{
			ShareSounds.Instance.PlayMusic(GameResPath.MainMusicRes);
		}
		// The share button is hidden whenever the guess data is in isMingju mode.
		transform.Find("plBg/Top/share").gameObject.SetActive(!SingletonBase<GuessData>.instance.isMingju);
		HandNumObj=AssetManger.instance.LoadSelectPrefab<GameObject>(GameResPath.TelHandNumPrefab);
		
		WifiState = transform.Find("plBg/Top/WifiState").gameObject;
		NowTime = transform.Find("plBg/Top/Time").GetComponent<UILabel>();
		
		//黑方信息
		blackplayer = transform.Find("plBg/Top/black_player").gameObject;
		
		blackGuess =blackplayer.transform.Find("bg/StonePanel/stone_black/Sprite").gameObject;
		Black_stone_white = transform.Find("plBg/Top/black_player/bg/StonePanel/stone_white").gameObject;
		Black_stone_black = transform.Find("plBg/Top/black_player/bg/StonePanel/stone_black").gameObject;
		blackLight = transform.Find("plBg/Top/black_player/bg/pic_mask/light").gameObject;
		whiteLight = transform.Find("plBg/Top/white_player/bg/pic_mask/light").gameObject;

		BlackPlayerHead = transform.Find("plBg/Top/black_player/bg/pic_mask/pic_black").GetComponent<UITexture>();
		BlackPlayerName = transform.Find("plBg/Top/black_player/bg/lbName_black").GetComponent<UILabel>();
		BlackPlayerGrade = transform.Find("plBg/Top/black_player/bg/lbGrade").GetComponent<UILabel>();
		BlackPlayerTime = transform.Find("plBg/Top/black_player/bg/time").GetComponent<UILabel>();
		BlackPlayerJvTime = transform.Find("plBg/Top/black_player/bg/jvtime").GetComponent<UILabel>();
		BlackPlayerOffLineMask = transform.Find("plBg/Top/black_player/bg/pic_mask/OffLineMask").gameObject;
		BlackPlayerAttestationStatus = transform.Find("plBg/Top/black_player/bg/AttestationStatus").GetComponent<UISprite>();
		
		//白方信息
		whiteplayer = transform.Find("plBg/Top/white_player").gameObject;
		
		whiteGuess =whiteplayer.transform.Find("bg/StonePanel/stone_white/Sprite").gameObject;
		White_stone_white = transform.Find("plBg/Top/white_player/bg/StonePanel/stone_white").gameObject;
		White_stone_black = transform.Find("plBg/Top/white_player/bg/StonePanel/stone_black").gameObject;
		WhitePlayerHead = transform.Find("plBg/Top/white_player/bg/pic_mask/pic_white").GetComponent<UITexture>();
		WhitePlayerName = transform.Find("plBg/Top/white_player/bg/lbName_white").GetComponent<UILabel>();
		WhitePlayerGrade = transform.Find("plBg/Top/white_player/bg/lbGrade").GetComponent<UILabel>();
		WhitePlayerTime = transform.Find("plBg/Top/white_player/bg/time").GetComponent<UILabel>();
		WhitePlayerJvTime = transform.Find("plBg/Top/white_player/bg/jvtime").GetComponent<UILabel>();
		WhitePlayerOffLineMask = transform.Find("plBg/Top/white_player/bg/pic_mask/OffLineMask").gameObject;
		WhitePlayerAttestationStatus = transform.Find("plBg/Top/white_player/bg/AttestationStatus").GetComponent<UISprite>();
		
		// 分享
		shareH5 = transform.Find("plBg/ShareH5").gameObject;
		shareQQBtn = transform.Find("plBg/ShareH5/Bg/shareQQ").GetComponent<UIButton>();
		shareWXBtn = transform.Find("plBg/ShareH5/Bg/shareWX").GetComponent<UIButton>();
		shareZoomBtn = transform.Find("plBg/ShareH5/Bg/shareZoom").GetComponent<UIButton>();
		shareFriendBtn = transform.Find("plBg/ShareH5/Bg/shareFriend").GetComponent<UIButton>();
		CopyHttpBtn = transform.Find("plBg/ShareH5/Bg/CopyHttp").GetComponent<UIButton>();
		inviteOnlineFreindBtn = transform.Find("plBg/ShareH5/Bg/inviteOnlineFreind").GetComponent<UIButton>();
		shareCancellBtn = transform.Find("plBg/ShareH5/Bg/shareCancell").GetComponent<UIButton>();
		// 添加 显示黑白方信息
		GameObject blackPlayerBox = transform.Find("plBg/Top/black_player/bg/pic_mask/pic_box").gameObject;
		GameObject whitePlayerBox = transform.Find("plBg/Top/white_player/bg/pic_mask/pic_box").gameObject;
		EventDelegate.Add(blackPlayerBox.GetComponent<UIButton>().onClick, ShowBlackPlayerInfo);
		EventDelegate.Add(whitePlayerBox.GetComponent<UIButton>().onClick, ShowWhitePlayerInfo);
		
		PlayerTurn = transform.Find("plBg/Top/TurnObj/Turn").GetComponent<UISprite>();
		GuessBtn=transform.Find("plBg/Top/white_player/bg/GuessBtn").gameObject;
		GuessRed = transform.Find("plBg/Top/white_player/bg/GuessBtn/red").GetComponent<UISprite>();
		winOrLose = transform.Find("plBg/Top/white_player/bg/GuessBtn/winorlose").GetComponent<UISprite>();
		UIEventListener.Get(GuessBtn).onClick  = ClickGuess;
		
		PlayerTurnObj = transform.Find("plBg/Top/TurnObj").gameObject;
		
		Handnum = transform.Find("plBg/Bottom/BottomBarTry/ProgressBar/progressLabel").GetComponent<UILabel>();

		liveOpenTrend = transform.Find("plBg/Bottom/BottomBarNormal/bnTrend/open").gameObject;
		liveCloseTrend = transform.Find("plBg/Bottom/BottomBarNormal/bnTrend/close").gameObject;
		EventDelegate.Set(liveOpenTrend.transform.Find("btn").GetComponent<UIButton>().onClick, Trend);
		EventDelegate.Set(liveCloseTrend.transform.Find("btn").GetComponent<UIButton>().onClick, TrendClose);
		tryOpenTrend = transform.Find("plBg/Bottom/BottomBarTry/bnTrend/open").gameObject;
		tryCloseTrend = transform.Find("plBg/Bottom/BottomBarTry/bnTrend/close").gameObject;
		EventDelegate.Set(tryOpenTrend.transform.Find("btn").GetComponent<UIButton>().onClick, Trend);
		EventDelegate.Set(tryCloseTrend.transform.Find("btn").GetComponent<UIButton>().onClick, TrendClose);

		TrendPanel = transform.Find("plBg/Top/theTrendPanel").GetComponent<UIPanel>();
		TrendObj = transform.Find("plBg/Top/theTrendPanel").gameObject;

		HandNumSlider= transform.Find("plBg/Bottom/BottomBarTry/ProgressBar").GetComponent<UISlider>();
		
		processSlider = transform.Find("plBg/Bottom/BottomBarNormal/slider/bg").GetComponent<UISlider>();
		numLable = transform.Find("plBg/Bottom/BottomBarNormal/numLable").GetComponent<UILabel>();
		
		RefreshRed = transform.Find("plBg/Bottom/refresh/red").gameObject;
		
		TabButtonRoot = transform.Find("plBg/Bottom/ChatBG/TabButtonRoot").gameObject;

		TelRoom = transform.Find("plBg/Bottom/ChatBG/TelRoom").gameObject;
		ChatWindow = transform.Find("plBg/Bottom/ChatBG/ChatWindow").gameObject;

		BottomBarNormal = transform.Find("plBg/Bottom/BottomBarNormal").gameObject;
		BottomBarTry = transform.Find("plBg/Bottom/BottomBarTry").gameObject;
		BottomBarConfirmPutStone = transform.Find("plBg/Bottom/BottomBarConfirmPutStone").gameObject;
		tryingHint = transform.Find("plBg/Bottom/trying_hint").gameObject;

		// switchBottomBar may still replace Normal with Chat when isMingju or real-time voice mode
		// applies.
		switchBottomBar(BottomBarType.Normal);
		
		live=RoomManage.getLiveRoom();
		gameinfo = RoomManage.getLiveRoom().gameInfo();
		SetTitleInfo();
		LiveOver = false;
		SetGuessEnd();
		isPause = false;
		isTry = false;
		BoardStyleInit();

		if(setXml.m_AxisWatchState)
		{ 
			ShareBoard.Instance.ShowCoordinateNum();
		}
		else
		{
			ShareBoard.Instance.HideCoordinateNum();
		}
		
		ResultObj = transform.Find("plBg/Top/Result").gameObject;
        Winner = transform.Find("plBg/Top/Result/Winner").GetComponent<UILabel>();
		Points = transform.Find("plBg/Top/Result/Points").GetComponent<UILabel>();
		SetLiveGameState();
	
		// Delay 0 makes the first show-info fetch happen immediately; the int refreshTimer is used
		// as the repeat interval in seconds.
		InvokeRepeating("AutoRefreshFetchShowInfo", 0, refreshTimer); // begin invoking after 0s after view appear, repeat forever.
	
		StartCoroutine(requestAutoFetchOnLinePeopleNumber());
		
		if(AppData.instance.GetVersionState())
			transform.Find("Panel_more/Bg_Sprite/share").gameObject.SetActive(false);
		
		// Value 1 puts the try progress bar at its full end before any move is made.
		HandNumSlider.value = 1;
		
		BroadChatView.instance.ChatClear();
		BroadChatView.instance.isResult = false;
		
		setXml.SetPutStoneConfirmTry(setXml.m_PutStoneConfirmTry,true);
		setXml.SetPlayerNumber(setXml.m_PlayerNumber,true);
		setXml.SetWatchNumber(setXml.m_WatchNumber,true);
		
		LivePutStoneView.Instance.SHowOnceFlag=false;

		SetGuessEnd();
		// Only a game that has no result showing gets the guess button and a ratio request;
		// UpdateRatio(0,0,0) passes side 0, which hides both side markers.
		if(AppData.instance.IsThisRoomGuessingEnabled)
		{
			if(!ResultObj.activeSelf){
				GuessBtn.SetActive(true);
			
				this.dispatcher.Dispatch(LiveViewEvent.GetRatio,curRange);
				UpdateRatio(0,0,0);
			}
		}
		else
			GuessBtn.SetActive(false);


		// Waiting for the end of the frame lets all widgets from this pass exist before the board
		// is drawn and queued voice events are replayed.
		yield return new WaitForEndOfFrame();
		Instance.InitEssentialLiveBoard();
		initRealTimeVoiceState();
		InitLiveRealTimeVoiceEvent();
	}
	//竞猜
	void WorldCupCB(object[] data)
	{
		BaseBox.Destroy();
		Dictionary<string, object> dic = (Dictionary<string, object>)data[0];
		int swi = CGIMaker.GetJsonInt(dic , "switch");
		SingletonBase<GuessData>.instance.isSwitch = swi==1;
		if(swi==1)
		{
			SingletonBase<GuessData>.instance.WorldCupAllMaxMoney = CGIMaker.GetJsonInt(dic , "total_limit");
			SingletonBase<GuessData>.instance.WorldCupPerMaxMoney = CGIMaker.GetJsonInt(dic , "bet_limit");
		}
	}
	public void SetTopInfo(bool value)
	{
		topInfo.transform.FindChild ("info").gameObject.SetActive (value);
	}
	/// <summary>
	/// Restores state for a game already in progress or finished: the offline checks use else-if so
	/// at most one mask is shown here (white is checked first), and the result is shown without a
	/// popup because tip is false.
	/// </summary>
	private void SetLiveGameState()
	{
		//黑白对弈是否有延时
		if (gameinfo.isOffline(StoneColor.SC_WHITE))
		{
			WhitePlayerOffLineMask.SetActive(true);
		}
		else if (gameinfo.isOffline(StoneColor.SC_BLACK))
		{
			BlackPlayerOffLineMask.SetActive(true);
		}
		
		//获取对局结果
		gameinfo.GetResult(ref winner, ref points);
		if (winner!=StoneColor.SC_NONE )
		{
			if(winner == StoneColor.SC_BLACK)
			{
				LiveOverResult("黑", points,false);
			}
			else if (winner == StoneColor.SC_WHITE)
			{
				LiveOverResult("白", points,false);
			}
		}
		else if (winner == StoneColor.SC_NONE && points != 0)
		{
			LiveOverResult("和棋", points,false);
		}
	}
	
	//自动刷新在线人数 每五秒刷新一次
	private IEnumerator requestAutoFetchOnLinePeopleNumber()
	{
		while(true)
		{
			NetCommandsFactory.instance.MiscCommands.RequestGetRoomsPeopleNums(new MiscCommands.RoomPair(LiveInfo.PCSrvID,LiveInfo.PCRoomID));
			yield return new WaitForSeconds(5.0f);
		}
	}
	
	/// <summary>
	/// Picks the entry matching both the stored server id and room id; a missing entry leaves the
	/// labels unchanged, and a negative sum of PC and mobile viewers is shown as 0.
	/// </summary>
	public void responseAutoFetchOnLinePeopleNumber(List<RoomIdentifier> list)
	{
		RoomIdentifier currentRoom = list.Find((RoomIdentifier o)=>{return o.serverid == LiveInfo.PCSrvID && o.roomid == LiveInfo.PCRoomID;});
		
		if(currentRoom != null)
		{
			int onLinePeopleNum = currentRoom.pc_num.Value + currentRoom.mobile_num.Value;
			
			PanelPeopleNum.text = onLinePeopleNum >= 0 ? onLinePeopleNum.ToString() : "0";
			
			TitleInfo2.text = "  ID:" + PanelID.text + "  规则:" + PanelRule.text + "  观看人数:" + PanelPeopleNum.text;
		}
	}
	
	/// <summary>
	/// The red fill shows white's share of all bets through GuessData.GetFloat(whiteTotal, sum);
	/// side 1 shows the black marker, 2 the white marker, and any other value hides both.
	/// </summary>
	public void UpdateRatio(long whiteTotal,long blackTotal,int side)
	{
		long sum = whiteTotal + blackTotal;
		
		//红色 白色
		GuessRed.fillAmount = GuessData.GetFloat(whiteTotal,sum);
		blackGuess.SetActive(side==1);
		whiteGuess.SetActive(side==2);
	}
	
	///GetBetinfo 观战和讲解员共用
    public void GetLists()
	{
		dispatcher.Dispatch(LiveViewEvent.GetBetlists, SingletonBase<GuessData>.instance.ClickRange);
	}
	///// 操作

	private void ClickGuess(GameObject go)
	{
		BroadChatView.instance.HideLiveVideoView();
		BroadChatView.instance.CloseEmotionIfOpen();
		if(AppData.instance.IsThisRoomGuessingEnabled)
		{
			GameObject.Find("LiveScene/plBg").transform.localPosition=new Vector3(0,2000);
			int round = RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAX).GetPieceData()._mainBranch.size();
			RoundToRange(round);
			ratio = 0;
			// Ratio requests stop after move 150; with 151 moves curRange is already 2 from
			// RoundToRange, and only the ratio request is skipped.
			if(round <= 150)
			{
				this.dispatcher.Dispatch(LiveViewEvent.GetRatio,curRange);
			}
			
			SingletonBase<UIManager>.instance.Open("GuessPanel");
			
			SingletonBase<GuessData>.instance.ClickRange = curRange;
			
			this.dispatcher.Dispatch(LiveViewEvent.GetbetInfo,curRange);

			
			Fetch2PlayerWinLoseRecord();
			
			this.dispatcher.Dispatch(LiveViewEvent.GetMobileBetAwardFirstTime);
            if (XmlSetting.GetInstance().m_bSoundWatch)
            {
                AudioManager.PlayAudio("Audio/scroll_bar",true);
            }
		}
	}
	
	public void GetRangeInfo(int clickRange)
	{
		this.dispatcher.Dispatch(LiveViewEvent.GetbetInfo,clickRange);
		this.dispatcher.Dispatch(LiveViewEvent.GetMyBetInfo,clickRange);
	}
	
	public void UpdateBetInfo()
	{
		this.dispatcher.Dispatch(LiveViewEvent.GetbetInfo,SingletonBase<GuessData>.instance.ClickRange);
		this.dispatcher.Dispatch(LiveViewEvent.GetMyBetInfo,SingletonBase<GuessData>.instance.ClickRange);
	}
	
	/// <summary>
	/// A guess of 1 bets on the white player's id and every other value on the black player's; the
	/// range sent is whatever RoundToRange set last.
	/// </summary>
	public void SendGuess(int guess, int money)
	{
		Guess = guess;
		long id = 0;
		if(Guess == 1)
			id = RoomManage.getLiveRoom().gameInfo().GetwhitePlayer()._id;
		else 
			id = RoomManage.getLiveRoom().gameInfo().GetblackPlayer()._id;
		
        Log.Info("Guess type=" + Guess);
		
		ReqGuess req = new ReqGuess(id,money,curRange);
		
		this.dispatcher.Dispatch(LiveViewEvent.MobileReq,req);
	}
	#endregion
	#region 视图接口
	/// <summary>
	/// Two modes: with no room, the view resets itself for a new game round of the live room; with
	/// a room, the given old branch is opened into the reference-book room and the view switches to
	/// try mode on it. Both end by refreshing the clock for show type 2 and fetching show info at
	/// once.
	/// </summary>
	public void GameInit(Room room=null,int branchround=0,int branchnum=0,int branchType=1,bool res = true)
	{
		if(room==null)
		{
            Log.Info("GameInit");
            live = RoomManage.getLiveRoom();
            gameinfo = RoomManage.getLiveRoom().gameInfo();
            SetTitleInfo();
            LiveOver = false;
            SetGuessEnd();
            isPause = false;
            isTry = false;
            StopTry();
            HandNumSlider.value = 1;

            BroadChatView.instance.ChatClear();
            BroadChatView.instance.isResult = false;

            // The PC chat room is left only when it was entered and this is not a new round of the
            // same game, and the flag is cleared so FetchShowInfoRspData re-enters later.
            if(AppData.instance.IsUsingPCServer && isLoginedPCChatServer && !LiveInfo.IsNewGameRound)
            {
                NetCommandsFactory.instance.MiscCommands.LeaveMessageRoomRequest();
					isLoginedPCChatServer = false;
				}
		}
		else
		{
			//如果正在打开趋势界面
			TrendClose();
			
			// 直播旧的分支数据
			RoomManage.getRefBookRoom().OpenOldBranch(ref room, branchround, branchnum, branchType, res);
			
			Try();
			
			OnRefresh();
		}
		
		if (LiveInfo.IShowType == 2)
		{
			ShowGameTime();
		}
		AutoRefreshFetchShowInfo();
	}


    private void showTitleInfo()
    {
        if (transform.Find("plBg/Top/info/Panel/InfoBg").gameObject.activeSelf)
        {
            transform.Find("plBg/Top/info/Panel/InfoBg").gameObject.SetActive(false);
        }
        else
        {
            transform.Find("plBg/Top/info/Panel/InfoBg").gameObject.SetActive(true);
        }
       
    }
	/// <summary>
	/// Fills the room info panel and starts the scrolling title. Komi arrives in hundredths, so 375
	/// becomes 3.75; under Chinese rules it is written as stones through GetChineseKomi, otherwise
	/// as points.
	/// </summary>
	private void SetTitleInfo()
	{
        GameObject go = transform.Find("plBg/Top/info/Panel/liveinfo").gameObject;
        EventDelegate.Add(go.GetComponent<UIButton>().onClick, showTitleInfo);
		
		PanelTitle.text = LiveInfo.RoomName;
		PanelID.text = LiveInfo.RoomID;
		string rule = string.Empty;
		if(gameinfo.rule()._chineseRule)
			rule = "中国规则";
		PanelRule.text = rule + UIHelper.GetHandicapString(gameinfo.rule().handicap());
		
		float fKomi=0;
		if(gameinfo.rule()._chineseRule)
		{
			fKomi = gameinfo.rule().komi()/100.0f;
			PanelKomi.transform.parent.GetComponent<UILabel>().text = "贴子:";
			PanelKomi.text = GetChineseKomi(fKomi);
		}
		else
		{
			PanelKomi.transform.parent.GetComponent<UILabel>().text = "贴目:";
			PanelKomi.text = gameinfo.rule().komi()/100.0f + "目";
		}
		PanelPeopleNum.text = LiveInfo.RoomPeopleNum >= 0 ? LiveInfo.RoomPeopleNum.ToString() : "0";
		
		
		TitleInfo1.gameObject.SetActive(true);
		TitleInfo2.gameObject.SetActive(true);
		TitleInfo1.text = PanelTitle.text;
		
		// Places the second title label 110 units right of the first label's right edge so both
		// scroll as one line.
		float x_offset = 110 + TitleInfo1.width;
		
		TitleInfo2.gameObject.transform.localPosition = new Vector3(x_offset, TitleInfo2.gameObject.transform.localPosition.y, TitleInfo2.gameObject.transform.localPosition.z);
		
		TitleInfo2.text = "  房间号:" + PanelID.text + "  规则:" + PanelRule.text + "  观看人数:" + PanelPeopleNum.text;
		
		if(TitleInfo1.width>340)
		{
			TitleInfo1.overflowMethod = UILabel.Overflow.ShrinkContent;
		}
        RalmevelLog.ShowLog("InitPlayersInfo");
		
		InitPlayersInfo();
		

		// The tween moves the title left by both label widths plus 170 at 160 units per second;
		// widths 300 and 500 give to.x = -970 and about 6.06 seconds. The delay is fixed when the
		// tween is created, so replays reuse it.
		if(ScrollNum < 2)
		{
			TweenPosition titleTp = TitleInfo1.gameObject.AddComponent<TweenPosition>();
			titleTp.from = TitleInfo1.transform.localPosition;
			titleTp.to = new Vector3(0 - TitleInfo1.width - TitleInfo2.width - 170, 0, 0);
			titleTp.duration = Mathf.Abs(titleTp.to.x) / 160.0f;
			titleTp.delay = ScrollNum == 0 ? 3.5f : 1.5f;
			titleTp.ignoreTimeScale = true;
			// Each finished pass below ScrollNum 2 increments it and replays, so a title starting
			// at 0 scrolls three times; after that the tween is removed and the label switches to
			// showing the viewed round number.
			titleTp.AddOnFinished(delegate()
			                      {
				if(ScrollNum >= 2)
				{
					GameObject.Destroy(TitleInfo1.GetComponent<TweenPosition>());
					TitleInfo2.gameObject.SetActive(false);
					TitleInfo1.transform.localPosition = new Vector3(-113.2f,-2.7f,0);
					TitleInfo1.text = string.Empty;
					PanelTitleRoundSP.gameObject.SetActive(true);
					PanelTitleRound.gameObject.SetActive(true);
					delayTitleShow = true;
					titleRound = live.GetChessData (ChessboardType.CT_MAIN).GetPieceData().GetLastViewRound();
					PanelTitleRound.text = titleRound.ToString();
					if(!isPause)
					{
						numLable.text = PanelTitleRound.text;
						RalmevelLog.ShowLog("numLable" + numLable.text);
					}
				}
				else
				{
					ScrollNum++;
					titleTp.ResetToBeginning();
					titleTp.PlayForward();
				}
			});
		}
	}
	/// <summary>
	/// Splits komi into whole and fraction: (0, 0.3] gives a quarter, (0.3, 0.7) a half, [0.7, 1)
	/// three quarters, and an exact whole number just the count. For 3.75, whole 3 and remainder
	/// 0.75 give three and three quarters; for 0.5, getNum returns empty so only the half is
	/// written.
	/// </summary>
	private string GetChineseKomi(float komi)
	{
		int wholePart = (int)komi;
		float last = komi - wholePart;
		
		if(last <= 0.3f && last > 0)
		{
			return "黑" + getNum(wholePart) + "1/4子";
		}
		else if(last > 0.3f && last < 0.7f)
		{
			return "黑" + getNum(wholePart) + "1/2子";
		}
		else if(last >= 0.7f && last < 1.0f)
		{
			return "黑" + getNum(wholePart) + "3/4子";
		}
		
		return "黑" + wholePart + "子";
	}
	
	/// <summary>
	/// Returns nothing for 0 so a pure fraction such as a half is written without a leading "0".
	/// </summary>
	private string getNum(int wholePart)
	{
		if(wholePart == 0)
			return string.Empty;
		
		return wholePart + "又";
	}
	
	public void SetAnchorEnable(bool Enable)
	{
	}
	
	
	/// <summary>
	/// Fixed position for the chat background; Update calls it every frame while setPos is set.
	/// </summary>
	private void setBackgroundPo()
	{
		transform.Find("plBg/Bottom/ChatBG/TelRoom/RoomChat/Background").localPosition = new Vector3(15,68); 
	}
	
	
	/// <summary>
	/// Records the chat background height and board position only when the height is below 1000, so
	/// the saved values keep the last smaller height.
	/// </summary>
	public void SetBack()
	{
		if(transform.Find("plBg/Bottom/ChatBG/TelRoom/RoomChat/Background").GetComponent<UISprite>().height < 1000)
		{
			BackGroundH = transform.Find("plBg/Bottom/ChatBG/TelRoom/RoomChat/Background").GetComponent<UISprite>().height;
			Boardposy = transform.Find("plBg/ShareBoardPrefab").localPosition.y;
		}
	}
	

	/// <summary>
	/// With flag true both player panels return and, for a finished game, the guess button or the
	/// result shows depending on whether guessing is enabled; with false every top element is
	/// hidden.
	/// </summary>
	public void ShowTopPlayerInfo(bool flag = true)
	{
		SetAnchorEnable(flag);
		
		if(flag)
		{
			whiteplayer.SetActive(true);
			blackplayer.SetActive(true);
			if(LiveOver)
			{
				if(AppData.instance.IsThisRoomGuessingEnabled){
					ResultObj.SetActive(false);
					GuessBtn.SetActive(true);
				}else{
					ResultObj.SetActive(true);
					GuessBtn.SetActive(false);
				}
				PlayerTurnObj.SetActive(false);
			}
			else
			{
				ResultObj.SetActive(false);
				PlayerTurnObj.SetActive(true);
			}
			
			SetGuessEnd();
		}
		else
		{
			whiteplayer.SetActive(false);
			blackplayer.SetActive(false);
			
			ResultObj.SetActive(false);
			PlayerTurnObj.SetActive(false);
		}
	}

	public void SetBoardPos(Vector3 pos,bool isTop = false)
	{
		BoardIsTop = isTop;
		ShareBoard.Instance.SetShareBoardPos(pos);
	}
	
	/// <summary>
	/// Fills both player panels from the live room's game info. Default avatars are set first so a
	/// face shows while the download runs; nickname or username is chosen by UIHelper.UseNickName
	/// from the own seat's country and the player's. Any exception is logged and the remaining
	/// labels keep their old text.
	/// </summary>
	public void InitPlayersInfo()
	{
		try
		{
            BlackPlayerHead.mainTexture = AssetManger.instance.LoadSelectPrefab<Texture2D>(GameResPath.DefaultAvatarPrefab);
            WhitePlayerHead.mainTexture = AssetManger.instance.LoadSelectPrefab<Texture2D>(GameResPath.DefaultAvatarPrefab);


			Black_stone_white.SetActive(false);
			Black_stone_black.SetActive(true);
			BlackPlayerHeadUrl = AvatarMd(RoomManage.getLiveRoom().gameInfo().GetblackPlayer()._avatar, RoomManage.getLiveRoom().gameInfo().GetblackPlayer()._id.ToString(), RoomManage.getLiveRoom().gameInfo().GetblackPlayer()._avatar_md5);
			AsyncImageDownload.CreateSingleton().SetAsyncImage(BlackPlayerHeadUrl, BlackPlayerHead);
			if (UIHelper.UseNickName((int)PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).country, (int)RoomManage.getLiveRoom().gameInfo ().GetblackPlayer()._country))
			{
				BlackPlayerName.text = RoomManage.getLiveRoom().gameInfo().GetblackPlayer()._nickname;
			}
			else
			{
				BlackPlayerName.text = RoomManage.getLiveRoom().gameInfo().GetblackPlayer()._username;
			}

			BlackPlayerGrade.text = UIHelper.GetGradeString((int)RoomManage.getLiveRoom().gameInfo().GetblackPlayer()._grade);
			// Byo-yomi label reads "<count>次 <seconds>s"; main time becomes mm:ss, so 1800 seconds
			// shows as 30:00.
			BlackPlayerTime.text = RoomManage.getLiveRoom().gameInfo()._blackCountdownCount+"次 "+RoomManage.getLiveRoom().gameInfo().rule()._countdownTime + "s";


			string mmss = string.Format("{0:D2}",gameinfo.rule().totalTime()/60) + ":" + string.Format("{0:D2}",gameinfo.rule().totalTime()%60);
			BlackPlayerJvTime.text = mmss;
			//如果黑方或白方是陪玩的 图片显示为陪玩
			bool isAiPlayer = ShowTypeManager.GetInstance().aiPlayerUids.Contains(RoomManage.getLiveRoom().gameInfo().GetblackPlayer()._id.ToString());
			BlackPlayerAttestationStatus.spriteName = BroadCellView.GetAttestationSP((AttestationStatus)RoomManage.getLiveRoom().gameInfo().GetblackPlayer().occupation(),isAiPlayer);
			
			White_stone_white.SetActive(true);
			White_stone_black.SetActive(false);
			WhitePlayerHeadUrl = AvatarMd(RoomManage.getLiveRoom().gameInfo().GetwhitePlayer()._avatar, RoomManage.getLiveRoom().gameInfo().GetwhitePlayer()._id.ToString(), RoomManage.getLiveRoom().gameInfo().GetwhitePlayer()._avatar_md5);
            RalmevelLog.ShowLog("AsyncImageDownload" + RoomManage.getLiveRoom().gameInfo().GetwhitePlayer()._nickname);
			AsyncImageDownload.CreateSingleton().SetAsyncImage(WhitePlayerHeadUrl, WhitePlayerHead);
			if (UIHelper.UseNickName((int)PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).country, (int)RoomManage.getLiveRoom().gameInfo ().GetwhitePlayer()._country))
			{
				WhitePlayerName.text = RoomManage.getLiveRoom().gameInfo().GetwhitePlayer()._nickname;
			}
			else
			{
				WhitePlayerName.text = RoomManage.getLiveRoom().gameInfo().GetwhitePlayer()._username;
			}
			WhitePlayerGrade.text = UIHelper.GetGradeString((int)RoomManage.getLiveRoom().gameInfo().GetwhitePlayer()._grade);
			WhitePlayerTime.text = RoomManage.getLiveRoom().gameInfo()._whiteCountdownCount+"次 "+RoomManage.getLiveRoom().gameInfo().rule()._countdownTime + "s";
			mmss = string.Format("{0:D2}",gameinfo.rule().totalTime()/60) + ":" + string.Format("{0:D2}",gameinfo.rule().totalTime()%60);
			WhitePlayerJvTime.text = mmss;
			//如果黑方或白方是陪玩的 图片显示为陪玩
			isAiPlayer = ShowTypeManager.GetInstance().aiPlayerUids.Contains(RoomManage.getLiveRoom().gameInfo().GetwhitePlayer()._id.ToString());
			WhitePlayerAttestationStatus.spriteName = BroadCellView.GetAttestationSP((AttestationStatus)RoomManage.getLiveRoom().gameInfo().GetwhitePlayer().occupation(),isAiPlayer);
			
			transform.Find("plBg/Top/theTrendPanel/theTrendPanel/PlayerUp/PlayerName").GetComponent<UILabel>().text = WhitePlayerName.text;
			transform.Find("plBg/Top/theTrendPanel/theTrendPanel/PlayerDown/PlayerName").GetComponent<UILabel>().text = BlackPlayerName.text;
			
			// The names and country icons are copied into GuessData for use outside this view.
			SingletonBase<GuessData>.instance.WhiteName = WhitePlayerName.text;
			SingletonBase<GuessData>.instance.BlackName = BlackPlayerName.text;
			
			SingletonBase<GuessData>.instance.WhiteCountry = GlobalResManager.UICSM_GetCountryIconID(RoomManage.getLiveRoom().gameInfo().GetwhitePlayer()._country);
			SingletonBase<GuessData>.instance.BlackCountry = GlobalResManager.UICSM_GetCountryIconID(RoomManage.getLiveRoom().gameInfo().GetblackPlayer()._country);

			//请求比赛模式状态
			if(SingletonBase<GuessData>.instance.isWorldCup)
				HttpRequest.RequestJsonInfo("http://config.example/HttpRequest/PureBetRoomConfig", new CallBack(WorldCupCB), null);
		}
		catch(Exception ex)
		{
			Log.Error("Exception  LiveView  OnDisable ex: " + ex);
		}
	}
	
	public void Fetch2PlayerWinLoseRecord()
	{
		Request2PlayerInfo req = new Request2PlayerInfo();
		req.roomid = LiveInfo.RoomID;
		req.whiteid = RoomManage.getLiveRoom().gameInfo().GetwhitePlayer().id().ToString();
		req.blackid = RoomManage.getLiveRoom().gameInfo().GetblackPlayer().id().ToString();
		
		this.dispatcher.Dispatch(LiveViewEvent.Request2PlayerInfo,req);
	}

	/// <summary>
	/// A non-negative avatar index selects a built-in head with a two-digit number (7 becomes "07")
	/// in the default URL template; a negative one builds the custom URL from "id/md5".
	/// </summary>
	private string AvatarMd(int avatar, string id, string avatarMd5)
	{
		if(avatar > -1)
		{
			string avatarString = string.Format("{0:D2}", avatar);
			return string.Format(ShowTypeManager.GetInstance().m_PCDefaultHeaderUrl, avatarString);
		}
		else
		{
			return string.Format(ShowTypeManager.GetInstance().m_PCCustomHeaderUrl, id + "/" + avatarMd5);
		}
	}
	
	/// <summary>
	/// m_ChessBoardStyle true selects the stone-style board, false the wood one.
	/// </summary>
	private void BoardStyleInit()
	{
		//1石围棋 0木围棋
		if(setXml.m_ChessBoardStyle)
		{
			ShareBoard.Instance.SetBoardStyle(ShareBoardStyle.Rock);
		}
		else
		{
			ShareBoard.Instance.SetBoardStyle(ShareBoardStyle.Wood);
		}
	}
	
	/// <summary>
	/// Maps the move count to a betting range: 0-50 gives 0, 51-100 gives 1, anything else
	/// (including negatives) gives 2, so 75 moves gives 1. It also stores the count and range in
	/// GuessData and notifies an open guess UI when they change.
	/// </summary>
	private void RoundToRange(int round)
	{
		if(round >= 0 && round <= 50)
		{
			curRange = 0;
		}
		else if (round > 50 && round <= 100)
		{
			curRange = 1;

		}
		else
		{
			curRange = 2;

		}
		
		if(SingletonBase<GuessData>.instance.NumOfHand != round)
		{
			if(GuessUI != null && GuessUI.activeSelf)
				SingletonBase<EventManager>.instance.Send(WEventType.UpdateRound);
		}
		
		SingletonBase<GuessData>.instance.NumOfHand = round;

		// A range increase while the guess UI is open in normal mode shows a notice and sends
		// UpdateRange; RangInt is stored afterwards in every case.
		if(SingletonBase<GuessData>.instance.RangInt < curRange)
		{
			if(GuessUI != null && GuessUI.activeSelf && !SingletonBase<GuessData>.instance.isMingju)
			{
				MessageBox.ShowBox(null, "提示", "区间发生变动");
				SingletonBase<GuessData>.instance.RangInt = curRange;
				SingletonBase<EventManager>.instance.Send(WEventType.UpdateRange);
			}
		}
		
		SingletonBase<GuessData>.instance.RangInt = curRange;
	}
	
	#endregion
	#region Time
	/// <summary>
	/// Runs after all Update calls, so any number of OnRefresh calls in one frame end in a single
	/// RealRefresh; the flag is cleared after the redraw.
	/// </summary>
	private void LateUpdate()
	{
		if(ShareBoard.Instance.NeedRefreshBoard)
		{
			RealRefresh();
			ShareBoard.Instance.NeedRefreshBoard = false;
		}
	}
	
	/// <summary>
	/// Per frame: finishes the short background reposition, every 5 seconds recomputes the betting
	/// range and, up to move 150, asks for the ratio, updates the clock label every 8th frame, and
	/// for show type 2 updates the game clock until the game ends.
	/// </summary>
	private void Update()
	{
		if(setPos)
		{
			settime += Time.deltaTime;
			if(settime < 0.3f)
			{
				setBackgroundPo();
			}
			else
			{
				setPos = false;
			}
		}
		
        ratio += Time.deltaTime;
		if(ratio > 5f)
		{
			int round = RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAX).GetPieceData()._mainBranch.size();
			RoundToRange(round);
			ratio = 0;
			if(round <= 150)
			{
				this.dispatcher.Dispatch(LiveViewEvent.GetRatio,curRange);
            }
		}
		
		
		if(Time.frameCount % 8 == 0)
			setTime();
		
		if(LiveInfo.IShowType == 2)
		{
			if(!LiveOver)
			{
				ShowGameTime();
			}
		}
	}
	
	/// <summary>
	/// Fires the target's own NGUI click handler so back-key handling reuses the exact code of the
	/// on-screen button.
	/// </summary>
	private void ClickEvt(GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		if(listener.onClick != null)
		{
			listener.onClick(go);
		}
	}
	
	/// <summary>
	/// Local wall-clock time as HH:mm, so 9:05 shows as 09:05.
	/// </summary>
	private void setTime()
	{
		NowTime.text = string.Format("{0:D2}",System.DateTime.Now.Hour)  + ":" + string.Format("{0:D2}",System.DateTime.Now.Minute);
	}
	


	
	/// <summary>
	/// Sets the try progress bar to viewed round over branch length, read from the reference-book
	/// room in try mode and the live room otherwise; 40 of 120 gives 0.333. Negative view rounds
	/// count as 0, and the text label is only rewritten in live mode.
	/// </summary>
	private void setSlider()
	{
		if(isTry)
		{
			currentRound = RoomManage.getRefBookRoom().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetLastViewRound();
			if(currentRound < 0)
				currentRound = 0;
			allRound = RoomManage.getRefBookRoom().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetCurrBranch().arraylist.Count;
		}
		else
		{
			currentRound = RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetLastViewRound();
			allRound = RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetCurrBranch().arraylist.Count;
			
			if(currentRound < 0)
				currentRound = 0;
			
			Handnum.text = currentRound + "/" + allRound + "手";
		}
		
		HandNumSlider.value = currentRound / allRound;
	}

	#endregion
	#region ViewController
	/// <summary>
	/// isMingju mode, or real-time voice showing outside try mode, forces the chat bar whatever was
	/// asked. Every case sets all four bottom objects, and each switch to the try bar adds one to
	/// reportingTryCount.
	/// </summary>
	public void switchBottomBar(BottomBarType type)
	{
		if (SingletonBase<GuessData>.instance.isMingju) 
		{
			type = BottomBarType.Chat;
		}
		else if(RoomManage.getLiveRoom().IsCurrentShowRVMode() && !isTry)
		{
			type = BottomBarType.Chat;
		}

		if(type == BottomBarType.Normal)
		{
			BottomBarNormal.SetActive(true);
			BottomBarTry.SetActive(false);
			BottomBarConfirmPutStone.SetActive(false);

			ChatWindow.SetActive(false);
		}
		else if(type == BottomBarType.Try)
		{
			BottomBarNormal.SetActive(false);
			BottomBarTry.SetActive(true);
			BottomBarConfirmPutStone.SetActive(false);

			ChatWindow.SetActive(false);
			
			reportingTryCount++;
		}
		else if(type == BottomBarType.ConfirmPutStone)
		{
			BottomBarNormal.SetActive(false);
			BottomBarTry.SetActive(false);
			BottomBarConfirmPutStone.SetActive(true);

			ChatWindow.SetActive(false);
		}
		else if(type == BottomBarType.Chat)
		{
			BottomBarNormal.SetActive(false);
			BottomBarTry.SetActive(false);
			BottomBarConfirmPutStone.SetActive(false);

			ChatWindow.SetActive(true);
		}
		else if(type == BottomBarType.None)
		{	
			BottomBarNormal.SetActive(false);
			BottomBarTry.SetActive(false);
			BottomBarConfirmPutStone.SetActive(false);

			ChatWindow.SetActive(false);
		}
	}
	
	/// <summary>
	/// 交流室功能
	/// </summary>
	/// <param name="go">点击对象</param>
	public void Discuss(GameObject go = null)
	{
		if(LiveShareObj.active == false || go.name == "sendDiscuss") 
		{
			MenuBtnClickClose();
			
			ChatBg.SetActive(true);
			chatView.InitChatList();
			
			if(canShareDis == false && go!=null && go.name == "chat")
			{
				reportingChatCount++;
			}
		}
	}
	/// <summary>
	/// 大放大
	/// </summary>
	public void ShowBiggerDiscuss(GameObject go = null)
	{
		if(LiveShareObj.active == false || go.name == "sendDiscuss")
		{
			MenuBtnClickClose();
			
			ChatBg.SetActive(true);
			chatView.InitChatList();
			
			if(canShareDis == false && go!=null && go.name == "chat")
			{
				reportingChatCount++;
			}
		}
		
		
	}
	/// <summary>
	/// 分享时自动调用
	/// </summary>
	public void ShareDiscuss()
	{
		GlobalView.Instance.CheckLimit(RenviNor.LIMIT_TYPE.EM_BROADCAST_REF_PIC,(uint)(LiveInfo.IShowID * 100 + LiveInfo.IShowType), PayForLimit);
		BroadChatView.instance.ShowLastTelArea();
	}
	
	/// <summary>
	/// 发送消息
	/// </summary>
	public void SendDiscuss()
	{
		if(BroadChatView.instance != null)
		{
			//关闭分享界面
			Instance.OnShareBack();
			BroadChatView.instance.SendDiscuss();
			Instance.Discuss();
		}
	}
	/// <summary>
	/// 趋势判断
	/// </summary>
	public void Trend()
	{
		GlobalView.Instance.CheckLimit(RenviNor.LIMIT_TYPE.EM_BROADCAST_POS_JUD,(uint)(LiveInfo.IShowID * 100 + LiveInfo.IShowType), PayForLimit);
	}
	/// <summary>
	/// Opens the trend view: swaps the open/close buttons of the active bar, sends the board for
	/// judgement, shows the panel and counts try or live use separately.
	/// </summary>
	public void CanTrend()//外部可调用趋势的接口
	{
		isTrend=true;
		MenuBtnClickClose();
		
		if(isTry)
		{
			tryOpenTrend.SetActive(false);
			tryCloseTrend.SetActive(true);
		}
		else
		{
			liveOpenTrend.SetActive(false);
			liveCloseTrend.SetActive(true);
		}
		// EventDelegate.Add appends a further TrendClose handler to the close button each time the
		// panel opens.
		EventDelegate.Add(transform.Find("plBg/Top/theTrendPanel/theTrendPanel/closeBtn").GetComponent<UIButton>().onClick, TrendClose);
		
		OnTrend();
		TrendAniPlay();
		
		if(isTry)
			reportingTryTrendCount++;
		else
			reportingTrendCount++;
		
		AppData.instance.IsTrendOpen = true;
	}
	
	/// <summary>
	/// Restores the buttons and hides marks and panel without checking isTrend; CloseTrendIfOpen is
	/// the guarded form used after navigation.
	/// </summary>
	public void TrendClose()//外部可关闭趋势窗口回复状态的接口
	{
		isTrend=false;

		if(isTry)
		{
			tryOpenTrend.SetActive(true);
			tryCloseTrend.SetActive(false);
		}
		else
		{
			liveOpenTrend.SetActive(true);
			liveCloseTrend.SetActive(false);
		}
		EraseJudgeView();
		TrendAniPlayReserse();
		
		AppData.instance.IsTrendOpen = false;
		TrendObj.SetActive(false);

		BroadChatView.instance.JudgementBtnIconState(true);
	}
	/// <summary>
	/// Sends the current position for judgement: depth 40 at y -1193 when the board sits at the
	/// top, otherwise depth 20 at y -540. Cells are read from the reference-book room in try mode
	/// and encoded as '0' empty, '1' black, '2' white, and a 5-second timeout is armed.
	/// </summary>
	private void OnTrend()
	{
		if(BoardIsTop){
			TrendPanel.depth = 40;
			TrendObj.transform.FindChild("theTrendPanel").GetComponent<UISprite>().spriteName= "trendBgNoAlpha.jpg";
			TrendObj.transform.localPosition = new Vector3(0,-1193);
		}else{
			TrendPanel.depth = 20;
			TrendObj.transform.FindChild("theTrendPanel").GetComponent<UISprite>().spriteName= "trendBg";
			TrendObj.transform.localPosition = new Vector3(0,-540);
		}
		ReceiveTrend = false;
		LivePutStoneView.Instance.ResetConfirmState();
		
		BoardSize bsize = BoardSize.BS_19;
		BoardCell[,] pCells;
		if(isTry)
			pCells = RoomManage.getRefBookRoom().GetChessData(ChessboardType.CT_MAIN)._board._cells;
		else
			pCells = RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAIN)._board._cells;
		StoneColor next = StoneColor.SC_NONE;
		
		if(isTry)
		{
			RoomManage.getRefBookRoom().GetChessData(ChessboardType.CT_MAIN).boardData().GetData(ref bsize, ref pCells, ref next);
		}
		else
		{
			RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAIN).boardData().GetData(ref bsize, ref pCells, ref next);
		}
		
		// The grid is always 19 by 19 and indexed [x,y]; the board size travels separately in
		// judge.boardsize.
		char[,] chesses= new char[19,19];
		for (int y = 0; y < 19; y++)
		{
			for (int x = 0; x < 19; x++)
			{
				switch(pCells[x,y].stone)
				{
				case StoneColor.SC_NONE:
					chesses[x,y] = '0';
					break;
				case StoneColor.SC_BLACK:
					chesses[x,y] = '1';
					break;
				case StoneColor.SC_WHITE:
					chesses[x,y] = '2';
					break;
				default:
					chesses[x,y] = '0';
					break;
				}
			}
		}
		JudgeSituation judge = new JudgeSituation();
		judge.strType = "1";
		judge.cells=chesses;
		judge.boardsize=LiveInfo.BoardSize;
		
		
		this.dispatcher.Dispatch(LiveViewEvent.JudgeSituation,judge);
		CancelInvoke("trendNoneDataTip");
		Invoke("trendNoneDataTip", 5.0f);
		MessageBox.ShowRing(this.gameObject,  "TimerMum", 10);
	}
	
	/// <summary>
	/// Fires 5 seconds after OnTrend; without a response it shows the timeout tip and closes the
	/// panel, and either way ReceiveTrend is cleared for the next request.
	/// </summary>
	void trendNoneDataTip()
	{
		if(!ReceiveTrend)
		{
			MessageBox.ShowBoxCopy(this.gameObject,"网络连接超时，\n无法进行形势判断。",BaseBox.EnumBoxType.Tip,0,false,1.5f );
			TrendClose ();
		}
		ReceiveTrend=false;
	}
	
	/// <summary>
	/// Marks the response as received so the timeout does nothing, then fills the panel: each side
	/// shows territory plus captures (50.5 and 3 give 53.5). iWinner 0 or 1 reads as black ahead, 2
	/// as white ahead, other values leave the label unchanged. Old marks are erased before result
	/// '1' or '2' cells are drawn.
	/// </summary>
	public void OnJudgeSituationRsp(IEvent evt)
	{
		ReceiveTrend = true;
       
		BaseBox.Destroy();
		CGIJudgeSituation msg = (CGIJudgeSituation)evt.data;
		transform.Find("plBg/Top/theTrendPanel/theTrendPanel/PlayerUp/Mushu").GetComponent<UILabel>().text = (msg.fWhitePoints+msg.iWhiteCapture).ToString()+"目";
		transform.Find("plBg/Top/theTrendPanel/theTrendPanel/PlayerUp/Tizi").GetComponent<UILabel>().text = "提"+msg.iWhiteCapture.ToString()+"子";
		transform.Find("plBg/Top/theTrendPanel/theTrendPanel/PlayerUp/black").active=false;
		transform.Find("plBg/Top/theTrendPanel/theTrendPanel/PlayerDown/Mushu").GetComponent<UILabel>().text = (msg.fBlackPoints+msg.iBlackCapture).ToString()+"目";
		transform.Find("plBg/Top/theTrendPanel/theTrendPanel/PlayerDown/Tizi").GetComponent<UILabel>().text = "提"+msg.iBlackCapture.ToString()+"子";
		transform.Find("plBg/Top/theTrendPanel/theTrendPanel/PlayerDown/white").active=false;
		if(msg.iWinner==0||msg.iWinner==1)
			transform.Find("plBg/Top/theTrendPanel/theTrendPanel/Info2_Bg/Info2").GetComponent<UILabel>().text = "黑领先"+msg.iWinnerPoint.ToString()+"目[-]";
		else if(msg.iWinner==2)
			transform.Find("plBg/Top/theTrendPanel/theTrendPanel/Info2_Bg/Info2").GetComponent<UILabel>().text = "白领先"+msg.iWinnerPoint.ToString()+"目[-]";
		
		JudgeSituationKomi(msg);
		EraseJudgeView();
		
		for (int x=0; x< ShareBoard.Instance.GetBoardSize() ;x++)
		{
			for (int y=0; y< ShareBoard.Instance.GetBoardSize() ;y++)
			{
				switch(msg.result[x,y])
				{
				case '1':
					ShareBoard.Instance.ShowTrendPoint(x,y,1);
					break;
				case '2':
					ShareBoard.Instance.ShowTrendPoint(x,y,2);
					break;
				}
			}
		}
	}
	/// <summary>
	/// Under Chinese rules the komi is doubled for this text, so 375 hundredths reads 7.5;
	/// otherwise 3.75 is shown as given.
	/// </summary>
	string GetJudgeRule(int handcap)
	{
		string ruleText = string.Empty;
		
		if(RoomManage.getLiveRoom().gameInfo().rule()._chineseRule)
		{
			ruleText = UIHelper.GetHandicapString(RoomManage.getLiveRoom().gameInfo().rule().handicap()) + " 黑贴" + ((RoomManage.getLiveRoom().gameInfo().rule().komi()/100.0f)*2f)+"目";
		}
		else
		{
			ruleText = UIHelper.GetHandicapString(RoomManage.getLiveRoom().gameInfo().rule().handicap()) + " 黑贴" + (RoomManage.getLiveRoom().gameInfo().rule().komi()/100.0f)+"目";
		}
		
		return ruleText;
	}
	
	/// <summary>
	/// Uses the komi reported in the judgement response, not the room rule.
	/// </summary>
	void JudgeSituationKomi(CGIJudgeSituation msg)
	{

		string komiString = " 黑贴" + msg.fKomi +  "目";

		transform.Find("plBg/Top/theTrendPanel/theTrendPanel/Info2_Bg/Info3").GetComponent<UILabel>().text = komiString;
	}
	
	public void EraseJudgeView()
	{
		ShareBoard.Instance.HideAllTrendPoint();
	}
	
	/// <summary>
	/// Clears the top area for the trend panel: turn sprite, result and both time panels (the
	/// parents of the time labels) are hidden.
	/// </summary>
	private void TrendAniPlay()
	{
		trendShow = true;
		clickCount = 1;
		PlayerTurn.gameObject.SetActive(false);
		ResultObj.SetActive(false);
		BlackPlayerTime.transform.parent.gameObject.SetActive(false);
		WhitePlayerTime.transform.parent.gameObject.SetActive(false);

		TrendObj.gameObject.SetActive(true);
	}


	

	/// <summary>
	/// 设置竞猜 用于比赛模式猜输赢
	/// </summary>
	private void SetGuessEnd()
	{
		bool tempOver = LiveOver;
		RalmevelLog.ShowLog("LiveOver=" + LiveOver);
		if(tempOver)
		{
			GuessRed.spriteName = "yuanredG";
			transform.Find("plBg/Top/white_player/bg/GuessBtn/Sprite").GetComponent<UISprite>().spriteName="yuanblueG";
			GuessBtn.GetComponent<UISprite>().spriteName = "whui";
			if(Win == 0)
			{
				winOrLose.spriteName = "ping";
			}
			else if(Win == 1)
			{
				winOrLose.spriteName = "bwind";
			}
			else if(Win == 2)
			{
				winOrLose.spriteName = "wwind";
			}
		}
		else
		{
			//检测是不是重开了棋局需要判断是否为重开因为重开设为false时进入多处所以通过是否已经是false判断重开棋局
			if(GuessRed.spriteName == "yuanredG")
			{
				SingletonBase<GuessData>.instance.Init();
				SingletonBase<EventManager>.instance.Send(WEventType.ReStart);
			}
			GuessRed.spriteName = "yuanred";
			transform.Find("plBg/Top/white_player/bg/GuessBtn/Sprite").GetComponent<UISprite>().spriteName="yuanblue";
			GuessBtn.GetComponent<UISprite>().spriteName = "wbtn";
			winOrLose.spriteName = string.Empty;
			Win = -1;
		}
		RalmevelLog.ShowLog("Win=" + Win);
	}
	
	/// <summary>
	/// Reverses TrendAniPlay: guess state first, then result or turn sprite by LiveOver and
	/// guessing, then both time panels.
	/// </summary>
	private void TrendAniPlayReserse()
	{
		SetGuessEnd();
		if(LiveOver)
		{
			if(AppData.instance.IsThisRoomGuessingEnabled){
				ResultObj.SetActive(false);
				GuessBtn.SetActive(true);
			}else{
				ResultObj.SetActive(true);
				GuessBtn.SetActive(false);
			}
			PlayerTurn.gameObject.SetActive(false);
		}
		else
		{
			ResultObj.SetActive(false);
			PlayerTurn.gameObject.SetActive(true);
		}

		transform.Find("plBg/Top/black_player").transform.Find("bg").transform.Find("time").parent.gameObject.SetActive(true);
		transform.Find("plBg/Top/white_player").transform.Find("bg").transform.Find("time").parent.gameObject.SetActive(true);
		trendShow = false;
		clickCount = 2;
	}
	/// <summary>
	/// 向上一步
	/// </summary>
	public void LastStep(GameObject go)
	{
		MenuBtnClickClose();
		
		if(isTry)
		{
			RoomManage.getRefBookRoom().BackwardLocal(PlayerLoginDataMgr.GetInstance().GetLoginDataUin(),ChessboardType.CT_MAIN,1);
			
			reportingTryHouTuiStep++;
		}
		else 
		{
			isPause=true;
			RoomManage.getLiveRoom().BackwardLocal(PlayerLoginDataMgr.GetInstance().GetLoginDataUin(),ChessboardType.CT_MAIN,1);
			
			if(go != null && go.name == "backward")
			{
				reportingHouTuiStep++;//向后退一步
			}
			processSlider.value = (float)RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetLastViewRound()/(float)RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetCurrBranch().arraylist.Count;
		}
		
		CloseTrendIfOpen();
		
		//取消确认落子
		LivePutStoneView.Instance.ResetConfirmState();
	
		OnRefresh();
		if(isTry && Handnum.text == "试下"+TryNum+"手")
		{
			if(TryNum > 1)
			{
				TryNum--;
			}
			else
			{
				canShareDis = false;
				TryNum = 0;
			}
			Handnum.text = "试下" + TryNum + "手";
		}
	}
	/// <summary>
	/// 长按向上一步
	/// </summary>
	public void LongPressLastStep()
	{
		reportingChangAnHouTuiStep++;//长按向上一步
	}
	/// <summary>
	/// 长按向下一步
	/// </summary>
	public void LongPressNextStep()
	{
		reportingChangAnQianJinStep++;//长按向下一步
	}
	/// <summary>
	/// 进行挪子
	/// </summary>
	public void OnSlider()
	{
		isPause=processSlider.value != 1.0f;
		int allRound = RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetCurrBranch().arraylist.Count;
		int round = (int)(allRound*processSlider.value);
		int viewround  = RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetLastViewRound();
		int delta = round-viewround;
		if(round == 0 && delta < 0){
			MessageBox.ShowBoxCopy(this.gameObject,"已经是第一手了",BaseBox.EnumBoxType.Tip,0,false,1.5f );
		}
		
		if(processSlider.value == 1.0f || round == allRound){
			if(count!=0)
				MessageBox.ShowBoxCopy(this.gameObject,"已经是最后一手了",BaseBox.EnumBoxType.Tip,0,false,1.5f );
			count++;
			round = allRound;
			processSlider.value =1;
		}
		numLable.text = round.ToString();
		if(delta < 0)
		{
			RoomManage.getLiveRoom().BackwardLocal(PlayerLoginDataMgr.GetInstance().GetLoginDataUin(),ChessboardType.CT_MAIN,-delta);
		}
		else if(delta > 0)
		{
			RoomManage.getLiveRoom().ForwardLocal(PlayerLoginDataMgr.GetInstance().GetLoginDataUin(),ChessboardType.CT_MAIN,delta);
		}
		
		if(delta  != 0)
		{
			TrendClose();
			OnRefresh();
		}
	}
	
	/// <summary>
	/// 向下一步
	/// </summary>
	public void NextStep(GameObject go)
	{
		MenuBtnClickClose();
		
		if(isTry)
		{
				if(RoomManage.getRefBookRoom().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetCurrBranch().arraylist.Count +RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetLastViewRound()
					== RoomManage.getRefBookRoom().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetLastViewRound())
					MessageBox.ShowBoxCopy(this.gameObject,"已经是最后一手了",BaseBox.EnumBoxType.Tip,0,false,1.5f );

				RoomManage.getRefBookRoom().ForwardLocal(PlayerLoginDataMgr.GetInstance().GetLoginDataUin(),ChessboardType.CT_MAIN,1);
			reportingTryQianJinStep++;
		}
		else
		{
			if( RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetCurrBranch().arraylist.Count-1 == RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetLastViewRound())
				isPause=false;
			if( RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetCurrBranch().arraylist.Count == RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetLastViewRound())
			{
				isPause = false;
				NewStepRefresh(false);
				MessageBox.ShowBoxCopy(this.gameObject,"已经是最后一手了",BaseBox.EnumBoxType.Tip,0,false,1.5f );
			}
			
				RoomManage.getLiveRoom().ForwardLocal(PlayerLoginDataMgr.GetInstance().GetLoginDataUin(),ChessboardType.CT_MAIN,1);
				
			// Adds half a move so the handle sits inside the round: round 60 of 120 gives 0.504,
			// and (int)(120 * 0.504) in OnSlider returns 60, so a following slider event moves
			// nothing.
			processSlider.value = (float)(RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetLastViewRound()+0.5f)/(float)RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetCurrBranch().arraylist.Count;		
			
			if(go != null && go.name == "forward")
			{
				reportingQianJinStep++;//向前一步
			}

		}

		CloseTrendIfOpen();
		//取消确认落子
		LivePutStoneView.Instance.ResetConfirmState();
		
		OnRefresh();
		
		// TryNum advances only when the label text differs from the current try label.
		if(isTry && Handnum.text != "试下"+TryNum+"手")
		{
			TryNum++;
			Handnum.text = "试下" + TryNum+"手";
		}
		
	}
	
	
	/// <summary>
	/// 观看点击快退按钮
	/// </summary>
	public void SpeedUpBackward()
	{
		MenuBtnClickClose();
		
		if(isTry)
		{
			RoomManage.getRefBookRoom().BackwardLocal(PlayerLoginDataMgr.GetInstance().GetLoginDataUin(),ChessboardType.CT_MAIN,5);
			
			reportingTryKuaiTuiStep++;
		}
		else
		{
			isPause=true;
			RoomManage.getLiveRoom().BackwardLocal(PlayerLoginDataMgr.GetInstance().GetLoginDataUin(),ChessboardType.CT_MAIN,10);
			
			reportingKuaiTuiStep++;//快退
		}

		CloseTrendIfOpen();
		
		//取消确认落子
		LivePutStoneView.Instance.ResetConfirmState();
	
		OnRefresh();
		
		if(isTry && Handnum.text == "试下"+TryNum+"手")
		{
			if(TryNum > 1)
			{
				TryNum--;
			}
			else
			{
				canShareDis = false;
				TryNum = 0;
			}
			Handnum.text = "试下" + TryNum + "手";
		}
	}
	
	/// <summary>
	/// 观看点击快进按钮
	/// </summary>
	public void SpeedUpForward()
	{
		MenuBtnClickClose();
		
		if(isTry)
		{
			if(RoomManage.getRefBookRoom().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetCurrBranch().arraylist.Count +RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetLastViewRound()
				== RoomManage.getRefBookRoom().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetLastViewRound())
				MessageBox.ShowBoxCopy(this.gameObject,"已经是最后一手了",BaseBox.EnumBoxType.Tip,0,false,1.5f );

			RoomManage.getRefBookRoom().ForwardLocal(PlayerLoginDataMgr.GetInstance().GetLoginDataUin(),ChessboardType.CT_MAIN,5);

			reportingTryKuaiJinStep++;
		}
		else
		{
			if( RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetCurrBranch().arraylist.Count-1 == RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetLastViewRound())
				isPause=false;
			if( RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetCurrBranch().arraylist.Count == RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetLastViewRound())
			{
				isPause = false;
				NewStepRefresh(false);
				MessageBox.ShowBoxCopy(this.gameObject,"已经是最后一手了",BaseBox.EnumBoxType.Tip,0,false,1.5f );
			}
			
			RoomManage.getLiveRoom().ForwardLocal(PlayerLoginDataMgr.GetInstance().GetLoginDataUin(),ChessboardType.CT_MAIN,10);
			
			reportingKuaiJinStep++;//快进
		}

		CloseTrendIfOpen();
		
		//取消确认落子
		LivePutStoneView.Instance.ResetConfirmState();
		
		OnRefresh();
		
		if(isTry && Handnum.text != "试下"+TryNum+"手")
		{
			TryNum++;
			Handnum.text = "试下" + TryNum+"手";
		}
	}
	/// <summary>
	/// 跳到第1手
	/// </summary>
	public void ToFirstStep()
	{
		MenuBtnClickClose();

		if(isTry)
		{
			int viewround = RoomManage.getRefBookRoom().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetLastViewRound()-RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetLastViewRound();
			RoomManage.getRefBookRoom().BackwardLocal(PlayerLoginDataMgr.GetInstance().GetLoginDataUin(),ChessboardType.CT_MAIN,viewround);
		}
		else
		{ 
			isPause=true;
			int viewround = RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetLastViewRound();
			RoomManage.getLiveRoom().BackwardLocal(PlayerLoginDataMgr.GetInstance().GetLoginDataUin(),ChessboardType.CT_MAIN,viewround);
			
			reportingZuiQianStep++;//最前
				

		}
		
		CloseTrendIfOpen();
		
		//取消确认落子
		LivePutStoneView.Instance.ResetConfirmState();
		
		OnRefresh();
	}
	/// <summary>
	/// 跳到最后一手
	/// </summary>
	public void ToLastStep()
	{
		MenuBtnClickClose();
		
		if(isTry)
		{
			int count = RoomManage.getRefBookRoom().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetCurrBranch().arraylist.Count;
			RoomManage.getRefBookRoom().ForwardLocal(PlayerLoginDataMgr.GetInstance().GetLoginDataUin(),ChessboardType.CT_MAIN,count);	
		}
		else
		{
			int count = RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetCurrBranch().arraylist.Count;
			isPause=false;
			RoomManage.getLiveRoom().ForwardLocal(PlayerLoginDataMgr.GetInstance().GetLoginDataUin(),ChessboardType.CT_MAIN,count);
			
			reportingZuiHouRefreshStep++;//最后刷新
			



		}
		
		CloseTrendIfOpen();
		
		//取消确认落子
		LivePutStoneView.Instance.ResetConfirmState();
		
		OnRefresh();
	}
	
	/// <summary>
	/// Only ToFirstStep and SpeedUpForward have button lists; other step types are ignored.
	/// </summary>
	private void ChangeFirstOrLastBtnState(StepType type, bool isEnabled)
	{
		if(type == StepType.ToFirstStep)
		{
			for(int i = 0; i < ToFirstStepButtonList.Count; i++)
			{
				ToFirstStepButtonList[i].isEnabled = isEnabled;
			}
		}
		else if(type == StepType.SpeedUpForward)
		{
			for(int i = 0; i < SpeedUpForwardButtonList.Count; i++)
			{
				SpeedUpForwardButtonList[i].isEnabled = isEnabled;
			}
		}
	}

	/// <summary>
	/// Returns to the newest live move: clears the marker and pause, ends try mode, then steps
	/// forward by branch length minus view round (120 and 100 give 20). The redraw is requested by
	/// the OnRefresh inside StopTry.
	/// </summary>
	public void Refresh()
	{
		MenuBtnClickClose();
		
		NewStepRefresh(false);
		
		isPause=false;
		
		//取消确认落子
		LivePutStoneView.Instance.ResetConfirmState();
		
		StopTry();
		int count = RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetCurrBranch().arraylist.Count-RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetLastViewRound();
		RoomManage.getLiveRoom().ForwardLocal(PlayerLoginDataMgr.GetInstance().GetLoginDataUin(),ChessboardType.CT_MAIN,count);
	}
	
	#endregion
	#region BoardController
	
	/// <summary>
	/// 加载直播房间所有棋盘碰撞器
	/// </summary>
	private void LoadAllLiveBoard()
	{
		ShareBoard.Instance.DrawAllBoardColloder();
	}
	
	/// <summary>
	/// 加载直播房间最基本的棋盘数据
	/// </summary>
	public void InitEssentialLiveBoard()
	{
		StoneColor curstone =RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAIN).currStone();
		SetPlayerTurn((int)curstone);
		
		//根据现有行号获取数据
		int LastRound=RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAIN).boardData()._currRound;
		//获取当前数据
		BoardSize bsize=BoardSize.BS_19;
		BoardCell[,] pCells = new BoardCell[19,19];
		StoneColor next=StoneColor.SC_NONE;
		RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAIN).boardData().GetData(ref bsize,ref pCells,ref next);
		ShareBoard.Instance.InitEssentialBoardData(pCells,bsize,RoomManage.getRefBookRoom().GetBoardOpStatus()._startRound,LastRound,setXml.m_HandleNumberWatch,setXml.m_WatchNumber);
		ShareBoard.Instance.SetBoardVisable(true);
		LoadAllLiveBoard();
        Log.Info(" InitEssentialLiveBoard  LastRound: " + LastRound + " isTry: " + isTry + " _linesNum: " + bsize + "_currStone: " + next);
		
		// Jump buttons: at view 1 or less with more than one move, "to first" is off; at the end
		// with more than one move, fast forward is off; with one move or none both are off;
		// otherwise both are on. View 120 of 120 enables "to first" and disables forward.
		if(RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetLastViewRound()
			<= 1 && RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetCurrBranch().arraylist.Count > 1)
		{
			ChangeFirstOrLastBtnState(StepType.ToFirstStep, false);
			ChangeFirstOrLastBtnState(StepType.SpeedUpForward, true);
		}
		else if(RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetLastViewRound() >= 
			RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetCurrBranch().arraylist.Count
			&& RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetCurrBranch().arraylist.Count > 1)
		{
			ChangeFirstOrLastBtnState(StepType.ToFirstStep, true);
			ChangeFirstOrLastBtnState(StepType.SpeedUpForward, false);
		}
		else if(RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetCurrBranch().arraylist.Count <= 1)
		{
			ChangeFirstOrLastBtnState(StepType.ToFirstStep, false);
			ChangeFirstOrLastBtnState(StepType.SpeedUpForward, false);
		}
		else
		{
			ChangeFirstOrLastBtnState(StepType.ToFirstStep, true);
			ChangeFirstOrLastBtnState(StepType.SpeedUpForward, true);
		}


		AddChessBranch(LastRound - 1);
		if(delayTitleShow)
		{
			RefreshTitleRound();
		}
	}
	
	/// <summary>
	/// 刷新直播房间当前棋盘状态
	/// </summary>
	/// <param name="evt"></param>
	public void OnRefresh(IEvent evt)
	{
		if(!RoomManage.getLiveRoom().IsCurrentShowRVMode())
		{
			OnRefresh();
		}
	}

	/// <summary>
	/// Only marks the board dirty; LateUpdate performs the redraw once per frame.
	/// </summary>
	public void OnRefresh()
	{
		ShareBoard.Instance.NeedRefreshBoard = true;
	}

	public void RefreshExplainBoard(BoardCell[,] _pCells,int startRound, int lastRound)
	{
		ShareBoard.Instance.RefreshBoard(_pCells,startRound, lastRound);
	}

	/// <summary>
	/// Redraws the board from the room chosen by isTry. When called with an event while paused or
	/// trying, it only lights the red marker so the user's chosen position stays put; LateUpdate
	/// calls it without an event, which always redraws.
	/// </summary>
	public void RealRefresh(IEvent evt = null)
	{
		Log.Info("LiveView OnRefresh start");

		if(evt == null)
		{
			Log.Info("LiveView OnRefresh evt is null");
		}

		if((isPause || isTry))
		{
			if(evt != null)
			{
				Log.Info("LiveView OnRefresh NewStepRefresh isPause || isTry");
				NewStepRefresh(true);
				return;
			}
		}
		StoneColor futnode=StoneColor.SC_NONE;
		if(isTry)
		{
			futnode =RoomManage.getRefBookRoom().GetChessData(ChessboardType.CT_MAIN).currStone();
		}
		else
		{
			futnode =RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAIN).currStone();
		}
		SetPlayerTurn((int)futnode);

		//根据现有行号获取数据
		int LastRound=isTry? RoomManage.getRefBookRoom().GetChessData(ChessboardType.CT_MAIN).boardData()._currRound : 
			RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAIN).boardData()._currRound;
		
		
		// _currRound is one past the shown move, so CurRound is the move used for commentary and
		// LastRound - 2 indexes that move in the branch.
		int CurRound = LastRound - 1;
		
		//获取当前数据
		BoardSize bsize=BoardSize.BS_19;
		BoardCell[,] pCells = new BoardCell[19,19];
		StoneColor next=StoneColor.SC_NONE;
		SetPiece spc;
		
        if(isTry)
		{
			RoomManage.getRefBookRoom().GetChessData(ChessboardType.CT_MAIN).boardData().GetData(ref bsize,ref pCells,ref next);
			spc = RoomManage.getRefBookRoom().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetCurrBranch().GetSetPiece(LastRound - 2);
		}
		else
		{
            RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAIN).boardData().GetData(ref bsize,ref pCells,ref next);
			spc = RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetCurrBranch().GetSetPiece(LastRound - 2);
        }
        Log.Info(" OnRefresh  LastRound: " + LastRound + " isTry: " + isTry + " _linesNum: " + (int)bsize + " _currStone: " + next);
		if(spc != null)
		{
            Log.Info(" OnRefresh  stoneRound: " + (LastRound - 1) + " stoneCoord: (" + ShareBoard.letterArray[spc.x] + "," + ShareBoard.numberArray[spc.y] + ") stoneColor: " + spc.side);
		}
		else
		{
            Log.Error(" OnRefresh  get current stone info error");
		}
		
		//根据吃子数据播放吃子效果
		List<SetPiece> taken=new List<SetPiece>();
		if(isTry)
			RoomManage.getRefBookRoom().GetChessData(ChessboardType.CT_MAIN).boardData().GetTakenData(ref taken);
		else
			RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAIN).boardData().GetTakenData(ref taken);
		
		ShareBoard.Instance.SetPieceSoundEffectState(setXml.m_bSoundWatch);
		
		// A viewer with voice mode opened, explanation on and board watching on sees the
		// explanation board instead, and CurRound becomes the op-status start round minus one for
		// the commentary below.
		if(!isTry && RoomManage.getLiveRoom().IsRVModeOpened() && RoomManage.getLiveRoom().Viewer_IsRVModeExplainOpened() && RoomManage.getLiveRoom().Viewer_IsRVModeWatchChessOpened())
		{			// 观战且开启实时解说，显示解说盘面数据
			LastRound = RoomManage.getLiveRoom().GetRVModeChessData().boardData()._currRound;
			RoomManage.getLiveRoom().GetRVModeChessData().boardData().GetData(ref bsize,ref pCells,ref next);
			RefreshExplainBoard(pCells,RoomManage.getLiveRoom().GetBoardOpStatus()._startRound,LastRound);
			CurRound = RoomManage.getLiveRoom().GetBoardOpStatus()._startRound - 1;
		}
		else
		{
			ShareBoard.Instance.RefreshBoard(pCells,bsize,isTry,RoomManage.getRefBookRoom().GetBoardOpStatus()._startRound,LastRound,setXml.m_HandleNumberWatch,setXml.m_WatchNumber);
		}
		
		ShareBoard.Instance.PlayEatPieceSoundEffect((uint)taken.Count);
		
		// In try mode the jump buttons compare reference-book positions with the live view round
		// and branch length to decide whether the variation is at its start or end.
		if(isTry)
		{
			if(RoomManage.getRefBookRoom().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetLastViewRound() - RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetCurrBranch().arraylist.Count
				<= 1 && RoomManage.getRefBookRoom().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetCurrBranch().arraylist.Count > 1)
			{
				ChangeFirstOrLastBtnState(StepType.ToFirstStep, false);
				ChangeFirstOrLastBtnState(StepType.SpeedUpForward, true);
			}
			else if(RoomManage.getRefBookRoom().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetLastViewRound() >= RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetLastViewRound()
				+ RoomManage.getRefBookRoom().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetCurrBranch().arraylist.Count
				&& RoomManage.getRefBookRoom().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetCurrBranch().arraylist.Count > 1)
			{
				ChangeFirstOrLastBtnState(StepType.ToFirstStep, true);
				ChangeFirstOrLastBtnState(StepType.SpeedUpForward, false);
			}
			else if(RoomManage.getRefBookRoom().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetCurrBranch().arraylist.Count <= 1)
			{
				ChangeFirstOrLastBtnState(StepType.ToFirstStep, false);
				ChangeFirstOrLastBtnState(StepType.SpeedUpForward, false);
			}
			else
			{
				ChangeFirstOrLastBtnState(StepType.ToFirstStep, true);
				ChangeFirstOrLastBtnState(StepType.SpeedUpForward, true);
			}
		}
		else
		{
			if(RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetLastViewRound()
				<= 1 && RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetCurrBranch().arraylist.Count > 1)
			{
				ChangeFirstOrLastBtnState(StepType.ToFirstStep, false);
				ChangeFirstOrLastBtnState(StepType.SpeedUpForward, true);
			}
			else if(RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetLastViewRound() >=
				RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetCurrBranch().arraylist.Count
				&& RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetCurrBranch().arraylist.Count > 1)
			{
				ChangeFirstOrLastBtnState(StepType.ToFirstStep, true);
				ChangeFirstOrLastBtnState(StepType.SpeedUpForward, false);
			}
			else if(RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetCurrBranch().arraylist.Count <= 1)
			{
				ChangeFirstOrLastBtnState(StepType.ToFirstStep, false);
				ChangeFirstOrLastBtnState(StepType.SpeedUpForward, false);
			}
			else
			{
				ChangeFirstOrLastBtnState(StepType.ToFirstStep, true);
				ChangeFirstOrLastBtnState(StepType.SpeedUpForward, true);
			}

			// Commentary and branches are reloaded only in live mode and not in isMingju mode.
			if (!SingletonBase<GuessData>.instance.isMingju)
			{
				AddChessBranch (CurRound);
			}
		}
		
		
		if(delayTitleShow)
		{
			RefreshTitleRound();
		}

		// The round label follows the live view only when not paused, so a paused viewer keeps the
		// number set by navigation.
		if(!isPause)
		{
			titleRound = live.GetChessData (ChessboardType.CT_MAIN).GetPieceData().GetLastViewRound();
			numLable.text = titleRound.ToString();
		}
	}
	
	private void RefreshTitleRound()
	{
		titleRound = live.GetChessData (ChessboardType.CT_MAIN).GetPieceData().GetLastViewRound();
        Log.Info("___________titleRound________" + titleRound);
		TitleInfo1.text = string.Empty;
		PanelTitleRound.text = titleRound.ToString();
	}
	
	/// <summary>
	/// Re-lists the commentary and branches for the round now shown, taken from the room selected
	/// by isTry.
	/// </summary>
	public void DelRefBranch()
	{
		int CurRound = isTry? RoomManage.getRefBookRoom().GetChessData(ChessboardType.CT_MAIN).boardData()._currRound : 
			RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAIN).boardData()._currRound;
		AddChessBranch(CurRound - 1);
	}
	
	/// <summary>
	/// 设定当前落子方
	/// </summary>
	/// <param name="color"></param>
	private void SetPlayerTurn(int color)
	{
		TurnSide side = GetTurnColor(color);
		if(side == TurnSide.TS_LEFT)
		{
			PlayerTurn.spriteName = "black_act";
			if(AppData.instance.IsThisRoomGuessingEnabled)
			{
				whiteLight.SetActive(false);
				blackLight.SetActive(true);
			}
		}
		else if(side == TurnSide.TS_RIGHT)
		{
			PlayerTurn.spriteName = "white_act";
			if(AppData.instance.IsThisRoomGuessingEnabled)
			{
				whiteLight.SetActive(true);
				blackLight.SetActive(false);
			}
		}
	}
	
	/// <summary>
	/// 获取方位颜色
	/// </summary>
	/// <param name="color">传入颜色</param>
	/// <returns>返回方位颜色</returns>
	private TurnSide GetTurnColor(int color)
	{
		TurnSide ret = TurnSide.TS_NONE;
		
		if(color == 1)
		{
			ret = TurnSide.TS_LEFT;
		}
		else if(color == 2)
		{
			ret = TurnSide.TS_RIGHT;
		}
		
		return ret;
	}
	
	#endregion
	#region aniplay
		
	/// <summary>
	/// Shared stagger state for large captures: each stone after the fifth adds 0.05 seconds, and
	/// both reset when the counter reaches the capture size.
	/// </summary>
	private float eatStoneAniDelay = 0f;
	private int eatStoneAniDelayCount = 0;
	/// <summary>
	/// Animates a captured stone toward the capturing player's panel; when the white panel shows
	/// its white stone, black stones go to the white panel and white stones to the black one. Five
	/// or fewer stones only blink and vanish after 0.8 seconds.
	/// </summary>
	public void EatStoneAni(int count,GameObject stone,StoneColor color)
	{
		GameObject parent,parent1;
		if(whiteplayer.transform.Find("bg/StonePanel/stone_white").active)
		{
			parent = whiteplayer.gameObject;
			parent1 = blackplayer.gameObject;
		}else
		{
			parent = blackplayer.gameObject;
			parent1 = whiteplayer.gameObject;
		}
		if(count <= 5)
		{

			if(color == StoneColor.SC_BLACK)
				stone.transform.parent = parent.transform;
			else
				stone.transform.parent = parent1.transform;
			if(stone.GetComponent<TweenAlpha>() == null)
			{
				stone.AddComponent<TweenAlpha>();
			}
			stone.GetComponent<TweenAlpha>().from = 0.2f;
			stone.GetComponent<TweenAlpha>().to = 1f;
			stone.GetComponent<TweenAlpha>().style = UITweener.Style.PingPong;
			stone.GetComponent<TweenAlpha>().duration = 0.15f;
			stone.GetComponent<TweenAlpha>().ResetToBeginning();
			stone.GetComponent<TweenAlpha>().Play(true);

			GameObject.Destroy(stone,0.8f);
		}
		else
		{
			if(color == StoneColor.SC_BLACK)
				stone.transform.parent = parent.transform;
			else
				stone.transform.parent = parent1.transform;
			eatStoneAniDelay += 0.05f;
			eatStoneAniDelayCount++;
			if(eatStoneAniDelayCount == count)
			{
				eatStoneAniDelayCount = 0;
				eatStoneAniDelay = 0f;
			}
			stone.GetComponent<TweenPosition>().delay = eatStoneAniDelay;
			stone.GetComponent<TweenPosition>().from = stone.transform.localPosition;
			stone.GetComponent<TweenPosition>().to = Vector3.zero;
			stone.GetComponent<TweenPosition>().duration = 0.4f;
			stone.GetComponent<TweenPosition>().PlayForward();
			StartCoroutine(desStone(stone,eatStoneAniDelay+0.5f));

			//只有非9路的吃子抖动
			if(AppData.instance.m_SelectBoardSize != 9)
			{
				stone.GetComponent<TweenScale>().from = new Vector3(1,1,1);
				stone.GetComponent<TweenScale>().to = new Vector3(1.2f,1.2f,1.2f);
				stone.GetComponent<TweenScale>().duration = 0.5f;
				stone.GetComponent<TweenScale>().delay = eatStoneAniDelay+0.1f;
				stone.GetComponent<TweenScale>().PlayForward();
			}
			stone.GetComponent<TweenRotation>().from = Vector3.zero;
			stone.GetComponent<TweenRotation>().to = new Vector3(360f,0,0);
			stone.GetComponent<TweenRotation>().style = UITweener.Style.PingPong;
			stone.GetComponent<TweenRotation>().duration = 0.5f;
			stone.GetComponent<TweenRotation>().delay = eatStoneAniDelay+0.1f;
			stone.GetComponent<TweenRotation>().PlayForward();
		}
		// Capture sound by size: 1-2 stones one clip, 3-15 another, more than 15 a third, and none
		// for 0.
		if(count >= 1 && count <=2)
			ShareSounds.Instance.PlaySound(GameResPath.ChipOneRes);
		else if(count >=3 && count <= 15)
			ShareSounds.Instance.PlaySound(GameResPath.ChipMany);
		else if(count > 15)
			ShareSounds.Instance.PlaySound(GameResPath.ChipAll);
	}

	/// <summary>
	/// The null test covers stones already destroyed, which Unity objects report as null.
	/// </summary>
	private IEnumerator desStone(GameObject stone,float DuraTime)
	{
		yield return new WaitForSeconds(DuraTime);
		if(stone != null)
			GameObject.Destroy(stone);
	}
	#endregion

	/// time
	/// <summary>
	/// SetLastTenSecendCount
	/// </summary>	
	public void SetLastTenSecendCount ()
	{
		if (lastRoundPieceHandl == null || CountTenSecendHandle == null || CountTenSecendLabelHandle== null) {
						return;
				}
		StoneColor curstone = RoomManage.getLiveRoom().GetChessData (ChessboardType.CT_MAIN).currStone ();
		if (curstone == StoneColor.SC_BLACK) {
						if (RoomManage.getLiveRoom().gameInfo()._blackTimeLeft == 0 && RoomManage.getLiveRoom().gameInfo()._blackCountdownLeft <= 10 && RoomManage.getLiveRoom().gameInfo()._blackCountdownLeft > 0) {
								lastRoundPieceHandl.active = false;
								CountTenSecendLabelHandle.text = RoomManage.getLiveRoom().gameInfo()._blackCountdownLeft.ToString ();
						} else {
								if (setXml.m_HandleNumberWatch == 0
										&& isTry == false) {
										lastRoundPieceHandl.active = false;
								} else {
										lastRoundPieceHandl.active = true;
								}
								CountTenSecendLabelHandle.text = string.Empty;
						}
				} else if (curstone == StoneColor.SC_WHITE) {
						if (RoomManage.getLiveRoom().gameInfo()._whiteTimeLeft == 0 && RoomManage.getLiveRoom().gameInfo()._whiteCountdownLeft <= 10 && RoomManage.getLiveRoom().gameInfo()._whiteCountdownLeft > 0) {
								lastRoundPieceHandl.active = false;
								CountTenSecendLabelHandle.text = RoomManage.getLiveRoom().gameInfo()._whiteCountdownLeft.ToString ();
						} else {
								if (setXml.m_HandleNumberWatch == 0
										&& isTry == false) {
										lastRoundPieceHandl.active = false;
								} else {
										lastRoundPieceHandl.active = true;
								}
								CountTenSecendLabelHandle.text = string.Empty;
						}
				} else 
			
			{
						if (setXml.m_HandleNumberWatch == 0
								&& isTry == false) {
								lastRoundPieceHandl.active = false;
						} else {
								lastRoundPieceHandl.active = true;
						}
						CountTenSecendLabelHandle.text = string.Empty;
				}
	}
	
	
	#region 菜单
	/// <summary>
	/// 点击菜单
	/// </summary>
	public void ClickMenuBtn()
	{
		LivePutStoneView.Instance.ResetConfirmState();
	}
	
	/// <summary>
	/// Resets the static menu state of Func_btn_Main; almost every user action calls it first.
	/// </summary>
	private void MenuBtnClickClose()
	{
		Func_btn_Main.bo = false;
		Func_btn_Main.click = 2;
	}
	#endregion
	#region 试下
	/// <summary>
	/// 试下
	/// </summary>
	public void StartTry()
	{
		Try();
		
		ChangeFirstOrLastBtnState(StepType.ToFirstStep, false);
		ChangeFirstOrLastBtnState(StepType.SpeedUpForward, false);
		
		Room room = RoomManage.getLiveRoom();
		room.GetBoardOpStatus()._startRound=RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetViewRound();
		RoomManage.getRefBookRoom().CreateNewBranch(ref room);
	}
	
	/// <summary>
	/// Switches the UI to try mode: hides the turn sprite and chat areas, shows the hint, adapts an
	/// enlarged or full-screen chat, and selects the try bar, which increments reportingTryCount.
	/// </summary>
	public void Try()
	{
		isTry = true;
		Handnum.text = "试下0手";
		MenuBtnClickClose();
		
		PlayerTurn.gameObject.SetActive(false);
		
		TelRoom.SetActive(false);
		
		ChatWindow.SetActive(false);
		TabButtonRoot.SetActive(false);

		tryingHint.SetActive(true);

		if(BroadChatView.instance.IsBiggerTelArea)
		{
			BroadChatView.instance.DiscussToTryWhenIsBiggerTelArea();
		}

		if(BroadChatView.instance.IsFullScreen)
		{
			BroadChatView.instance.DiscussToTryWhenIsFullScreenArea();
		}

		switchBottomBar(BottomBarType.Try);
	}

	/// <summary>
	/// Leaves try mode and restores the live layout. The end-try counter rises only if try mode was
	/// active, so calls from Refresh or GameInit outside try mode are not counted; the red marker
	/// clears when the live view is at the newest move.
	/// </summary>
	public void StopTry ()
	{
		ShareBoard.Instance.HideBan ();
		if(tryCloseTrend.activeSelf)
		{
			tryCloseTrend.SetActive(false);
			tryOpenTrend.SetActive(true);
		}
		canShareDis = false;
		TryNum = 0;
		SceneManager.Instance.NowScene.transform.Find ("LiveScene/plBg/Bottom/ChatBG/TelRoom/RoomChat/aboveScrollview/CliclArrow2").gameObject.SetActive (BroadChatView.instance.IsBiggerTelArea);
		SceneManager.Instance.NowScene.transform.Find ("LiveScene/plBg/Bottom/ChatBG/TelRoom/RoomChat/CliclArrow1").gameObject.SetActive (!BroadChatView.instance.IsBiggerTelArea);

		//退出试下 上报次数
		if(isTry)
		{
				reportingEndTryCount++;
		}
		isTry = false;
		LivePutStoneView.Instance.isStartClick=false;
		Log.Info("LivePutStoneView.Instance.isStartClick"+LivePutStoneView.Instance.isStartClick);
		MenuBtnClickClose();

		if(!LiveOver)
		{
			ResultObj.SetActive(false);
			PlayerTurn.gameObject.SetActive(true);
		}
		
		if(RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetLastViewRound() == RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetCurrBranch().arraylist.Count)
		{
			NewStepRefresh(false);
		}
		tryingHint.SetActive(false);
		
		TelRoom.SetActive(true);
		
		BroadChatView.instance.TelSetPos(null);
		TabButtonRoot.SetActive(!BroadChatView.instance.IsBiggerTelArea);
		
		switchBottomBar(BottomBarType.Normal);
		
		CloseTrendIfOpen();
		
		LivePutStoneView.Instance.ResetConfirmState();
		
		LivePutStoneView.Instance.HideLastPieceComponent();
		
		OnRefresh();
		switchBottomBar(BottomBarType.Normal);
	}

	/// <summary>
	/// 关闭趋势判断
	/// </summary>
	public bool CloseTrendIfOpen()
	{
		if(isTrend)
		{
			TrendClose();
			return true;
		}

		return false;
	}

	#endregion
	#region 功能菜单
	
	public void Bulletscreen()
	{
	}
	/// <summary>
	/// 收藏
	/// </summary>
	public void Collect()
	{
		MenuBtnClickClose();
		U2TMsgAddFavoriteChessReq req = new U2TMsgAddFavoriteChessReq();
		req.ullChessID = ulong.Parse(LiveInfo.ChessID);
		req.iChessTime = LiveInfo.CreateTime;
		dispatcher.Dispatch(LiveViewEvent.AddFavoriteChessReqViewEvent, req);
	}

	bool OnRing(BaseBox.EnumButtonClick result)
	{
		return true;
	}

	/// <summary>
	/// 邀请狐友观看
	/// </summary>
	public void InvitateFriends()
	{
		MenuBtnClickClose();
		
		GlobalView.Instance.ReqOnlineListExt();
		reportingInviteCount++;
	}
	
	
	/// <summary>
	/// 分享图片
	/// </summary>
	public void Share()
	{
        Log.Info(" LiveView SHare Flag: " + GameUrlConfigManager.GetInstance().H5ShareFlag + " H5ShareLiveFlag: " + GameUrlConfigManager.GetInstance().H5ShareLiveFlag);
		BroadChatView.instance.HideLiveVideoView();
		BroadChatView.instance.CloseEmotionIfOpen();
		 
		if (PlayerLoginDataMgr.GetInstance().GetLoginType() == LoginType.LoginByGuest || PlayerLoginDataMgr.GetInstance().GetLoginType() == LoginType.None)
		{
			MessageBox.ShowBox(gameObject, "提示", "您当前登录的是游客状态，不能分享哦！");
			return;
		}


		if(!OnPlatformNotInstall())
		{
            Log.Info(" LiveView Share OnPlatformNotInstall ");
			return;	
		}
	
		if(GameUrlConfigManager.GetInstance().H5ShareZhiBoFlag == 1 && LiveInfo.IShowType == 1 ||
		   GameUrlConfigManager.GetInstance().H5ShareGuanQiFlag == 1 && LiveInfo.IShowType == 2)
		{
			m_h5share = 1;

		}
		else
		{
			m_h5share = 0;
		}
		
		if(m_h5share == 0)/// 录屏分享
		{

			LiveShareObj.SetActive(true);
			// The share card behind the picture, whose corners the capture crops to (Record_Share.ShareBack removes it again).
			NotificationManager.Instance.Add(NotificationType.SharePicBG);
			MessageBox.ShowRing(this.gameObject,  "TimerMum", 10);
			
			Invoke("delayShare", 0.5f);
			
			//关闭形势判断
			EraseJudgeView();
			if(isTrend)
			{
				TrendClose();
			}
			MenuBtnClickClose();
		}
		else if(m_h5share == 1)
		{
				LiveShareObj.SetActive(false);
				shareH5.SetActive(true);
                shareH5.transform.Find("shadow").gameObject.SetActive(true);
			#region ApolloSDK
			Apollo.IApolloAccountService accServ = Apollo.IApollo.Instance.GetAccountService();
			Apollo.ApolloAccountInfo info = new Apollo.ApolloAccountInfo();
			Apollo.ApolloResult ret = accServ.GetRecord(ref info);
			// Share buttons for each platform are shown and enabled only when its app is
			// installed.
			bool isQQInstalled = accServ.IsPlatformInstalled(Apollo.ApolloPlatform.QQ);
			bool isWechatInstalled = accServ.IsPlatformInstalled(Apollo.ApolloPlatform.Wechat);
			shareQQBtn.gameObject.SetActive(isQQInstalled);
			shareZoomBtn.gameObject.SetActive(isQQInstalled);
			
			shareWXBtn.gameObject.SetActive(isWechatInstalled);
			shareFriendBtn.gameObject.SetActive(isWechatInstalled);
			
			if(isQQInstalled)
			{
				shareQQBtn.isEnabled = true;
				shareZoomBtn.isEnabled = true;
			}
			else
			{
				shareQQBtn.isEnabled = false;
				shareZoomBtn.isEnabled = false;
			}
			
			if(isWechatInstalled)
			{
				shareWXBtn.isEnabled = true;
				shareFriendBtn.isEnabled = true;
			}
			else
			{
				shareWXBtn.isEnabled = false;
				shareFriendBtn.isEnabled = false;
			}
			#endregion
	
			if(LiveShareObj != null)
			{
				rs = LiveShareObj.GetComponent<Record_Share>();
			}
		}

	}
	
	/// <summary>
	/// Builds the share link: isOnLine is 0 when LiveInfo.Status is positive and 1 otherwise; the
	/// constant 369 is the first format argument; the title is the room name with any "&lt;...&gt;"
	/// part removed for show type 1, or fixed text otherwise. The result is escaped with
	/// Uri.EscapeUriString.
	/// </summary>
	public string H5shareMaker()
	{
		string url = string.Empty;

		int isOnLine;
		if(LiveInfo.Status > 0)
			isOnLine = 0;
		else
			isOnLine = 1;

		string roomName = LiveInfo.RoomName;
		string explain = getExplain(LiveInfo.RoomName);
		if(explain != string.Empty)
		{
			roomName = getPureRoomName(roomName);
		}
		
		string RoomTypeg= string.Empty;
		
		if(LiveInfo.IShowType == 1)
		{
			RoomTypeg = roomName;
		}
		else if(LiveInfo.IShowType == 2)
		{
			RoomTypeg = "腾讯围棋在线对弈 ";
		}
		else
		{
			RoomTypeg = "腾讯围棋在线对弈 ";
            Log.Info("error LiveInfo.IShowType: " + LiveInfo.IShowType);
		}
		
		url = string.Format(GameUrlConfigManager.GetInstance().H5ShareUrl, 369, LiveInfo.IShowType, LiveInfo.IShowID, LiveInfo.ChessID, isOnLine, LiveInfo.CreateTime, RoomTypeg);
		
		url = System.Uri.EscapeUriString(url);
        Log.Info(" LiveView H5shareMaker: " + url);
		return url;
	}


	/// <summary>
	/// Returns false only when the account's own login platform app is missing, after showing a
	/// notice; accounts on other platforms pass.
	/// </summary>
	bool OnPlatformNotInstall()
	{
		BaseBox.Destroy();
		Apollo.IApolloAccountService accServ = Apollo.IApollo.Instance.GetAccountService();
		bool isQQInstalled = accServ.IsPlatformInstalled(Apollo.ApolloPlatform.QQ);
		bool isWechatInstalled = accServ.IsPlatformInstalled(Apollo.ApolloPlatform.Wechat);
		Apollo.ApolloAccountInfo info = new Apollo.ApolloAccountInfo();
		Apollo.ApolloResult ret = accServ.GetRecord(ref info);
		Apollo.ApolloPlatform platform = info.Platform;

		if(!isQQInstalled && platform == Apollo.ApolloPlatform.QQ)
		{
			MessageBox.ShowBox(this.gameObject, "提示", "未检测到可分享平台");
			return false;
		}
		if(!isWechatInstalled && platform == Apollo.ApolloPlatform.Wechat)
		{
			MessageBox.ShowBox(this.gameObject, "提示", "未检测到可分享平台");
			return false;
		}
		return true;
	}

	/// <summary>
	/// Returns the text between the first '&lt;' and the first '&gt;', so "Final&lt;round 3&gt;"
	/// gives "round 3"; without both characters it returns empty. The '&gt;' must come after the
	/// '&lt;', or Substring gets a negative length and throws.
	/// </summary>
	string getExplain(string roomName)
	{
		string strExt = string.Empty;
		int start = 0;
		int end = 0;
		if(roomName.Contains('<') && roomName.Contains('>'))
		{
			strExt = roomName;
			start = strExt.IndexOf("<");
			end = strExt.IndexOf(">");
			
			return strExt.Substring(start + 1, end - start - 1);
		}
		return strExt;
	}

	/// <summary>
	/// Returns the text before the first '&lt;'; callers use it only when getExplain found text, so
	/// "&lt;&gt;" leaves the full name in place.
	/// </summary>
	string getPureRoomName(string roomName)
	{
		string strExt = string.Empty;
		int start = 0;
		int end = 0;
		if(roomName.Contains('<') && roomName.Contains('>'))
		{
			strExt = roomName;
			start = strExt.IndexOf("<");
			
			return strExt.Substring(0, start);
		}
		return strExt;
	}

	/// <summary>
	/// Share type 1 with the title "black VS white, &lt;explain&gt;" plus the fixed ending; the
	/// room name without its bracket part is the headline for show type 1.
	/// </summary>
	public void ShareQQ()
	{
		Log.Info(" H5Share:  " + H5shareMaker());

		string roomName = LiveInfo.RoomName;
		string explain = getExplain(LiveInfo.RoomName);
		if(explain != string.Empty)
		{
			roomName = getPureRoomName(roomName);
		}
		string shareTitle = " " + BlackPlayerName.text + " VS " + WhitePlayerName.text + "," + explain + " 精彩不容错过!";
		string RoomTypeg= string.Empty;
		
		if(LiveInfo.IShowType == 1)
		{
			RoomTypeg = roomName;
		}
		else if(LiveInfo.IShowType == 2)
		{
			RoomTypeg = "腾讯围棋在线对弈 ";
		}
		
		ApolloCommon.instance.ShareCommonURL(1, RoomTypeg, shareTitle, H5shareMaker());
		
		shareH5.SetActive(false);
        shareH5.transform.Find("shadow").gameObject.SetActive(false);
		
		
	}
	/// <summary>
	/// Same as ShareQQ with share type 2.
	/// </summary>
	public void ShareQQZone()
	{
		Log.Info(" H5Share:  " + H5shareMaker());
		System.Text.StringBuilder summary = new System.Text.StringBuilder(LiveInfo.RoomName);
		string roomName = LiveInfo.RoomName;
		string explain = getExplain(LiveInfo.RoomName);
		if(explain != string.Empty)
		{
			roomName = getPureRoomName(roomName);
		}
		string shareTitle = " " + BlackPlayerName.text + " VS " + WhitePlayerName.text + "," + explain + " 精彩不容错过!";
		string RoomTypeg= string.Empty;
		
		if(LiveInfo.IShowType == 1)
		{
			RoomTypeg = roomName;
		}
		else if(LiveInfo.IShowType == 2)
		{
			RoomTypeg = "腾讯围棋在线对弈 ";
		}
		
		ApolloCommon.instance.ShareCommonURL(2, RoomTypeg, shareTitle, H5shareMaker());
		
		shareH5.SetActive(false);
		shareH5.transform.Find("shadow").gameObject.SetActive(false);
	}
	/// <summary>
	/// Same as ShareQQ with share type 3.
	/// </summary>
	public void ShareWX()
	{
		string roomName = LiveInfo.RoomName;
		string explain = getExplain(LiveInfo.RoomName);
		if(explain != string.Empty)
		{
			roomName = getPureRoomName(roomName);
		}
		string shareTitle = " " + BlackPlayerName.text + " VS " + WhitePlayerName.text + "," + explain + " 精彩不容错过!";
		string RoomTypeg= string.Empty;
		
		if(LiveInfo.IShowType == 1)
		{
			RoomTypeg = roomName;
		}
		else if(LiveInfo.IShowType == 2)
		{
			RoomTypeg = "腾讯围棋在线对弈 ";
		}
		
		ApolloCommon.instance.ShareCommonURL(3, RoomTypeg, shareTitle, H5shareMaker());
		
		shareH5.SetActive(false);
		shareH5.transform.Find("shadow").gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Share type 4 puts headline and title together in the second argument.
	/// </summary>
	public void ShareWXZone()
	{
        Log.Info(" H5Share:  " + H5shareMaker());
		string roomName = LiveInfo.RoomName;
		string explain = getExplain(LiveInfo.RoomName);
		if(explain != string.Empty)
		{
			roomName = getPureRoomName(roomName);
		}
		string shareTitle = " " + BlackPlayerName.text + " VS " + WhitePlayerName.text + "," + explain + " 精彩不容错过!";
		string RoomTypeg= string.Empty;
		
		if(LiveInfo.IShowType == 1)
		{
			RoomTypeg = roomName;
		}
		else if(LiveInfo.IShowType == 2)
		{
			RoomTypeg = "腾讯围棋在线对弈 ";
		}
		
		ApolloCommon.instance.ShareCommonURL(4, RoomTypeg + shareTitle, shareTitle, H5shareMaker());
		
		shareH5.SetActive(false);
        shareH5.transform.Find("shadow").gameObject.SetActive(false);
	}
	
	
	public void ShareCancell()
	{
		shareH5.SetActive(false);
        shareH5.transform.Find("shadow").gameObject.SetActive(false);
	}
	/// <summary>
	/// Copies the same link H5shareMaker builds for the platform shares.
	/// </summary>
	public void CopyHttp()
	{
		
		shareH5.SetActive(false);
		NativeUtilsWrapper.CopyToClipBoard(H5shareMaker());
        Log.Info(" live view CopyHttp ");
        shareH5.transform.Find("shadow").gameObject.SetActive(false);

	}
	
	public void InviteOnlineFreindBtn()
	{
		GlobalView.Instance.ReqOnlineListExt();
		shareH5.SetActive(false);
		shareH5.transform.Find("shadow").gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Posts the share to chat, then leaves try mode and counts the try send.
	/// </summary>
	public void ShareToChat()
	{
        Log.Info("ShareTochat");
		ShareDiscuss();//发分享
		

		StopTry();
		reportingTrySend++;
	}
	//分享 流程在分享回调中 各种回调函数中
	private void delayShare()
	{
		if(transform.Find("LiveShare/ParentRoot(Clone)") != null)
		{
			GameObject.DestroyImmediate(transform.Find("LiveShare/ParentRoot(Clone)").gameObject);
		}
		
		GameObject boardCopy = Instantiate(transform.Find ("plBg/ParentRoot").gameObject ,Vector3.zero,Quaternion.identity) as GameObject;	
		
		boardCopy.transform.parent = LiveShareObj.transform;

		boardCopy.transform.localPosition = new Vector3(0f,35f,0f);
		boardCopy.transform.localScale = new Vector3(0.75f,0.75f,0.85f);
		
		if(boardCopy.GetComponent<UIPanel>() != null)
		{
			Destroy(boardCopy.GetComponent<UIPanel>());
		}
		
		UIPanel tempPanel = boardCopy.AddComponent<UIPanel>();
		tempPanel.depth = LiveShareObj.GetComponent<UIPanel>().depth + 1;

		// In try mode the cloned node for the last stone gets the try move count as its number.
		if(isTry && boardCopy != null)
		{
			string pointName = "GameObject" + lastStoneY + "-" + lastStoneX ;
			GameObject pointObj = boardCopy.transform.Find("Board/" + pointName).gameObject;
			GameObject moveNumObj = pointObj.transform.FindChild(pointName + "_1").GetChild(0).gameObject;
			
			moveNumObj.SetActive(true);
			moveNumObj.GetComponent<UILabel>().text = TryNum.ToString();
		}
		LiveShareObj.SetActive(true);
		
		
		LiveShare liveShare =LiveShareObj.GetComponent<LiveShare>();
		
		int round = 0; int index = 0;
		
		if(isTry && canShareDis == true)
		{
			liveShare.CanShareDiscuss();
		}
		else
		{
			liveShare.CannotShareDiscuss();
		}
		
		
		// Try shares are titled by reference branch round minus 1 and branch index plus 1; live
		// shares by the view round with index 0, so round 87 gives "...87-0". ShareOnceTure runs
		// only when state, round or index differ from the previous share.
		if(isTry)
		{
			round = RoomManage.getRefBookRoom().GetBranchRound() - 1;
			index = RoomManage.getRefBookRoom().GetBranchIndex() + 1;
			if(lastShareState != 0 || lastShareRound != round|| lastShareIndex != index) // 分享试下且棋面发生变动
			{
				Record_Share.Instance.ShareOnceTure();
			}
			reportingTryShareCount++;// 上报在试下状态下的分享
		}
		else
		{
			round = RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetLastViewRound();
			index = 0;
			if(lastShareState != 1 || lastShareRound != round|| lastShareIndex != index) // 分享观战的的棋面发生变动
			{
				Record_Share.Instance.ShareOnceTure();
			}
			reportingShareCount++;// 上报 非试下状态下的分享
		}
		lastShareState = isTry?0:1;
		lastShareRound = round;
		lastShareIndex = index;
		
		liveShare.SetPlayersInfo("变化图" + round + "-" + index, BlackPlayerHead.mainTexture, BlackPlayerName.text, BlackPlayerGrade.text,true,
		                    WhitePlayerHead.mainTexture,WhitePlayerName.text,WhitePlayerGrade.text,false);
		
		// Each board point with children gets its first child wrapped in a new panel two levels
		// above the share panel, so stones draw over the card.
		for(int i = 0; i < boardCopy.transform.Find("Board").childCount; i++)
		{
			if(boardCopy.transform.Find("Board").GetChild(i).childCount > 0)
			{
				GameObject go = new GameObject();
				go.transform.parent = boardCopy.transform.Find("Board").GetChild(i).transform;
				go.transform.localScale = new Vector3(1,1,1);
				go.transform.localPosition = Vector3.zero;
				go.AddComponent<UIPanel>();
				
				go.GetComponent<UIPanel>().depth = LiveShareObj.GetComponent<UIPanel>().depth+2;
				boardCopy.transform.Find("Board").GetChild(i).GetChild(0).transform.parent = go.transform;
			}
		}
		
		// Closes the waiting ring opened in Share.
		BaseBox.Destroy();
	}
	/// <summary>
	/// 关闭分享界面
	/// </summary>
	public void OnShareBack()
	{
		LiveShareObj.SetActive(false);
	}
	#endregion
	#region 房间设置方法
	
	public void Set(GameObject go = null)
	{
		BroadChatView.instance.HideLiveVideoView();
		BroadChatView.instance.CloseEmotionIfOpen();
		MenuBtnClickClose();
		SettingView.ShowSetting();
	}
	#endregion 房间设置方法
	#endregion 实例方法
	
	/// <summary>
	/// Leaves the PC message room and resets SimulateSetPiece whenever the view is disabled; any
	/// exception is logged instead of propagating.
	/// </summary>
	void OnDisable()
	{
		try
		{
			if(AppData.instance.IsUsingPCServer)
			{
				NetCommandsFactory.instance.MiscCommands.LeaveMessageRoomRequest();
			}
			SimulateSetPiece.Instance.reset();
			} 
		catch(Exception e) 
		{
            Log.Info("Exception  LiveView  OnDisable ex: " + e);
		} 
	}
	
	/// <summary>
	/// 观看返回事件
	/// </summary>
	public void Back()
	{
		
		if(BroadChatView.instance.IsFullScreen)
		{
			BroadChatView.instance.CancelShowFullScreenTalkArea();
			return;
		}

		if(BroadChatView.instance.IsBiggerTelArea)
		{
			BroadChatView.instance.ShowBiggerTelArea();
			return;
		}

		//是试下则返回观战
		if(isTry == true)
		{
			StopTry();
			return;
		}
		
		if(isTrend)
		{
			TrendClose();	
			return;
		}
		
		// 透传语音成员离开房间事件
		GCloudVoiceView.GetInstance().StopPlayFile();
		dispatcher.Dispatch(LiveViewEvent.LiveLeaveViewEvent, new LiveShowKey() 
		                    { 
			iGameID = LiveInfo.IGameID, iShowID = LiveInfo.IShowID, iShowType = LiveInfo.IShowType 
		});
		
		AppData.instance.SetTelecast(true);
		// After this, IsInLiveRoom can match only show type 0.
		LiveInfo.IShowType = 0;
		
		GlobalView.Instance.ReportingData(RenviNor.USER_EPORTED.EPORTED_LIVE_CLICK, 0,reportingChatCount);//交流
		GlobalView.Instance.ReportingData(RenviNor.USER_EPORTED.EPORTED_LIVE_CLICK, 1,reportingMarkCount);//留言
		GlobalView.Instance.ReportingData(RenviNor.USER_EPORTED.EPORTED_LIVE_CLICK, 2,reportingShareCount);//分享
		GlobalView.Instance.ReportingData(RenviNor.USER_EPORTED.EPORTED_LIVE_CLICK, 3,reportingStudyCount);//研究室
		GlobalView.Instance.ReportingData(RenviNor.USER_EPORTED.EPORTED_LIVE_CLICK, 4,reportingTrendCount);//趋势
		
		GlobalView.Instance.ReportingData(RenviNor.USER_EPORTED.EPORTED_LIVE_CLICK, 5,reportingTryCount);//试下
		
		GlobalView.Instance.ReportingData(RenviNor.USER_EPORTED.EPORTED_LIVE_CLICK, 6,reportingZuiQianStep);//最前
		GlobalView.Instance.ReportingData(RenviNor.USER_EPORTED.EPORTED_LIVE_CLICK, 7,reportingHouTuiStep);//后退
		GlobalView.Instance.ReportingData(RenviNor.USER_EPORTED.EPORTED_LIVE_CLICK, 8,reportingQianJinStep);//前进
		GlobalView.Instance.ReportingData(RenviNor.USER_EPORTED.EPORTED_LIVE_CLICK, 9,reportingKuaiJinStep);//最后
		
		GlobalView.Instance.ReportingData(RenviNor.USER_EPORTED.EPORTED_LIVE_CLICK, 10,reportingInviteCount);//邀请
		GlobalView.Instance.ReportingData(RenviNor.USER_EPORTED.EPORTED_LIVE_CLICK, 11,reportingSettingCount);//设置
		
		GlobalView.Instance.ReportingData(RenviNor.USER_EPORTED.EPORTED_LIVE_CLICK, 12,reportingKuaiTuiStep);//快退
		GlobalView.Instance.ReportingData(RenviNor.USER_EPORTED.EPORTED_LIVE_CLICK, 13,reportingZuiHouRefreshStep);//最后一手刷新
		
		GlobalView.Instance.ReportingData(RenviNor.USER_EPORTED.EPORTED_LIVE_CLICK, 14,reportingChangAnHouTuiStep);//长按向后退
		GlobalView.Instance.ReportingData(RenviNor.USER_EPORTED.EPORTED_LIVE_CLICK, 15,reportingChangAnQianJinStep);//长按向前进
		
		GlobalView.Instance.ReportingData(RenviNor.USER_EPORTED.EPORTED_LIVETRY_CLICK, 9,reportingTryKuaiTuiStep);//试下快退
		GlobalView.Instance.ReportingData(RenviNor.USER_EPORTED.EPORTED_LIVETRY_CLICK, 3,reportingTryHouTuiStep);//试下后退
		GlobalView.Instance.ReportingData(RenviNor.USER_EPORTED.EPORTED_LIVETRY_CLICK, 4,reportingTryQianJinStep);//试下前进
		GlobalView.Instance.ReportingData(RenviNor.USER_EPORTED.EPORTED_LIVETRY_CLICK, 8,reportingTryKuaiJinStep);//试下快进
		
		GlobalView.Instance.ReportingData(RenviNor.USER_EPORTED.EPORTED_LIVETRY_CLICK, 7,reportingTrySend);//发送聊吧
		GlobalView.Instance.ReportingData(RenviNor.USER_EPORTED.EPORTED_LIVETRY_CLICK, 6,reportingTryTrendCount);//趋势
		GlobalView.Instance.ReportingData(RenviNor.USER_EPORTED.EPORTED_LIVETRY_CLICK, 0,reportingEndTryCount);//退出试下
		GlobalView.Instance.ReportingData(RenviNor.USER_EPORTED.EPORTED_LIVETRY_CLICK, 1,reportingTryShareCount);//试下分享
		
		ShareBoard.Instance.SetBoardVisable(false);
		SceneManager.Instance.CreatScene("ScenePrefab/LiveListScene");
	}
	private void NewStepRefresh(bool flag)
	{
		RefreshRed.SetActive(flag);
	}
	
	public string GetErrorMsg()
	{
		return string.Empty;
	}
	/// <summary>
	/// 跳过应手
	/// </summary>
	/// <param name="evt"></param>
	public void OnSkipPiece(IEvent evt)
	{
		SkipRoundResponse msg = (SkipRoundResponse)evt.data;
		
		string node = string.Empty;
		if(msg.NextMove == gameinfo.blackPlayer().id())
		{
			node = "黑方";
		}
		else
		{
			node = "白方";
		}
	}
	/// <summary>
	/// 悔棋
	/// </summary>
	/// <param name="evt"></param>
	public void OnRetract(IEvent evt)
	{
		UnDoSetPieceResponse msg = (UnDoSetPieceResponse)evt.data;
		
		string node =string.Empty;
		if(msg.Undoer == gameinfo.blackPlayer().id())
		{
			node = gameinfo.blackPlayer().nickname();
		}
		else
		{
			node = gameinfo.whitePlayer().nickname();
		}
	}
	
	/// <summary>
	/// 等待对局结果返回
	/// </summary>
	/// <param name="evt"></param>
	public void OnResult(IEvent evt)
	{
		LiveResultResponse msg = (LiveResultResponse)evt.data;
		
		string win = string.Empty;
		if(msg.Winner == 1)
		{
			win = "黑";
		}
		else if(msg.Winner == 2)
		{
			win = "白";
		}
		else if(msg.Winner == 0)
		{
			win = "和棋";
		}
		else
		{
			return;
		}
		
		LiveOverResult(win, msg.Points, true);
	}
	
	

	
	

    /// <summary>
    /// Shows the final result. Positive points arrive in hundredths (350 becomes 3.5); -1 means a
    /// win by resignation and -2 a loss on time. Win is set before SetGuessEnd so the badge
    /// matches. With -1 and a player offline, and with -2, the label names the other color with the
    /// disconnect or timeout text.
    /// </summary>
    private void LiveOverResult(string winner, float points,bool tip)
	{
		if(points > 0)
		{
			points/=100.0f;
		}
		
		PlayerTurn.gameObject.SetActive(false);
		
		if(!trendShow)
		{
			if(AppData.instance.IsThisRoomGuessingEnabled){
				ResultObj.SetActive(false);
				GuessBtn.SetActive(true);
			}else{
				ResultObj.SetActive(true);
				GuessBtn.SetActive(false);
			}
		}

		LiveOver = true;	
		
		
		if(winner == "和棋")
		{
			Winner.text = "和棋";
			Winner.transform.localPosition = new Vector3( 0f,-3f,0f);
			Points.text = string.Empty;
			Win = 0;
			if(tip)
			MessageBox.ShowBoxCopy(this.gameObject,"[b]和棋",BaseBox.EnumBoxType.Tip,0,false,1.5f );

			SetGuessEnd();
			return;
			
		}
		else if(winner == "黑")
			Win = 1;
		else if(winner == "白")
			Win = 2;
		SetGuessEnd();
		// Positive margins use stones under Chinese rules and points otherwise.
		if(points > 0)
		{
			Winner.text = winner + "胜";
			Winner.transform.localPosition = new Vector3( 0f,8f,0f);
			
			if(gameinfo._rule._chineseRule)
			{
				Points.text = points + "子";
			}
			else
			{
				Points.text = points + "目";
			}
			Points.transform.localPosition = new Vector3( 0f,-14f,0f);
			if(tip)
				MessageBox.ShowBoxCopy(this.gameObject,Winner.text + Points.text,BaseBox.EnumBoxType.Tip,0,false,1.5f );
		}
		else if(points == -1) //中盘胜
		{
			Winner.text = winner ;
			Points.text = "中盘胜";
            if (this.gameinfo.isOffline(StoneColor.SC_WHITE) || this.gameinfo.isOffline(StoneColor.SC_BLACK))
            {
                if (winner == "黑")
                {
                    Winner.text = "白";
                }
                else if (winner == "白")
                {
                    Winner.text = "黑";
                }
                Points.text = "掉线负";
            }
            Points.transform.localPosition = new Vector3( 0f,-14f,0f);
			Winner.transform.localPosition = new Vector3( 0f,8f,0f);
			if(tip)
				MessageBox.ShowBoxCopy(this.gameObject,Winner.text + Points.text,BaseBox.EnumBoxType.Tip,0,false,1.5f );
		}

		else if(points == -2)//超时负
		{
			if(winner == "黑")
			{
				Winner.text = "白";
			}
			else if(winner =="白")
			{
				Winner.text = "黑";
			}
			Points.text = "超时负";
			Winner.transform.localPosition = new Vector3( 0f,8f,0f);
			Points.transform.localPosition = new Vector3( 0f,-14f,0f);
			if(tip)
			MessageBox.ShowBoxCopy(this.gameObject,Winner.text + Points.text,BaseBox.EnumBoxType.Tip,0,false,1.5f );
		}
	}
	
	/// <summary>
	/// 判断时间是否小于十秒
	/// </summary>
	public bool CountTimeLessThanTenSecend()
	{
		bool ret = false;
		StoneColor curstone =RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAIN).currStone();
		
		if(curstone == StoneColor.SC_BLACK)
		{
			if(RoomManage.getLiveRoom ().gameInfo()._blackTimeLeft < 10)
			{
				ret = true;
			}
		}
		else if(curstone == StoneColor.SC_WHITE)
		{
			if(RoomManage.getLiveRoom ().gameInfo()._whiteTimeLeft < 10)
			{
				ret = true;
			}
		}
		return ret;
	}
	
	/// <summary>
	/// 显示对局计时
	/// </summary>
	public void ShowGameTime()
	{
		if(RoomManage.getLiveRoom ().gameInfo().isInGame() && RoomManage.getLiveRoom().TimerActive())
		{
			RoomManage.getLiveRoom().CountDownNotAuto();
			SetGameTime(1, RoomManage.getLiveRoom().gameInfo()._blackTimeLeft,RoomManage.getLiveRoom().gameInfo()._blackCountdownCount
				,RoomManage.getLiveRoom().gameInfo()._blackCountdownLeft,RoomManage.getLiveRoom().gameInfo().rule()._countdownTime);
			SetGameTime(2, RoomManage.getLiveRoom().gameInfo()._whiteTimeLeft,RoomManage.getLiveRoom().gameInfo()._whiteCountdownCount
				,RoomManage.getLiveRoom().gameInfo()._whiteCountdownLeft, RoomManage.getLiveRoom().gameInfo().rule()._countdownTime);

			if(setXml.m_bPieceCount && !isTry && RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAIN).IsLastRound())
			{
				SetLastTenSecendCount();
			}
		}
	}
	
	/// <summary>
	/// 显示比赛计时
	/// </summary>
	/// <param name="color">颜色</param>
	/// <param name="totletime">保留的计时</param>
	private void SetGameTime (int color, int totletime, int leftcount, int lefttime, int countDownTime)
	{
		TurnSide side = GetTurnColor (color);
		string mmss = string.Format ("{0:D2}", totletime / 60) + ":" + string.Format ("{0:D2}", totletime % 60);
		if (side == TurnSide.TS_LEFT) {
			BlackPlayerJvTime.text = mmss;
			BlackPlayerTime.text = leftcount + "次 " + countDownTime + "s";
			mmss = "00:" + string.Format ("{0:D2}", lefttime);
			if (totletime == 0) {
				BlackPlayerJvTime.text = mmss;
			}
		} else if (side == TurnSide.TS_RIGHT) {
			WhitePlayerJvTime.text = mmss;
			WhitePlayerTime.text = leftcount + "次 " + countDownTime + "s";
			mmss = "00:" + string.Format ("{0:D2}", lefttime);
			if (totletime == 0) {
				WhitePlayerJvTime.text = mmss;
			}
		}
	}


	
	/// <summary>
	/// 响应网络状态为离线的回调
	/// </summary>
	/// <param name="evt"></param>
	public void OnOffLine(IEvent evt)
	{
		//显示离线界面
		long uid = (long)evt.data;
		if(uid == RoomManage.getLiveRoom().gameInfo().blackPlayer().id())
		{
			BlackPlayerOffLineMask.SetActive(true);
		}
		else if(uid == RoomManage.getLiveRoom().gameInfo().whitePlayer().id())
		{
			WhitePlayerOffLineMask.SetActive(true);
		}
	}
	
	/// <summary>
	/// 响应网络状态为在线的回调
	/// </summary>
	/// <param name="evt"></param>
	public void OnOnLine(IEvent evt)
	{
		long uid = (long)evt.data;
		//隐藏离线界面
		if(uid == RoomManage.getLiveRoom().gameInfo().blackPlayer().id())
		{
			BlackPlayerOffLineMask.SetActive(false);
		}
		else if(uid == RoomManage.getLiveRoom().gameInfo().whitePlayer().id())
		{
			WhitePlayerOffLineMask.SetActive(false);
		}
	}
	
	public void OnConnDisconect(IEvent evt)
	{
		//重连
		MessageBox.ShowBox(this.gameObject, "提示", "网络断开,正在尝试重新连接", null, BaseBox.EnumBoxType.OK, 0, BaseBox.OnLabelChooseState.TextLabel, 0, true);
	}

	/// <summary>
	/// After reconnecting, the chess data is fetched again from the stored start sequence and
	/// round, and the success notice closes itself after 0.5 seconds.
	/// </summary>
	public void OnConnSuccess(IEvent evt)
	{
		dispatcher.Dispatch(LiveViewEvent.FetchLiveChessViewEvent, new LiveData()
	                      {
			iStartSeq = LiveInfo.IStartSeq, iCurRound = LiveInfo.iCurRound
				, iGameID = LiveInfo.IGameID, iShowID = LiveInfo.IShowID, iShowType = LiveInfo.IShowType
		});
		
		MessageBox.ShowBox(this.gameObject, "提示", "重连成功!");
		
		Invoke("AutoDesBox", 0.5f);
	}

	private void AutoDesBox()
	{
		BaseBox.Destroy();
	}

	/// <summary>
	/// 这个处理对局连接失败的情况
	/// </summary>
	/// <param name="evt"></param>
	public void OnLoginFailed(IEvent evt)
	{
		// Choosing OK does nothing here; the other choice clears the show type and returns to the
		// login screen.
		MessageBox.ShowBox(this.gameObject, "提示", "无法连接网络，是否尝试重新连接？", OnMainsvrReconnetBoxs, BaseBox.EnumBoxType.OKCancelTwo, 0, BaseBox.OnLabelChooseState.TextLabel, 3);
	}
	
	private bool OnMainsvrReconnetBoxs(BaseBox.EnumButtonClick result)
	{
		if(result == BaseBox.EnumButtonClick.OK)
		{
		}
		else
		{
			LiveInfo.IShowType = 0;
			LoginView.Instance.LogOut();//返回登录界面
		}
		return true;
	}
	//聊吧广播返回
	public void BroadTalkRspData(IEvent evt)
	{
		chatView.MyMessageRsp(evt);
	}
	
	//广播信息的消息返回
	public void NotifyChatRspData(IEvent evt)
	{
		chatView.ReciveMessage(evt);
	}
	
	/// <summary>
	/// A zero result stores the chat server, room and round, enters the PC message room once per
	/// round and refreshes the guess button and title; the message goes to the chat view whatever
	/// the result.
	/// </summary>
	public void FetchShowInfoRspData(IEvent evt)
	{
		T2UMsgFetchShowInfoParaRsp msg = (T2UMsgFetchShowInfoParaRsp)evt.data;
		if(msg.iResultID == 0)
		{
			LiveInfo.PCSrvID = msg.iSvrID;
			LiveInfo.PCRoomID = msg.iRoomID;
			LiveInfo.iCurRound = msg.iCurRound;
			
			if(AppData.instance.IsUsingPCServer && !isLoginedPCChatServer)
			{
				NetCommandsFactory.instance.MiscCommands.EnterMessageRoomRequest();
				isLoginedPCChatServer = true;
			}
			
			GuessBtn.SetActive(AppData.instance.IsThisRoomGuessingEnabled);

			TitleInfo2.text = "  ID:" + PanelID.text + "  规则:" + PanelRule.text + "  观看人数:" + PanelPeopleNum.text;
		}
		chatView.FetchShowInfoMessage(evt);
	}
	
	/// <summary>
	/// Rebuilds the guide list for a round: a header with the round number (negatives shown as 0)
	/// unless in isMingju mode, then the rich comments if any, else the plain comment when it has
	/// text before trailing whitespace, then one entry per branch starting at the next round.
	/// </summary>
	public void AddChessBranch(int viewRound)
	{
		chatView.GuideTableClear();
		if (!SingletonBase<GuessData>.instance.isMingju)
		{
			GameObject telHandnumObj=createTelHandnum();
		
			telHandnumObj.GetComponent<UIRichLabel>().Reset();
			telHandnumObj.name = "00";
			
			UILabel handnumLabel = telHandnumObj.GetComponent<UILabel>();
			int shownRound = viewRound ;
			if(shownRound < 0)
				shownRound = 0;
				handnumLabel.text = "[b]"+ "【第" + shownRound + "手】";
			
			telHandnumObj.transform.GetChild(0).GetComponent<UIWidget>().height = handnumLabel.height;
		}
        bool hasComment = RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAIN).GetComment(out comment,out type,out pSPRichCommentAry,viewRound);
        
		if(hasComment && pSPRichCommentAry != null && pSPRichCommentAry.Count > 0)
		{
			for(int i=0,count=pSPRichCommentAry.Count; i<count; i++)
			{
				chatView.AddRichComment(pSPRichCommentAry[i]);
			}
		}
		else if(hasComment && !string.IsNullOrEmpty(comment.TrimEnd()))
		{
			
			GameObject telComObj=createTelHandnum();
			telComObj.name = "01";
			UILabel commentLabel = telComObj.GetComponent<UILabel>();
			commentLabel.text = processGuideText(comment);
			SingletonBase<GuessData>.instance.GetMingJuZhanji(commentLabel.text);
			telComObj.transform.GetChild(0).GetComponent<UIWidget>().height = commentLabel.height;
			
			chatView.GuideTable.hideInactive = true;
			
			chatView.GuideTable.repositionNow = true;
			chatView.GuideTable.Reposition();			
		}
	
		{			
			sellalia.SetPieceBranch sPBranch = null;

				for(int i = 0, count = RoomManage.getLiveRoom().GetChessDataRemote(true).setPieceData().GetBranchNum(viewRound + 1, 1);i < count;i++)
				{
					sPBranch = RoomManage.getLiveRoom().GetChessDataRemote(true).setPieceData().GetBranch(viewRound+1,i,1);
					if(sPBranch != null)
					{
					OnAddChessBranch (viewRound,i, sPBranch.desc);
					}
				}
		}
	}
	
	/// <summary>
	/// In isMingju mode the first match of the pattern ending in "盘。" is moved to the front on its
	/// own line, so "ab还有3盘。cd" becomes "还有3盘。\nabcd"; the greedy ".*" reaches the last such ending
	/// on that line. Spaces and line breaks are trimmed from both ends.
	/// </summary>
	private string processGuideText(string inStr)
	{
		System.Text.StringBuilder processString = new System.Text.StringBuilder(inStr);
		if (SingletonBase<GuessData>.instance.isMingju)
		{

			System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex("还有.*盘。");
			
			System.Text.RegularExpressions.Match m = reg.Match(inStr);
		
			if (m.Success)
			{
				processString.Remove(m.Index, m.Length);
				processString.Insert(0,'\n');
				processString.Insert(0, m.Value);
			}
		}
		return processString.ToString().Trim(new char[]{' ', '\r','\n'});	
	}
	
	/// <summary>
	/// Takes a pooled copy by the prefab's tag or instantiates a new one under the guide table;
	/// clicks on it or its first child open the chat list through Discuss.
	/// </summary>
	private GameObject createTelHandnum()
	{
		GameObject go = GameObjectCachePool.Instance.GetItemFromCachePool(HandNumObj.tag);
		
		if(go != null)
		{
			go.transform.parent = chatView.GuideTable.transform;
			go.transform.localPosition = Vector3.zero;
			go.SetActive(true);
		}
		else
		{
			go = NGUITools.AddChild (chatView.GuideTable.gameObject, HandNumObj);
		}
		UIEventListener.Get(go).onClick = Discuss;
		UIEventListener.Get(go.transform.GetChild(0).gameObject).onClick = Discuss;
		return go;
	}
	
	private void OnAddChessBranch(int branchround ,int branchnum, string des = "")
	{
		chatView.AddChessBranch(branchround , branchnum, des);
	}

	#region NETWORKTEST
	/// <summary>
	/// Signal bars: 0 shows none, 1 one, 2 two, 3 and 4 all three; other values leave the bars
	/// unchanged.
	/// </summary>
	public void OnNetworkPingtimeRspEvent(IEvent evt)
	{
		RenviNor.T2UMsgNetworkPingtime temp = (RenviNor.T2UMsgNetworkPingtime)evt.data;
		if(temp.nNetworkStatus == 0)
		{
			WifiState.transform.FindChild("1").gameObject.SetActive(false);
			WifiState.transform.FindChild("2").gameObject.SetActive(false);
			WifiState.transform.FindChild("3").gameObject.SetActive(false);
		}
		else if(temp.nNetworkStatus == 1)
		{
			WifiState.transform.FindChild("1").gameObject.SetActive(true);
			WifiState.transform.FindChild("2").gameObject.SetActive(false);
			WifiState.transform.FindChild("3").gameObject.SetActive(false);
		}
		else if(temp.nNetworkStatus == 2)
		{
			WifiState.transform.FindChild("1").gameObject.SetActive(true);
			WifiState.transform.FindChild("2").gameObject.SetActive(true);
			WifiState.transform.FindChild("3").gameObject.SetActive(false);
		}
		else if(temp.nNetworkStatus == 3)
		{
			WifiState.transform.FindChild("1").gameObject.SetActive(true);
			WifiState.transform.FindChild("2").gameObject.SetActive(true);
			WifiState.transform.FindChild("3").gameObject.SetActive(true);
		}
		else if(temp.nNetworkStatus == 4)
		{
			WifiState.transform.FindChild("1").gameObject.SetActive(true);
			WifiState.transform.FindChild("2").gameObject.SetActive(true);
			WifiState.transform.FindChild("3").gameObject.SetActive(true);
		}
	}
	#endregion
	
	private void ShowBlackPlayerInfo()
	{
		BroadChatView.instance.HideLiveVideoView();
		BroadChatView.instance.CloseEmotionIfOpen();
		
		BlackorWhite=0;
		SingletonBase<UserInfoData>.instance.ShowUserInfoPanel(RoomManage.getLiveRoom().gameInfo().GetblackPlayer()._id.ToString(),dstEnum.uid);
	}
	private void ShowWhitePlayerInfo()
	{
		BroadChatView.instance.HideLiveVideoView();
		BroadChatView.instance.CloseEmotionIfOpen();
		
		BlackorWhite=1;
		SingletonBase<UserInfoData>.instance.ShowUserInfoPanel(RoomManage.getLiveRoom().gameInfo().GetwhitePlayer()._id.ToString(),dstEnum.uid);
	}
	
	/// <summary>
	/// Copies a player's profile into view seat 1: countries 86 and 83 use the nickname and others
	/// the global name. Win rate comes from the sum of three game kinds, rounded to two decimals (7
	/// wins, 3 losses gives 0.70), and 0 when no games were played.
	/// </summary>
	public void ShowPCPersonInfo(IEvent evt)
	{
		{
			RenviNor.MsgCGIChessPlayerInfo msg = (RenviNor.MsgCGIChessPlayerInfo)evt.data;
			
			PlayerDataVO playerInfo = PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(1);
            Log.Info(" ShowPCPersonInfo nickname: " + msg.nickname + " globalname: " + msg.globalname + " surename: " + msg.surename);
			playerInfo.gender = (byte)msg.gender;
			string username = playerInfo.userName;
			string nickname = playerInfo.nickName;
			if(msg.country == 86 || msg.country == 83)
			{
				nickname =  msg.nickname;
			}
			else
			{
				nickname = msg.globalname;
			}
			if(msg.surename != string.Empty)
			{
				playerInfo.userName = msg.surename;
			}
			else
			{
				playerInfo.userName = string.Empty;
			}
			playerInfo.nickName = nickname;
			
			playerInfo.nGrade = msg.grade;
			playerInfo.nWin = msg.promotion_won + msg.friend_won + msg.match_won;
			playerInfo.nLose = msg.promotion_lost + msg.friend_lost + msg.match_lost;
			playerInfo.occupation = msg.occupation;
			
			if(playerInfo.nWin+playerInfo.nLose!=0)
			{
				playerInfo.nWinRate = float.Parse(((float)playerInfo.nWin/(playerInfo.nWin+playerInfo.nLose)).ToString("0.00"));
			}
			else
			{
				playerInfo.nWinRate = 0;
			}
			
			UIHelper.GetRecentPerf(msg.last_perf, ref playerInfo.szRecent);
			UIHelper.GetCurrentGradeConditon(msg.grade, UIHelper.GetRecentWin(msg.last_perf), UIHelper.GetRecentLost(msg.last_perf), msg.last_perf, ref playerInfo.nCondition, msg.occupation);
			playerInfo.mark = msg.mark;
			playerInfo.suregrade = msg.suregrade;
			
			PlayerDataMgr.GetInstance().AddPlayerByViewSeat(1, playerInfo);
			Invoke("ShowInfoDelay", 0.05f);
		}
	}
	public void ShowMobileBetAwardEveryday(IEvent evt)
	{
		long coin = (long)evt.data;
		
		MessageBox.ShowBox(null, "提示", "每日支持奖励，赠您5万狐币！", null);
	}
	private void ShowInfoDelay()
	{
	}
	
	
	private void InterOverTime()
	{
		CancelInvoke("ShowInfoDelay");
		MessageBox.ShowBox(this.gameObject, "提示", "网络连接超时，请重试");
	}
	
	
	
	/// <summary>
	/// Slides the invite notice from y 615 to 525 over one second, removes the tween when done, and
	/// hides it again after 5 seconds.
	/// </summary>
	public void GameInvitePrompt(string name)
	{
		PromptBg = transform.Find ("PromptPanel/Prompt").gameObject;
		PromptLabel = transform.Find ("PromptPanel/Prompt/Label").GetComponent<UILabel> ();
		PromptBg.SetActive (true);
		
		PromptLabel.text = name + "向你发出对局邀请";
		
		TweenPosition promptTp = PromptBg.AddComponent<TweenPosition>();
		promptTp.from = new Vector3(0, 615, 0);
		promptTp.to = new Vector3(0, 525, 0);
		promptTp.duration = 1f;
		promptTp.ignoreTimeScale = false;
		promptTp.AddOnFinished(delegate()
		{
			GameObject.Destroy(PromptBg.GetComponent<TweenPosition>());
		});
		promptTp.PlayForward();
		
		Invoke ("HidePrompt", 5);
	}
	
	/// <summary>
	/// 提示消息隐藏
	/// </summary>
	void HidePrompt()
	{
		PromptBg.transform.localPosition = new Vector3(0, 615, 0);
		PromptBg.SetActive (false);
	}
	
	#region 实时解说语音事件
	
	// 初始化实时解说按钮和开关状态
	private void InitLiveRealTimeVoiceEvent()
	{
		foreach(MsgTypeID type in realTiemVoiceInitEvents)
		{
			OnLiveRealTimeVoice(type);
		}
		isEnterRoomLiveRealTimeVoiceEventInit = true;
		realTiemVoiceInitEvents.Clear ();
	}
	
	// 观战或解说端接受切换语音小班课的实时解说
	public void OnLiveRealTimeVoice(IEvent evt)
	{
		MsgTypeID type = (MsgTypeID)(int) evt.data;
		if(!isEnterRoomLiveRealTimeVoiceEventInit)
		{
			if(!realTiemVoiceInitEvents.Contains(type))
			{
				realTiemVoiceInitEvents.Add(type);
			}
			return;
		}

		OnLiveRealTimeVoice (type);
	}

	/// <summary>
	/// Open-state events show or hide the voice switch and start or stop board watching;
	/// speak-state events start or stop audio; explanation events only redraw while voice mode is
	/// open. Unknown types are logged.
	/// </summary>
	public void OnLiveRealTimeVoice(MsgTypeID type)
	{
		switch(type)
		{
			// 检查的房间数据是否开启了实时解说(显示按钮)
			case MsgTypeID.MTID_SC_REALVOICEMODE_NOTIFY_OPENSTATE:
			{
				if(RoomManage.getLiveRoom().IsRVModeOpened())
				{
					// After setup the operator-switch tip shows; during setup replay the room's
					// current mode is announced instead.
					if(isEnterRoomLiveRealTimeVoiceEventInit)
					{
						showTips(operatorVoiceTips);
					}
					else
					{
						showTips(roomVoiceTips);    
					}
					RealTimeVoiceSwitchRoot.SetActive(true);
					if(RoomManage.getLiveRoom().Viewer_IsRVModeListenVoiceOpened() && RoomManage.getLiveRoom().Viewer_IsRVModeWatchChessOpened())
					{
						openRealTimeWatchChess();
					}
				}
				else
				{ 
					if(isEnterRoomLiveRealTimeVoiceEventInit)
					{
						showTips(operatorWordTips);
					}
					RealTimeVoiceSwitchRoot.SetActive(false);
					if(RoomManage.getLiveRoom().IsCurrentShowRVMode())
					{
						closeRealTimeWatchChess();
						closeRealTimeVoice();
					}
				}
				OnRefresh();
				break;
			}
				
			// 根据发言状态处理(播放语音)
			case MsgTypeID.MTID_SC_NOTIFY_SPEAKSTATE:
			{
				if(RoomManage.getLiveRoom().IsRVModeOpened())
				{
					if(RoomManage.getLiveRoom().gameInfo().isSpeaking() && RoomManage.getLiveRoom().Viewer_IsRVModeListenVoiceOpened())
					{				
						openRealTimeVoice();
					}
					else
					{
						closeRealTimeVoice();
					}
				}
				break;
			}
				
			case MsgTypeID.MTID_SC_REALVOICEMODE_NOTIFY_EXPLAINSTATE:
			case MsgTypeID.MTID_SC_REALVOICEMODE_NOTIFY_EXPLAINING_GOTOROUND:
			case MsgTypeID.MTID_SC_REALVOICEMODE_NOTIFY_NOTEXPLAIN_GOTOROUND:
			case MsgTypeID.MTID_SC_REALVOICEMODE_GAMEDATA_EXPLAIN_CHESSBOOK:
			{
				if(RoomManage.getLiveRoom().IsRVModeOpened())
				{
					OnRefresh();
				}
				break;
			}

			default:
				Debug.LogError("OnLiveRealTimeVoice. Invalid type:" + type);
				break;
		}
	}
	
	// 初始化开关状态(默认开启)
	private void initRealTimeVoiceState()
	{
		RealTimeVoiceSwitchOn.gameObject.SetActive(false);
		RealTimeVoiceSwitchOff.gameObject.SetActive(true);
		RoomManage.getLiveRoom().Viewer_SetRVModeListenVoiceOpenStatus(true);
		RoomManage.getLiveRoom().Viewer_SetRVModeWatchChessOpenStatus(true);
	}
	
	// 观战实时播放语音状态切换
	private void onRealTimeVoiceSwitchOnClick()
	{
		showTips(viewerVoiceTips);
		RealTimeVoiceSwitchOn.gameObject.SetActive(false);
		RealTimeVoiceSwitchOff.gameObject.SetActive(true);
		RoomManage.getLiveRoom().Viewer_SetRVModeListenVoiceOpenStatus(true);
		RoomManage.getLiveRoom().Viewer_SetRVModeWatchChessOpenStatus(true);
		if(RoomManage.getLiveRoom().IsRVModeOpened())
		{
			openRealTimeWatchChess();
			openRealTimeVoice();
		}
	}
	
	// 观战实时关闭语音状态切换
	private void onRealTimeVoiceSwitchOffClick()
	{
		showTips(viewerWordTips);
		RealTimeVoiceSwitchOn.gameObject.SetActive(true);
		RealTimeVoiceSwitchOff.gameObject.SetActive(false);
		RoomManage.getLiveRoom().Viewer_SetRVModeListenVoiceOpenStatus(false);
		RoomManage.getLiveRoom().Viewer_SetRVModeWatchChessOpenStatus(false);
		closeRealTimeWatchChess();
		closeRealTimeVoice();
	}
	
	// 显示tips
	private void showTips(string tips)
	{
		MessageBox.ShowBoxCopy(this.gameObject,tips,BaseBox.EnumBoxType.Tip,0,true,1.5f );
	}
	
	// 开启观看
	private void openRealTimeWatchChess()
	{
		StopTry();
		LivePutStoneView.Instance.IsEnablePutStone = false;
		RealTimeVoiceAnimation.SetActive(true);
		
		// 观战置位房间可观看状态
		RoomManage.getLiveRoom().Viewer_RVModeDoWatchChessOpenEvent();
		
		// 对局时隐藏底部栏, 显示聊天模式
		switchBottomBar(BottomBarType.Chat);
		BroadChatView.instance.HideChatInputJudgementBtn();
		OnRefresh();
	}

	// 关闭观战
	private void closeRealTimeWatchChess()
	{
		StopTry();
		LivePutStoneView.Instance.IsEnablePutStone = true;
		RealTimeVoiceAnimation.SetActive(false);

		RoomManage.getLiveRoom().Viewer_RVModeDoWatchChessCloseEvent();
		
		switchBottomBar(BottomBarType.Normal);
		
		OnRefresh();
	}

	// 语音和观战需要成对使用	
	private void openRealTimeVoice()
	{
		GCloudVoiceView.GetInstance().JoinNationalRoom(RoomManage.getLiveRoom().VoiceRoomName, gcloud_voice.GCloudVoiceRole.AUDIENCE);
		GCloudVoiceView.GetInstance().OpenSpeaker();
	}
	
	// 关闭语音
	private void closeRealTimeVoice()
	{
		GCloudVoiceView.GetInstance().CloseSpeaker();
		GCloudVoiceView.GetInstance().QuitRoom(RoomManage.getLiveRoom().VoiceRoomName);
	}
	#endregion
	
	/// <summary>
	/// Asks for the current show info with the stored start sequence, game, type and show ids;
	/// InvokeRepeating and GameInit call it.
	/// </summary>
	private void AutoRefreshFetchShowInfo()
	{
		dispatcher.Dispatch(ChatViewEvent.AutoRefreshReqViewEvent,
		                    new STFetchShowInfoPara(LiveInfo.IStartSeq,LiveInfo.IGameID 
		                                            ,LiveInfo.IShowType,LiveInfo.IShowID));
	}

	#region static
	public enum BottomBarType
	{
		Normal = 0,
		Try = 1,
		ConfirmPutStone = 2,
		Chat = 3,
		None = 4,
	};

	public enum StepType
	{
		ToFirstStep = 0,
		ToLastStep = 1,
		Forward = 2,
		Backward = 3,
		SpeedUpForward = 4,
		SpeedUpBackward = 5,
	}
	
	/// <summary>
	/// 判断某个房间是否已经在直播中
	/// </summary>
	public static bool IsInLiveRoom(int showtype, int showid)
	{
		bool ret = false;
		if(Instance != null && SceneManager.Instance.CurrentSceneName == "ScenePrefab/LiveScene") 
		{
			if(LiveInfo.IShowType == showtype && LiveInfo.IShowID == showid) 
			{
				ret = true;
			}
		}
		return ret;
	}
	#endregion
}
