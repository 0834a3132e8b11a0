/*
 * Fills one recent-game list entry with the game's type, board size and start time, the result as
 * seen by the logged-in player, the opponent's name, grade and stone color, and a favorite star,
 * and it handles taps on that entry. Unlike the favorites entry, it looks up its widgets inside
 * OnShowRecentChessbookInfo, so that method must run before either tap handler. The star toggles
 * the favorite through ChessBookListView's dispatcher, choosing add or cancel from the title's
 * favorite flag. Tapping the entry loads or fetches the .sgf record, reports the click and stores
 * the game's end state in AppData.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.IO;
/**************************************************************
 *最近棋簿试图列表                         *
 *@Date:2014.8.30                     *
 **************************************************************/
public class RecenChessbookView : MonoBehaviour
{
    public Transform m_transform;
    public Chessbook chessbook;
    public chessbookTitle chessTitle;
    private UILabel typeLabel;              //卡牌信息：类型
    private UILabel sizeLabel;              //卡牌信息：盘数
    private UILabel timerLabel;             //卡牌信息：时间
    private UILabel nameLabel;              //卡牌信息：棋手
    private UILabel gradeLabel;             //卡牌信息：棋手级别
    private GameObject currentStateSprite;
    private UISprite resultSprite;
    private UISprite colorSprite;
    private bool StartState;
    private UIButton startButton;

    public ulong ChessID;           //棋局id
    private int roundNumber;

    /// <summary>
    /// Picks the request from the favorite flag stored when the entry was shown. Any value other
    /// than 1 sends an add request carrying the game id and game time; 1 sends a cancel request
    /// with the id. OnRing handles a non-Ok ring result.
    /// </summary>
    void OnStartButtonClick()
    {
        ChessBookListView.Instance.OnClickChessbookGameObject();
        MessageBox.ShowRing(gameObject, "TimerMum", 10, BaseBox.EnumBoxType.Ring, OnRing);
        if (chessTitle.iFavoriteFlag != 1)
        {
            U2TMsgAddFavoriteChessReq kMsAckFavoriteChessReq = new U2TMsgAddFavoriteChessReq();
            kMsAckFavoriteChessReq.ullChessID = chessbook.ullChessID;
            kMsAckFavoriteChessReq.iChessTime = chessbook.iChessTime;
            ChessBookListView.Instance.dispatcher.Dispatch(ChessBookListViewEvent.AddFavoriteChessReqViewEvent, kMsAckFavoriteChessReq);
        }
        else
        {
            ChessBookListView.Instance.dispatcher.Dispatch(ChessBookListViewEvent.CancelFavoriteChessReqViewEvent, chessbook.ullChessID);
        }
       
        // SetFavoriteFlag is called on the shared ChessBookManage book during the same click,
        // keyed by the title's id.
        SingletonBase<ChessBookManage>.instance.GetChessBook().SetFavoriteFlag(chessTitle.ullChessID);
       }

    /// <summary>
    /// Closes the ring for any result. A non-Ok result marks recent data for refetching and calls
    /// OnTitle by name after 0.2 seconds, so that method must keep its name.
    /// </summary>
    bool OnRing(BaseBox.EnumButtonClick result)
    {
        BaseBox.Destroy();
        if (result != BaseBox.EnumButtonClick.Ok)
        {
            //重新获取数据
            SingletonBase<AppData>.instance.SetRecentChessbook(true);
            //返回首页
            this.Invoke("OnTitle", 0.2f);
        }
        return true;
    }

    void OnTitle()
    {
        MessageBox.ShowBox(gameObject, "提示", "网络连接超时，请稍后再试。", null, BaseBox.EnumBoxType.OK);
    }

    //显示棋谱信息
    public void OnShowRecentChessbookInfo(Chessbook recentChessbook = null,chessbookTitle bookTitle = null)
    {
        //获取收藏按钮
        UIButton starButton = transform.FindChild("changci/color/starBG").GetComponent<UIButton>();
        // Both parameters default to null, yet recentChessbook and bookTitle are dereferenced
        // below, so callers must pass both. Widgets are looked up on every call. The size, time,
        // grade, stone, result and star paths are relative to the changci label, so any change to
        // that node's children must keep these paths valid.
        typeLabel = transform.FindChild("changci").GetComponent<UILabel>();
        sizeLabel = typeLabel.transform.FindChild("roadNumber").GetComponent<UILabel>();
        timerLabel = typeLabel.transform.FindChild("playTime").GetComponent<UILabel>();
        nameLabel = transform.FindChild("changci/color/playerNmae").GetComponent<UILabel>();
        gradeLabel = typeLabel.transform.FindChild("color/playerGrade").GetComponent<UILabel>();
        colorSprite = typeLabel.transform.FindChild("color/stone").GetComponent<UISprite>();
        resultSprite = typeLabel.transform.FindChild("result").GetComponent<UISprite>();
        currentStateSprite = typeLabel.transform.FindChild("color/starBG/star").gameObject;
        // Clearing every field first means a type or size outside the handled codes shows blank
        // text rather than a previous game's values.
        typeLabel.text = string.Empty;
        sizeLabel.text = string.Empty;
        timerLabel.text = string.Empty;
        nameLabel.text = string.Empty;
        gradeLabel.text = string.Empty;
        resultSprite.spriteName = string.Empty;
        // Replacing the click list with a new one that holds a single delegate stops repeated
        // calls from stacking handlers. EventDelegate finds OnStartButtonClick by name, so that
        // method must keep its name.
        starButton.onClick = new List<EventDelegate>();
        EventDelegate eventDelegate = new EventDelegate(this, "OnStartButtonClick");
        starButton.onClick.Add(eventDelegate);
        this.chessbook = recentChessbook;
        this.chessTitle = bookTitle;
        ChessID = bookTitle.ullChessID;
        //小类型：休闲，升降，好友
        if (recentChessbook.iChessType == 1)
        {
            typeLabel.text = "休闲练习";
        }
        else if (recentChessbook.iChessType == 2)
        {
            typeLabel.text = "升降对局";
        }
        else if (recentChessbook.iChessType == 3)
        {
            typeLabel.text = "好友对局";
        }


        if (recentChessbook.iChessLine == 19)
        {
            sizeLabel.text = "19路";
        }
        else if (recentChessbook.iChessLine == 13)
        {
            sizeLabel.text = "13路";
        }
        else if (recentChessbook.iChessLine == 9)
        {
            sizeLabel.text = "9路";
        }
        //时间
        DateTime dt = Common.UnixToDataTime(recentChessbook.iChessTime);
        string str = dt.ToString("yyyy年MM月dd日 HH:mm");
        timerLabel.text = "" + str + "";

        //胜负情况
        int iResult = 0;
        // iPlayResult 0 is a draw; otherwise, a result equal to the logged-in player's color is a
        // win and anything else is a loss. For example, color 1 with iPlayResult 1 gives a win and
        // with 2 a loss, while with color 0 every nonzero result is a loss.
        int playerColor = 0;
        // The logged-in player's color comes from whichever of the first two player entries has
        // the same uin, and only when the list holds at least two entries; otherwise it stays 0.
        if (recentChessbook.m_chessboolPlayerInfo.Count >= 2 && PlayerLoginDataMgr.GetInstance().GetLoginDataUin() == recentChessbook.m_chessboolPlayerInfo[0].dwUin)
        {
            playerColor = recentChessbook.m_chessboolPlayerInfo[0].iPlayerColor;
        }
        else if (recentChessbook.m_chessboolPlayerInfo.Count >= 2 && PlayerLoginDataMgr.GetInstance().GetLoginDataUin() == recentChessbook.m_chessboolPlayerInfo[1].dwUin)
        {
            playerColor = recentChessbook.m_chessboolPlayerInfo[1].iPlayerColor;
        }
        /***平局***/
        if (recentChessbook.iPlayResult == 0)
        {
            iResult = 0;
        }
        else if (playerColor == recentChessbook.iPlayResult)
        {
            iResult = 1;//胜
        }
        else
        {
            iResult = 2;//负
        }

        // A draw or a win fills the opponent panel through ResultWin, and a loss through
        // ResultLose; both set the same fields.
        if (iResult == 0)
        {
            resultSprite.spriteName = "chessbooklist_draw";
            ResultWin();
        }

        else if (iResult == 1)//胜
        {
            resultSprite.spriteName = "chessbooklist_win";
            ResultWin();
        }
        else if (iResult == 2)//负
        {
            resultSprite.spriteName = "chessbooklist_lose";
            ResultLose();
        }

        // The star's visibility and StartState follow the title's favorite flag: only a value of 1
        // shows the star.
        if (bookTitle.iFavoriteFlag == 1)
        {
            currentStateSprite.gameObject.SetActive(true);
            StartState = true;
        }
        else
        {
            currentStateSprite.gameObject.SetActive(false);
            StartState = false;
        }
    }

    //胜情况
    void ResultWin()
    {
        // Fills the name, grade and stone sprite from each player whose uin differs from the
        // logged-in one. With more than one such player the last one overwrites the others; with
        // none, the cleared fields stay empty. Color 1 shows the black stone and any other color
        // the white stone.
        for (int i = 0; i < chessbook.iPlayerNum; i++)
        {
            if (chessbook.m_chessboolPlayerInfo[i].dwUin != PlayerLoginDataMgr.GetInstance().GetLoginDataUin())
            {
                nameLabel.text = "" + StringHelper.GetNickName(chessbook.m_chessboolPlayerInfo[i].szNick, 10) + "";
                gradeLabel.text = "" + UIHelper.GetGradeString(chessbook.m_chessboolPlayerInfo[i].iDan) + "";
                if (chessbook.m_chessboolPlayerInfo[i].iPlayerColor == 1)
                {
                    colorSprite.spriteName = "new black_stone";
                }
                else
                {
                    colorSprite.spriteName = "new white_stone";
                }
            }
        }
    }
    //负情况
    void ResultLose()
    {
        // Uses the same fields and rules as ResultWin, so the opponent is shown the same way
        // whether the game was won or lost.
        for (int i = 0; i < chessbook.iPlayerNum; i++)
        {
            if (chessbook.m_chessboolPlayerInfo[i].dwUin != PlayerLoginDataMgr.GetInstance().GetLoginDataUin())
            {
                nameLabel.text = "" + StringHelper.GetNickName(chessbook.m_chessboolPlayerInfo[i].szNick, 10) + "";
                gradeLabel.text = "" + UIHelper.GetGradeString(chessbook.m_chessboolPlayerInfo[i].iDan) + "";
                if (chessbook.m_chessboolPlayerInfo[i].iPlayerColor == 1)
                {
                    colorSprite.spriteName = "new black_stone";
                }
                else
                {
                    colorSprite.spriteName = "new white_stone";
                }
            }
        }
    }

    //选择棋簿
    public void OnClick()
    {
        // Reads the chessbook stored by OnShowRecentChessbookInfo, so that method must have run
        // first. The size label is found again by its path under changci; any text other than the
        // three sizes leaves roundNumber unchanged.
        MessageBox.ShowRing(gameObject, "TimerMum", 5, BaseBox.EnumBoxType.Ring, OnRing);
        ulong[] mychessIds = new ulong[] { chessbook.ullChessID };
        SingletonBase<AppData>.instance.SetChessGameType(chessbook.iChessType);
        string typeNumStr = transform.Find("changci/roadNumber").GetComponent<UILabel>().text;
        switch (typeNumStr)
        {
            case "19路":
                roundNumber = 19;
                break;
            case "13路":
                roundNumber = 13;
                break;
            case "9路":
                roundNumber = 9;
                break;
        }
        Record_GameView.chessID = mychessIds[0];
        SingletonBase<AppData>.instance.SetChessbookInfo(this.chessbook);
        Log.Info("ChessBook chessId" + Record_GameView.chessID);
        // A missing file at GetChessPath() + id + ".sgf" only dispatches a fetch request. An
        // existing file requests avatars, stores the path and creates the record scene. Both
        // branches log the path.
        if (!File.Exists(FileManager.GetChessPath() + mychessIds[0] + ".sgf"))
        {
            ChessBookListView.Instance.dispatcher.Dispatch(ChessBookListViewEvent.FetchPlayerChessReqViewEvent, mychessIds[0]);
            Log.Info("RecenChessbookView FileManager.GetChessPath()1111 is " + FileManager.GetChessPath() + mychessIds[0] + ".sgf");
        }
        else
        {
            //获取头像
            GetHeaderUrl();
            SingletonBase<AppData>.instance.SetChessName(FileManager.GetChessPath() + mychessIds[0] + ".sgf");
            SceneManager.Instance.CreatScene("ScenePrefab/RecordScene");
            Log.Info("RecenChessbookView FileManager.GetChessPath()2222 is " + FileManager.GetChessPath() + mychessIds[0] + ".sgf");
        }
        // The click is reported in either branch, before the end state is stored.
        GlobalView.Instance.ReportingData(RenviNor.USER_EPORTED.EPORTED_CHESSBOOKLIST_CLICK, 0, 1);
        //设置棋局状态
        if (chessbook.iGameType == -2)
        {
            // iGameType values -1, -2 and -3 are copied into Chess_Recoder_Result unchanged; every
            // other value, for example 5, stores 0.
            SingletonBase<AppData>.instance.Chess_Recoder_Result = -2;
        }
        else if (chessbook.iGameType == -3)
        {
            SingletonBase<AppData>.instance.Chess_Recoder_Result = -3;
        }
        else if (chessbook.iGameType == -1)
        {
            SingletonBase<AppData>.instance.Chess_Recoder_Result = -1;
        }
        else
        {
            SingletonBase<AppData>.instance.Chess_Recoder_Result = 0;
        }
    }

    /// <summary>
    /// Builds the same self/other header request as the favorites entry. The player whose uin
    /// matches the login fills the self fields and the others fill the other fields, with the last
    /// such player winning.
    /// </summary>
    private void GetHeaderUrl()
    {
        GetChessHeaderReq getchessHeaderReq = new GetChessHeaderReq();
        for (int i = 0; i < chessbook.iPlayerNum; i++)
        {
            if (chessbook.m_chessboolPlayerInfo[i].dwUin != PlayerLoginDataMgr.GetInstance().GetLoginDataUin())
            {
                getchessHeaderReq.otherUin = chessbook.m_chessboolPlayerInfo[i].dwUin;
                getchessHeaderReq.otherAccount = chessbook.m_chessboolPlayerInfo[i].iAccount;
            }
            else
            {
                getchessHeaderReq.slefUin = chessbook.m_chessboolPlayerInfo[i].dwUin;
                getchessHeaderReq.slefAccount = chessbook.m_chessboolPlayerInfo[i].iAccount;
            }
        }
        ChessBookListView.Instance.dispatcher.Dispatch(ChessBookListViewEvent.GetChessHeaderUrlReqViewEvent, getchessHeaderReq);
    }
}
