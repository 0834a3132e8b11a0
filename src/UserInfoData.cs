/*
 * Fetches player profiles as JSON dictionaries over HTTP and copies them into User objects: the
 * signed-in player in `self`, the last looked-up player in `user`, and seat entries in
 * PlayerDataMgr. ShowUserInfoPanel shows a ring box, builds the query arguments and sends a
 * request whose reply ShowUserInfo parses before opening the "UserInfo" UI. QueryPersonInfo and
 * RequestUpdateSelfInfo send a request answered by GetPersonInfo, which fills a view seat and
 * dispatches a TSDK event. When a successful reply's gameuin equals self.gameuin,
 * responseUpdateSelfInfo re-parses the same JSON into `self` and raises OnSelfInfoUpdate. All
 * three parsers derive the recent-record string and grade counters the same way.
 */
using System;
using System.Collections.Generic;
using Apollo;
using strange.extensions.context.api;
using strange.extensions.dispatcher.api;
using ApolloResult = Apollo.ApolloResult;


/// <summary>
/// Singleton whose two public User fields are written by the reply handlers below, so any reader
/// sees whatever the latest reply left there.
/// </summary>
public class UserInfoData : SingletonBase<UserInfoData> {
    /// <summary>
    /// The signed-in player's profile; its gameuin is both what RequestUpdateSelfInfo asks for and
    /// what decides whether a reply is about this player.
    /// </summary>
    public User self = new User();
    /// <summary>
    /// Replaced by a fresh User on each successful ShowUserInfo reply; GetPersonInfo builds a local
    /// of the same name and leaves this field alone.
    /// </summary>
    public User user = new User();


    /// <summary>
    /// Backing delegate for OnSelfInfoUpdate, kept separate so responseUpdateSelfInfo can invoke it
    /// directly; it is null while nobody is subscribed, hence the null test before invoking.
    /// </summary>
    private Action OnSelfInfoUpdateAction;
    public event Action OnSelfInfoUpdate
    {
        add
        {
            OnSelfInfoUpdateAction += value;
        }
        remove
        {
            OnSelfInfoUpdateAction -= value;
        }
    }


    /// <summary>
    /// Nothing to set up: the field initializers already create both User objects.
    /// </summary>
    public override void Init() {
    }

    /// <summary>
    /// serchKey goes out as dstuid, dstuin or username according to Enum; any other enum value
    /// sends only srcuid and the account keys. The ring box shown first stays up until ShowUserInfo
    /// calls BaseBox.Destroy.
    /// </summary>
    public void ShowUserInfoPanel(string serchKey, dstEnum Enum) {
        MessageBox.ShowRing(null, "TimerMun", 10, BaseBox.EnumBoxType.Ring, OnRing);

        Dictionary<string, string> args = new Dictionary<string, string>();
        args.Add("srcuid", self.uid.ToString());
        if (Enum == dstEnum.uid) {
            args.Add("dstuid", serchKey);
        } else if (Enum == dstEnum.uin) {
            args.Add("dstuin", serchKey);
        } else if (Enum == dstEnum.name) {
            args.Add("username", serchKey);
        }
		// Account keys come from the Apollo account record and login info; an exception is only
		// logged, and the request still goes out with whichever of openid and openkey were added
		// before the throw.
		try
		{
		    IApolloAccountService service = IApollo.Instance.GetAccountService();
			ApolloAccountInfo inf = new ApolloAccountInfo();
			ApolloResult result = service.GetRecord(ref inf);
		    args.Add("openid", inf.OpenId);
			LoginInfo loginInfo = ApolloCommon.GetApolloLoginInfo();
		    args.Add("openkey", loginInfo.OpenKey);
		}
		catch (Exception e)
		{
		    Log.Error(e.ToString());
		}

        // An empty configured URL is replaced by a fixed default and written back into the config,
        // so later reads of CGI_UserInfoUrl, including QueryPersonInfo's, see it too.
        if (GameUrlConfigManager.GetInstance().CGI_UserInfoUrl == string.Empty)//hard code
        {
            GameUrlConfigManager.GetInstance().CGI_UserInfoUrl = @"https://gamehall.example/cgi/fetch_personal_info";
        }
        HttpRequest.RequestJsonInfo(GameUrlConfigManager.GetInstance().CGI_UserInfoUrl, ShowUserInfo, args);
    }

    /// <summary>
    /// Ring-box button callback; returns true for every click.
    /// </summary>
    private bool OnRing(BaseBox.EnumButtonClick result) {
        return true;
    }


    /// <summary>
    /// Unlike ShowUserInfoPanel this shows no ring box, keeps its fallback URL local instead of
    /// storing it, and routes the reply to GetPersonInfo; a null dstuin throws at the ToString
    /// call.
    /// </summary>
    public void QueryPersonInfo(string dstuin)
    {
        string url = GameUrlConfigManager.GetInstance().CGI_UserInfoUrl;

        if (url == string.Empty)//hard code
        {
            url = "http://gamehall.example/cgi/fetch_personal_info";
        }

        Dictionary<string, string> args = new Dictionary<string, string>();
        args.Add("srcuid", self.uid.ToString());
        args.Add("dstuin", dstuin.ToString());
        HttpRequest.RequestJsonInfo(url, GetPersonInfo, args);
    }

    /// <summary>
    /// Asks for self's own profile by gameuin; when the reply carries the same gameuin,
    /// GetPersonInfo fills seat 0 and refreshes `self`.
    /// </summary>
    public void RequestUpdateSelfInfo()
    {    
        QueryPersonInfo(self.gameuin.ToString());
    }

    //处理自己的信息
    private void responseUpdateSelfInfo(Dictionary<string, object> jsonobj)
    {
        // A nonzero result leaves `self` untouched and raises no event.
        int result = CGIMaker.GetJsonInt(jsonobj, "result");
        if (result == 0)
        {
            self.uid = CGIMaker.GetJsonUint(jsonobj, "uid");
            self.userName = CGIMaker.GetJsonString(jsonobj, "username");
            self.surename = CGIMaker.GetJsonString(jsonobj, "surename");
            self.level = CGIMaker.GetJsonInt(jsonobj, "dan");
            self.li = CGIMaker.GetJsonInt(jsonobj, "qili");
            self.gender = CGIMaker.GetJsonByte(jsonobj, "gender");
            self.country = CGIMaker.GetJsonInt(jsonobj, "country");
            self.foxMoney = CGIMaker.GetJsonLong(jsonobj, "money");
            self.totalwin = CGIMaker.GetJsonInt(jsonobj, "totalwin");
            self.totallost = CGIMaker.GetJsonInt(jsonobj, "totallost");
            self.totalequal = CGIMaker.GetJsonInt(jsonobj, "totalequal");
            self.occupation = CGIMaker.GetJsonInt(jsonobj, "occupation");
            self.mark = CGIMaker.GetJsonInt(jsonobj, "mark");
            self.suregrade = CGIMaker.GetJsonInt(jsonobj, "suregrade");
            self.mobileApolloClienttype = CGIMaker.GetJsonInt(jsonobj, "clienttype");

            // The album URL and faceid are combined by GetHeadUrl below into the stored head
            // picture URL.
            string url = CGIMaker.GetJsonString(jsonobj, "platalbum");//平台相册
            int faceid = CGIMaker.GetJsonInt(jsonobj, "faceid");//系统头像信息
            self.faceid = faceid;
            self.platalbumUrl = GetHeadUrl(faceid, self.uid, url);

            // Reset before appending so the old string is not extended. Each '1' becomes '+', each
            // '0' becomes '-', other characters are dropped: "1020" gives "+--".
            self.recent = string.Empty;
            string danrecentroundinfo = CGIMaker.GetJsonString(jsonobj, "danrecentroundinfo");
            for (int i = 0; i < danrecentroundinfo.Length; i++) {
                if (danrecentroundinfo[i] == '1') {
                    self.recent = self.recent + "+";
                } else {
                    if (danrecentroundinfo[i] == '0') {
                        self.recent = self.recent + "-";
                    }
                }
            }
            // Win and loss counts come from the +/- string, while the grade counters below read
            // the raw '1'/'0' string.
            self.recentwin = UIHelper.GetRecentWin(self.recent);
            self.recentlose = UIHelper.GetRecentLost(self.recent);
            int nlv = self.level;
            // The condition is looked up from the unmodified level, before nlv is adjusted below.
            UIHelper.GradeConditon condition = UIHelper.GetGradeConditon(nlv);

            // Level 27 or above zeroes all four counters. Otherwise an occupation above 0 adds 82
            // to nlv, and only nlv equal to 26 zeroes slots 0 and 1. Level 26 with occupation 0
            // gives nlv 26, so only slots 2 and 3 are computed; with occupation 1 it gives 108, so
            // all four are computed.
            if (nlv >= 27) {
                self.nCondition[0] = 0;
                self.nCondition[1] = 0;
                self.nCondition[2] = 0;
                self.nCondition[3] = 0;
            } else
            {
                if (self.occupation > 0) {
                    nlv += 82;
                }
                if (nlv == 26) {
                    self.nCondition[0] = 0;
                    self.nCondition[1] = 0;
                } else {
                    self.nCondition[1] = UIHelper.GetUpDownNum(danrecentroundinfo, condition.basic, condition.up2, '1');
                    self.nCondition[0] = UIHelper.GetUpDownTwoGrade(danrecentroundinfo, condition.basic, condition.up1, '1');
                }

                self.nCondition[2] = UIHelper.GetUpDownNum(danrecentroundinfo, condition.basic, condition.down2, '0');
                self.nCondition[3] = UIHelper.GetUpDownTwoGrade(danrecentroundinfo, condition.basic, condition.down1, '0');
            }

            // cond1 to cond4 are server-supplied values kept apart from the nCondition counters
            // computed above.
            self.friendtype = CGIMaker.GetJsonInt(jsonobj, "friendtype");
            self.fansnum = CGIMaker.GetJsonInt(jsonobj, "fansnum");
            self.selected = CGIMaker.GetJsonInt(jsonobj, "selected");
            self.guide = CGIMaker.GetJsonInt(jsonobj, "newbie");

            self.condition1 = CGIMaker.GetJsonInt(jsonobj, "cond1");
            self.condition2 = CGIMaker.GetJsonInt(jsonobj, "cond2");
            self.condition3 = CGIMaker.GetJsonInt(jsonobj, "cond3");
            self.condition4 = CGIMaker.GetJsonInt(jsonobj, "cond4");

            // Raised only after every field is assigned, so handlers see the whole refreshed
            // profile.
            if (OnSelfInfoUpdateAction != null)
            {
                OnSelfInfoUpdateAction();
            }
        }
    }
    


    /// <summary>
    /// data[0] should be the parsed JSON dictionary; a missing dictionary or nonzero result is
    /// logged and changes nothing. The reply fills seat 0 when it describes self, otherwise seat 1.
    /// </summary>
    private void GetPersonInfo(object[] data) {
        int result = -1;
        Dictionary<string, object> jsonobj = data[0] as Dictionary<string, object>;
        if (jsonobj != null)
        {
            result = CGIMaker.GetJsonInt(jsonobj, "result");
        }
        if (jsonobj == null || result != 0)
        {
            Log.Error("GetPersonInfo error. jsonobj:" + jsonobj + ", result:" + result);
            return;
        }

        int viewSeat = 0;
        if (result == 0) {
            User user = new User();
            user.uid = CGIMaker.GetJsonUint(jsonobj, "uid");
            user.userName = CGIMaker.GetJsonString(jsonobj, "username");
            user.surename = CGIMaker.GetJsonString(jsonobj, "surename");
            user.level = CGIMaker.GetJsonInt(jsonobj, "dan");
            user.li = CGIMaker.GetJsonInt(jsonobj, "qili");
            user.gender = CGIMaker.GetJsonByte(jsonobj, "gender");
            user.country = CGIMaker.GetJsonInt(jsonobj, "country");
            user.foxMoney = CGIMaker.GetJsonLong(jsonobj, "money");
            user.totalwin = CGIMaker.GetJsonInt(jsonobj, "totalwin");
            user.totallost = CGIMaker.GetJsonInt(jsonobj, "totallost");
            user.totalequal = CGIMaker.GetJsonInt(jsonobj, "totalequal");
            user.occupation = CGIMaker.GetJsonInt(jsonobj, "occupation");
            user.mark = CGIMaker.GetJsonInt(jsonobj, "mark");
            user.suregrade = CGIMaker.GetJsonInt(jsonobj, "suregrade");
            string url = CGIMaker.GetJsonString(jsonobj, "platalbum");//平台相册
            int faceid = CGIMaker.GetJsonInt(jsonobj, "faceid");//系统头像信息
            user.faceid = faceid;
            // The head URL here comes from CGIMaker.GetHeadUrl, not from this class's GetHeadUrl.
            user.platalbumUrl = CGIMaker.GetHeadUrl(faceid, user.uid, url);
            user.recent = string.Empty;
            string danrecentroundinfo = CGIMaker.GetJsonString(jsonobj, "danrecentroundinfo");
            for (int i = 0; i < danrecentroundinfo.Length; i++)
            {
                if (danrecentroundinfo[i] == '1')
                {
                    user.recent = user.recent + "+";
                }
                else
                {
                    if (danrecentroundinfo[i] == '0')
                    {
                        user.recent = user.recent + "-";
                    }
                }
            }
            user.recentwin = UIHelper.GetRecentWin(user.recent);
            user.recentlose = UIHelper.GetRecentLost(user.recent);
            int nlv = user.level;
            UIHelper.GradeConditon condition = UIHelper.GetGradeConditon(nlv);

            if (nlv >= 27)
            {
                user.nCondition[0] = 0;
                user.nCondition[1] = 0;
                user.nCondition[2] = 0;
                user.nCondition[3] = 0;
            }
            else
            {
                if (user.occupation > 0)
                {
                    nlv += 82;
                }
                if (nlv == 26)
                {
                    user.nCondition[0] = 0;
                    user.nCondition[1] = 0;
                }
                else
                {
                    user.nCondition[1] = UIHelper.GetUpDownNum(danrecentroundinfo, condition.basic, condition.up2, '1');
                    user.nCondition[0] = UIHelper.GetUpDownTwoGrade(danrecentroundinfo, condition.basic, condition.up1, '1');
                }

                user.nCondition[2] = UIHelper.GetUpDownNum(danrecentroundinfo, condition.basic, condition.down2, '0');
                user.nCondition[3] = UIHelper.GetUpDownTwoGrade(danrecentroundinfo, condition.basic, condition.down1, '0');
            }
            user.friendtype = CGIMaker.GetJsonInt(jsonobj, "friendtype");
            user.fansnum = CGIMaker.GetJsonInt(jsonobj, "fansnum");

            user.accounttype = CGIMaker.GetJsonInt(jsonobj, "accounttype");
            user.mobileApolloClienttype = CGIMaker.GetJsonInt(jsonobj, "clienttype");
            user.registertime = CGIMaker.GetJsonInt(jsonobj, "registertime");

            // Parsed here because the seat choice below compares it with self.gameuin.
            user.gameuin = CGIMaker.GetJsonUint(jsonobj, "gameuin");

            user.selected = CGIMaker.GetJsonInt(jsonobj, "selected");

            user.guide = CGIMaker.GetJsonInt(jsonobj, "newbie");

            user.condition1 = CGIMaker.GetJsonInt(jsonobj, "cond1");
            user.condition2 = CGIMaker.GetJsonInt(jsonobj, "cond2");
            user.condition3 = CGIMaker.GetJsonInt(jsonobj, "cond3");
            user.condition4 = CGIMaker.GetJsonInt(jsonobj, "cond4");

            // For self the same JSON is also parsed into `self`, which raises OnSelfInfoUpdate
            // before the seat fields below are written, so handlers reading seat 0 still see its
            // previous values.
            if (SingletonBase<UserInfoData>.instance.self.gameuin == user.gameuin) {
                viewSeat = 0;

                responseUpdateSelfInfo(jsonobj);
            }else {
                viewSeat = 1;
            }

            // The guest step runs before the copies below, so any seat field it sets that is also
            // copied below is overwritten by the reply.
            if (PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(viewSeat).accountType == (int)EnumUserType.Guest)
            {
                PlayerDataMgr.GetInstance().SetGuestInfo(viewSeat);
            }
       
			PlayerDataMgr playerInfo = PlayerDataMgr.GetInstance();
            // nickName and platNickName both take userName. The casts are unchecked: cond values
            // are cut to short and selected and guide to byte, so selected 300 is stored as 44.
            // The seat's nCondition takes cond1 to cond4, not the computed counters.
            playerInfo.GetPlayerByViewSeat(viewSeat).nickName = user.userName;
            playerInfo.GetPlayerByViewSeat(viewSeat).playerPcUid = user.uid;
            playerInfo.GetPlayerByViewSeat(viewSeat).platNickName = user.userName;
            playerInfo.GetPlayerByViewSeat(viewSeat).happyBeanNum = user.foxMoney;
            playerInfo.GetPlayerByViewSeat(viewSeat).clientType = (int)user.mobileApolloClienttype;
            playerInfo.GetPlayerByViewSeat(viewSeat).headPicUrl = user.platalbumUrl;
            playerInfo.GetPlayerByViewSeat(viewSeat).nGrade = (int)user.level;

			Log.Info("GetPersonInfoCommand personinfo user.uid: " + user.uid + " user.level: " + user.level + " viewSeat: " + viewSeat + "  playerInfo.GetPlayerByViewSeat(viewSeat).nGrade: " + playerInfo.GetPlayerByViewSeat(viewSeat).nGrade);

            playerInfo.GetPlayerByViewSeat(viewSeat).nRP = (int)user.li;
            playerInfo.GetPlayerByViewSeat(viewSeat).nWin = user.totalwin;
            playerInfo.GetPlayerByViewSeat(viewSeat).nLose = user.totallost;
            playerInfo.GetPlayerByViewSeat(viewSeat).nCondition[0] = (short)user.condition1;
            playerInfo.GetPlayerByViewSeat(viewSeat).nCondition[1] = (short)user.condition2;
            playerInfo.GetPlayerByViewSeat(viewSeat).nCondition[2] = (short)user.condition3;
            playerInfo.GetPlayerByViewSeat(viewSeat).nCondition[3] = (short)user.condition4;
            playerInfo.GetPlayerByViewSeat(viewSeat).nSelected = (byte)user.selected;
            playerInfo.GetPlayerByViewSeat(viewSeat).nGuide = (byte)user.guide;

            var tempdata = new BeanDiamandInfo();
            tempdata.beanNumber = PlayerDataMgr.GetInstance().GetPlayerByViewSeat(viewSeat).happyBeanNum;
            tempdata.diamondNumber = PlayerDataMgr.GetInstance().GetPlayerByViewSeat(viewSeat).diamondNum;

            // The seat number is the dispatch payload so listeners know which seat changed; the
            // money update event follows.
            TSDKService.dispatcher.Dispatch(TSDKMessageEvnet.OnTSDKGetPersonInfo, viewSeat);
            SingletonBase<EventManager>.instance.Send(WEventType.UpdateGuessMoney);
        }
    }

    /// <summary>
    /// data[0] must be the URL string and data[1] the argument dictionary, or the casts throw; the
    /// reply goes to ShowUserInfo like ShowUserInfoPanel's.
    /// </summary>
    private void GetUserInfo(object[] data) {
        var url = (string)data[0];
        var args = (Dictionary<string, string>)data[1];
        HttpRequest.RequestJsonInfo(url, ShowUserInfo, args);
    }

    private void ShowUserInfo(object[] data) {
        // Runs before parsing, on both the success and the error path.
        BaseBox.Destroy();
        Dictionary<string, object> jsonobj = (Dictionary<string, object>)data[0];//获取用户信息
        int result = CGIMaker.GetJsonInt(jsonobj, "result");
        if (result == 0) {
            // A fresh User replaces the field, so fields this parser skips, such as selected,
            // guide, accounttype and cond1 to cond4, hold User defaults instead of the previous
            // lookup's values.
            user = new User();
            user.uid = CGIMaker.GetJsonUint(jsonobj, "uid");
            user.gameuin = CGIMaker.GetJsonUint(jsonobj, "gameuin");
            // A zero uid is only logged; parsing carries on.
            if (user.uid == 0) {
                RalmevelLog.ShowLog("user.uid == 0 error");
            }
            user.userName = CGIMaker.GetJsonString(jsonobj, "username");
            user.surename = CGIMaker.GetJsonString(jsonobj, "surename");
            user.level = CGIMaker.GetJsonInt(jsonobj, "dan");
            user.li = CGIMaker.GetJsonInt(jsonobj, "qili");
            user.gender = CGIMaker.GetJsonByte(jsonobj, "gender");
            user.country = CGIMaker.GetJsonInt(jsonobj, "country");
            user.foxMoney = CGIMaker.GetJsonLong(jsonobj, "money");
            user.totalwin = CGIMaker.GetJsonInt(jsonobj, "totalwin");
            user.totallost = CGIMaker.GetJsonInt(jsonobj, "totallost");
            user.totalequal = CGIMaker.GetJsonInt(jsonobj, "totalequal");
            user.occupation = CGIMaker.GetJsonInt(jsonobj, "occupation");
            user.mark = CGIMaker.GetJsonInt(jsonobj, "mark");
            user.suregrade = CGIMaker.GetJsonInt(jsonobj, "suregrade");

            // Must follow the uid, occupation and level assignments, which it reads.
            GetRenzhenSpriteName();

            string url = CGIMaker.GetJsonString(jsonobj, "platalbum");//平台相册
            int faceid = CGIMaker.GetJsonInt(jsonobj, "faceid");//系统头像信息
            RalmevelLog.ShowLog("faceid=" + faceid + "picture_url" + url);
            user.faceid = faceid;
            user.platalbumUrl = GetHeadUrl(faceid, user.uid, url);
            user.recent = string.Empty;
            string danrecentroundinfo = CGIMaker.GetJsonString(jsonobj, "danrecentroundinfo");
            for (int i = 0; i < danrecentroundinfo.Length; i++) {
                if (danrecentroundinfo[i] == '1') {
                    user.recent = user.recent + "+";
                } else {
                    if (danrecentroundinfo[i] == '0') {
                        user.recent = user.recent + "-";
                    }
                }
            }
            user.recentwin = UIHelper.GetRecentWin(user.recent);
            user.recentlose = UIHelper.GetRecentLost(user.recent);
            int nlv = user.level;
            UIHelper.GradeConditon condition = UIHelper.GetGradeConditon(nlv);

            if (nlv >= 27) {
                user.nCondition[0] = (short)0;
                user.nCondition[1] = (short)0;
                user.nCondition[2] = (short)0;
                user.nCondition[3] = (short)0;
            } else {
                if (user.occupation > 0) {
                    nlv += 82;
                }
                if (nlv == 26) {
                    user.nCondition[0] = (short)0;
                    user.nCondition[1] = (short)0;
                } else {
                    user.nCondition[1] = UIHelper.GetUpDownNum(danrecentroundinfo, condition.basic, condition.up2, '1');
                    user.nCondition[0] = UIHelper.GetUpDownTwoGrade(danrecentroundinfo, condition.basic, condition.up1, '1');
                }

                user.nCondition[2] = UIHelper.GetUpDownNum(danrecentroundinfo, condition.basic, condition.down2, '0');
                user.nCondition[3] = UIHelper.GetUpDownTwoGrade(danrecentroundinfo, condition.basic, condition.down1, '0');
            }

			// The logs recompute all four counters whatever the branch, so at level 27 and above,
			// or nlv 26, the logged numbers can differ from the zeros stored.
			Log.Info(" user.level : " + user.level + " user.occupation: " + user.occupation +
			" userInfo data: upOne: " + UIHelper.GetUpDownNum(danrecentroundinfo, condition.basic, condition.up2, '1') +
			" UpTwo " + UIHelper.GetUpDownTwoGrade(danrecentroundinfo, condition.basic, condition.up1, '1'));
			Log.Info(" downOne: " + UIHelper.GetUpDownNum(danrecentroundinfo, condition.basic, condition.down2, '0') +
			" downTwo: " + UIHelper.GetUpDownTwoGrade(danrecentroundinfo, condition.basic, condition.down1, '0'));
            user.friendtype = CGIMaker.GetJsonInt(jsonobj, "friendtype");
            // Must follow the friendtype assignment it reads.
            GetFrienTypeInfo();
            user.fansnum = CGIMaker.GetJsonInt(jsonobj, "fansnum");

            // Self's refresh and OnSelfInfoUpdate happen before the "UserInfo" UI is opened.
            if (user.gameuin == self.gameuin)
                responseUpdateSelfInfo(jsonobj);

            SingletonBase<UIManager>.instance.Open("UserInfo", false);
        } else {
            // On failure the server's resultstr is shown in a message box and the `user` field
            // keeps its previous profile.
            string reason = CGIMaker.GetJsonString(jsonobj, "resultstr");
            RalmevelLog.ShowLog("resultstr=" + reason);
            MessageBox.ShowBox(null, "提示", reason);
        }
    }

    /// <summary>
    /// faceid above 100 fills the custom template with "id/faceid" (id 5, faceid 123 gives
    /// "5/123"). faceid 0 or below with a non-empty url returns url unchanged. Anything else fills
    /// the default template with faceid padded to two digits: 7 gives "07", 0 with an empty url
    /// gives "00", -5 gives "-05".
    /// </summary>
    public string GetHeadUrl(int faceid, long id, string url) {
        if (faceid > 100) {
            return string.Format(ShowTypeManager.GetInstance().m_PCCustomHeaderUrl, id + "/" + faceid);
        }

        if (faceid <= 0 && !string.IsNullOrEmpty(url)) {
            return url;
        }

        string tempStr = string.Format("{0:D2}", faceid);
        return string.Format(ShowTypeManager.GetInstance().m_PCDefaultHeaderUrl, tempStr);
    }


    /// <summary>
    /// friendtype 100 sets the icon and label by login type, QQ or WeiXin, and any other login type
    /// leaves both fields unchanged; friendtype 1 sets an empty icon and the game-friend label;
    /// other values change nothing.
    /// </summary>
    private void GetFrienTypeInfo() {
        if (user.friendtype == 100) {
            if (PlayerLoginDataMgr.GetInstance().GetLoginType() == LoginType.LoginByQQ)
            {
                user.friendtypeIcon = "QQfriend";
                user.friendtypestr = "QQ好友";
            }
            if (PlayerLoginDataMgr.GetInstance().GetLoginType()  == LoginType.LoginByWeiXin)
            {
                user.friendtypeIcon = "wx";
                user.friendtypestr = "微信好友";
            }
        } else if (user.friendtype == 1) {
            user.friendtypeIcon = string.Empty;
            user.friendtypestr = "游戏好友";
        }
    }

    //认证图标（所有需要根据类型判断的图标需统一在这里， 这里有两个地方用到了取图标的方法比较准确）
    private void GetRenzhenSpriteName() {
        // Cleared first so occupation 0 or an unknown occupation leaves an empty name. isAI
        // compares the uid's decimal string with the aiPlayerUids entries.
        user.renzhenSpriteName = string.Empty;
        bool isAI = (ShowTypeManager.GetInstance().aiPlayerUids.Contains(user.uid.ToString()));
        if (user.occupation != 0) {
            switch (user.occupation) {
                case 1:
                    user.renzhenSpriteName = isAI ? "ai12" : "biao2";
                    break;
                case 2:
                    user.renzhenSpriteName = isAI ? "ai1" : "biao1";
                    break;
                case 3:
                    user.renzhenSpriteName = isAI ? "ai3" : "biao3";
                    break;
                case 4:
                    user.renzhenSpriteName = isAI ? "ai1" : "biao4";    // AI没有职业图标暂时使用ai1替代
                    break;
                case 5:
                    user.renzhenSpriteName = isAI ? "ai2" : "biao5";
                    break;
                default:
                    user.renzhenSpriteName = string.Empty;
                    break;
            }

            // Because && binds tighter than ||, these are two ranges, 28 to 35 and 110 to 117.
            // Inside them any non-zero occupation, unknown ones included, switches to ai0 or
            // biao0, so a non-AI at level 30 with occupation 2 gets "biao0" rather than "biao1".
            if (user.level >= 28 && user.level <= 35 || user.level >= 110 && user.level <= 117)
            {
                user.renzhenSpriteName = isAI ? "ai0" : "biao0";
            }
        }
    }
}
