using UnityEngine;

/// <summary>
/// The match screen (ScenePrefab/DanRemouldScene) that the hall's match buttons open: the player's
/// own dan, the ranked 19-line quick match and the casual match with their online numbers, and the
/// way to the friend rooms. A match button keeps its kind in GameView.CombatButtonType, asks to
/// enter its game scene (DanRemouldViewEvent.PlayGame with the scene id) and opens the room scene,
/// where the matching panel waits for the opponent.
/// </summary>
public class DanRemouldView : EventViewSceneBase
{
    public enum CombatButtonType
    {
        combat19_30,
        combat_Nego,
    }

    public static DanRemouldView Instance;

    const int RankSceneId = 14369;
    const int CasualSceneId = 15369;

    private UILabel Name;
    private UILabel Grade;
    private UILabel RankOnlineNum;
    private UILabel CasualOnlineNum;

    public override string SceneName
    {
        get { return "ScenePrefab/DanRemouldScene"; }
    }

    public override void OnEscapeKeyBack()
    {
        BackClick();
    }

    void Awake()
    {
        Instance = this;
    }

    protected override void Start()
    {
        base.Start();
        Name = transform.Find("Top/Name").GetComponent<UILabel>();
        Grade = transform.Find("Top/Grade").GetComponent<UILabel>();
        RankOnlineNum = transform.Find("BG/Combat19_30/personNum").GetComponent<UILabel>();
        CasualOnlineNum = transform.Find("BG/CombatNego/personNum").GetComponent<UILabel>();
        EventDelegate.Add(transform.Find("BG/Combat19_30").GetComponent<UIButton>().onClick, Combat19_30Click);
        EventDelegate.Add(transform.Find("BG/CombatNego").GetComponent<UIButton>().onClick, CombatNegoClick);
        EventDelegate.Add(transform.Find("BG/FriendRoom").GetComponent<UIButton>().onClick, FriendRoomClick);
        EventDelegate.Add(transform.Find("Top/Back").GetComponent<UIButton>().onClick, BackClick);

        SelfDanInfo();
        ShowGameOnlineNumber();
        dispatcher.Dispatch(DanRemouldViewEvent.GameOnlineNumberReq);
    }

    protected override void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
        base.OnDestroy();
    }

    /// <summary>
    /// Shows the player's name and dan.
    /// </summary>
    public void SelfDanInfo()
    {
        if (Name == null)
        {
            return;
        }
        Name.text = PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).nickName;
        Grade.text = UIHelper.GetGradeString(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).nGrade);
    }

    /// <summary>
    /// Shows the online numbers of the ranked and the casual game scenes (SceneNumMode).
    /// </summary>
    public void ShowGameOnlineNumber()
    {
        if (RankOnlineNum == null)
        {
            return;
        }
        RankOnlineNum.text = SceneNumMode.GetInstance().GetNegoDwjjOnlineNum().ToString();
        CasualOnlineNum.text = SceneNumMode.GetInstance().GetNegoXxdyOnlineNum().ToString();
    }

    void Combat19_30Click()
    {
        PlayGame(CombatButtonType.combat19_30, RankSceneId, true);
    }

    void CombatNegoClick()
    {
        PlayGame(CombatButtonType.combat_Nego, CasualSceneId, false);
    }

    void PlayGame(CombatButtonType type, int sceneId, bool quick)
    {
        GameView.CombatButtonType = type;
        GameView.CurrentGameType = GameView.GameRoomType.Common;
        AppData.instance.IsQuick = quick;
        // The room's kind, as the game room titles it: the casual scene is a middle common room,
        // the ranked one a high common room.
        AppData.instance.SetRoomType((int)(sceneId == CasualSceneId ? ApolloRoomType.MiddleCommon : ApolloRoomType.HighCommon));
        AppData.instance.SetBoardSize(19);
        dispatcher.Dispatch(DanRemouldViewEvent.PlayGame, sceneId);
        SceneManager.Instance.CreatScene("ScenePrefab/RoomScene");
    }

    void FriendRoomClick()
    {
        SceneManager.Instance.CreatScene("ScenePrefab/FriendRoomListScene");
    }

    void BackClick()
    {
        SceneManager.Instance.CreatScene("ScenePrefab/MainScene");
    }
}
