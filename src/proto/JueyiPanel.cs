/*
 * Drives a task and reward screen that shows a cached score and entitlement count, exchanges score
 * for one review entitlement, lists entitlement expiry times by type, and lets the player set an
 * inviter and share an invitation. All cached totals, flags and per-type timestamp lists live in
 * the JueyiData singleton, and both the panel and each TaskItem row read and write them. Server
 * calls are asynchronous: protocol requests go through NetRequest or NetRRManager, and user
 * lookups go through an HTTP JSON request. Each reply lands in a callback that updates the
 * singleton and then the labels. OnInit must bind controls before OnShow fills them. TaskItem rows
 * claim score and pass it to the panel through an event. The two protobuf contracts at the end
 * describe a config request and its reply.
 */
using System;
using System.Collections.Generic;
using sellalia;
using Apollo;
using proto;
using UnityEngine;

/// <summary>
/// Expects OnInit to run once before any OnShow, because every handler uses the controls and lists
/// OnInit looks up.
/// </summary>
public class JueyiPanel : UIBase
{
    UILabel jueyinumLable;
    UILabel jueyiScorelable;
    FriendWrapContent Content;
    FriendWrapContent xiangqingContent;
    
    GameObject backBtn;
    GameObject xiangQing;
    List<UISprite> xiangqingBtns;
    GameObject xqItem;
    /// <summary>
    /// Type of the detail tab that is currently selected (0 to 2). It is written before the record
    /// request is sent and read when the reply arrives, so the reply is filed under whichever tab
    /// was clicked last.
    /// </summary>
    int NumXiangqingType;

    GameObject Fillinviter;
    UIInput fillInput;
    GameObject PlayerGo;
    GameObject NoPlayer;
    UITexture playerIcon;
    UISprite InvitorBtn;
    UILabel lastTime;
    UILabel lastTitle;

    UILabel playerName;
    UILabel playerGrade;
    UILabel fupanTypeNum;
    UILabel exchangeScoreLable;
    UILabel yaoqingren;

    UIScrollView xiangqingsc;
    UISprite SureBtn;
    UISprite SureSp;

    /// <summary>
    /// Zero means there is no usable search result. SerchPlayer resets it to 0 on every failed or
    /// empty lookup, and ClickSure will not send while it is 0.
    /// </summary>
    long invitedUid = 0;
    string invitedName;
    string invitedGrad;
    /// <summary>
    /// Indexed by detail type: 0 owned, 1 used, 2 expired. NumXiangqingCB checks the bounds before
    /// indexing.
    /// </summary>
    string[] typeDes = new string[]{"已拥有","已使用","已过期" };
    public override string UIName
    {
        get
        {
            return "JueyiRenwuPanel";
        }
    }

    /// <summary>
    /// GameObject.Find only returns active objects, so Escape closes the detail popup first, then
    /// the inviter popup, and only leaves the panel when neither is open.
    /// </summary>
    public override void OnEscapeKeyBack()
    {
        if (GameObject.Find("xiangqing"))
        {
            GameObject.Find("xiangqing").SetActive(false);
        }else if (GameObject.Find("Fillinviter"))
        {
            GameObject.Find("Fillinviter").SetActive(false);
        }else
        {
            ClickBack(null);
        }
    }

    /// <summary>
    /// The three tab buttons are named Btn0 to Btn2, and ClickTypeXiangqing depends on that,
    /// because it parses the last character of the name as the record type.
    /// </summary>
    public override void OnInit()
    {
        base.OnInit();
        yaoqingren = Find<UILabel>("yaoqingren");
        xiangqingsc = Find<UIScrollView>("xiangqingsv");
        fupanTypeNum = Find<UILabel>("fupanNum");
        Fillinviter = FindGameObject("Fillinviter");
        PlayerGo = FindGameObject("serchPlayer");
        NoPlayer = FindGameObject("NoP");
        fillInput = Find<UIInput>("SerchId");
        playerName = Find<UILabel>("PlyerName");
        playerGrade = Find<UILabel>("PlyerGrade");
        playerIcon = Find<UITexture>("plyerIcon");
        xqItem = FindGameObject("xqItem");
        jueyinumLable = Find<UILabel>("jueyinum");
        jueyiScorelable = Find<UILabel>("integral/num");
        exchangeScoreLable = Find<UILabel>("exchangeScore");
        Content = Find<FriendWrapContent>("Grid");
        xiangqingContent = Find<FriendWrapContent>("xiangqingwrap");
        backBtn = FindGameObject("Back");
        xiangQing = FindGameObject("xiangqing");
        lastTime = Find<UILabel>("Label2");
        lastTitle = Find<UILabel>("Label1");
        xiangqingBtns = new List<UISprite>();
        for (int i = 0; i < 3; ++i)
        {
            xiangqingBtns.Add(Find<UISprite>("Btn" + i));
            UIEventListener.Get(xiangqingBtns[i].gameObject).onClick = ClickTypeXiangqing;
        }

        InvitorBtn = Find<UISprite>("tianxieyaoqing");
        SureBtn = Find<UISprite>("Sure");
        SureSp = Find<UISprite>("Sure/Sprite");
        
        
        UIEventListener.Get(FindGameObject("Sure")).onClick = ClickSure;
        UIEventListener.Get(FindGameObject("FillClose")).onClick = ClickFillClose;
        UIEventListener.Get(FindGameObject("SerchBtn")).onClick = ClickSerchBtn;
        UIEventListener.Get(backBtn).onClick = ClickBack;
        UIEventListener.Get(FindGameObject("wen")).onClick = Clickwen;
        UIEventListener.Get(FindGameObject("exchange/exchange")).onClick = ClickExchange;
        UIEventListener.Get(FindGameObject("details")).onClick = ClickDetails;
        UIEventListener.Get(FindGameObject("record")).onClick = ClickRecord;
        UIEventListener.Get(FindGameObject("start")).onClick = ClickStart;
        UIEventListener.Get(InvitorBtn.gameObject).onClick = ClickTianxie;
        UIEventListener.Get(FindGameObject("yaoqing")).onClick = ClickYaoqing;
        UIEventListener.Get(FindGameObject("close")).onClick = ClickCloseXiangqing;
    }

    /// <summary>
    /// Builds the lookup query from the input box and sends it to the user-info CGI, with
    /// SerchPlayer as the callback. If fetching the Apollo credentials throws, the error is logged
    /// and the request still goes out without openid and openkey.
    /// </summary>
    void ClickSerchBtn(GameObject go)
    {
        Dictionary<string, string> dic = new Dictionary<string, string>();

        uint srcuid = SingletonBase<UserInfoData>.instance.self.uid;
        dic.Add("srcuid", srcuid + "");
        // Input made only of numeric characters is sent as a uid, for example "12345" becomes
        // dstuid=12345, while "ab12" is sent as username. An empty box counts as numeric and sends
        // an empty dstuid.
        if (GetIsId())
        {
            dic.Add("dstuid", fillInput.value);
        }
        else
        {
            dic.Add("username", fillInput.value);
        }

        try
        {
            IApolloAccountService tBillingService = IApollo.Instance.GetAccountService();
            ApolloAccountInfo stApolloAccountInfo = new ApolloAccountInfo();
            ApolloResult tApolloResult = tBillingService.GetRecord(ref stApolloAccountInfo);

            dic.Add("openid", stApolloAccountInfo.OpenId);
            LoginInfo loginInfo = ApolloCommon.GetApolloLoginInfo();
            dic.Add("openkey", loginInfo.OpenKey);
        }
        catch (Exception ex)
        {
            Log.Error(ex.ToString());
        }


        // Opens the waiting ring; SerchPlayer closes it with BaseBox.Destroy when the reply
        // arrives.
        MessageBox.ShowRing();

        HttpRequest.RequestJsonInfo(GameUrlConfigManager.GetInstance().CGI_UserInfoUrl,SerchPlayer,dic);

        
    }
    /// <summary>
    /// data[0] is the parsed JSON reply. The player card is shown and the Sure button gets the
    /// wbtn1/sure sprites only when result is 0 and uid is non-zero. Otherwise the no-player view
    /// appears with the wbtn5/sure2 sprites and invitedUid goes back to 0.
    /// </summary>
    void SerchPlayer(params object[] data)
    {
        BaseBox.Destroy();
        Dictionary<string, object> jsonDic = (Dictionary<string, object>)data[0];
        int result = CGIMaker.GetJsonInt(jsonDic, "result");
        if(result == 0)
        {
            PlayerGo.SetActive(true);
            SureBtn.spriteName = "wbtn1";
            SureSp.spriteName = "sure";
            NoPlayer.SetActive(false);
            long uid = CGIMaker.GetJsonLong(jsonDic, "uid");
            // Stored before the zero check, so the branch below must clear it again when the uid
            // is 0.
            invitedUid = uid;
            if(uid == 0)
            {
                PlayerGo.SetActive(false);
                SureBtn.spriteName = "wbtn5";
                SureSp.spriteName = "sure2";
                NoPlayer.SetActive(true);
                invitedUid = 0;
                return;
            }
            playerName.text = CGIMaker.GetJsonString(jsonDic, "username");
            playerGrade.text = UIHelper.GetGradeString(CGIMaker.GetJsonInt(jsonDic, "dan"));
            // Kept so FillInviter's success message and SetInvit can show the chosen inviter after
            // the search card is closed.
            invitedName = playerName.text;
            invitedGrad = playerGrade.text;


            string picUrl = CGIMaker.GetJsonString(jsonDic, "platalbum");
            int faceid =CGIMaker.GetJsonInt(jsonDic, "faceid");


            // The avatar URL is derived from faceid, uid and platalbum together, then loaded into
            // the icon asynchronously.
            string tempicUrl = SingletonBase<UserInfoData>.instance.GetHeadUrl(faceid, uid, picUrl);
            AsyncImageDownload.CreateSingleton().SetAsyncImage(tempicUrl, playerIcon);

        }else
        {
            invitedUid = 0;
            PlayerGo.SetActive(false);
            SureBtn.spriteName = "wbtn5";
            SureSp.spriteName = "sure2";
            NoPlayer.SetActive(true);
        }

    }

    /// <summary>
    /// Sends the inviter found by the last successful search; the reply is handled in FillInviter.
    /// </summary>
    void ClickSure(GameObject go)
    {
        if(invitedUid == 0)
        {
            RalmevelLog.ShowLog("invitedUid == 0");
            return;
        }

        FullInviterReq req = new FullInviterReq();
        req.uid = SingletonBase<UserInfoData>.instance.self.uid;
        req.nickname = SingletonBase<UserInfoData>.instance.self.userName;
        req.invitedUid = invitedUid;

        NetRequest(MsgTypeID.MTID_CS_FULLINVITERREQ, MsgTypeID.MTID_SC_FULLINVITERREQ, req, FillInviter);

    }
    /// <summary>
    /// On success the inviter bonus of 2 is added locally, matching the text in the message box.
    /// The invitor flag is set to 1 so ClickTianxie stops reopening the popup, and SetInvit redraws
    /// with the name kept from the search. Any non-zero errcode only shows the code.
    /// </summary>
    void FillInviter(params object[] data)
    {
        FullInviterResp rsp = new FullInviterResp();
        byte[] objData = (byte[])data[0];
        TransitNetEvents.upPack(out rsp, objData);

        if(rsp.errcode == 0)
        {
            MessageBox.ShowBox("邀请人设置成功，你和邀请人" + invitedName + "[" + invitedGrad + "]各获得绝艺复盘积分×2");
            AddScore(2);
            SingletonBase<JueyiData>.instance.isfilli_invitor = 1;
            SetInvit();
            
            ClickFillClose(null);
        }
        else
        {
            RalmevelLog.ShowLog("FillInviter error"+rsp.errcode);
            MessageBox.ShowBox("提交失败 错误" + rsp.errcode);
        }
    }
    /// <summary>
    /// Keeps the singleton total and the score label in step. Both the inviter bonus and the
    /// JuyiAddScore event from TaskItem rows go through here.
    /// </summary>
    void AddScore(int num)
    {
        RalmevelLog.ShowLog("addscore num="+num);
        SingletonBase<JueyiData>.instance.jueyiScore+=num;
        jueyiScorelable.text = SingletonBase<JueyiData>.instance.jueyiScore.ToString();
    }

    /// <summary>
    /// char.IsNumber also accepts Unicode numerals beyond ASCII digits. An empty string returns
    /// true because the loop never runs.
    /// </summary>
    bool GetIsId()
    {
        bool bol = true;
        string str = fillInput.value;
        for(int i =0;i<str.Length;++i)
        {
            if(!char.IsNumber(str[i]))
            {
                return false;
            }
        }
        return bol;
    }
    void ClickFillClose(GameObject go)
    {
        Fillinviter.SetActive(false);
    }


    /// <summary>
    /// The record type comes from the last character of the button name, for example "Btn2" gives
    /// 2. The tab highlight and NumXiangqingType are updated before the request is sent, so
    /// NumXiangqingCB files the reply under this type.
    /// </summary>
    void ClickTypeXiangqing(GameObject go)
    {
        string name = go.name;
        // int.Parse throws if the name does not end in a digit. Only Btn0 to Btn2 are wired here,
        // directly or through ClickDetails.
        int num = int.Parse(name[name.Length-1].ToString());
        QueryCurveRecordReq req = new QueryCurveRecordReq();
        req.uid = SingletonBase<UserInfoData>.instance.self.uid;
        req.type = num;
        ChnageClickBtnColor(num);
        NumXiangqingType = num;
        RalmevelLog.ShowLog("TypeXiangqing=" + NumXiangqingType);
        NetRequest(MsgTypeID.MTID_CS_CURVERECORD, MsgTypeID.MTID_SC_CURVERECORD, req, NumXiangqingCB);

    }
    /// <summary>
    /// Moves the scroll view back to its origin so a newly loaded list starts at the top instead of
    /// the previous tab's scroll position.
    /// </summary>
    void ResetSV()
    {
        xiangqingsc.panel.clipOffset = Vector2.zero;
        xiangqingsc.transform.localPosition = Vector2.zero;
    }
    /// <summary>
    /// The selected tab gets wbtn8 and every other tab gets wbtn7.
    /// </summary>
    void ChnageClickBtnColor(int index)
    {
        for(int i =0;i < xiangqingBtns.Count;++i)
        {
            xiangqingBtns[i].spriteName = (i != index) ? "wbtn7" : "wbtn8";
        }
    }

    /// <summary>
    /// On success the header shows the type name and record count. The timestamp list is cached in
    /// DicJueyiNums, replacing any earlier list for that type, and the wrap content is rebuilt.
    /// UpdateDetail reads rows back from this cache, not from the reply.
    /// </summary>
    void NumXiangqingCB(params object[] data)
    {
        QueryCurveRecordResp rsp = new QueryCurveRecordResp();
        byte[] objData = (byte[])data[0];
        TransitNetEvents.upPack(out rsp, objData);

        if(rsp.errcode == 0)
        {
            
            if(NumXiangqingType>= 0 && NumXiangqingType < typeDes.Length)
            {
                fupanTypeNum.text = typeDes[NumXiangqingType] + "复盘次数：" + rsp.timestamp.Count + "次";
            }
            RalmevelLog.ShowLog("NumXiangqingType=" + NumXiangqingType +"rsp.timestamp count="+ rsp.timestamp.Count);

            List<long> list = rsp.timestamp;
            if(SingletonBase<JueyiData>.instance.DicJueyiNums.ContainsKey(NumXiangqingType))
            {
                SingletonBase<JueyiData>.instance.DicJueyiNums[NumXiangqingType] = list;
            }else
            {
                SingletonBase<JueyiData>.instance.DicJueyiNums.Add(NumXiangqingType, list);
            }

            ResetSV();
            xiangqingContent.onInitializeItem = UpdateDetail;
            // The negative bound pairs with the Mathf.Abs in UpdateDetail. With 5 timestamps the
            // bound is -4, and realIndex -4 maps back to list[4].
            xiangqingContent.FriendCustommChildren(list.Count, 9, xqItem, -(list.Count - 1), 0);
            // Scrolling is turned on only when there are more than 8 rows.
            xiangqingsc.enabled = xiangqingContent.mChildren.Count > 8;
        }
        else
        {
            RalmevelLog.ShowLog("NumXiangqingCB rsp.errcode="+rsp.errcode);
        }
    }
    /// <summary>
    /// Fills one detail row from the cached list for the current type. It does nothing if no list
    /// is cached, and rows whose index is past the list end keep their old text.
    /// </summary>
    void UpdateDetail(GameObject go,int wrapIndex,int realIndex)
    {
        int index = Mathf.Abs(realIndex);
        List<long> list;
        
        if (SingletonBase<JueyiData>.instance.DicJueyiNums.ContainsKey(NumXiangqingType))
        {
            list = SingletonBase<JueyiData>.instance.DicJueyiNums[NumXiangqingType];
        }
        else
        {
            return;
        }
        int count = list.Count;
        
        if(index < count)
        {
            // GetXiangqingTime turns the stored timestamp into the displayed expiry text.
            string str = "复盘次数x1   " + SingletonBase<JueyiData>.instance.GetXiangqingTime(list[index]) + "到期";
            go.transform.Find("Label").GetComponent<UILabel>().text = str;
        }
    }
    void ClickCloseXiangqing(GameObject go)
    {
        xiangQing.SetActive(false);
    }
    void ClickYaoqing(GameObject go)
    {
        share();
    }
    /// <summary>
    /// The invitation text carries the player's name, grade and uid, so a friend can enter that uid
    /// in the inviter search.
    /// </summary>
    void share()
    {
        string url = "http://game.example/m/wq/d/index.html";
        string title = "围棋大厅";
        User self = SingletonBase<UserInfoData>.instance.self;
        string description = self.userName + "[" + UIHelper.GetGradeString(self.level) + "](ID:" + self.uid + "）邀请你来玩！填写邀请人获得绝艺积分。";
        SingletonBase<ShareData>.instance.Share(url, title, description, false);
    }

    /// <summary>
    /// Only opens while no inviter is set. The popup is reset to an empty box with the same
    /// no-result sprites SerchPlayer uses, and both the player card and the no-player view are
    /// hidden.
    /// </summary>
    void ClickTianxie(GameObject go)
    {
        if (SingletonBase<JueyiData>.instance.isfilli_invitor == 0)
        {
            Fillinviter.SetActive(true);
            PlayerGo.SetActive(false);
            SureBtn.spriteName = "wbtn5";
            SureSp.spriteName = "sure2";
            NoPlayer.SetActive(false);
            fillInput.value = string.Empty;
        }
    }

    /// <summary>
    /// Closes this panel, opens the chess book list scene and clears the click type. EnterMy runs
    /// only if the list view instance already exists; otherwise the call is just logged.
    /// </summary>
    void ClickStart(GameObject go)
    {
        SingletonBase<UIManager>.instance.Back();
        SceneManager.Instance.CreatScene("ScenePrefab/ChessBookListScene");
        SingletonBase<PCChessBookManager>.instance.clicktype = ClickType.Null;

        if(ChessBookListView.Instance != null)
        {
            ChessBookListView.Instance.EnterMy();
        }
        else
        {
            RalmevelLog.ShowLog("ChessBookListView.Instance == null");
        }
    }
    /// <summary>
    /// Same steps as ClickStart, except that it opens the list through EnterJueyi.
    /// </summary>
    void ClickRecord(GameObject go)
    {
        SingletonBase<UIManager>.instance.Back();
        SceneManager.Instance.CreatScene("ScenePrefab/ChessBookListScene");
        SingletonBase<PCChessBookManager>.instance.clicktype = ClickType.Null;
        if (ChessBookListView.Instance != null)
        {
            ChessBookListView.Instance.EnterJueyi();
        }
        else
        {
            RalmevelLog.ShowLog("ChessBookListView.Instance == null");
        }
    }
    /// <summary>
    /// Opening details always starts on tab 0 and requests its records.
    /// </summary>
    void ClickDetails(GameObject go)
    {
        xiangQing.SetActive(true);
        ClickTypeXiangqing(xiangqingBtns[0].gameObject);
    }
    /// <summary>
    /// The score check is done against the local cache. The server performs the actual exchange and
    /// answers in ExChangeCallback.
    /// </summary>
    void ClickExchange(GameObject go)
    {
        if(SingletonBase<JueyiData>.instance.jueyiScore < SingletonBase<JueyiData>.instance.exchange_rate)
        {
            MessageBox.ShowBox("积分不足");
            return;
        }
        JiFenExchangeReq req = new JiFenExchangeReq();
        req.uid = SingletonBase<UserInfoData>.instance.self.uid;
        req.clienttype = SingletonBase<UserInfoData>.instance.self.clientType;
        NetRequest(MsgTypeID.MTID_CS_JIFEN_EXCHANGE, MsgTypeID.MTID_SC_JIFEN_EXCHANGE, req, ExChangeCallback);
    }

    /// <summary>
    /// On success the count goes up by one and the rate is subtracted only if the cached score
    /// still covers it, so the local score never goes negative; for example, a score of 12 with a
    /// rate of 10 becomes 2. On failure the code is cast to TaskErrorCode, and its message from
    /// dicTaskError is shown if one exists, otherwise a generic text.
    /// </summary>
    void ExChangeCallback(params object[] data)
    {
        JiFenExchangeResp rsp = new JiFenExchangeResp();
        byte[] objData = (byte[])data[0];
        TransitNetEvents.upPack(out rsp, objData);

        if(rsp.errcode == 0)
        {
            SingletonBase<JueyiData>.instance.jueyiNum += 1;
            if(SingletonBase<JueyiData>.instance.jueyiScore >= SingletonBase<JueyiData>.instance.exchange_rate)
            {
                SingletonBase<JueyiData>.instance.jueyiScore -= SingletonBase<JueyiData>.instance.exchange_rate;
            }
            jueyinumLable.text = "已有绝艺复盘次数：" + SingletonBase<JueyiData>.instance.jueyiNum + "次";
            jueyiScorelable.text = SingletonBase<JueyiData>.instance.jueyiScore.ToString();
            MessageBox.ShowBox("恭喜获得绝艺复盘资格×1");
        }else
        {
            RalmevelLog.ShowLog("ExChangeCallback errcode=" + rsp.errcode);
            TaskErrorCode errcode = (TaskErrorCode)rsp.errcode;
            if(SingletonBase<JueyiData>.instance.dicTaskError.ContainsKey(errcode))
            {
                MessageBox.ShowBox(SingletonBase<JueyiData>.instance.dicTaskError[errcode]);
            }else
            {
                MessageBox.ShowBox("积分兑换失败 错误信息" + rsp.errcode);
            }

        }
    }
    void Clickwen(GameObject go)
    {
        RalmevelLog.ShowLog("jueyi Clickwen");
        SingletonBase<ExplainTipData>.instance.ShowTip(SingletonBase<JueyiData>.instance.taskExplain,"规则说明");
    }
    /// <summary>
    /// Leaves the panel first, then asks the hall view, if it exists, to refresh its score marker.
    /// </summary>
    void ClickBack(GameObject go)
    {
        SingletonBase<UIManager>.instance.Back();
        if(HallView.Instance != null)
        {
            HallView.Instance.getJueyiPoint();
        }
    }

    /// <summary>
    /// Closes both popups and redraws every label from JueyiData. An empty latest_time shows a hint
    /// in place of an expiry. Then it builds the four task rows and subscribes to the task and
    /// score events.
    /// </summary>
    public override void OnShow()
    {
        base.OnShow();
        xiangQing.SetActive(false);
        Fillinviter.SetActive(false);
        if(string.IsNullOrEmpty(SingletonBase<JueyiData>.instance.latest_time))
        {
            lastTime.text = string.Empty;
            lastTitle.text = "请通过完成任务获得绝艺积分，再兑换绝艺复盘资格";
        }else
        {
            lastTime.text = SingletonBase<JueyiData>.instance.latest_time + "到期";
            lastTitle.text = "复盘次数x1";
        }
        

        jueyinumLable.text = "已有绝艺复盘次数：" + SingletonBase<JueyiData>.instance.jueyiNum + "次";
        jueyiScorelable.text = SingletonBase<JueyiData>.instance.jueyiScore.ToString();
        exchangeScoreLable.text = SingletonBase<JueyiData>.instance.exchange_rate + "积分";
        Content.onInitializeItem = UpdateItems;
        // Four task rows use the container's first child as the template. Their real indices run 0
        // to -3, and UpdateItems turns them back into 0 to 3 with Mathf.Abs.
        Content.FriendCustommChildren(4, 4, Content.transform.GetChild(0).gameObject, -3, 0);
        SetInvit();
        RegisterEvent(WEventType.JuyiGoTask, GoTask);
        RegisterEvent(WEventType.JuyiAddScore, AddScoreEvt);
        
    }

    /// <summary>
    /// If an inviter is set but its name is not known yet and invitId is non-zero, the name is
    /// fetched; SerchInvtot stores it and calls back here, and the else branch then writes the
    /// label. The rest toggles between the inviter label and the decoration sprite and sets the
    /// button sprite by the flag.
    /// </summary>
    void SetInvit()
    {
        if(SingletonBase<JueyiData>.instance.isfilli_invitor == 1)
        {
            if (string.IsNullOrEmpty(invitedName))
            {
                // This local only holds invitId for the zero check; the invitedUid field is not
                // changed here.
                long invitedUid = SingletonBase<JueyiData>.instance.invitId;
                if(invitedUid != 0)
                {
                    getInvitInfo();
                }
                
            }else
            {
                yaoqingren.text = "已设置邀请人：" + invitedName + "[" + invitedGrad + "]";
            }

            
        }
        bool bol = (SingletonBase<JueyiData>.instance.isfilli_invitor == 1);
        // The decoration is a child named Sprite under the same parent as the inviter label; only
        // one of the two is visible at a time.
        GameObject dec = yaoqingren.parent.transform.Find("Sprite").gameObject;
        yaoqingren.gameObject.SetActive(bol);
        dec.SetActive(!bol);
        InvitorBtn.spriteName = !bol ? "wbtn1" : "wbtn5";
        
    }
    /// <summary>
    /// Uses the same CGI query as ClickSerchBtn, but the target is the stored invitId and the reply
    /// goes to SerchInvtot.
    /// </summary>
    void getInvitInfo()
    {
        Dictionary<string, string> dic = new Dictionary<string, string>();
        string uid = SingletonBase<UserInfoData>.instance.self.uid.ToString();
        dic.Add("srcuid", uid);
        dic.Add("dstuid", SingletonBase<JueyiData>.instance.invitId.ToString());

        try
        {
            IApolloAccountService tBillingService = IApollo.Instance.GetAccountService();
            ApolloAccountInfo stApolloAccountInfo = new ApolloAccountInfo();
            ApolloResult tApolloResult = tBillingService.GetRecord(ref stApolloAccountInfo);

            dic.Add("openid", stApolloAccountInfo.OpenId);
            LoginInfo loginInfo = ApolloCommon.GetApolloLoginInfo();
            dic.Add("openkey", loginInfo.OpenKey);
        }
        catch (Exception ex)
        {
            Log.Error(ex.ToString());
        }


        MessageBox.ShowRing();

        HttpRequest.RequestJsonInfo(GameUrlConfigManager.GetInstance().CGI_UserInfoUrl, SerchInvtot, dic);
    }

    /// <summary>
    /// A zero uid leaves invitedName empty and returns without redrawing. A non-zero uid stores the
    /// name and grade, and SetInvit then takes its label branch.
    /// </summary>
    void SerchInvtot(params object[] data)
    {
        BaseBox.Destroy();
        Dictionary<string, object> jsonDic = (Dictionary<string, object>)data[0];
        int result = CGIMaker.GetJsonInt(jsonDic, "result");
        if (result == 0)
        {
            long uid = CGIMaker.GetJsonLong(jsonDic, "uid");
            invitedUid = uid;
            if (uid == 0)
            {             
                return;
            }
            invitedName = CGIMaker.GetJsonString(jsonDic, "username");
            invitedGrad = UIHelper.GetGradeString(CGIMaker.GetJsonInt(jsonDic, "dan"));
            SetInvit();
        }
        else
        {
            RalmevelLog.ShowLog("SerchInvtot reslut = "+result);
        }
    }
    /// <summary>
    /// data[0] is the int score sent by TaskItem.GetScore.
    /// </summary>
    void AddScoreEvt(params object[] data)
    {
        int num = (int)data[0];
        AddScore(num);
    }
    /// <summary>
    /// Types 0 and 1 send the player back to the main scene to do the task; any other type opens
    /// the share flow instead.
    /// </summary>
    void GoTask(params object[] data)
    {
        int type =(int)data[0];
        RalmevelLog.ShowLog("type="+type);
        if (type == 0 || type == 1)
        {
            SingletonBase<UIManager>.instance.Back();
            SceneManager.Instance.CreatScene("ScenePrefab/MainScene");
        }else
        {
            share();
        }
        
    }

    /// <summary>
    /// Maps the row to itemStates through the absolute real index; rows past the list end are left
    /// untouched.
    /// </summary>
    void UpdateItems(GameObject go,int wrapIndex,int realIndex)
    {
        int index = Mathf.Abs(realIndex) ;
        if(index < SingletonBase<JueyiData>.instance.itemStates.Count)
        {
            TaskItem script =  go.GetComponent<TaskItem>();
            script.ShowTask(SingletonBase<JueyiData>.instance.itemStates[index]);
        }
    }
   
    void Update()
    {
    }
}

/// <summary>
/// One task row. ShowTask may be called before Unity calls Start, so it runs Start itself when the
/// controls are not yet bound.
/// </summary>
public class TaskItem:MonoBehaviour
{
    UILabel title;
    UILabel des;
    UILabel score;
    UILabel num;
    UISprite icon;
    UISprite btnState;
    UISprite btn;

    TaskItemInfo info;

    void Start()
    {
        title = transform.Find("title").GetComponent<UILabel>();
        des = transform.Find("des").GetComponent<UILabel>();
        score = transform.Find("integral").GetComponent<UILabel>();
        num = transform.Find("remain").GetComponent<UILabel>();
        icon = transform.Find("icon").GetComponent<UISprite>();
        btnState = transform.Find("Btn/state").GetComponent<UISprite>();
        btn = transform.Find("Btn").GetComponent<UISprite>();
        UIEventListener.Get(btn.gameObject).onClick = ClickBtn;
    }

    /// <summary>
    /// Status 0 raises JuyiGoTask with the task type, which the panel handles in GoTask. Status 1
    /// claims the score. Any other status, including null, does nothing.
    /// </summary>
    void ClickBtn(GameObject go)
    {
        if(info.state.status == 0 && info.state.status != null)
        {
            SingletonBase<EventManager>.instance.Send(WEventType.JuyiGoTask, new object[] { info.state.type });
        }else if(info.state.status == 1 && info.state.status != null)
        {
            Get();
        }
    }

    /// <summary>
    /// Claims the score for this row's task type; the reply arrives in GetScore.
    /// </summary>
    void Get()
    {
        FetchScoreReq req = new FetchScoreReq();
        req.uid = SingletonBase<UserInfoData>.instance.self.uid;
        req.type = info.state.type;
        req.clienttype = SingletonBase<UserInfoData>.instance.self.clientType;
        SingletonBase<NetRRManager>.instance.Request<FetchScoreReq>(MsgTypeID.MTID_CS_FETCHSCORE, MsgTypeID.MTID_SC_FETCHSCORE, req, GetScore,true);
    }
    /// <summary>
    /// On success the row state is replaced by the server's item and redrawn, so the button changes
    /// to match the new status. Type 3 shows the friend's name instead of the score.
    /// </summary>
    void GetScore(params object[] data)
    {
        // Removes this handler from the EventManager entry keyed by the response id string before
        // the reply is handled.
        SingletonBase<EventManager>.instance.UnRegister(MsgTypeID.MTID_SC_FETCHSCORE.ToString(),GetScore);
        FetchScoreResp rsp = new FetchScoreResp();
        byte[] objData = (byte[])data[0];
        TransitNetEvents.upPack(out rsp, objData);

        if(rsp.errcode == 0)
        {
            info.state = rsp.item;
            ShowTask(info);
            // The added score goes out as an event rather than straight to the panel. JueyiPanel's
            // AddScoreEvt adds it to the cached total and the label. A missing addedscore uses the
            // same 2-point fallback that ShowTask shows.
            var addedScore = rsp.item.addedscore ?? 2;
            SingletonBase<EventManager>.instance.Send(WEventType.JuyiAddScore, new object[] { addedScore });
            if (info.state.type == 3)
            {
                MessageBox.ShowBox("你的好友"+info.state.friendName + "填写你为邀请人");
            }
            else
            {
                MessageBox.ShowBox("恭喜获得绝艺积分x" + addedScore);
            } 
        }
        else
        {
            RalmevelLog.ShowLog("task item GetScore rsp.errcode" + rsp.errcode);
            MessageBox.ShowBox("领取失败 错误码：" + rsp.errcode);
        }
    }
    void Update()
    {

    }

    /// <summary>
    /// The controls are bound on first use, and the info is stored for ClickBtn. finishtimes and
    /// totaltimes must both be set, because .Value on an empty nullable throws
    /// InvalidOperationException.
    /// </summary>
    public void ShowTask(TaskItemInfo item)
    {
        if(title == null)
        {
            Start();
        }
        info = item;
        title.text = item.title;
        des.text = item.des;
        num.text = "剩余任务次数：" + item.state.finishtimes.Value + "/" + item.state.totaltimes.Value;
        icon.spriteName = item.iconSpName;
        // Three looks: status 0 shows the task's own go sprite on wbtn1, status 1 shows the claim
        // sprite on wbtn2, and any other status, including null, shows the done sprite on wbtn5.
        if(item.state.status == 0 && item.state.status != null)
        {
            btnState.spriteName = item.btnSpName;
            btn.spriteName = "wbtn1";
        }else if(item.state.status == 1 && item.state.status != null)
        {
            btnState.spriteName = "wlingqu";
            btn.spriteName = "wbtn2";
        }else
        {
            btnState.spriteName = "wok";
            btn.spriteName = "wbtn5";
        }
        // Runs after the sprite swap, because the state sprites differ in size.
        btnState.MakePixelPerfect();
        // A missing score is logged with the task type.
        if(item.state.addedscore == null)
        {
            RalmevelLog.ShowLog("type=" + item.state.type+ "addedscore==null");
            score.text = "积分x2";
        }else
        {

            score.text = "积分x" + item.state.addedscore.Value;
        }
        
    }

}

namespace proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ConfigReq")]
    public partial class ConfigReq : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Backing field for the required field 1.
        /// </summary>
        private long _uid;

        /// <summary>
        /// TwosComplement writes the signed value as a plain varint, so a negative uid takes ten
        /// bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long uid
        {
            get { return _uid; }
            set { _uid = value; }
        }

        /// <summary>
        /// Holds fields the contract does not declare, so they survive a read and write; it is
        /// created only when createIfMissing asks for it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ConfigResp")]
    public partial class ConfigResp : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Backing field for the required error code.
        /// </summary>
        private int _errcode;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"errcode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int errcode
        {
            get { return _errcode; }
            set { _errcode = value; }
        }

        /// <summary>
        /// Read-only list with no setter; deserialization adds entries into this instance. Its tag
        /// is 3 even though it is declared before tag 2, and on the wire only the tag matters.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _explains = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(3, Name = @"explains", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> explains
        {
            get { return _explains; }
        }

        /// <summary>
        /// Optional field 2; null means it was absent from the message.
        /// </summary>
        private int? _recommend_freq;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"recommend_freq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int? recommend_freq
        {
            get { return _recommend_freq; }
            set { _recommend_freq = value; }
        }
        /// <summary>
        /// Getter reports whether recommend_freq holds a value. Setting it to false clears the
        /// value. Setting it to true while the value is null leaves it null, because it reassigns
        /// the current value.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool recommend_freqSpecified
        {
            get { return recommend_freq != null; }
            set { if (value == (recommend_freq == null)) recommend_freq = value ? this.recommend_freq : (int?)null; }
        }
        /// <summary>
        /// Named by the ShouldSerializeX and ResetX convention that protobuf-net looks up, so
        /// recommend_freq is written only when it is non-null.
        /// </summary>
        private bool ShouldSerializerecommend_freq() { return recommend_freqSpecified; }
        private void Resetrecommend_freq() { recommend_freqSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
