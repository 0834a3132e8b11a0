/*
 * Holds client state that lasts for the whole process in one SingletonBase instance. Some of it
 * sits in public fields; the rest sits in private fields reached through Get/Set pairs, most of
 * which just store and return a value with no checks, so a reader sees whatever the last writer
 * stored. Reset returns one group of room, AI, login and reconnect fields to their start values
 * for a new login, and every other field keeps what it last held. GetChessRest separately clears
 * the put-stone message state.
 */
using UnityEngine;
using sellalia;

/// <summary>
/// Process-wide client state shared by views and commands: the room, board and AI settings of the
/// current game, the record being viewed, rank and list tabs, and the login flow flags.
/// </summary>
public class AppData : SingletonBase<AppData>
{
    // PC chat and transit servers are used; StartAppCommand creates the NetworkManager for them.
    public bool IsUsingPCServer = true;
    // Pay environment handed to the pay service.
    public string environment = "release";
    public bool IOSreviewInvisible = false;
    /// <summary>
    /// Reset touches neither guessing flag, so a value written for one room or session stays across
    /// a new login until something writes it again.
    /// </summary>
    public bool IsGuessingEnabled = true;
    public bool IsThisRoomGuessingEnabled = true;

    // The activity pages are served under the web root of the config file.
    public string ActivityCenterUrl { get { return GameUrlConfigManager.GetInstance().CGI_QPRootUrl; } }

    /// <summary>
    /// Reset sets this back to 0 for a new login.
    /// </summary>
    public long PCUid;
    public int RealNameFlag;
    public int m_ExpiredType;
    public int SceneID;
    /// <summary>
    /// Starts at 1, and Reset leaves it unchanged.
    /// </summary>
    public int m_GameType = 1;
    public int CombatType;
    public int m_ShowMallView;
    /// <summary>
    /// GetBoardSize and SetBoardSize read and write only this int. The BoardSize enum field below
    /// is a separate value, so code that sets one must also set the other to keep them in step.
    /// </summary>
    public int m_SelectBoardSize = 19;
    public BoardSize BoardSize = BoardSize.BS_19;
    public RankTypeKey viewKey;

    /// <summary>
    /// Reset leaves AIFirst, IsQuick, IsFupan, IsSilenced, IsTrendOpen, PlayerToAITimer and
    /// Chess_Recoder_Result as they are. In this group it clears only isRenji, InGameSuccess,
    /// InviteInRoom and NeedQueryLock.
    /// </summary>
    public bool AIFirst;
    public bool isRenji;
    public bool IsQuick;
    public bool IsFupan;
    public bool IsSilenced;
    public bool IsTrendOpen;
    public bool InGameSuccess;
    public bool InviteInRoom;
    /// <summary>
    /// Starts true, and Reset sets it to true again, so it reads true after every Reset until code
    /// clears it.
    /// </summary>
    public bool NeedQueryLock = true;
    public float PlayerToAITimer;
    public int Chess_Recoder_Result;

    /// <summary>
    /// State of the last put-stone message. Reset does not touch these three; only GetChessRest
    /// clears them.
    /// </summary>
    public bool IsNewPutStoneMsg;
    public int IsRefBoardDurSendMsg;
    public PutStoneSoMsg putStoneMsg;

    public int FriendRoomSvrID;
    public int FriendRoomRoomID;
    public string GCloudRoomName = string.Empty;
    public string DownChessBookId = string.Empty;
    public string FindChessBookName = string.Empty;
    public int FindChessType;

    public string matchcontent = string.Empty;
    public string matchliveshow = string.Empty;
    public string matchliveurl = string.Empty;

    /// <summary>
    /// Reset sets this to 0, the value of ApolloRoomType.Friend. SetRoomType takes any int, so a
    /// value outside 0 to 2 is stored as given.
    /// </summary>
    private int m_RoomType;
    /// <summary>
    /// The three start at 1, 1 and 2. Reset restores only m_ReconnectState, so the black/white and
    /// scene types keep their last values across a new login.
    /// </summary>
    private int m_BWType = 1;
    private int m_SceneType = 1;
    private int m_ReconnectState = 2;
    private int m_RoomLockedState;
    private int m_RoomLockedMatchingAinState;
    private int m_MainOrPullRankType;
    private int m_networkType = 1;
    private int m_TotalOnlinePlayerNumber;
    private int m_ChessGameType;
    private int m_RecordChessRoomType;
    private RankTypeKey m_RankType = RankTypeKey.FriendDanRank;   // the hall shows the friends' dan ranks first
    private FriendRoomListType m_FriendRoomListType;
    private ChessBookType m_LastClickTab;
    private Chessbook m_ChessbookInfo;
    private PCChessBookPlayerInfo m_PCChessBookPlayerInfo;
    private CallPlayerRsp m_CallPlayer;
    /// <summary>
    /// This is a struct held by value, so GetAIServerInitTemp returns a copy. Changing the returned
    /// fields has no effect here until the changed copy is passed back through SetAIServerInitTemp.
    /// </summary>
    private AIServerInitData m_AIServerInitTemp;
    /// <summary>
    /// These strings start empty rather than null, so their getters return empty until a setter
    /// runs. A setter given null stores null.
    /// </summary>
    private string m_ChessName = string.Empty;
    private string m_SnsName = string.Empty;
    private string m_VersionXML = string.Empty;
    private char m_RecentCCState;

    /// <summary>
    /// Reset clears the AI, sit-down, telecast, watch, relogin, logout, loading, client-exe,
    /// register-check, register-name and mail flags. m_LoginState, m_LogState, m_OneCeState and the
    /// chessbook, marquee, register-view, build and version flags keep their values.
    /// </summary>
    private bool m_AIState;
    private bool m_AITimerState;
    private bool m_PlayerToAITimerState;
    private bool m_SitDownState;
    private bool m_Telecast;
    private bool m_WatchChess;
    private bool m_RecentChessbook;
    private bool m_FavoriteChessbook;
    private bool m_Marquee;
    private bool m_OneCeState;
    private bool m_Relogin;
    private bool m_Logout;
    private bool m_Logloding;
    private bool m_LoginState;
    private bool m_LogState;
    private bool m_LoginClientExeState;
    private bool m_CheckRegisterInfoFlag;
    private bool m_ShowRegisterView;
    private bool m_UseRegisterName;
    private bool m_MailStart;
    private bool m_BuildFinished;
    private bool m_VersionState;

    /// <summary>
    /// Back to the state of a fresh start, for a new login.
    /// </summary>
    public void Reset()
    {
        // Only the fields assigned below are cleared. Others, such as m_LoginState, m_RankType,
        // the board size and the chessbook info, carry over to the next login.
        m_RoomType = 0;
        m_AIState = false;
        m_AITimerState = false;
        m_PlayerToAITimerState = false;
        m_SitDownState = false;
        m_Telecast = false;
        m_WatchChess = false;
        m_Relogin = false;
        m_Logout = false;
        m_Logloding = false;
        m_LoginClientExeState = false;
        m_CheckRegisterInfoFlag = false;
        m_UseRegisterName = false;
        m_MailStart = false;
        // This is the same value the field starts with.
        m_ReconnectState = 2;
        m_RoomLockedState = 0;
        // Drops the last CallPlayerRsp, so GetCallPlayer returns null until SetCallPlayer is
        // called again.
        m_CallPlayer = null;
        PCUid = 0;
        InGameSuccess = false;
        InviteInRoom = false;
        NeedQueryLock = true;
        isRenji = false;
    }

    public int GetRoomType() { return m_RoomType; }
    public void SetRoomType(int roomType) { m_RoomType = roomType; }

    // The board size of the game chosen (m_SelectBoardSize, which the room's board is drawn at).
    public int GetBoardSize() { return m_SelectBoardSize; }
    /// <summary>
    /// There is no range check, so any int is stored and GetBoardSize returns it unchanged.
    /// </summary>
    public void SetBoardSize(int boardSize) { m_SelectBoardSize = boardSize; }

    // Black/white list type of the live list: 1 or 2.
    public int GetBWType() { return m_BWType; }
    public void SetBWType(int bwType) { m_BWType = bwType; }

    public int GetSceneType() { return m_SceneType; }
    public void SetSceneType(int sceneType) { m_SceneType = sceneType; }

    // 2 in a normal game, 1 while reconnecting; see ReconnectState.
    public int GetReconnectState() { return m_ReconnectState; }
    public void SetReconnectState(int state) { m_ReconnectState = state; }

    public int GetRoomLockedState() { return m_RoomLockedState; }
    public void SetRoomLockedState(int state) { m_RoomLockedState = state; }

    public int GetRoomLockedMatchingAinState() { return m_RoomLockedMatchingAinState; }

    public int GetMainOrPullRankType() { return m_MainOrPullRankType; }
    public void SetMainOrPullRankType(int type) { m_MainOrPullRankType = type; }

    public RankTypeKey GetRankType() { return m_RankType; }
    /// <summary>
    /// Replaces the start value FriendDanRank, and Reset does not put it back.
    /// </summary>
    public void SetRankType(RankTypeKey type) { m_RankType = type; }

    public FriendRoomListType GetFriendRoomListType() { return m_FriendRoomListType; }
    public void SetFriendRoomListType(FriendRoomListType type) { m_FriendRoomListType = type; }

    public ChessBookType GetLastClickTab() { return m_LastClickTab; }
    public void SetLastClickTab(ChessBookType tab) { m_LastClickTab = tab; }

    // 0 no network, 10 reconnecting, 21 server maintenance.
    public int GetnetworkType() { return m_networkType; }

    public int GetTotalOnlinePlayerNumber() { return m_TotalOnlinePlayerNumber; }
    public void SetTotalOnlinePlayerNumber(int number) { m_TotalOnlinePlayerNumber = number; }

    public int GetChessGameType() { return m_ChessGameType; }
    public void SetChessGameType(int type) { m_ChessGameType = type; }

    public void SetRecordChessRoomType(int type) { m_RecordChessRoomType = type; }

    public Chessbook GetChessbookInfo() { return m_ChessbookInfo; }
    public void SetChessbookInfo(Chessbook info) { m_ChessbookInfo = info; }

    public PCChessBookPlayerInfo GetPCChessBookPlayerInfo() { return m_PCChessBookPlayerInfo; }
    public void SetPCChessBookPlayerInfo(PCChessBookPlayerInfo info) { m_PCChessBookPlayerInfo = info; }

    public CallPlayerRsp GetCallPlayer() { return m_CallPlayer; }
    public void SetCallPlayer(CallPlayerRsp callPlayer) { m_CallPlayer = callPlayer; }

    public AIServerInitData GetAIServerInitTemp() { return m_AIServerInitTemp; }
    public void SetAIServerInitTemp(AIServerInitData data) { m_AIServerInitTemp = data; }

    public string GetChessName() { return m_ChessName; }
    public void SetChessName(string path) { m_ChessName = path; }

    public string GetSnsName() { return m_SnsName; }
    public void SetSnsName(string name) { m_SnsName = name; }

    public void SetVersionXML(string version) { m_VersionXML = version; }

    public void SetRecentCCState(char state) { m_RecentCCState = state; }

    public bool GetAIState() { return m_AIState; }
    public void SetAIState(bool state) { m_AIState = state; }

    public bool GetAITimerState() { return m_AITimerState; }
    public void SetAITimerState(bool state) { m_AITimerState = state; }

    public bool GetPlayerToAITimerState() { return m_PlayerToAITimerState; }
    public void SetPlayerToAITimerState(bool state) { m_PlayerToAITimerState = state; }

    public void SetSitDownState(bool state) { m_SitDownState = state; }

    public bool GetTelecast() { return m_Telecast; }
    public void SetTelecast(bool state) { m_Telecast = state; }

    public bool GetWatchChess() { return m_WatchChess; }
    /// <summary>
    /// Writes m_WatchChess, the flag GetWatchChess reads; Reset sets it back to false.
    /// </summary>
    public void SetWatchChesst(bool state) { m_WatchChess = state; }

    public bool GetRecentChessbook() { return m_RecentChessbook; }
    public void SetRecentChessbook(bool state) { m_RecentChessbook = state; }

    public bool GetFavoriteChessbook() { return m_FavoriteChessbook; }
    public void SetFavoriteChessbook(bool state) { m_FavoriteChessbook = state; }

    public void SetMarquee(bool state) { m_Marquee = state; }

    public bool GetOneCeState() { return m_OneCeState; }
    public void SetOneCeState(bool state) { m_OneCeState = state; }

    public bool GetRelogin() { return m_Relogin; }
    public void SetRelogin(bool state) { m_Relogin = state; }

    public bool GetLogout() { return m_Logout; }
    public void SetLogout(bool state) { m_Logout = state; }

    public bool GetLogloding() { return m_Logloding; }
    public void SetLogloding(bool state) { m_Logloding = state; }

    public bool GetLoginState() { return m_LoginState; }
    public void SetLoginState(bool state) { m_LoginState = state; }

    public bool GetLogState() { return m_LogState; }
    public void SetLogState(bool state) { m_LogState = state; }

    public bool GetLoginClientExeState() { return m_LoginClientExeState; }
    public void SetLoginClientExeState(bool state) { m_LoginClientExeState = state; }

    public bool GetCheckRegisterInfoFlag() { return m_CheckRegisterInfoFlag; }
    public void SetCheckRegisterInfoFlag(bool state) { m_CheckRegisterInfoFlag = state; }

    public void SetShowRegisterView(bool state) { m_ShowRegisterView = state; }

    public void SetUseRegisterName(bool state) { m_UseRegisterName = state; }

    public bool GetMailStart() { return m_MailStart; }
    public void SetMailStart(bool state) { m_MailStart = state; }

    /// <summary>
    /// Despite its name this is a setter: it stores the flag in m_BuildFinished and returns
    /// nothing.
    /// </summary>
    public void IsBuildFinished(bool state) { m_BuildFinished = state; }

    // The review build hides sharing.
    public bool GetVersionState() { return m_VersionState; }

    // A screen wider than 16:9.
    public bool GetBigScreen() { return Screen.width * 9 > Screen.height * 16; }

    /// <summary>
    /// m_ExpiredType is public as well, so this setter and a direct write to the field have the
    /// same effect.
    /// </summary>
    public void SetExpired(int expiredType) { m_ExpiredType = expiredType; }

    // The reports carry the login platform as their sub type.
    public int GetRepotingDataSnsSubType() { return (int)PlayerLoginDataMgr.GetInstance().GetLoginType(); }

    /// <summary>
    /// Clears the put-stone message state of the finished game.
    /// </summary>
    public void GetChessRest()
    {
        // Though named like a getter, this method only writes. Afterwards IsNewPutStoneMsg is
        // false, IsRefBoardDurSendMsg is 0 and putStoneMsg is a fresh PutStoneSoMsg, whatever the
        // previous game left behind.
        IsNewPutStoneMsg = false;
        IsRefBoardDurSendMsg = 0;
        putStoneMsg = new PutStoneSoMsg();
    }
}
