/*
 * Fills one saved-game list entry with a favorited game's type, board size, favorite time, result,
 * and both players' names, grades, flags and avatars, and it handles taps on that entry. Awake
 * caches the child widgets once. OnShowMyChessbookInfo must run before any tap handler, because
 * those handlers read the chessbook and playerTitle it stores. Tapping the star asks
 * ChessBookListView's dispatcher to cancel the favorite; tapping the entry either requests the
 * missing .sgf record or, when the file exists on disk, opens the record scene. Avatar URLs come
 * from the UidHeaderUrlDic cache, with a header request through the same dispatcher when the cache
 * has no entry.
 */
using UnityEngine;
using System;
using System.IO;
/**************************************************************
 *棋簿试图列表                         *
 *@Date:2014.8.30                     *
 **************************************************************/
public class MyChessbookView : MonoBehaviour
{
    public Transform m_transform;
    public Chessbook chessbook;
    public chessbookTitle playerTitle;
    private UIButton iFavoriteFlagState;
    private UILabel typeLabel;              //卡牌信息：类型
    private UILabel sizeLabel;              //卡牌信息：盘数
    private UILabel timerLabel;             //卡牌信息：时间
    private UILabel blackNameLabel;         //卡牌信息：黑子名称
    private UILabel whiteNameLabel;         //卡牌信息：白子名称
    private UILabel blackGradeLabel;        //卡牌信息：黑子段位
    private UILabel whiteGradeLabel;        //卡牌信息：白子段位
    private UISprite countryBlack;
    private UISprite countryWhite;
    private UISprite resultSprite;
    private UITexture BlackPlayerHead;
    private UITexture WhitePlayerHead;
    /// <summary>
    /// Guards SetHeadUrl so images are not requested again once a cached URL has been applied; it
    /// is cleared whenever a new entry is shown.
    /// </summary>
    private bool isHeadUrlSet;

    private bool StartState;

    public ulong ChessID;           //棋局id
    private int roundNumber;

    void Awake()
    {
        isHeadUrlSet = false;
        // Each child path must match the prefab hierarchy exactly; a missing child makes
        // GetComponent run on null and throw.
        typeLabel = transform.FindChild("changci").GetComponent<UILabel>();
        sizeLabel = transform.FindChild("roadNumber").GetComponent<UILabel>();
        timerLabel = transform.FindChild("playTime").GetComponent<UILabel>();
        iFavoriteFlagState = transform.FindChild("starBG").GetComponent<UIButton>();
        blackNameLabel = transform.FindChild("Player_black/Bg/Name").GetComponent<UILabel>();
        whiteNameLabel = transform.FindChild("Player_white/Bg/Name").GetComponent<UILabel>();
        blackGradeLabel = transform.FindChild("Player_black/Bg/Grade").GetComponent<UILabel>();
        whiteGradeLabel = transform.FindChild("Player_white/Bg/Grade").GetComponent<UILabel>();
        countryBlack = transform.FindChild("Player_black/Bg/Country").GetComponent<UISprite>();
        countryWhite = transform.FindChild("Player_white/Bg/Country").GetComponent<UISprite>();
        resultSprite = transform.FindChild("result").GetComponent<UISprite>();
        BlackPlayerHead = transform.Find("Player_black/Bg/pic_mask/pic").GetComponent<UITexture>();
        WhitePlayerHead = transform.Find("Player_white/Bg/pic_mask/pic").GetComponent<UITexture>();
        // The star's click handler is wired here, once per instance, so refilling the entry with
        // new data does not add it again.
        UIEventListener.Get(iFavoriteFlagState.gameObject).onClick = OnStartButtonClick;
    }
    //取消棋局收藏
    void OnStartButtonClick(GameObject go)
    {
        // Shows a waiting ring with OnRing as its callback, then sends the cancel request keyed by
        // the stored chessbook's id; chessbook stays null until OnShowMyChessbookInfo has run.
        ChessBookListView.Instance.OnClickFavoriteChessGameObject(this, go);
        MessageBox.ShowRing(gameObject, "TimerMum", 10, BaseBox.EnumBoxType.Ring, OnRing);
        ChessBookListView.Instance.dispatcher.Dispatch(ChessBookListViewEvent.CancelFavoriteChessReqViewEvent, chessbook.ullChessID);
    }
    /// <summary>
    /// Closes the ring for any button result. Any result other than Ok marks recent data for
    /// refetching and shows the timeout notice 0.2 seconds later; Invoke finds OnTitle by its name
    /// string, so renaming that method silently stops the notice. Returns true on every path.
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

    /// <summary>
    /// Maps a country code to a flag sprite name: 86 gives "china", 81 "japan", 82 "korea" and 83
    /// "fivering"; any other code gives an empty string.
    /// </summary>
    string GetCountry(int country)
    {
        string cname = string.Empty;
        switch (country)
        {
            case 86:
            cname = "china";
            break;
            case 81:
            cname = "japan";
            break;
            case 82:
            cname = "korea";
            break;
            case 83:
            cname = "fivering";
            break;
        }
        return cname;
    }
    //显示棋谱信息
    public void OnShowMyChessbookInfo(Chessbook myChessbook,chessbookTitle playerTitle)
    {
        // Resetting the flag lets SetHeadUrl look up avatars again for the newly shown game.
        isHeadUrlSet = false;
        StartState = true;
        this.playerTitle = playerTitle;
        this.chessbook = myChessbook;
        ChessID = myChessbook.ullChessID;

        //小类型：休闲，升降，好友
        if (myChessbook.iChessType == 1)
        {
            // Types 1, 2 and 3 each set their own text; any other type leaves whatever text the
            // label already had.
            typeLabel.text = "休闲练习";
        }
        else if (myChessbook.iChessType == 2)
        {
            typeLabel.text = "升降对局";
        }
        else if (myChessbook.iChessType == 3)
        {
            typeLabel.text = "好友对局";
        }
      


        // Besides setting the label, each size is written into the static
        // Record_chessboard.m_BoardSize, which is shared with the record board; line counts other
        // than 19, 13 and 9 change neither value.
        if (myChessbook.iChessLine == 19)
        {
            Record_chessboard.m_BoardSize = 19;
            sizeLabel.text = "19路";
        }
        else if (myChessbook.iChessLine == 13)
        {
            Record_chessboard.m_BoardSize = 13;
            sizeLabel.text = "13路";
        }
        else if (myChessbook.iChessLine == 9)
        {
            Record_chessboard.m_BoardSize = 9;
            sizeLabel.text = "9路";
        }
        //添加时间
        DateTime dt = Common.UnixToDataTime(playerTitle.iFavoriteTime);
        // The time shown is the favorite time from playerTitle, not the game time. It is converted
        // from Unix time by Common.UnixToDataTime and formatted down to the minute.
        string str = dt.ToString("yyyy年MM月dd日 HH:mm");
        timerLabel.text = "" + str + "";

        // Result codes are read directly: 1 shows the lose sprite, 2 the win sprite, and every
        // other value, including 0, the draw sprite.
        if (myChessbook.iPlayResult == 1)
        {
            resultSprite.spriteName = "chessbooklist_lose";
        }
        else if (myChessbook.iPlayResult == 2)
        {
            resultSprite.spriteName = "chessbooklist_win";
        }
        else
        {
            resultSprite.spriteName = "chessbooklist_draw";
        }

        // Walks the first iPlayerNum entries of the player list, so iPlayerNum must not exceed the
        // list's count. Color 1 fills the black panel and every other color fills the white one,
        // so two players with the same color write to the same panel. Nicknames pass through
        // GetNickName with a limit of 10.
        for (int i = 0; i < myChessbook.iPlayerNum; i++)
        {
            chessboolPlayerInfo cps = chessbook.m_chessboolPlayerInfo[i];
            if (chessbook.m_chessboolPlayerInfo[i].iPlayerColor == 1)//黑方
            {
                {
                    blackNameLabel.text = "" + StringHelper.GetNickName(chessbook.m_chessboolPlayerInfo[i].szNick, 10) + "";
                    blackGradeLabel.text = "" + UIHelper.GetGradeString(chessbook.m_chessboolPlayerInfo[i].iDan) + "";
                    countryBlack.spriteName = GetCountry(chessbook.m_chessboolPlayerInfo[i].iCountry);
                }

            }
            else //白方
            {
                whiteNameLabel.text = "" + StringHelper.GetNickName(myChessbook.m_chessboolPlayerInfo[i].szNick, 10) + "";
                whiteGradeLabel.text = "" + UIHelper.GetGradeString(myChessbook.m_chessboolPlayerInfo[i].iDan) + "";
                countryWhite.spriteName = GetCountry(chessbook.m_chessboolPlayerInfo[i].iCountry);
            }
        }
        // Avatars are resolved last, after chessbook has been assigned, because SetHeadUrl reads
        // it.
        SetHeadUrl();
    }

    /// <summary>
    /// Returns at once when a cached URL has already been applied. For each player, a URL found in
    /// UidHeaderUrlDic starts an async download into the black or white head texture, chosen by
    /// color; a URL not in the cache sends a header request through GetHeaderUrl instead.
    /// </summary>
    public void SetHeadUrl() 
    {
        if (!isHeadUrlSet)
        {
            for (int i = 0; i < chessbook.iPlayerNum; i++)
            {
                chessboolPlayerInfo cps = chessbook.m_chessboolPlayerInfo[i];
                string urlString = null;
                if (!SingletonBase<UidHeaderUrlDic>.instance.Find(cps.dwUin, out urlString))
                {
                    isHeadUrlSet = false;
                    GetHeaderUrl();
                }
                else
                {
                    isHeadUrlSet = true;
                    if (chessbook.m_chessboolPlayerInfo[i].iPlayerColor == 1)//黑方
                    {
                        AsyncImageDownload.CreateSingleton().SetAsyncImage(urlString, BlackPlayerHead);
                    }
                    else
                    {
                        AsyncImageDownload.CreateSingleton().SetAsyncImage(urlString, WhitePlayerHead);
                    }
                }
            }
        }
            
    }

    //选择棋簿
    public void OnClick()
    {
        // Shows a waiting ring with a count of 5 and stores the chess id, game type and chessbook
        // where the record scene reads them. The id here comes from playerTitle.
        MessageBox.ShowRing(gameObject, "TimerMum", 5, BaseBox.EnumBoxType.Ring,OnRing);
        ulong[] mychessIds = new ulong[] { playerTitle.ullChessID };
        
        SingletonBase<AppData>.instance.SetChessGameType(chessbook.iChessType);
        // Reads the board size back from the label text set in OnShowMyChessbookInfo; any text
        // other than the three sizes leaves roundNumber at its previous value.
        string typeNumStr = transform.Find("roadNumber").GetComponent<UILabel>().text;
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
        // The record is expected at GetChessPath() plus the id plus ".sgf"; for example, id 42
        // gives GetChessPath() + "42.sgf". If the file is absent, only a fetch request is
        // dispatched. If it exists, avatars are requested, the path is stored and the record scene
        // is created.
        if (!File.Exists(FileManager.GetChessPath() + mychessIds[0] + ".sgf"))
        {
            ChessBookListView.Instance.dispatcher.Dispatch(ChessBookListViewEvent.FetchPlayerChessReqViewEvent, mychessIds[0]);
        }
        else
        {
            //获取头像
            GetHeaderUrl();
            SingletonBase<AppData>.instance.SetChessName(FileManager.GetChessPath() + mychessIds[0] + ".sgf");
            SceneManager.Instance.CreatScene("ScenePrefab/RecordScene");
        }
    }

    /// <summary>
    /// Sorts players into self and other by comparing each dwUin with the logged-in uin, copies uin
    /// and account into the matching fields, and then dispatches one header-URL request. A side
    /// with no matching player keeps its default values; when both players differ from the
    /// logged-in uin, the later one fills the other fields.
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
        ChessBookListView.Instance.dispatcher.Dispatch(ChessBookListViewEvent.GetChessHeaderUrlReqViewEvent,getchessHeaderReq);
    }
}
