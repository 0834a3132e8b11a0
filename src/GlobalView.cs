/*
 * Acts as a scene-independent hub for notifications that must be handled wherever the player is:
 * invitations from server transparent messages or push text, friend-relation results, room-lock
 * and kick-out prompts, anti-addiction reminders, paid-limit checks and entry failures. Server
 * events reach the public handlers as IEvent objects whose data is cast to the expected message.
 * The handlers either show a box or dispatch a follow-up request event through the inherited
 * dispatcher. Pending invitations live in the static curDateInfo together with roomType, or in
 * InviteList. Each accept, decline or handled path resets or clears them so a stale invite is not
 * applied twice.
 */
using Apollo;
using UnityEngine;
using System;
using System.Collections;
using System.Text;
using System.Runtime.InteropServices;
using MiniJSON;


/// <summary>
/// Singleton-style view; Awake publishes the instance, and other classes reach shared state through
/// GlobalView.Instance and the static fields.
/// </summary>
public class GlobalView : strange.extensions.mediation.impl.EventView
{
    
	/// <summary>
	/// Set in Awake, so it is null until the hosting object has awoken; if several instances awake,
	/// the last one wins.
	/// </summary>
	public static GlobalView Instance;

    public SettingStatus status=SettingStatus.Global;

    /// <summary>
    /// Pending invite consumed by ApolloCallBackIntoRoom and its coroutines; most handled paths
    /// replace it with a fresh empty MsgCGIInvite so the same invite is not acted on again.
    /// </summary>
    public static RenviNor.MsgCGIInvite curDateInfo = new RenviNor.MsgCGIInvite();

    /// <summary>
    /// Filled field by field in SetUpdateInfo and read back by both version-update box methods when
    /// they build the prompt text.
    /// </summary>
    public static RenviNor.T2UMsgGameUICMD m_UpdateInfo;

    /// <summary>
    /// ApolloCallBackIntoRoom does anything only while this is ApolloIntoRoom; the chess-book and
    /// live paths set it back to Normal once they finish.
    /// </summary>
    public ApolloIntoRoomType roomType;

    /// <summary>
    /// The first chess-book player, parsed from the invite's nickname string in ChessBookuin; the
    /// matching type, colour and client-type fields below come from the same string.
    /// </summary>
    public uint ChessBookuin = 0;
    int chessBooktype = 0;
    int playerColor = 0;
    public int playerclienttype = 0;

    /// <summary>
    /// The second chess-book player, parsed from the invite's typedesc string with the same digit
    /// layout as the first.
    /// </summary>
    public uint ChessBookuin2 = 0;
    int chessBooktype2 = 0;
    int playerColor2 = 0;
    public int playerclienttype2 = 0;

    public static PrivilegeReturnType CurrentPrivilegeType = PrivilegeReturnType.Hall;

	/// <summary>
	/// Process-wide player state, starting at LoginMSDK; SetPlayerStatus and GetPlayerStatus are
	/// its accessors.
	/// </summary>
	public static PLAYER_STATUS g_playerStatus = PLAYER_STATUS.LoginMSDK;

	/// <summary>
	/// Reconnect mode shared through SetReconnectType and GetReconnectType; it is static, so it
	/// outlives scene changes.
	/// </summary>
	public static int g_GameSvrReconnectType = 0;

	/// <summary>
	/// The custom-content part of the last in-app push (the text after the first '|'), kept until
	/// ClickXgPushInApp replays it.
	/// </summary>
	private string xgPushMsgstr;

    /// <summary>
    /// An invite parsed from a push while the login scene was showing, stored so it can be handled
    /// after login; XGPushMsgTo resets it.
    /// </summary>
    public RenviNor.MsgCGIInvite XgPushMsg = new RenviNor.MsgCGIInvite();

    //当前版本号
    private string CurVersion="1.8.01";

    /// <summary>
    /// Static, so the value survives scene loads; it stays an empty string until SetOpenIDRSA is
    /// called.
    /// </summary>
    public static string OpenIDRSA=string.Empty;

    /// <summary>
    /// Same lifetime as OpenIDRSA, set and read only through the accessor pair below.
    /// </summary>
    public static string AccessTokenRSA = string.Empty;

    public string GetOpenIDRSA(){
        return OpenIDRSA;
    }

     public void SetOpenIDRSA(string str){
        OpenIDRSA = str;
    }

     public string GetAccessTokenRSA(){
        return AccessTokenRSA;
    }
     public void SetAccessTokenRSA(string str){
        AccessTokenRSA = str;
    }

    /// <summary>
    /// Records whether an update instruction has arrived; set and read through SetRecvUpdateInfo
    /// and IsRecviedUpdateInfo.
    /// </summary>
    private bool recvUpdateInfo = false;
    //快速邀请倒计时显示
    private UILabel QuickInviteTime;
    /// <summary>
    /// Seconds left on the quick-invite panel; QuickInviteShow and QuickInviteReset put it back to
    /// 5.
    /// </summary>
    private float timeCount = 5f;

    //对局房间
    private int roomID;
    /// <summary>
    /// Sent as the payload of the re-login request in OnRoomLockedRspBox.
    /// </summary>
    private int roomSize;

    public bool BoradDateRecvFinished = false;

    private bool configFileDownloadFlag = false;

    //防沉迷标志位
    public bool AllantiAddictionCanShow=false;
    /// <summary>
    /// Marks the two-hour tip as due but deferred, because the player was not on a screen where it
    /// may pop up.
    /// </summary>
    public bool Addiction1CanShow =false;
    /// <summary>
    /// Marks the server-driven second tip as due but deferred; cleared once it has shown.
    /// </summary>
    public bool Addiction2CanShow = false;

    //邀请列表
    public System.Collections.Generic.List<CgiMsgInviteList> InviteList = new System.Collections.Generic.List<CgiMsgInviteList>();

    /// <summary>
    /// Cached after the first load in ShowWaitRing, so later calls only instantiate.
    /// </summary>
    private GameObject waitRingPrefab;
    /// <summary>
    /// Points at the most recently created ring; HideWaitRing destroys only this instance.
    /// </summary>
    private GameObject waitRingHandle;
	/// <summary>
	/// Publishes the singleton and adds SimulateSetPiece only if it is missing, so re-running Awake
	/// never stacks a second copy of the component.
	/// </summary>
	void Awake()
	{
		Instance = this;
        if (this.GetComponent<SimulateSetPiece>() == null)
        {
            this.gameObject.AddComponent<SimulateSetPiece>();
        }
	}


	// Use this for initialization
	void Start ()
	{
	}

    /// <summary>
    /// Routes the pending invite in curDateInfo once the SDK reports a join request. Outside the
    /// room scene, only Friend, Live, Viewing and ShowApollo are handled, and only when the invite
    /// version equals CGIMaker.CurVersion. Friend joins after a delay, live and viewing go through
    /// XGPushMsgTo, and ShowApollo opens a chess-book replay. Inside the room scene the invite is
    /// dropped, with a message for friend invites only.
    /// </summary>
    public void ApolloCallBackIntoRoom()
    {
        Log.Info("___roomType___" + roomType + "____showtype____" + curDateInfo.showtype+ " curDateInfo.version "+ curDateInfo.version + " curDateInfo.showtype " + curDateInfo.showtype + " curDateInfo.BoardSize " + curDateInfo.BoardSize + " curDateInfo.showid "+ curDateInfo.showid);

        if (roomType == ApolloIntoRoomType.ApolloIntoRoom)
        {
            if (SceneManager.Instance.CurrentSceneName != "ScenePrefab/RoomScene")
            {
                // Other show types return at once and curDateInfo is left as it is.
                if (curDateInfo.showtype != (int)ApolloJiontType.Friend && curDateInfo.showtype != (int)ApolloJiontType.Live && curDateInfo.showtype != (int)ApolloJiontType.Viewing && curDateInfo.showtype != (int)ApolloJiontType.ShowApollo)
                {
                    return;
                }
                //版本过低
                if (curDateInfo.version > CGIMaker.CurVersion)
                {
                    MessageBox.ShowBox(this.gameObject, "提示", "您的版本过低！接收邀请失败", null,
                       BaseBox.EnumBoxType.OK, 0, BaseBox.OnLabelChooseState.TextLabel);
                    return;
                }
                if (curDateInfo.version < CGIMaker.CurVersion)
                {
                    MessageBox.ShowBox(this.gameObject, "提示", "对方版本过低！接收邀请失败", null,
                     BaseBox.EnumBoxType.OK, 0, BaseBox.OnLabelChooseState.TextLabel);
                    return;
                }
                if (curDateInfo.showtype == (int)ApolloJiontType.Friend)
                {
                    // The tip box is shown for 1.5 seconds while DelayIntoRoom waits 2 seconds, so
                    // the room request goes out after the tip has shown.
                    MessageBox.ShowBoxCopy(gameObject, "正在进入好友房间...", BaseBox.EnumBoxType.Tip, 10, false, 1.5f, null);
                    StartCoroutine(DelayIntoRoom());
                }
                else if (curDateInfo.showtype == (int)ApolloJiontType.Live || curDateInfo.showtype == (int)ApolloJiontType.Viewing)
                {
                    // XGPushMsgTo also resets curDateInfo, XgPushMsg and roomType, so this branch
                    // needs no cleanup of its own.
                    XGPushMsgTo(curDateInfo);
                }
                else if (curDateInfo.showtype == (int)ApolloJiontType.ShowApollo)
                {
                    StartCoroutine(ChessBookInto());
                }
            }
            else
            {
                // The player is already in a room, so a friend invite is refused with a message
                // telling them to leave the room first; every show type is then discarded by
                // replacing curDateInfo.
                if (curDateInfo.showtype == (int)ApolloJiontType.Friend)
                {
                    MessageBox.ShowBox(this.gameObject, "提示", "您当前正在对局中，退出房间后才能与好友对战", null,
                    BaseBox.EnumBoxType.OK, 0, BaseBox.OnLabelChooseState.TextLabel, 1);
                }
                curDateInfo = new RenviNor.MsgCGIInvite();
            } 
        }
    }

    /// <summary>
    /// Waits 2 seconds, then turns the friend invite into a single-room entry request. The request
    /// is sent only if the invite carries a dateid and no game has begun.
    /// FriendRoomListView.curDateInfo is replaced by a fresh DateInfo either way, and curDateInfo
    /// is always cleared at the end.
    /// </summary>
    IEnumerator DelayIntoRoom()
    {
        yield return new WaitForSeconds(2);

        SingletonBase<AppData>.instance.SetRoomType(0);
        GameView.CurrentGameType = GameView.GameRoomType.Friend;
        FriendRoomListView.curDateInfo = new DateInfo();
        if (curDateInfo.dateid!=null&&!GameView.GameIsBegin)
        {
            // showid is narrowed to short without a check, so values above 32767 wrap to negative
            // numbers.
            FriendRoomListView.curDateInfo.nDateIDLen = (short)curDateInfo.showid;
            FriendRoomListView.curDateInfo.szDateID = curDateInfo.dateid;
            FriendRoomListView.curDateInfo.szDateStr = curDateInfo.typedesc;
            // Flags that the coming room entry comes from an invite; the decline paths elsewhere
            // set it back to false.
            SingletonBase<AppData>.instance.InviteInRoom = true;
            dispatcher.Dispatch(GlobalViewEvent.FetchIntoSingleRoomReq, FriendRoomListView.curDateInfo);
            // roomType stays ApolloIntoRoom after the request has been dispatched.
            roomType = ApolloIntoRoomType.ApolloIntoRoom;
        }        
        curDateInfo = new RenviNor.MsgCGIInvite(); ; 
    }


	public void SetPlayerStatus(PLAYER_STATUS playStatus)
	{
		g_playerStatus = playStatus;
	}
	
	public PLAYER_STATUS GetPlayerStatus()
	{
		// Every read is logged, so frequent callers add a log line each time.
		Log.Info("GlobalView PlayerStatus"+g_playerStatus);
		return g_playerStatus;
	}
  

    /// <summary>
    /// Opens a chess-book replay from a ShowApollo invite. It shows a wait ring, waits one second,
    /// and then parses only if dateid, nickname and typedesc joined together are all digits. The
    /// regex also matches an empty string, in which case int.Parse on an empty dateid throws. If
    /// the digit check fails nothing is dispatched, but the cleanup at the end still runs.
    /// </summary>
    IEnumerator ChessBookInto()
    {
        MessageBox.ShowRing(gameObject,"TimerMum", 10, BaseBox.EnumBoxType.Ring, null);
        yield return new WaitForSeconds(1);
		string str = Encoding.UTF8.GetString(curDateInfo.dateid)+curDateInfo.nickname+ curDateInfo.typedesc;
		if (System.Text.RegularExpressions.Regex.IsMatch(str, @"^[0-9]*$"))
		{
            ulong[] chessId = { curDateInfo.showid };
            // dateid is taken as UTF-8 digits holding the chess game type, for example the bytes
            // of "3" give type 3.
            SingletonBase<AppData>.instance.SetChessGameType(int.Parse(Encoding.UTF8.GetString(curDateInfo.dateid)));
            Record_chessboard.m_BoardSize = curDateInfo.BoardSize;
            // The shorter of the two strings carries a 2-character suffix (type, colour), the
            // longer a 4-character one (type, colour, two-digit client type). Example: nickname
            // "1234512" and typedesc "678901203" give uin 12345, type 1, colour 2 for the first
            // player, and uin 67890, type 1, colour 2, client type 3 for the second. Equal lengths
            // go to the else branch.
            if (curDateInfo.nickname.Length < curDateInfo.typedesc.Length)
            {
                ChessBookuin = uint.Parse(curDateInfo.nickname.Substring(0, curDateInfo.nickname.Length - 2));
                chessBooktype = int.Parse(curDateInfo.nickname.Substring(curDateInfo.nickname.Length - 2, 1));
                playerColor = int.Parse(curDateInfo.nickname.Substring(curDateInfo.nickname.Length - 1, 1));

                ChessBookuin2 = uint.Parse(curDateInfo.typedesc.Substring(0, curDateInfo.typedesc.Length - 4));
                chessBooktype2 = int.Parse(curDateInfo.typedesc.Substring(curDateInfo.typedesc.Length - 4, 1));
                playerColor2= int.Parse(curDateInfo.typedesc.Substring(curDateInfo.typedesc.Length - 3, 1));
                playerclienttype2 = int.Parse(curDateInfo.typedesc.Substring(curDateInfo.typedesc.Length - 2, 2));
            }
            else
            {
                // Here nickname carries the 4-character suffix and typedesc the 2-character one;
                // if either string is shorter than its suffix, Substring throws.
                ChessBookuin = uint.Parse(curDateInfo.nickname.Substring(0, curDateInfo.nickname.Length - 4));
                chessBooktype = int.Parse(curDateInfo.nickname.Substring(curDateInfo.nickname.Length - 4, 1));
                playerColor = int.Parse(curDateInfo.nickname.Substring(curDateInfo.nickname.Length - 3, 1));
                playerclienttype = int.Parse(curDateInfo.nickname.Substring(curDateInfo.nickname.Length - 2, 2));

                ChessBookuin2 = uint.Parse(curDateInfo.typedesc.Substring(0, curDateInfo.typedesc.Length - 2));
                chessBooktype2 = int.Parse(curDateInfo.typedesc.Substring(curDateInfo.typedesc.Length - 2, 1));
                playerColor2 = int.Parse(curDateInfo.typedesc.Substring(curDateInfo.typedesc.Length - 1, 1));
            }
            // Builds a two-player record in parse order (nickname player first) and stores it in
            // AppData, where the replay flow picks it up after the fetch event.
            Chessbook info = new Chessbook();
            info.m_chessboolPlayerInfo = new System.Collections.Generic.List<chessboolPlayerInfo>();
            chessboolPlayerInfo infoPlayer = new chessboolPlayerInfo();
            infoPlayer.dwUin = ChessBookuin;
            infoPlayer.iAccount = chessBooktype;
            infoPlayer.iPlayerColor = playerColor;
            info.m_chessboolPlayerInfo.Add(infoPlayer);
            chessboolPlayerInfo infoPlayer2 = new chessboolPlayerInfo();
            infoPlayer2.dwUin = ChessBookuin2;
            infoPlayer2.iAccount = chessBooktype2;
            infoPlayer2.iPlayerColor = playerColor2;
            info.m_chessboolPlayerInfo.Add(infoPlayer2);
            info.iPlayerNum = 2;
            SingletonBase<AppData>.instance.SetChessbookInfo(info);
            // Only the invite's showid is sent as the replay id to fetch.
            dispatcher.Dispatch(GlobalViewEvent.FetchPlayerChessReqViewEvent, chessId[0]);
        }
        //清理邀请信息,避免回放数据被覆盖
        curDateInfo = new RenviNor.MsgCGIInvite();
        // Resetting to Normal stops a later SDK callback from replaying this invite.
        roomType = ApolloIntoRoomType.Normal;
    }

    public void JavaMsg(string str)
    {
        Log.Info("JavaMsg: " + str);
    }

    public void UnityLog(string str)
    {
        RalmevelLog.JavaLog(str);
    }

    /// <summary>
    /// Keeps only the segment after the first '|'; for "content|custom" it stores "custom". Input
    /// without a '|' throws IndexOutOfRangeException because index 1 does not exist.
    /// </summary>
    public void XgPushMsgInApp(string ContentAndCustomeContentStr)
    {
        string[] subArr1 = ContentAndCustomeContentStr.Split('|');
        xgPushMsgstr = subArr1[1];
        RalmevelLog.JavaLog("XgPushMsgInApp:"+ ContentAndCustomeContentStr);
    }
    /// <summary>
    /// Replays the last stored push text; it is called again with the same value if no new push
    /// arrived since.
    /// </summary>
    public void ClickXgPushInApp()
    {
        XGPushMsg(xgPushMsgstr);
    }

    /// <summary>
    /// Parses the push into a fresh invite before any check, then drops it while a game is running,
    /// the room is locked (state 1) or a negotiation is open. Because &amp;&amp; binds tighter than
    /// ||, the last test is (GameView.Instance != null &amp;&amp; IsNegotiate). On the login scene
    /// the invite is parked in XgPushMsg; elsewhere it goes straight to XGPushMsgTo.
    /// </summary>
    void XGPushMsg(string str)
    {
        Log.Info("XGPushMsg: " + str);
        RenviNor.MsgCGIInvite cgimsg =  new RenviNor.MsgCGIInvite();
        CGIMaker.PaserXGPushMsg(str, ref cgimsg);
        if (GameView.GameIsBegin || (SingletonBase<AppData>.instance.GetRoomLockedState() == 1) || GameView.Instance != null && GameView.Instance.IsNegotiate)
        {
            return;
        }
        if (SceneManager.Instance.CurrentSceneName == "ScenePrefab/LoginScene")
        {
            XgPushMsg = new RenviNor.MsgCGIInvite();
            XgPushMsg = cgimsg;
            return;
        }
        XGPushMsgTo(cgimsg);   
    }

    /// <summary>
    /// Only Live and Viewing invites act here, and only when the player is not already in that
    /// exact room; a BoardSize of 0 falls back to 19. Whatever the show type, it finishes by
    /// resetting XgPushMsg, curDateInfo and roomType, so it also serves as the cleanup for the
    /// other invite paths.
    /// </summary>
    public void XGPushMsgTo(RenviNor.MsgCGIInvite msg)
    {
        Log.Info("XGPushMsgTo ");
        if (msg.showtype == (int)ApolloJiontType.Live || msg.showtype == (int)ApolloJiontType.Viewing)
        {
            if (!LiveView.IsInLiveRoom(msg.showtype, (int)msg.showid))
            {
                MessageBox.ShowRing(this.gameObject, "TimerMum", 10, BaseBox.EnumBoxType.Ring, null);
                LiveInfo.BoardSize = msg.BoardSize == 0 ? 19 : msg.BoardSize;
                LiveInfo.RoomName = msg.typedesc;
                LiveInfo.RoomID = msg.showid.ToString();
                LiveInfo.IShowID = (int)msg.showid;
                LiveInfo.IShowType = msg.showtype;
                // The show type is stored as the board-watching type before the fetch, so the live
                // view can read it when the response arrives.
                SingletonBase<AppData>.instance.SetBWType(msg.showtype);
                dispatcher.Dispatch(GlobalViewEvent.FetchLiveChessReq, new LiveData() { iGameID = GameDefine.GameId, iShowID = (int)msg.showid, iShowType = msg.showtype });
                Log.Info("XGPushMsgTo FetchLiveChessReq");
            }
        }

        XgPushMsg = new RenviNor.MsgCGIInvite();
        curDateInfo = new RenviNor.MsgCGIInvite();
        roomType = ApolloIntoRoomType.Normal;
    }

    /// <summary>
    /// Stores the version string before the download starts, then runs the fetch as a coroutine, so
    /// the result arrives asynchronously.
    /// </summary>
    public void StartDownConfig(string ver)
    {
        CurVersion = ver;
        StartCoroutine(DownConfig());
    }

    /// <summary>
    /// Downloads a remote JSON switch file and reads two keys from its top-level object.
    /// Anti-addiction is enabled only when its value is exactly "1"; any other value disables it. A
    /// failed download leaves every flag unchanged, while a missing key or a non-object root throws
    /// inside the coroutine and ends it before any flag is set.
    /// </summary>
    IEnumerator DownConfig()
    {
        WWW www = new WWW("https://cdn.example/terminal/client/switch.html");
        yield return www;
        if (string.IsNullOrEmpty(www.error))
        {
            string json = www.text;
            string wechatlogin = ((System.Collections.Generic.Dictionary<string, object>)(Json.Deserialize(json)))["wechatlogin"].ToString();
            string anti_addiction = ((System.Collections.Generic.Dictionary<string, object>)(Json.Deserialize(json)))["anti-addiction"].ToString();
            if (!string.IsNullOrEmpty(anti_addiction) && anti_addiction == "1")
            {
                AllantiAddictionCanShow = true;
            }
            else {
                AllantiAddictionCanShow = false;
            }
            // The raw "wechatlogin" value goes to XmlSetting as is; whatever it holds, XmlSetting
            // decides what it means.
            XmlSetting.GetInstance().SetWXVersion(wechatlogin, true);
        }
    }

    public void SetRecvUpdateInfo(bool value)
    {
        recvUpdateInfo = value;
    }

    public bool IsRecviedUpdateInfo()
    {
        return recvUpdateInfo;
    }

    /// <summary>
    /// Copies three fields one by one into the static m_UpdateInfo; fields not listed here keep
    /// their earlier values.
    /// </summary>
    public void SetUpdateInfo(RenviNor.T2UMsgGameUICMD updateInfo)
    {
        m_UpdateInfo.nGameUICmd = updateInfo.nGameUICmd;
        m_UpdateInfo.strInfo = updateInfo.strInfo;
        m_UpdateInfo.strParam = updateInfo.strParam;
    }

    public RenviNor.T2UMsgGameUICMD GetUpdateInfo()
    {
        return m_UpdateInfo;
    }
    /*--------------关系Rsp处理-----------------*/
    public  void OnOperateFriendRsp(strange.extensions.dispatcher.eventdispatcher.api.IEvent evt)
    {
        OperateFriendRsp RspData = (OperateFriendRsp)(evt.data);
        if (0 == RspData.iResultID)
        {
            switch (RspData.iOperateType)
            {
                case 1://1:添加、2:通过、3:删除、4拒绝          
                    GlobalBox.OnShowGameUI("申请已发送，等待对方确认", null, GlobalBox.EnumBoxType.Ring, "[3b5851]");
                    break;
                case 3://1:添加、2:通过、3:删除、4拒绝
                    GlobalBox.OnShowGameUI("好友已删除", null, GlobalBox.EnumBoxType.Ring, "[3b5851]");

                    // List refreshes happen only on the scene that shows that list; on other
                    // scenes only the toast appears.
                    if(SceneManager.Instance.CurrentSceneName== "ScenePrefab/FriendScene"){
                        FriendView.Instance.ReqMyFriendList(0);
                    }
                    else if(SceneManager.Instance.CurrentSceneName== "ScenePrefab/MainScene"){
                        HallView.Instance.RefreshDelMyFriendRankList();
                    }
                    break;
                // A refusal shows no toast; it only reloads the pending invite list if that list
                // is on screen.
                case 4://1:添加、2:通过、3:删除、4拒绝
                    if (SceneManager.Instance.CurrentSceneName == "ScenePrefab/FriendScene")
                    {
                        FriendView.Instance.ReqFriendInviteList();
                    }
                    break;
                case 2://1:添加、2:通过、3:删除、4拒绝
                    GlobalBox.OnShowGameUI("好友添加成功", null, GlobalBox.EnumBoxType.Ring, "[3b5851]");
                    if (SceneManager.Instance.CurrentSceneName== "ScenePrefab/FriendScene")
                    {
                        FriendView.Instance.ReqFriendInviteList();
                    }
                    break;
            }
        }
        else if (42 == RspData.iResultID)
        {
            GlobalBox.OnShowGameUI("请勿频繁发送申请", null, GlobalBox.EnumBoxType.Ring, "[3b5851]");
        }
        else if (46 == RspData.iResultID)
        {
            MessageBox.ShowBox(this.gameObject, "提示", "申请加好友失败, 对方只想专心游戏，暂时不要打扰哈！", null,
                       BaseBox.EnumBoxType.Tip, 0, BaseBox.OnLabelChooseState.TextLabel, 0);
        }
        else if (21 == RspData.iResultID)
        {
            GlobalBox.OnShowGameUI("好友数量已经达到上限啦！",null, GlobalBox.EnumBoxType.Ring, "[3b5851]");
        }
        else if (30 == RspData.iResultID)
        {
            GlobalBox.OnShowGameUI("对方好友数量已经达到上限啦！", null, GlobalBox.EnumBoxType.Ring, "[3b5851]");
        }
        else if (47 == RspData.iResultID)
        {
            GlobalBox.OnShowGameUI("今天的申请达到上限啦，明天再来吧~", null, GlobalBox.EnumBoxType.Ring, "[3b5851]");
        }
    }

    /// <summary>
    /// Nonzero results are dropped before logging. Type 1 (an incoming friend request) sets the
    /// hall red dot and, in a game, opens the quick-invite panel only if the sender is the player
    /// seated at VS_MIDDLE. Types 2 and 3 show an accepted or refused toast only while a game has
    /// begun.
    /// </summary>
    public void OnNotifyFriendMsgRsp(strange.extensions.dispatcher.eventdispatcher.api.IEvent evt)
    {
        NotifyFriendMsgRsp RspData = (NotifyFriendMsgRsp)(evt.data);
        if (RspData.iResultID != 0)
        {
            return;
        }
        Log.Info("OnNotifyFriendMsgRsp" + RspData.iResultID + "--" + RspData.iNotifyType);
        if (1 == RspData.iNotifyType)
        {
            //1. 增加好友申请数量设置
            if (null != HallView.Instance)
            {
                HallView.Instance.SetFreindRed();
            }

            //2快速组队
            if (null != GameView.Instance)
            {
                if (RspData.dwUin == PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx((int)ViewSeat.VS_MIDDLE).playerUin)
                {
                    QuickInviteShow(RspData.dwUin, RspData.dwAccountType);
                }

            }
        }
        else if (2 == RspData.iNotifyType)
        {
            if (null != GameView.Instance)
            {
                if (GameView.GameIsBegin)
                {
                    MessageBox.ShowBoxCopy(gameObject, "对方同意了您的申请", BaseBox.EnumBoxType.Tip, 0, false, 1.5f, null);
                }
            }
        }
        else if (3 == RspData.iNotifyType)
        {
            if (null != GameView.Instance)
            {
                if (GameView.GameIsBegin)
                {
                    MessageBox.ShowBoxCopy(gameObject, "对方拒绝了您的申请", BaseBox.EnumBoxType.Tip, 0, false, 1.5f, null);
                }
            }
        }
    }
    //在线好友列表扩展
    public void ReqOnlineListExt(int index = 0)
    {
        OnlineListEx RspData = new OnlineListEx(index, 10, 0);
        dispatcher.Dispatch(GlobalViewEvent.OnlineFriendsReq, RspData);
        //绘制UI
        OnlineFriendsView p = NotificationManager.Instance.Add("OnlineFriendsBox") as OnlineFriendsView;
    }


    /// <summary>
    /// Decodes the first nMsgLen bytes of szMsg as UTF-8 and parses them into an invite. Show type
    /// 10 is a game invite, Live and Viewing are watch invites, and 11 is a refusal of an invite
    /// this player sent. Every step runs inside one try block, so a bad length, a failed cast or a
    /// missing view is logged and the message is dropped.
    /// </summary>
    public void OnNotifyTransToClientMsg(strange.extensions.dispatcher.eventdispatcher.api.IEvent evt)
    {
        try
        {
            RenviNor.T2UMsgNotifyTransToClientMsg msg = (RenviNor.T2UMsgNotifyTransToClientMsg)(evt.data);

            RenviNor.MsgCGIInvite cgimsg = new RenviNor.MsgCGIInvite();

            CGIMaker.PaserInviteCgi(System.Text.Encoding.UTF8.GetString(msg.szMsg, 0, (int)msg.nMsgLen), ref cgimsg);

            Log.Info("OnNotifyTransToClientMsg view  msg " + System.Text.Encoding.UTF8.GetString(msg.szMsg, 0, (int)msg.nMsgLen));
            Log.Info("OnNotifyTransToClientMsg view  msg0 " + msg.szMsg[0]);
            Log.Info("OnNotifyTransToClientMsg view  msglen " + msg.nMsgLen);

            Log.Info("OnNotifyTransToClientMsg view  szTransparent" + System.Text.Encoding.UTF8.GetString(msg.szTransparent, 0, (int)msg.nTransparentLen));
            Log.Info("OnNotifyTransToClientMsg view  nTransparentLen " + msg.nTransparentLen);
            Log.Info("OnNotifyTransToClientMsg view  uin " + msg.dwSrcUin);
            Log.Info("OnNotifyTransToClientMsg view  clientType " + msg.iClientType);
            Log.Info("OnNotifyTransToClientMsg view  severtag " + msg.iServiceTag);
            Log.Info("OnNotifyTransToClientMsg view  gameid " + msg.iGameID);
            Log.Info("OnNotifyTransToClientMsg view  showid " + cgimsg.showid);
            Log.Info("OnNotifyTransToClientMsg view  showtype " + cgimsg.showtype);

            if (cgimsg.showtype == 10) //对局邀请
            {
                 // In the room scene every invite is queued. With more than one queued and the
                 // player idle, the list view opens; with exactly one and idle, a confirm box
                 // opens; otherwise (a game running or negotiating) only a five-second banner
                 // shows, and the invite stays queued.
                 if (SceneManager.Instance.CurrentSceneName == "ScenePrefab/RoomScene")
                {
                    CgiMsgInviteList item = new CgiMsgInviteList();
                    item.uin = msg.dwSrcUin;
                    item.MsgCgi = cgimsg;
                    InviteList.Add(item);
                    if (InviteList.Count > 1 && !GameView.GameIsBegin && !GameView.Instance.IsNegotiate)
                    {
                        GlobalBox.DestroyLogOut();
                        FriendInviteListView.ShowBox();
                    }
                    else if(InviteList.Count == 1 && !GameView.GameIsBegin && !GameView.Instance.IsNegotiate)
                    {
                        // Accept builds the single-room request from the invite and clears the
                        // whole queue. Decline sends a show-type-11 message back to the sender,
                        // which that client handles in the refusal branch below, then resets
                        // InviteInRoom and clears the queue.
                        GlobalBox.OnShowGameUI(StringHelper.GetNickName(cgimsg.nickname, 10) + "向你发出对局邀请", (button) =>
                        {
                            if (button == GlobalBox.EnumButtonClick.OK)
                            {
                                {
                                    GameView.CurrentGameType = GameView.GameRoomType.Friend;
                                    SingletonBase<AppData>.instance.SetRoomType(0);
                                    FriendRoomListView.curDateInfo.nDateIDLen = (short)cgimsg.showid;
                                    FriendRoomListView.curDateInfo.szDateID = new byte[30];
                                    FriendRoomListView.curDateInfo.szDateID = cgimsg.dateid;
                                    FriendRoomListView.curDateInfo.szDateStr = cgimsg.typedesc;
                                    SingletonBase<AppData>.instance.InviteInRoom = true;
                                    dispatcher.Dispatch(GlobalViewEvent.FetchIntoSingleRoomReq, FriendRoomListView.curDateInfo);
                                    ClearCgiInvite();
                                }
                            }
                            else
                            {
                                U2TMsgTransToClient refusemsg = new U2TMsgTransToClient();
                                refusemsg.iClientType = -1;
                                refusemsg.iServiceTag = 0;
                                refusemsg.szTransparent = "0";
                                refusemsg.RecvUin = msg.dwSrcUin;
                                // The refusal carries this player's nickname, read from the
                                // VS_BUTTON seat, so the sender's toast can name who declined.
                                refusemsg.szMsg = CGIMaker.GetInviteCgiMake(0, 0, 11, PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx((int)ViewSeat.VS_BUTTON).nickName, "拒绝");
                                dispatcher.Dispatch(GlobalViewEvent.MsgTransToClientReq, refusemsg);

                                SingletonBase<AppData>.instance.InviteInRoom = false;
                                ClearCgiInvite();
                            }
                            return true;
                        }, GlobalBox.EnumBoxType.OKCancel, "[3b5851]");
                    }else{
                        InviteInGamePrompt(StringHelper.GetNickName(cgimsg.nickname, 10) + "向你发出对局邀请");
                    }
                }
                else
                {
                    // Outside the room scene nothing blocks the prompt, so the choice depends only
                    // on the queue length.
                    CgiMsgInviteList item = new CgiMsgInviteList();
                    item.uin = msg.dwSrcUin;
                    item.MsgCgi = cgimsg;
                    InviteList.Add(item);
                    if (InviteList.Count > 1)
                    {
                        GlobalBox.DestroyLogOut();
                        FriendInviteListView.ShowBox();
                    }
                    else
                    {
                        GlobalBox.OnShowGameUI(StringHelper.GetNickName(cgimsg.nickname, 10) + "向你发出对局邀请", (button) =>
                        {
                            if (button == GlobalBox.EnumButtonClick.OK)
                            {
                                {
                                    GameView.CurrentGameType = GameView.GameRoomType.Friend;
                                    SingletonBase<AppData>.instance.SetRoomType(0);
                                    FriendRoomListView.curDateInfo.nDateIDLen = (short)cgimsg.showid;
                                    FriendRoomListView.curDateInfo.szDateID = new byte[30];
                                    FriendRoomListView.curDateInfo.szDateID = cgimsg.dateid;
                                    FriendRoomListView.curDateInfo.szDateStr = cgimsg.typedesc;
                                    SingletonBase<AppData>.instance.InviteInRoom = true;
                                    dispatcher.Dispatch(GlobalViewEvent.FetchIntoSingleRoomReq, FriendRoomListView.curDateInfo);
                                    ClearCgiInvite();
                                }
                            }
                            else
                            {
                                U2TMsgTransToClient refusemsg = new U2TMsgTransToClient();
                                refusemsg.iClientType = -1;
                                refusemsg.iServiceTag = 0;
                                refusemsg.szTransparent = "0";
                                refusemsg.RecvUin = msg.dwSrcUin;
                                refusemsg.szMsg = CGIMaker.GetInviteCgiMake(0,0,11, PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx((int)ViewSeat.VS_BUTTON).nickName, "拒绝");
                                dispatcher.Dispatch(GlobalViewEvent.MsgTransToClientReq, refusemsg);

                                SingletonBase<AppData>.instance.InviteInRoom = false;
                                ClearCgiInvite();
                            }
                            return true;
                        }, GlobalBox.EnumBoxType.OKCancel, "[3b5851]");


                    }
                }
            }
            else if (cgimsg.showtype == (int)ApolloJiontType.Live || cgimsg.showtype == (int)ApolloJiontType.Viewing) //直播、对局
            {
                // Show type 1 picks the "invites you to watch a live stream" text; any other value
                // here (Viewing) picks "invites you to watch a game".
                string showTypeStr = cgimsg.showtype == 1? "邀请你观看直播":"邀请你观看对局";
                // In the room scene a watch invite never opens a confirm box: the list opens only
                // with several queued while idle, and otherwise just the banner shows.
                if (SceneManager.Instance.CurrentSceneName == "ScenePrefab/RoomScene")
                {
                    CgiMsgInviteList item = new CgiMsgInviteList();
                    item.uin = msg.dwSrcUin;
                    item.MsgCgi = cgimsg;
                    InviteList.Add(item);
                    if (InviteList.Count > 1 && !GameView.GameIsBegin && !GameView.Instance.IsNegotiate)
                    {
                        FriendInviteListView.ShowBox();
                    }
                    else
                    {
                        InviteInGamePrompt(StringHelper.GetNickName(cgimsg.nickname, 10) + showTypeStr);
                    }
                }
                else if (SceneManager.Instance.CurrentSceneName == "ScenePrefab/LiveScene" && LiveInfo.IShowType == cgimsg.showtype && LiveInfo.IShowID == (int)cgimsg.showid)//已在该直播间则忽略
                { 
                    return;
                }
                else
                {
                    CgiMsgInviteList item = new CgiMsgInviteList();
                    item.uin = msg.dwSrcUin;
                    item.MsgCgi = cgimsg;
                    InviteList.Add(item);
                    if (InviteList.Count > 1)
                    {
                        GlobalBox.DestroyLogOut();
                        FriendInviteListView.ShowBox();
                    }
                    else
                    {
                        // Accept copies the invite into LiveInfo and fetches the room only for
                        // show types 1 and 2, each with its own BW type. It then clears the queue
                        // and shows a five-second wait ring until the live data arrives. Cancel
                        // only clears the queue.
                        GlobalBox.OnShowGameUI(StringHelper.GetNickName(cgimsg.nickname, 10) + "[3a5953]"+ showTypeStr, (button) =>
                        {
                            if (button == GlobalBox.EnumButtonClick.OK)
                            {
                                {
                                    LiveInfo.BoardSize = cgimsg.BoardSize;
                                    LiveInfo.RoomName = cgimsg.typedesc;
                                    LiveInfo.RoomID = cgimsg.showid.ToString();
                                    LiveInfo.IShowID = (int)cgimsg.showid;
                                    LiveInfo.IShowType = cgimsg.showtype;
                                    if (cgimsg.showtype == 1)
                                    {
                                        SingletonBase<AppData>.instance.SetBWType(1);
                                        dispatcher.Dispatch(GlobalViewEvent.FetchLiveChessReq, new LiveData() { iGameID = GameDefine.GameId, iShowID = (int)cgimsg.showid, iShowType = 1 });
                                    }
                                    else if (cgimsg.showtype == 2)
                                    {
                                        SingletonBase<AppData>.instance.SetBWType(2);
                                        dispatcher.Dispatch(GlobalViewEvent.FetchLiveChessReq, new LiveData() { iGameID = GameDefine.GameId, iShowID = (int)cgimsg.showid, iShowType = 2 });
                                    }
                                    ClearCgiInvite();
                                    MessageBox.ShowRing(this.gameObject, "TimerMum", 5, BaseBox.EnumBoxType.Ring, null);
                                }
                            }
                            else
                            {
                                ClearCgiInvite();
                            }
                            return true;
                        }, GlobalBox.EnumBoxType.OKCancel, "[9e644e]");
                    }
                }
            }
            else if (cgimsg.showtype == 11)  //拒绝
            {
                MessageBox.ShowBoxCopy(gameObject, StringHelper.GetNickName(cgimsg.nickname, 10) + "拒绝了你的对战邀请!", BaseBox.EnumBoxType.Tip, 0, false, 1.5f, null);
            }

        }
        catch (System.Exception ex2)
        {
            Log.Info(" OnNotifyTransToClientMsg ex: " + ex2);
        }       
    }

    //快速邀请提示面板
    public void QuickInviteShow(uint uin, uint accoutType)
    {
        timeCount = 5;
        GameObject QuickInviteObj = Resources.Load("Prefabs/QuickInvite") as GameObject;
        if (GameObject.Find("QuickInvite(Clone)") != null)
        {
            // DestroyImmediate removes the old clone at once, so the Find calls below cannot pick
            // up the panel being replaced.
            DestroyImmediate(GameObject.Find("QuickInvite(Clone)"));
        }
        QuickInviteObj = GameObject.Instantiate(QuickInviteObj) as GameObject;
        QuickInviteObj.transform.parent = GameObject.FindObjectOfType<UIRoot>().transform;
        QuickInviteObj.transform.localPosition = Vector3.zero;
        QuickInviteObj.transform.localScale = Vector3.one;
        UIButton Accept = QuickInviteObj.transform.Find("Quick/Accept").GetComponent<UIButton>();
        UIButton Refuse = QuickInviteObj.transform.Find("Quick/Refuse").GetComponent<UIButton>();
        QuickInviteTime = QuickInviteObj.transform.Find("Quick/TimeBG/Time").GetComponent<UILabel>();
        QuickInviteObj.SetActive(true);
        TweenPosition tween = QuickInviteObj.AddComponent<TweenPosition>();
        // Slides from y 665 down to y 570 over 1.4 seconds. The tween removes itself when done, so
        // a later AddComponent creates a new tween instead of finding a finished one.
        tween.from = new Vector3(0f, 665f, 0f);//起始点位置 
        tween.to = new Vector3(0, 570f, 0f);//结束点位置 
        tween.duration = 1.4f;//时长 
        tween.ignoreTimeScale = false;
        tween.AddOnFinished(new EventDelegate.Callback(
            () =>
            {
                Destroy(QuickInviteObj.GetComponent<TweenPosition>());
            }
       ));
        tween.PlayForward();
        // The first tick runs after 1 second and later ticks every second; the lambdas keep uin
        // and accoutType, so each button answers the request that opened this panel.
        InvokeRepeating("QuickInviteTimeShow", 1, 1);
        EventDelegate.Add(Accept.onClick, new EventDelegate.Callback(
            () =>
            {
                Instance.dispatcher.Dispatch(GlobalViewEvent.OperateFriendReq, new OperateFriend(2, uin, accoutType,
                PlayerLoginDataMgr.GetInstance().GetLoginDataUin(), (uint)ApolloCommon.GetApolloLoginInfo().AccountType,
                (uint)2));
                QuickInviteReset();
            }
       ));

        EventDelegate.Add(Refuse.onClick, new EventDelegate.Callback(
          () =>
          {
              Instance.dispatcher.Dispatch(GlobalViewEvent.OperateFriendReq, new OperateFriend(4, uin, accoutType,
                PlayerLoginDataMgr.GetInstance().GetLoginDataUin(), (uint)ApolloCommon.GetApolloLoginInfo().AccountType,
                (uint)(4)));
              QuickInviteReset();
          }
     ));

    }

    /// <summary>
    /// Shows the count, then decrements it. Starting from 5, the label reads 5, 4, 3, 2, 1, 0 at
    /// seconds 1 to 6; the tick that shows 0 pushes the count to -1 and closes the panel without
    /// sending a reply.
    /// </summary>
    private void QuickInviteTimeShow()
    {
        QuickInviteTime.text = timeCount + "s";
        timeCount--;
        if (timeCount < 0)
        {
            QuickInviteReset();
        }
    }

    /// <summary>
    /// Stops every pending countdown invoke by name, restores 5 and destroys the panel; it is also
    /// safe to call when no panel exists.
    /// </summary>
    private void QuickInviteReset()
    {
        CancelInvoke("QuickInviteTimeShow");
        timeCount = 5;
        if (GameObject.Find("QuickInvite(Clone)") != null)
        {
            DestroyImmediate(GameObject.Find("QuickInvite(Clone)"));
        }
    }
    //对局或者直播中新增邀请提示
    public void InviteInGamePrompt(string msg= "玩家向您发起对局邀请")
    {
        GameObject PromptBg = Resources.Load("Prefabs/PromptPanel") as GameObject;
        if (GameObject.Find("PromptPanel(Clone)") != null)
        {
            DestroyImmediate(GameObject.Find("PromptPanel(Clone)"));
        }
        PromptBg = GameObject.Instantiate(PromptBg) as GameObject;
        PromptBg.transform.parent = GameObject.FindObjectOfType<UIRoot>().transform;
        UILabel PromptLabel = PromptBg.transform.Find("Prompt/Label").GetComponent<UILabel>();
        PromptBg.SetActive(true);
        PromptLabel.text = msg;
        TweenPosition tween = PromptBg.AddComponent<TweenPosition>();
        tween.transform.localScale = new Vector3(1f, 1f, 1f);
        tween.from = new Vector3(0f, 0f, 0f);//起始点位置 
        tween.to = new Vector3(0, -85f, 0f);//结束点位置 
        tween.duration = 1.4f;//时长 
        tween.ignoreTimeScale = false;
        tween.AddOnFinished(new EventDelegate.Callback(
            () =>
            {
                Destroy(PromptBg.GetComponent<TweenPosition>());
            }
       ));
        tween.PlayForward();
        Invoke("HidePrompt", 5);
    }

    /// <summary>
    /// Finds the banner by its clone name, so it removes whichever PromptPanel clone exists at that
    /// moment.
    /// </summary>
    private void HidePrompt()
    {
        if (GameObject.Find("PromptPanel(Clone)") != null)
        {
            DestroyImmediate(GameObject.Find("PromptPanel(Clone)"));
        }
    }

    /// <summary>
    /// Keeps at most one entry per sender: every entry with the same uin is removed before the new
    /// one is appended. Stepping i back after RemoveAt re-checks the element that moved into that
    /// slot. Example: [A, B, A] plus A2 becomes [B, A2].
    /// </summary>
    void AddInviteList(CgiMsgInviteList cgimsg)
    {
        for (int i = 0; i < InviteList.Count; i++)
        {
            if (InviteList[i].uin == cgimsg.uin)
            {
                InviteList.RemoveAt(i);
                i--;
            }
        }
        InviteList.Add(cgimsg);
    }

    /// <summary>
    /// Same removal loop as AddInviteList, without the append; an uin that is not queued leaves the
    /// list unchanged.
    /// </summary>
    public void RemoveCgiInvite(uint uin)
    {
        for (int i = 0; i < InviteList.Count; i++)
        {
            if (InviteList[i].uin == uin)
            {
                InviteList.RemoveAt(i);
                i--;
            }
        }
    }

    public void ClearCgiInvite()
    {
        InviteList.Clear();
    }

    /// <summary>
    /// Shows the queued invitations: the list view when there are several, a rebuilt confirm box
    /// for the single entry when there is one, and nothing for an empty queue. A single entry whose
    /// show type is not Friend, Live or Viewing shows nothing and stays queued.
    /// </summary>
    public void MainShowCgiMsg()
    {
        Log.Info("InviteList Count " + InviteList.Count);
        if (InviteList.Count > 1)
        {
            FriendInviteListView.ShowBox();
        }
        else
        {
            if (InviteList.Count > 0)
            {
                RenviNor.MsgCGIInvite cgimsg = new RenviNor.MsgCGIInvite();
                // With exactly one entry, the last index is that entry; uin is read separately
                // because the decline message must go back to its sender.
                cgimsg = InviteList[InviteList.Count - 1].MsgCgi;
                uint uin = InviteList[InviteList.Count - 1].uin;
                if (cgimsg.showtype == (int)ApolloJiontType.Friend)
                {
                    {
                        {
                            GlobalBox.OnShowGameUI(StringHelper.GetNickName(cgimsg.nickname, 10) + "向你发出对局邀请", (button) =>
                            {
                                if (button == GlobalBox.EnumButtonClick.OK)
                                {
                                    {
                                        GameView.CurrentGameType = GameView.GameRoomType.Friend;
                                        SingletonBase<AppData>.instance.SetRoomType(0);
                                        FriendRoomListView.curDateInfo.nDateIDLen = (short)cgimsg.showid;
                                        FriendRoomListView.curDateInfo.szDateID = new byte[30];
                                        FriendRoomListView.curDateInfo.szDateID = cgimsg.dateid;
                                        FriendRoomListView.curDateInfo.szDateStr = cgimsg.typedesc;
                                        SingletonBase<AppData>.instance.InviteInRoom = true;
                                        dispatcher.Dispatch(GlobalViewEvent.FetchIntoSingleRoomReq, FriendRoomListView.curDateInfo);
                                        ClearCgiInvite();
                                    }
                                }
                                else
                                {
                                    U2TMsgTransToClient refusemsg = new U2TMsgTransToClient();
                                    refusemsg.iClientType = -1;
                                    refusemsg.iServiceTag = 0;
                                    refusemsg.szTransparent = "0";
                                    refusemsg.RecvUin = uin;
                                    refusemsg.szMsg = CGIMaker.GetInviteCgiMake(0, 0, 11, PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx((int)ViewSeat.VS_BUTTON).nickName, "拒绝");

                                    // Same decline steps as in OnNotifyTransToClientMsg; the
                                    // refusal is addressed to the uin captured from the queued
                                    // entry.
                                    SingletonBase<AppData>.instance.InviteInRoom = false;
                                    dispatcher.Dispatch(GlobalViewEvent.MsgTransToClientReq, refusemsg);
                                    ClearCgiInvite();
                                }
                                return true;
                            }, GlobalBox.EnumBoxType.OKCancel, "[3b5851]");
                        }
                    }
                }
                else if (cgimsg.showtype == (int)ApolloJiontType.Live || cgimsg.showtype == (int)ApolloJiontType.Viewing)
                {
                    string showTypeStr = cgimsg.showtype == 1 ? "邀请你观看直播" : "邀请你观看对局";
                    GlobalBox.OnShowGameUI(StringHelper.GetNickName(cgimsg.nickname, 10) + "[3a5953]"+showTypeStr, (button) =>
                    {
                        if (button == GlobalBox.EnumButtonClick.OK)
                        {
                            {
                                // The watch invite is handled the same way as on arrival: LiveInfo
                                // is filled, a fetch is sent only for show types 1 and 2, and the
                                // queue is cleared.
                                LiveInfo.BoardSize = cgimsg.BoardSize;
                                LiveInfo.RoomName = cgimsg.typedesc;
                                LiveInfo.RoomID = cgimsg.showid.ToString();
                                LiveInfo.IShowID = (int)cgimsg.showid;
                                LiveInfo.IShowType = cgimsg.showtype;
                                if (cgimsg.showtype == 1)
                                {
                                    SingletonBase<AppData>.instance.SetBWType(1);
                                    dispatcher.Dispatch(GlobalViewEvent.FetchLiveChessReq, new LiveData() { iGameID = GameDefine.GameId, iShowID = (int)cgimsg.showid, iShowType = 1 });
                                }
                                else if (cgimsg.showtype == 2)
                                {
                                    SingletonBase<AppData>.instance.SetBWType(2);
                                    dispatcher.Dispatch(GlobalViewEvent.FetchLiveChessReq, new LiveData() { iGameID = GameDefine.GameId, iShowID = (int)cgimsg.showid, iShowType = 2 });
                                }
                                ClearCgiInvite();
                                MessageBox.ShowRing(this.gameObject, "TimerMum", 5, BaseBox.EnumBoxType.Ring, null);
                            }
                        }
                        else
                        {
                            ClearCgiInvite();
                        }
                        return true;
                    }, GlobalBox.EnumBoxType.OKCancel, "[9e644e]");
                }
            }
        }
    }

    /// <summary>
    /// Builds the update prompt from m_UpdateInfo: strInfo is decoded whole, and strParam only up
    /// to the length StringHelper.GetByteArrayLenth returns. nGameUICmd is cast to the command enum
    /// that decides the prompt's behaviour.
    /// </summary>
    public void OnShowVersionUpdateBox()
    {
        Log.Info("OnShowVersionUpdateBox VersionUpdate" + SingletonBase<AppData>.instance.GetOneCeState());

        VersionPromptView VersionPrompt = VersionPromptView.OnShowVersionUpdate();
        VersionPrompt.VersionUpdatLabelShow(Encoding.UTF8.GetString(Instance.GetUpdateInfo().strInfo), Encoding.UTF8.GetString(Instance.GetUpdateInfo().strParam, 0, StringHelper.GetByteArrayLenth(Instance.GetUpdateInfo().strParam)), (RenviNor.eumCALLGAMEUICMD)Instance.GetUpdateInfo().nGameUICmd);
    }

    /// <summary>
    /// Builds the same prompt as OnShowVersionUpdateBox from the same stored update info; only the
    /// log text differs.
    /// </summary>
    public void OnVersionUpdateRsp()
    {
        Log.Info(" OnVersionUpdateRsp VersionUpdate" + SingletonBase<AppData>.instance.GetOneCeState());
             VersionPromptView VersionPrompt = VersionPromptView.OnShowVersionUpdate();
        VersionPrompt.VersionUpdatLabelShow(Encoding.UTF8.GetString(Instance.GetUpdateInfo().strInfo), Encoding.UTF8.GetString(Instance.GetUpdateInfo().strParam, 0, StringHelper.GetByteArrayLenth(Instance.GetUpdateInfo().strParam)), (RenviNor.eumCALLGAMEUICMD)Instance.GetUpdateInfo().nGameUICmd);
    }

	public void SetReconnectType(int type)
	{
		g_GameSvrReconnectType = type;
	}
	
	public int GetReconnectType()
	{		
		return g_GameSvrReconnectType;
	}

    /// <summary>
    /// Saves the locked scene id for the confirm callback and branches on the locked server id.
    /// Values 1 to 99 show the "you are in a game on PC, exit it first" message. Values above 100
    /// mark the room as locked and replace any OnlyOneBox with a resume prompt whose confirm sprite
    /// becomes "againcon". Values 0, 100 and below 0 do nothing.
    /// </summary>
    public void OnRoomLockedRspEvent(strange.extensions.dispatcher.eventdispatcher.api.IEvent evt)
    {
        RenviNor.T2UMsgRoomLockedInfo RspData = (RenviNor.T2UMsgRoomLockedInfo)(evt.data);
        roomID = (int)RspData.m_unLockedSceneId;
        Log.Info("GlobalView OnRoomLockedRspEvent lockStage: " + RspData.m_shLockedSvrId);
        if (RspData.m_shLockedSvrId > 0 && RspData.m_shLockedSvrId < 100)
        {
            MessageBox.ShowBox(this.gameObject, "提示", "您在PC端游戏中，请先将其退出后再来登录", null,
               BaseBox.EnumBoxType.OK, 0, BaseBox.OnLabelChooseState.TextLabel, 0);
        }
        else if (RspData.m_shLockedSvrId > 100)
        {
            SingletonBase<AppData>.instance.SetRoomLockedState(1);
            //游戏中未结束，重连Mainsvr
            OnlyOneBox.DestroyOnlyOneBox();
            OnlyOneBox.onBoxResultDele result = OnRoomLockedRspBox;
            OnlyOneBox.OnShowGameUI("您有一局游戏还未结束，是否要回到游戏中？", result, OnlyOneBox.EnumBoxType.OK, "[3b5851]",true);

            // The box may not exist after OnShowGameUI, so the sprite is swapped only when
            // Instance is set.
            if (null != OnlyOneBox.Instance)
            {
                OnlyOneBox.Instance.transform.Find("Bg/Confirm_Btn/Confirm_Btn").GetComponent<UISprite>().spriteName = "againcon";
                OnlyOneBox.Instance.transform.Find("Bg/Confirm_Btn/Confirm_Btn").GetComponent<UISprite>().MakePixelPerfect();
            }
        }
    }

    /// <summary>
    /// Runs only on OK: roomID 13369 restores a Friend room, 15369 a MiddleCommon room, and any
    /// other id a HighCommon room, the last two with AI turned off. It then marks the room locked
    /// and asks to log in to the main server again. Every button returns true.
    /// </summary>
    bool OnRoomLockedRspBox(OnlyOneBox.EnumButtonClick result)
    {
        if (OnlyOneBox.EnumButtonClick.OK == result)
        {
            if (roomID == 13369)
            {
                SingletonBase<AppData>.instance.SetRoomType((int)ApolloRoomType.Friend);
                GameView.CurrentGameType = GameView.GameRoomType.Friend;
            }
            else if (roomID == 15369)
            {
                GameView.CurrentGameType = GameView.GameRoomType.Common;
                SingletonBase<AppData>.instance.SetRoomType((int)ApolloRoomType.MiddleCommon);
                SingletonBase<AppData>.instance.SetAIState(false);
            }
            else
            {
                GameView.CurrentGameType = GameView.GameRoomType.Common;
                SingletonBase<AppData>.instance.SetRoomType((int)ApolloRoomType.HighCommon);
                SingletonBase<AppData>.instance.SetAIState(false);
            }
            
            SingletonBase<AppData>.instance.SetRoomLockedState((int)RoomState.Locked);
            dispatcher.Dispatch(GlobalViewEvent.UnLockToReLoginMainsvrReq, roomSize);
        }

        return true;
    }

    public bool GetBoardDateFlag()
    {
        return BoradDateRecvFinished;
    }

    public void SetBoardDateFlag(bool value)
    {
        BoradDateRecvFinished = value;
    }


    public bool GetConfigFileDownloadFlag()
    {
        return configFileDownloadFlag;
    }

    public void SetConfigFileDownloadFlag(bool value)
    {
        configFileDownloadFlag = value;
    }

    /// <summary>
    /// Only logs the result id; no state changes here.
    /// </summary>
    public void OnJoinRoomViewEvent(strange.extensions.dispatcher.eventdispatcher.api.IEvent evt)
    {
        RenviNor.T2UMsgBroadcastDataPara RspData = (RenviNor.T2UMsgBroadcastDataPara)(evt.data);
        Log.Info("OnJoinRoomViewEvent result: " + RspData.iResultID);
    }
    /**********************W拉页面刷新*******************/
    //消耗品拉页面
    public void WXGameCenterPrivilegePage()
    {
        var uiRoot = GameObject.FindObjectOfType<UIRoot>();
        //实例化此Prefab并且管理他的显示和销毁
        GameObject bgBoxPrefab = Resources.Load("Prefabs/PrivilegePanel") as GameObject;
        GameObject PrivilegePanel = NGUITools.AddChild(uiRoot.transform.gameObject, bgBoxPrefab);
        PrivilegePanel.transform.localPosition = Vector3.zero;
        // The close button is found by path from the UIRoot, not from the new panel, so with
        // several panels open Find returns the first match.
        UIButton CloseBtn = uiRoot.transform.Find("PrivilegePanel(Clone)/Bg/CloseBtn").GetComponent<UIButton>();
        EventDelegate.Add(CloseBtn.onClick, new EventDelegate.Callback(
            () =>
            {
                DestroyImmediate(PrivilegePanel);
            }
        ));
        //按登录平台显示对应的游戏中心
        ApolloAccountInfo apolloinfo = new ApolloAccountInfo();
        IApollo.Instance.GetAccountService().GetRecord(ref apolloinfo);
        ApolloPlatform _PlatformType = apolloinfo.Platform;

        if (_PlatformType == ApolloPlatform.QQ)
        {          
            if (1 == PlayerLoginDataMgr.GetInstance().GetQQGameCenter())   //0无 1 微信 2QQ'
            {
                uiRoot.transform.Find("PrivilegePanel(Clone)/Bg/WXGameCenter").gameObject.SetActive(false);
                uiRoot.transform.Find("PrivilegePanel(Clone)/Bg/QQGameCenter").gameObject.SetActive(true);
            }
            else
            {
                uiRoot.transform.Find("PrivilegePanel(Clone)/Bg/WXGameCenter").gameObject.SetActive(false);
                uiRoot.transform.Find("PrivilegePanel(Clone)/Bg/QQGameCenter").gameObject.SetActive(true);
            }
        }
        else if (_PlatformType == ApolloPlatform.Wechat)
        {         
            if (1 == PlayerLoginDataMgr.GetInstance().GetWXGameCenter())   //0无 1 微信 2QQ'
            {
                uiRoot.transform.Find("PrivilegePanel(Clone)/Bg/WXGameCenter").gameObject.SetActive(true);
                uiRoot.transform.Find("PrivilegePanel(Clone)/Bg/QQGameCenter").gameObject.SetActive(false);
            }
            else
            {
                uiRoot.transform.Find("PrivilegePanel(Clone)/Bg/WXGameCenter").gameObject.SetActive(true);
                uiRoot.transform.Find("PrivilegePanel(Clone)/Bg/QQGameCenter").gameObject.SetActive(false);
            }
        }
    }

    //消耗品排行拉页面
    public void WXGameCenterPrivilegePage(RankInfo info)
    {
        var uiRoot = GameObject.FindObjectOfType<UIRoot>();
        //实例化此Prefab并且管理他的显示和销毁
        GameObject bgBoxPrefab = Resources.Load("Prefabs/PrivilegePanel") as GameObject;
        GameObject PrivilegePanel = NGUITools.AddChild(uiRoot.transform.gameObject, bgBoxPrefab);
        UIButton CloseBtn = uiRoot.transform.Find("PrivilegePanel(Clone)/Bg/CloseBtn").GetComponent<UIButton>();
        EventDelegate.Add(CloseBtn.onClick, new EventDelegate.Callback(() =>
            {
                 DestroyImmediate(PrivilegePanel);
            }
        ));


        if (info.m_iGameCenter == 2)
        {
            uiRoot.transform.Find("PrivilegePanel(Clone)/Bg/WXGameCenter").gameObject.SetActive(false);
            uiRoot.transform.Find("PrivilegePanel(Clone)/Bg/QQGameCenter").gameObject.SetActive(true);
        }
        else if (info.m_iGameCenter == 1)
        {
            uiRoot.transform.Find("PrivilegePanel(Clone)/Bg/WXGameCenter").gameObject.SetActive(true);
            uiRoot.transform.Find("PrivilegePanel(Clone)/Bg/QQGameCenter").gameObject.SetActive(false);
        }
    }
    //消耗品排行拉页面
    public void WXGameCenterPrivilegePage(PlayerInfoExt info)
    {
        var uiRoot = GameObject.FindObjectOfType<UIRoot>();
        //实例化此Prefab并且管理他的显示和销毁
        GameObject bgBoxPrefab = Resources.Load("Prefabs/PrivilegePanel") as GameObject;
        GameObject PrivilegePanel = NGUITools.AddChild(uiRoot.transform.gameObject, bgBoxPrefab);
        UIButton CloseBtn = uiRoot.transform.Find("PrivilegePanel(Clone)/Bg/CloseBtn").GetComponent<UIButton>();
        EventDelegate.Add(CloseBtn.onClick, new EventDelegate.Callback(() =>
            {
                DestroyImmediate(PrivilegePanel);
            }
        ));


        if (info.m_iGameCenter == 2)
        {
            uiRoot.transform.Find("PrivilegePanel(Clone)/Bg/WXGameCenter").gameObject.SetActive(false);
            uiRoot.transform.Find("PrivilegePanel(Clone)/Bg/QQGameCenter").gameObject.SetActive(true);
        }
        else if (info.m_iGameCenter == 1)
        {
            uiRoot.transform.Find("PrivilegePanel(Clone)/Bg/WXGameCenter").gameObject.SetActive(true);
            uiRoot.transform.Find("PrivilegePanel(Clone)/Bg/QQGameCenter").gameObject.SetActive(false);
        }
    }


    /// <summary>
    /// When anti-addiction is on, clears any deferred first tip and restarts a 7200-second
    /// (two-hour) timer. CancelInvoke runs first, so repeated calls move the deadline instead of
    /// stacking timers; a call at minute 90 pushes the tip to minute 210.
    /// </summary>
    public void AntiAddiction1TimeKeeper()
    {
        if(AllantiAddictionCanShow){
            Addiction1CanShow = false;
            CancelInvoke("AntiAddictionTime1");
            Invoke("AntiAddictionTime1", 7200);
        }
    }
    /// <summary>
    /// When the two hours are up, the tip shows at once on the main scene or over a result panel;
    /// anywhere else it is marked as due for AntiAddictionTip1 to show later.
    /// </summary>
    void AntiAddictionTime1()
    {
        if (AllantiAddictionCanShow)
        {
            if (SceneManager.Instance.CurrentSceneName == "ScenePrefab/MainScene" || (GameView.Instance != null && GameView.Instance.ResultPanelShow))
            {
                AntiAddictionTip1Show();
            }
            else
            {
                Addiction1CanShow = true;
            }
        }
    }

    /// <summary>
    /// Called from screens where a popup is allowed; it shows the first tip only if it was deferred
    /// and anti-addiction is still on.
    /// </summary>
    public void AntiAddictionTip1()
    {
        if (AllantiAddictionCanShow)
        {
            if (Addiction1CanShow)
            {
                AntiAddictionTip1Show();
            }
        }
    }

    /// <summary>
    /// Shows the "you have been online for two hours, please rest" box with a "know" sprite on its
    /// button, then clears the deferred flag so it does not show twice.
    /// </summary>
    void AntiAddictionTip1Show()
    {
        OnlyOneBox.OnShowGameUI("您本次在线时间已达二小时，请注意休息", null, OnlyOneBox.EnumBoxType.OK, "[3b5851]", true);
        if (null != OnlyOneBox.Instance)
        {
            OnlyOneBox.Instance.transform.Find("Bg/Confirm_Btn/Confirm_Btn").GetComponent<UISprite>().spriteName = "know";
            OnlyOneBox.Instance.transform.Find("Bg/Confirm_Btn/Confirm_Btn").GetComponent<UISprite>().MakePixelPerfect();
        }
        Addiction1CanShow = false;
    }

    /// <summary>
    /// Keeps the last server text, so a deferred second tip can show it later.
    /// </summary>
    string NotifyCallPlayerMsg = string.Empty;
    /// <summary>
    /// Always stores the new text. Type 1 shows it at once in a plain message box. Type 3 is the
    /// second anti-addiction tip, shown at once on the main scene or over a result panel and
    /// otherwise deferred; this path does not check AllantiAddictionCanShow. Other types only store
    /// the text.
    /// </summary>
    public void NotifyCallPlayerRsp(strange.extensions.dispatcher.eventdispatcher.api.IEvent evt)
    {
        NotifyCallPlayer rsp = (NotifyCallPlayer)(evt.data);
        Log.Info("NotifyCallPlayerRsp :" + rsp.notifyMsg + " --- :" + NotifyCallPlayerMsg);
        NotifyCallPlayerMsg = rsp.notifyMsg;
        if (rsp.type == 1)
        {
            MessageBox.ShowBox(this.gameObject, "提示", NotifyCallPlayerMsg, null,
               BaseBox.EnumBoxType.OK, 0, BaseBox.OnLabelChooseState.TextLabel, 0);
            return;
        }
        else if(rsp.type == 3)
        {
            if (SceneManager.Instance.CurrentSceneName == "ScenePrefab/MainScene" || (GameView.Instance != null && GameView.Instance.ResultPanelShow))
            {
                AntiAddictionTip2Show();
            }
            else
            {
                Addiction2CanShow = true;
            }
        }
    }
    /// <summary>
    /// If both tips are due, the first has priority. The second is re-armed through
    /// AntiAddiction2TimeKeeper after 100 seconds, and that keeps repeating while the first is
    /// still pending. Once only the second is due, it shows at once.
    /// </summary>
    public void AntiAddictionTip2()
    {
        if (AllantiAddictionCanShow)
        {
            if (Addiction1CanShow && Addiction2CanShow)  //在前一个弹窗后
            {
                Addiction2CanShow = false;
                CancelInvoke("AntiAddiction2TimeKeeper");
                Invoke("AntiAddiction2TimeKeeper", 100);
            }
            else if (Addiction2CanShow)
            {
                AntiAddictionTip2Show();
            }
        }
    }

    /// <summary>
    /// Shows the stored server text with the "know" button sprite and clears the second tip's flag.
    /// </summary>
    void AntiAddictionTip2Show()
    {
        Log.Info("AntiAddictionTip2Show  :" + NotifyCallPlayerMsg);
        OnlyOneBox.OnShowGameUI(NotifyCallPlayerMsg, null, OnlyOneBox.EnumBoxType.OK, "[3b5851]", true);
        if (null != OnlyOneBox.Instance)
        {
            OnlyOneBox.Instance.transform.Find("Bg/Confirm_Btn/Confirm_Btn").GetComponent<UISprite>().spriteName = "know";
            OnlyOneBox.Instance.transform.Find("Bg/Confirm_Btn/Confirm_Btn").GetComponent<UISprite>().MakePixelPerfect();
        }
        Addiction2CanShow = false;
    }
    
    /// <summary>
    /// After the 100-second wait it marks the second tip as due again and retries, so the check
    /// loops until the first tip has been shown or the switch is off.
    /// </summary>
    void AntiAddiction2TimeKeeper()
    {
        if (AllantiAddictionCanShow)
        {
            Addiction2CanShow = true;
            AntiAddictionTip2();
        }
    }

    /// <summary>
    /// Going to the background and coming back both restart the two-hour timer, but only after a
    /// successful game entry; the timer therefore counts from the last pause or resume.
    /// </summary>
    void OnApplicationPause(bool pauseStatus)
    {
        if (pauseStatus) //切后台
        {
            if (SingletonBase<AppData>.instance.InGameSuccess)
            {
                AntiAddiction1TimeKeeper();
            }
        }
        else //回游戏
        {
            if (SingletonBase<AppData>.instance.InGameSuccess)
            {
                AntiAddiction1TimeKeeper();
            }
        }
    }

    //消耗品限制相关

    //查询消耗品是否过限
    public void CheckLimit(RenviNor.LIMIT_TYPE type,uint Key ,int PayForLimit)
    {
        CReqTTWQCheckLimit info = new CReqTTWQCheckLimit();
        LoginInfo apolloinfo = ApolloCommon.GetApolloLoginInfo();
        info.Uin = PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx((int)ViewSeat.VS_BUTTON).playerUin;
        info.AccountType = apolloinfo.AccountType;
        info.ClientType = apolloinfo.ClientType;
        info.Type = (int)type;
        info.Key = Key;
        info.Transparent = info.Type.ToString();
        info.PayForLimit = PayForLimit;
        dispatcher.Dispatch(GlobalViewEvent.QueryFreeLimitReqViewEvent, info);
	}
	
	//查询返回
	public void CheckLimitRsp(strange.extensions.dispatcher.eventdispatcher.api.IEvent evt)
	{
        Log.Info("CheckLimitRsp start");
        CRspTTWQCheckLimit rsp = (CRspTTWQCheckLimit)(evt.data);
        int type = System.Int32.Parse(rsp.Transparent);
        Log.Info("CheckLimitRsp reusltID: " + rsp.ResultID + " TotalTimes: " + rsp.TotalTimes + " CurrentMoney: " + rsp.CurrentMoney
             + "  type: " + type);
        if (rsp.ResultID == 0)
        {
            if(type == 1){
                GameView.Instance.CanTrend();
            }
            else if(type == 2){
                 LiveView.Instance.CanTrend();
            }
            else if(type == 3){
                LiveView.Instance.SendDiscuss();
            }
                      
        }
        else if (rsp.ResultID == -5)//需要弹窗
        {
            // 根据超时次数判断 弹窗信息
            if (type == 1 && GameView.Instance != null)
            {
                //标记为收费
                GameView.Instance.PayForLimit = 1;
                // While free uses remain (LeftTimes above 0) the paid flag is set without a box,
                // so the caller's next check decides again.
                if (rsp.LeftTimes <= 0)
                { 
                   MessageBox.ShowBox(gameObject, "提示", "本局您使用形势判断已超" + rsp.TotalTimes + "次，消耗" + rsp.CostForLimiit + GameDefine.GameCoin + "/次。\n本局不再提示",
                     (button) =>
                     {
                            if (button == BaseBox.EnumButtonClick.OK)
                            {
                                GameView.Instance.OnTrend();
                            }
                             else if(button == BaseBox.EnumButtonClick.Cancel)
                            {
                                // Only the game view handles Cancel; in the live cases Cancel just
                                // closes the box.
                                GameView.Instance.thetrendBtnClick();
                            }
                            return true;
                        }, BaseBox.EnumBoxType.OKCancel, 0, BaseBox.OnLabelChooseState.TextLabel, 11);
                }
            }
            else if (type == 2 && LiveView.Instance != null)
            {
                //标记为收费
                LiveView.Instance.PayForLimit = 1;
                if (rsp.LeftTimes <= 0)
                {
                    MessageBox.ShowBox(gameObject, "提示", "本局您使用形势判断已超" + rsp.TotalTimes + "次，消耗" + rsp.CostForLimiit + GameDefine.GameCoin + "/次。\n本局不再提示",
                    (button) =>
                    {
                        if (button == BaseBox.EnumButtonClick.OK)
                        {
                            LiveView.Instance.Trend();
                        }
                        return true;
                    }, BaseBox.EnumBoxType.OKCancel, 0, BaseBox.OnLabelChooseState.TextLabel, 11);
                }
            }
            else if (type == 3 && LiveView.Instance != null)
            {
                //标记为收费
                LiveView.Instance.PayForLimit = 1;
                if (rsp.LeftTimes <= 0)
                {
                    MessageBox.ShowBox(gameObject, "提示", "发送参考图消耗" + rsp.CostForLimiit + GameDefine.GameCoin + "/次。\n本局不再提示",
                    (button) =>
                    {
                        if (button == BaseBox.EnumButtonClick.OK)
                        {
                            LiveView.Instance.ShareDiscuss();
                        }
                        return true;
                    }, BaseBox.EnumBoxType.OKCancel, 0, BaseBox.OnLabelChooseState.TextLabel, 11);
                }
            }
            
        }
        else if (rsp.ResultID == -6)//余额不足弹窗
        {
            // 弹窗余额不足
            MessageBox.ShowBox(gameObject, "提示", GameDefine.GameCoin + "不足，去商城购买一些吧。",
                        null, BaseBox.EnumBoxType.OK, 0, BaseBox.OnLabelChooseState.TextLabel, 0);
        }
        else if (rsp.ResultID == -7)//扣款错误弹窗
        {
            MessageBox.ShowBox(gameObject, "提示", GameDefine.GameCoin+"扣费失败",
                        null, BaseBox.EnumBoxType.OK, 0, BaseBox.OnLabelChooseState.TextLabel, 0);
        }
        else
        {
            Log.Info("CheckLimitRsp_resultid_" + rsp.ResultID);
            MessageBox.ShowBox(gameObject, "提示", "网络连接失败",
                      null, BaseBox.EnumBoxType.OK, 0, BaseBox.OnLabelChooseState.TextLabel, 0);
        }
        // A negative CurrentMoney leaves the stored balance of seat 0 unchanged; 0 and above
        // overwrite it.
        if (rsp.CurrentMoney >= 0)
        {
            PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).happyBeanNum = rsp.CurrentMoney;
        }

	}

    /// <summary>
    /// Ignores a null event or payload, then maps three result codes to messages; any other code is
    /// only logged. For 10606, server text wins when its length is above 0; otherwise a ban message
    /// built from the time in iPlayerID is shown, and OK logs out. For 123070033 and 10509, the
    /// server text is used unless it decodes to an empty string, in which case a fixed fallback
    /// appears.
    /// </summary>
    public void EnterRoomFail(strange.extensions.dispatcher.eventdispatcher.api.IEvent evt)
    {
        if (null == evt)
        {
            return;
        }
        if (null == evt.data)
        {
            return;
        }
        RenviNor.T2UMsgEnterRoomFail msg = (RenviNor.T2UMsgEnterRoomFail)(evt.data);

        Log.Info("EnterRoomFail msgResult: " + msg.dwResultID + " msgResultStrLen: " + msg.nResultStrLen);
        if (msg.dwResultID == 10606)        //因违规被封停账号，提示解封时间
        {
            BaseBox.Destroy();
            // iPlayerID is read as a Unix timestamp here; the date is formatted in Chinese
            // year-month-day-hour-minute form for the fallback ban message.
            DateTime beginTime = Common.UnixToDataTime(msg.iPlayerID);
            string endTime = beginTime.ToString("yyyy年MM月dd日HH点mm分");
            if (msg.nResultStrLen > 0)
            {
                string inform = Encoding.UTF8.GetString(msg.szResultStr, 0, (int)msg.nResultStrLen);
                GlobalBox.OnShowGameUI(inform, EnterRoomFailedRsp, GlobalBox.EnumBoxType.OK, "[3b5851]");
            }
            else
            {
                string inform = "由于违规操作，账号被封停。解封时间：" + endTime + "，请规范游戏行为。";
                GlobalBox.OnShowGameUI(inform, EnterRoomFailedRsp, GlobalBox.EnumBoxType.OK, "[3b5851]");
            }
        }
        else if (msg.dwResultID == 123070033)
        {
            string str = Encoding.UTF8.GetString(msg.szResultStr, 0, StringHelper.GetByteArrayLenth(msg.szResultStr));
            if (str == string.Empty)
            {
                str = "玩家被锁, 请检查是否在其它终端登录!";
            }
            MessageBox.ShowBox(this.gameObject, "提示", str, null,
               BaseBox.EnumBoxType.OK, 0, BaseBox.OnLabelChooseState.TextLabel, 0);
        }
        else if (msg.dwResultID == 10509)
        {
            string str = Encoding.UTF8.GetString(msg.szResultStr, 0, StringHelper.GetByteArrayLenth(msg.szResultStr));
            if (str == string.Empty)
            {
                str = "服务器正在努力的响应您的请求!";
            }
            MessageBox.ShowBox(this.gameObject, "提示",
                str, null,
               BaseBox.EnumBoxType.OK, 0, BaseBox.OnLabelChooseState.TextLabel, 0);
        }          
    }

    /// <summary>
    /// Acts only on a leave-room message with the online-time reason and result 0. With server text
    /// it shows the text and logs out on OK; with a null text it logs out at once.
    /// </summary>
    public void ChildGuide(strange.extensions.dispatcher.eventdispatcher.api.IEvent evt)
    {
        RenviNor.T2UMsgLeaveRoom rspdata = (RenviNor.T2UMsgLeaveRoom)(evt.data);
        
        if (rspdata.nReason == (int)ELeaveRoomReason.ELEAVEREASON_ONELINE_TIME)
        {
            if (rspdata.dwResultID == 0)
            {
                if (rspdata.szResultStr != null)
                {
                    string inform = Encoding.UTF8.GetString(rspdata.szResultStr, 0, StringHelper.GetByteArrayLenth(rspdata.szResultStr));
                    GlobalBox.OnShowGameUI(inform, EnterRoomFailedRsp, GlobalBox.EnumBoxType.OK, "[3b5851]");
                }
                else
                {
                    LoginView.Instance.LogOut();
                }
            }
        }
    }

    /// <summary>
    /// Shared box callback: only OK logs out, and every button returns true.
    /// </summary>
    bool EnterRoomFailedRsp(GlobalBox.EnumButtonClick result)
    {
        if (GlobalBox.EnumButtonClick.OK == result)
        {
            LoginView.Instance.LogOut();
        }

        return true;
    }

    /// <summary>
    /// Only dispatches the upload command; the string argument is not put in the event.
    /// </summary>
    public void UploadLogToSvr(string str = "Error日志上报")
    {
        dispatcher.Dispatch(GlobalCommandEvent.UploadLogToSvr);
        return;
    }

    public void OnLoadRecordScene()
    {

        // The ring is removed before the scene is created, so no wait ring stays over the record
        // scene.
        MessageBox.DestroyRing();
        SceneManager.Instance.CreatScene("ScenePrefab/RecordScene");
    }

    /// <summary>
    /// Decodes exactly iTipsLen bytes of szTips as UTF-8 and shows them; any button press logs the
    /// player out.
    /// </summary>
    public void OnKickout(strange.extensions.dispatcher.eventdispatcher.api.IEvent evt)
    {
        RenviNor.T2UNotify_Broadcast_KickOut info = (RenviNor.T2UNotify_Broadcast_KickOut)(evt.data);

        string str = Encoding.UTF8.GetString(info.szTips, 0, info.iTipsLen);
        string strKickOut = str;
        GlobalBox.OnShowGameUI(strKickOut, (result) => { LoginView.Instance.LogOut(); return true; }, GlobalBox.EnumBoxType.OK, "[3b5851]");

    }

        /// <summary>
        /// Tells the player the game has ended and then sends a leave-room command straight to the
        /// native service. The struct is copied into unmanaged memory sized by Marshal.SizeOf,
        /// passed by pointer and freed right after the call returns, so the buffer lives only for
        /// that call.
        /// </summary>
        public void OffLineReconnectFailedTip()
    {
        MessageBox.ShowBoxCopy(gameObject, "对局已结束", BaseBox.EnumBoxType.Tip, 0, true, 1.5f, null);
        RenviNor.U2TMsgCommon msg;
        msg.cmdId = (int)RenviNor.TSRV_U2T_CMD.TSRV_U2T_CMD_LEAVE_ROOM;
        int nLen = Marshal.SizeOf(msg);
        IntPtr tmpPtr = Marshal.AllocHGlobal(nLen);
        Log.Info("GlobalView::OffLineReconnectFailedTip,   leaveRoom req !");
        Marshal.StructureToPtr(msg, tmpPtr, false);
        int ret = TSDKService.OnTSDKMessage(nLen, tmpPtr);
        Marshal.FreeHGlobal(tmpPtr);
    }

    public void ShowCheckUserInfo()
    {
        Invoke("ShowInfoDelay", 0.1f);
    }

    void ShowInfoDelay()
    {

    }

    /// <summary>
    /// Loads the prefab only on the first call and creates a new ring under the UIRoot on every
    /// call; waitRingHandle then points at the newest ring.
    /// </summary>
    public void ShowWaitRing()
    {
        if (null == waitRingPrefab)
        {
            waitRingPrefab = Resources.Load("Prefabs/WaitRing") as GameObject;
            waitRingHandle = GameObject.Instantiate(waitRingPrefab) as GameObject;
            waitRingHandle.transform.parent = GameObject.FindObjectOfType<UIRoot>().transform;
            waitRingHandle.transform.localScale = new Vector3(1, 1, 1);
        }
        else
        {
            waitRingHandle = GameObject.Instantiate(waitRingPrefab) as GameObject;
            waitRingHandle.transform.parent = GameObject.FindObjectOfType<UIRoot>().transform;
            waitRingHandle.transform.localScale = new Vector3(1, 1, 1);
        }
    }

    /// <summary>
    /// Destroys only the ring referenced by waitRingHandle; calling it with no ring created does
    /// nothing.
    /// </summary>
    public void HideWaitRing()
    {
        if (null != waitRingHandle)
        {
            GameObject.DestroyObject(waitRingHandle);
        }
    }

    //数据上报
    public void ReportingData(RenviNor.USER_EPORTED snsType, int snsSubType, int count)
    {
        dispatcher.Dispatch(GlobalViewEvent.ReportingReq, new RsportingData(snsType, snsSubType, count));
    }

    /// <summary>
    /// Forwards to the registration view only while it exists; otherwise the response is logged and
    /// dropped.
    /// </summary>
    public void OnCheckAutoRegisterNameRsp(strange.extensions.dispatcher.eventdispatcher.api.IEvent evt)
    {
        Log.Info("OnCheckAutoRegisterNameRsp ");
        if (null == RegisterView.Instance)
        {
            Log.Info("RegisterView.Instance is null, OnCheckAutoRegisterNameRsp ");
            return;
        }
        RenviNor.MsgCGIRegisterName msg = (RenviNor.MsgCGIRegisterName)(evt.data);
        RegisterView.Instance.OnCheckAutoRegisterNameRsp(msg);
    }

    /// <summary>
    /// Same guard as OnCheckAutoRegisterNameRsp, for a manual name check.
    /// </summary>
    public void OnCheckRegisterNameRsp(strange.extensions.dispatcher.eventdispatcher.api.IEvent evt)
    {
        Log.Info("OnCheckRegisterNameRsp ");
        if (null == RegisterView.Instance)
        {
            Log.Info("RegisterView.Instance is null, OnCheckRegisterNameRsp ");
            return;
        }
        RenviNor.MsgCGIRegisterName msg = (RenviNor.MsgCGIRegisterName)(evt.data);
        RegisterView.Instance.OnCheckRegisterNameRsp(msg);
    }

    /// <summary>
    /// Casts the payload and forwards it to the registration view without a null check.
    /// </summary>
    public void OnRegisterPlayerInfoRsp(strange.extensions.dispatcher.eventdispatcher.api.IEvent evt)
    {
        RenviNor.MsgCGIRegisterPlayerInfo msg = (RenviNor.MsgCGIRegisterPlayerInfo)(evt.data);
        RegisterView.Instance.OnRegisterPlayerInfoRsp(msg);
    }
}
