/*
 * Shows one game record as a list row and handles its two actions. OnShowPCChessBookInfo fills the
 * row from a PCChessBook, caches its child widgets and may swap which player is shown on the black
 * and white sides. GetHeardInfo later loads player avatars into slots chosen by that swap flag.
 * The star button posts a favorite toggle to a CGI endpoint and updates the list view. Clicking
 * the row stores the record's ids, player info and result code in shared singletons and dispatches
 * a download request. OnShowPCChessBookInfo must run first, because every other path reads info.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using cCoroutine = System.Collections.IEnumerator;         //系统IEnumerator → cCoroutine
using cDict = System.Collections.Generic.Dictionary<string,object>;    //系统Dictionary → cDict
using RenviNor;
using System.Text;

public class PCChessBookItem : MonoBehaviour
{
    public Transform m_transform;
    public PCChessBook chessbook;

    private UILabel typeLabel;

    private UILabel sizeLabel;

    private UILabel timerLabel;

    private GameObject currentStateSprite;

    private UILabel blackNameLabel;

    private UILabel whiteNameLabel;

    private UITexture BlackPlayerHead;

    private UITexture WhitePlayerHead;

    private UILabel blackGradeLabel;

    private UILabel whiteGradeLabel;

    private UISprite countryBlack;

    private UISprite countryWhite;

    private UISprite resultSprite;

    private bool StartState;

    private UIButton startButton;

    private PCChessBook info;

    private bool isSwapped;

    public string BlackPlayerHeadUrl = string.Empty; 

    public string WhitePlayerHeadUrl = string.Empty;

    public long BlackHeadId;

    public long WhiteHeadId;

    RenviNor.MsgPCChessPlayerInfo pcinfo = new RenviNor.MsgPCChessPlayerInfo();

    /// <summary>
    /// Static, so the CGI root is read from GameUrlConfigManager once per class; each instance then
    /// appends the favorite path to it in collectUrl.
    /// </summary>
    private static string cgiroot = GameUrlConfigManager.GetInstance().CGI_QPRootUrl;

    private string collectUrl = cgiroot + "/cgi-bin/CommonMobileCGI/TXWQFavoriteChess";

    // Use this for initialization
    void Start()
    {
        // Only the star button is wired here; the row's own click reaches OnClick instead. This
        // expects a child named "starBG" to exist, or Start throws.
        UIEventListener.Get (transform.FindChild ("starBG").gameObject).onClick = OnStartButtonClick;
    }

    void OnStartButtonClick(GameObject go)
    {
        string url = collectUrl;
        StartCoroutine(CollectOrClear (url));
    }

    /// <summary>
    /// Sends one favorite or unfavorite request for the current record while a ring indicator is
    /// shown. On result 0 it flips info.isFavorate, the star sprite and the list view's
    /// recent-favorites state. Other results only show a message and leave the state unchanged.
    /// </summary>
    private cCoroutine CollectOrClear(string url)
    {
        Log.Info("collect url" + url);

        MessageBox.ShowRing(gameObject,"TimerMum",5, BaseBox.EnumBoxType.Ring,null);

        WWWForm form = new WWWForm();

        string uid = SingletonBase<AppData>.instance.PCUid.ToString();
        string chessid = info._id.ToString();
        LoginInfo Apolloinfo = ApolloCommon.GetApolloLoginInfo();
        string openid = Apolloinfo.OpenId.ToString();
        string openkey = Apolloinfo.OpenKey.ToString();
        // The operation comes from the current state: "3" when the record is already a favorite
        // (remove), "2" when it is not (add). The success branch below relies on this pairing.
        string opttype;
        if (info.isFavorate)
        {
            opttype = "3";
        }
        else
        {
            opttype = "2";
        }
        form.AddField("uid", uid);
        form.AddField("chessid", chessid);
        form.AddField("opttype",opttype );
        form.AddField("openid", openid);
        form.AddField("openkey", openkey);

        
        Dictionary<string, string> headers = new Dictionary<string, string>();
    
        // The form's own Content-Type is copied into a fresh header dictionary with any double
        // quotes removed, so the custom referer can be sent with it.
        string sourceStr = form.headers["Content-Type"] as string;
        sourceStr = sourceStr.Replace("\"", string.Empty);
        
        headers["Content-Type"] = sourceStr;
        headers["referer"] ="http://www.site.example";

        Log.Info("collect url=" + url);
        
        WWW www = new WWW(url, form.data, headers);
        // The coroutine pauses here until the request finishes, whether it succeeds or fails.
        yield return www;
        // The ring is closed before any branch runs, so it goes away on success, on a server error
        // and on a network error alike.
        BaseBox.Destroy();
        if (www.error == null)
        {
            string data = www.text;
            
            var jsonobjs = MiniJSON.Json.Deserialize(data) as Dictionary<string, object>;
            // The CGI reply is JSON, and only its "result" integer decides which branch runs
            // below.
            int result = CGIMaker.GetJsonInt(jsonobjs, "result");

            

            if (result == 0)
            {
                // The flag is read before it is flipped, so this branch handles the removal that
                // was just confirmed.
                if(info.isFavorate)
                {
                    MessageBox.ShowBox(gameObject, "提示", "取消收藏成功", null, BaseBox.EnumBoxType.OK, 0, BaseBox.OnLabelChooseState.TextLabel);
                    info.isFavorate = false;
                    transform.FindChild("starBG").GetComponent<UISprite>().spriteName = "xingBg";
                    ChessBookListView.Instance.UpDateZuijinCollect(info, false);
                    // When the list is showing favorites, the row for an unfavorited record is
                    // also removed from it, not just restyled.
                    if(SingletonBase<PCChessBookManager>.instance.clicktype == ClickType.shouchang)
                    {
                        
                        ChessBookListView.Instance.RemoveAndUpdateChessbook(info);
                    }
                }
                else
                {
                    info.isFavorate = true;

                    MessageBox.ShowBox(gameObject, "提示", "收藏成功", null, BaseBox.EnumBoxType.OK, 0, BaseBox.OnLabelChooseState.TextLabel);
                    transform.FindChild("starBG").GetComponent<UISprite>().spriteName = "xing";

                    ChessBookListView.Instance.UpDateZuijinCollect(info, true);


                }

                 
                 
            
            }
            else if (result == -10)
            {
                // Result -10 means the server refused to add the record; the message tells the
                // user that favorites cannot exceed 50.
                MessageBox.ShowBox(gameObject, "提示", "收藏不能超过50", null, BaseBox.EnumBoxType.OK, 0, BaseBox.OnLabelChooseState.TextLabel);
            }
            else
            {
                // For any other nonzero result, the failure message includes the raw result code.
                // Its wording depends on whether a removal or an add was attempted.
                Log.Info("collect reslut error  " + result);

                if (info.isFavorate)
                {
                   MessageBox.ShowBox(gameObject, "提示","取消收藏失败"+result, null, BaseBox.EnumBoxType.OK, 0, BaseBox.OnLabelChooseState.TextLabel);
                }
                else
                {
                   MessageBox.ShowBox(gameObject, "提示","收藏失败"+result, null, BaseBox.EnumBoxType.OK, 0, BaseBox.OnLabelChooseState.TextLabel);
                }
            }
        }
        else
        {
            // Transport errors are only logged. The user sees no message, and the favorite state
            // stays as it was.
            Log.Info("collect .error=" + www.error);
        }
    }


    /// <summary>
    /// Binds this row to a record and redraws every field. It sets this.info, which CollectOrClear,
    /// GetHeardInfo and OnClick all read, and it resets isSwapped, so it must run before those.
    /// </summary>
    public void OnShowPCChessBookInfo(PCChessBook info, string userName)
    {
        this.info = info;
        gameObject.SetActive(true);

        //收藏   ************************************
        if (this.info.isFavorate)
        {
            transform.FindChild("starBG").GetComponent<UISprite>().spriteName = "xing";
        }
        else
        {
            transform.FindChild("starBG").GetComponent<UISprite>().spriteName = "xingBg";
        }


        GameObject statedi = transform.FindChild("statedi").gameObject;
        UISprite state = transform.FindChild("state").GetComponent<UISprite>();
        // In time-state mode the star is hidden and a state badge is shown instead: "OK" when
        // isJueyiOk is 1, and "time" for any other value.
        if (SingletonBase<JueyiData>.instance.ShowTimeState)
        {
            
            transform.FindChild("starBG").gameObject.SetActive(false);
            statedi.SetActive(true);
            state.gameObject.SetActive(true);
            state.spriteName = (info.isJueyiOk != 1) ? "time" : "OK";
        }
        else
        {
            transform.FindChild("starBG").gameObject.SetActive(true);
            statedi.SetActive(false);
            state.gameObject.SetActive(false);
        }

        //收藏 ***************************************

        typeLabel = transform.FindChild("changci").GetComponent<UILabel>();

        // Widgets are looked up again on every call rather than once, so ChangeWB can use them
        // straight after this.
        sizeLabel = transform.FindChild("roadNumber").GetComponent<UILabel>();

        timerLabel = transform.FindChild("playTime").GetComponent<UILabel>();

        blackNameLabel = transform.FindChild("Player_black/Bg/Name").GetComponent<UILabel>();

        blackGradeLabel = transform.FindChild("Player_black/Bg/Grade").GetComponent<UILabel>();

        countryBlack = transform.FindChild("Player_black/Bg/Country").GetComponent<UISprite>();

        BlackPlayerHead = transform.Find("Player_black/Bg/pic_mask/pic").GetComponent<UITexture>();

        WhitePlayerHead = transform.Find("Player_white/Bg/pic_mask/pic").GetComponent<UITexture>();

        whiteNameLabel = transform.FindChild("Player_white/Bg/Name").GetComponent<UILabel>();

        whiteGradeLabel = transform.FindChild("Player_white/Bg/Grade").GetComponent<UILabel>();

        countryWhite = transform.FindChild("Player_white/Bg/Country").GetComponent<UISprite>();

        resultSprite = transform.FindChild("result").GetComponent<UISprite>();

        currentStateSprite = transform.FindChild("starBG/star").gameObject;

        currentStateSprite.SetActive(false);



        chessbook = info;

        long uid = SingletonBase<AppData>.instance.PCUid;

        BlackHeadId = info._black_uid;

        WhiteHeadId = info._white_uid;

        sizeLabel.text = string.Empty;

        // Only SJJ, YYS, BS and DS get fixed titles, while JJ and ZB show the record's own _desc.
        // Any other type assigns nothing, so the label keeps its previous text.
        if (info._gameType == PCChessBookType.SJJ)
        {
            typeLabel.text = "升降级";
        }
        else if (info._gameType == PCChessBookType.YYS)
        {
            typeLabel.text = "友谊赛";
        }
        else if (info._gameType == PCChessBookType.BS)
        {
            typeLabel.text = "比赛";
        }
        else if (info._gameType == PCChessBookType.DS)
        {
            typeLabel.text = "大赛";
        }
        else if (info._gameType == PCChessBookType.JJ || info._gameType == PCChessBookType.ZB)
        {
            typeLabel.text = info._desc;
        }

        timerLabel.text = string.Empty + info._date + string.Empty;


        Log.Info("item__date__" + info._date);

        Log.Info("item__winner__" + info._winner + "__points__" + info._points);

        Log.Info("___whiteNickname__" + info._whiteNickname + "___blackNickname__" + info._blackNickname + "__userName__" + userName);
        // Sprites for the unswapped layout: 0 is a draw, 1 a loss and 2 a win. Any other value
        // leaves the sprite unchanged.
        if (info._winner == 0)
        {
            resultSprite.spriteName = "chessbooklist_draw";
        }
        else if (info._winner == 1)
        {
            resultSprite.spriteName = "chessbooklist_lose";
        }
        else if (info._winner == 2)
        {
            resultSprite.spriteName = "chessbooklist_win";
        }

        blackNameLabel.text = string.Empty + StringHelper.GetNickName(info._blackNickname, 10);

        blackGradeLabel.text = string.Empty + UIHelper.GetGradeString(info._blackGrade);
        
        countryBlack.spriteName = GlobalResManager.UICSM_GetCountryIconID((sellalia.CountryCode)info._blackCountry);

        whiteNameLabel.text = string.Empty + StringHelper.GetNickName(info._whiteNickname, 10);

        whiteGradeLabel.text = string.Empty + UIHelper.GetGradeString(info._whiteGrade);

        countryWhite.spriteName = GlobalResManager.UICSM_GetCountryIconID((sellalia.CountryCode)info._whiteCountry);

        UISprite Wstone = transform.Find("Player_white/Bg/stone").GetComponent<UISprite>();
        UISprite Bstone = transform.Find("Player_black/Bg/stone").GetComponent<UISprite>();
        Wstone.spriteName = "new white_stone";
        Bstone.spriteName = "new black_stone";
        // The stones are reset to normal colors and isSwapped to false before the swap checks.
        // That way a reused row never keeps an earlier swap.
        isSwapped = false;
        // In this list mode the sides are swapped when the logged-in PC uid is the black player.
        if (SingletonBase<PCChessBookManager>.instance.clicktype == ClickType.myzhannei)
        {
            bool isBlack = uid == info._black_uid;
            if (isBlack)
            {
                ChangeWB();
            }
        }

        // In both person modes the sides are swapped if the black player matches the manager's
        // selected player by nickname, username or uid. Any one match is enough.
        if (SingletonBase<PCChessBookManager>.instance.clicktype == ClickType.person1 ||
            SingletonBase<PCChessBookManager>.instance.clicktype == ClickType.person2)
        {
            if (info._blackNickname == SingletonBase<PCChessBookManager>.instance.PlayerNickName ||
            info._blackUsername == SingletonBase<PCChessBookManager>.instance.PlayerName ||
            info._black_uid == SingletonBase<PCChessBookManager>.instance.PlayerUid)
            {
                ChangeWB();
            }
        }


    }

    /// <summary>
    /// Shows black's data in the white slot and white's data in the black slot, swapping the stone
    /// sprites to match. It sets isSwapped so that GetHeardInfo routes avatars to the swapped
    /// slots. It must run after the widgets are cached and the unswapped values are drawn.
    /// </summary>
    private void ChangeWB()
    {
        isSwapped = true;
        countryWhite.spriteName = GlobalResManager.UICSM_GetCountryIconID((sellalia.CountryCode)info._blackCountry);
        countryBlack.spriteName = GlobalResManager.UICSM_GetCountryIconID((sellalia.CountryCode)info._whiteCountry);

        whiteNameLabel.text = string.Empty + StringHelper.GetNickName(info._blackNickname, 10);
        whiteGradeLabel.text = string.Empty + UIHelper.GetGradeString(info._blackGrade);

        blackNameLabel.text = string.Empty + StringHelper.GetNickName(info._whiteNickname, 10);
        blackGradeLabel.text = string.Empty + UIHelper.GetGradeString(info._whiteGrade);

        UISprite Wstone = transform.Find("Player_white/Bg/stone").GetComponent<UISprite>();
        UISprite Bstone = transform.Find("Player_black/Bg/stone").GetComponent<UISprite>();
        Wstone.spriteName = "new black_stone";
        Bstone.spriteName = "new white_stone";

        // The result sprite is inverted for the swapped layout. For example, _winner 1 shows
        // "chessbooklist_win" instead of "lose". A draw (0) keeps its sprite.
        if (info._winner == 1)
        {
            resultSprite.spriteName = "chessbooklist_win";
        }
        else if (info._winner == 2)
        {
            resultSprite.spriteName = "chessbooklist_lose";
        }
    }



    //非网游 头像
    public void GetHeardInfo(MsgPCChessPlayerInfo info)
    {
        // The avatar goes to whichever slot shows the matching uid, black checked first. If neither
        // uid matches, nothing changes. The default texture is set first so an old avatar is not
        // shown while the download is pending.
        if (this.info._black_uid == info.userid)
        {
            Texture2D mr = Resources.Load<Texture2D>("Avatar/mrtx");
            (isSwapped ? WhitePlayerHead : BlackPlayerHead).mainTexture = mr;
            BlackPlayerHeadUrl = AvatarMd(info.avatar, info.userid.ToString(), info.avatarMd5);
            Log.Info("BlackPlayerHeadUrl:" + BlackPlayerHeadUrl);
            AsyncImageDownload.CreateSingleton().SetAsyncImage(this.BlackPlayerHeadUrl, isSwapped ? this.WhitePlayerHead : this.BlackPlayerHead);
            

        }
        else if (this.info._white_uid == info.userid)
        {
            Texture2D mr = Resources.Load<Texture2D>("Avatar/mrtx");
            (isSwapped ? BlackPlayerHead : WhitePlayerHead).mainTexture = mr;
            WhitePlayerHeadUrl = AvatarMd(info.avatar, info.userid.ToString(), info.avatarMd5);
            Log.Info("WhitePlayerHeadUrl:" + WhitePlayerHeadUrl);
            AsyncImageDownload.CreateSingleton().SetAsyncImage(this.WhitePlayerHeadUrl, isSwapped ? this.BlackPlayerHead : this.WhitePlayerHead);
        }
    }

    //头像地址
    private string AvatarMd(int avatar, string id, string avatarMd5)
    {
        // A value of -1 or lower selects a custom avatar, whose URL is formatted with "uid/md5".
        // Anything else is a built-in avatar index.
        if (avatar <= -1)
        {
            string url = string.Format(ShowTypeManager.GetInstance().m_PCCustomHeaderUrl, id + "/" + avatarMd5);
            return url;
        }
        else
        {
            // The index is zero-padded to at least two digits before it is put into the
            // default-avatar URL template. For example, 7 becomes "07", while 12 and 123 stay as
            // they are.
            string avatarInfo = string.Format("{0:D2}", avatar);
            string headerUrl = string.Format(ShowTypeManager.GetInstance().m_PCDefaultHeaderUrl, avatarInfo);
            return headerUrl;
        }

    }

    //点击打谱
    void OnClick()
    {
        // Runs when the row is clicked. It shows a ring for up to 10 and saves the record to local
        // settings. Then it fills the shared singletons that the replay screen reads: the record
        // id, the game type, the player names and uids, the client type and the comment type.
        MessageBox.ShowRing(gameObject,"TimerMum",10, BaseBox.EnumBoxType.Ring);
        XmlSetting.GetInstance().SaveChessBookList(info);
        SingletonBase<JueyiData>.instance.qipuId = info._id;
        // The download request carries the record id as a string, and the same id is stored in
        // DownChessBookId just below.
        ChessBookListView.Instance.dispatcher.Dispatch(ChessBookListViewEvent.DownPlayerChessReqViewEvent, chessbook._id.ToString());
        SingletonBase<AppData>.instance.DownChessBookId = chessbook._id.ToString();
        SingletonBase<AppData>.instance.SetChessGameType((int)chessbook._gameType);
        PCChessBookPlayerInfo playerInfo = new PCChessBookPlayerInfo();
        playerInfo.blackName = chessbook._blackNickname;
        playerInfo.blackUid = chessbook._black_uid;
        playerInfo.whiteName = chessbook._whiteNickname;
        playerInfo.whiteUid = chessbook._white_uid;
        playerInfo.clienttype = chessbook.clienttype;


        SingletonBase<AppData>.instance.SetPCChessBookPlayerInfo(playerInfo);
        // commenttype is stored both on the manager and as the record-room type in AppData.
        SingletonBase<PCChessBookManager>.instance.commenttype = info.commenttype; //存下棋局内
        SingletonBase<AppData>.instance.SetRecordChessRoomType(info.commenttype);
        RalmevelLog.ShowLog("commenttype=" + SingletonBase<PCChessBookManager>.instance.commenttype);

        GlobalView.Instance.ReportingData(USER_EPORTED.EPORTED_CHESSBOOKLIST_CLICK, 1, 1);        //静默上报用户点击棋谱列表

        if (ChessBookListView.Instance != null)
        {

            ChessBookListView.Instance.SaveScrollPosY();
        }




        // Only the special point values -2, -3 and -1 pass through to Chess_Recoder_Result; any
        // other value is stored as 0. For example, _points 5 gives 0, while -3 gives -3.
        if (info._points == -2)
        {
            SingletonBase<AppData>.instance.Chess_Recoder_Result = -2;
        }
        else if (info._points == -3)
        {
            SingletonBase<AppData>.instance.Chess_Recoder_Result = -3;
        }
        else if (info._points == -1)
        {
            SingletonBase<AppData>.instance.Chess_Recoder_Result = -1;
        }
        else
        {
            SingletonBase<AppData>.instance.Chess_Recoder_Result = 0;
        }

        

    }
}
