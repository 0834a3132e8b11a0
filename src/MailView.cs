/*
 * Runs the mail scene, which has two tabs. The system tab builds rows from MailDataMgr. The friend
 * tab builds rows from server replies. Start wires the buttons, shows the bean and diamond
 * balances, builds the system rows when AppData allows it, then clears the manager's list and
 * dispatches ClickMessageInfo. Clicking a system row stores it in nameId and dispatches
 * ClickMailReaded, and the reply in OnMailReaded(CGIMailReaded) reads the reward from that row and
 * removes it. Friend rows come from FriendMsgBox, and each claim reply in OnGetFriendMailSucceed
 * asks for the friend list again. Retry polling runs OnMessageInfo every two seconds until ten
 * seconds have passed.
 */
using UnityEngine;
using System.Collections.Generic;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using System;
using Apollo;

public class MailView : EventViewSceneBase
{


    /// <summary>
    /// Set in Awake, so it points at the last MailView instance that awoke.
    /// </summary>
    public static MailView _intance;

    private GoodsInfo goodsInfo;
    private MailItemInfo info = new MailItemInfo();
    /// <summary>
    /// The system row last clicked; OnMailReaded(CGIMailReaded) reads its reward and destroys it,
    /// so a click must come before that reply.
    /// </summary>
    private GameObject nameId;
    public GameObject money;
    public GameObject diamond;
    public GameObject systemScrollView;
    public GameObject friendScrollView;
    public GameObject SystemLabel;
    public GameObject FriendLabel;
    public GameObject SystemEmail;
    public GameObject FriendEmail;
    public GameObject AkeyToall;
    public GameObject[] MailItem;
    public UIButton SystemBtn;
    public UIButton FriendBtn;
    public UIButton BackBtn;
    private UILabel CoinCount;
    private UILabel diamondCount;
    /// <summary>
    /// Scratch values overwritten for each row while LoadAllMailMsg builds the list.
    /// </summary>
    private int index;
    private string Title;
    private string Details;
    private string nBirthTime;
    private string nButtonInfo;
    private string Icon;
    private string IconCount;
    private string promptLabel;
    public static string strcgi;

    public XmlSetting setXml;
    private Transform m_transform;
    private GameObject RingG;
    /// <summary>
    /// Time.time when retry polling started; OnMessageInfo measures its ten-second limit from here.
    /// </summary>
    private float MailNumTimer = 0;

    //msg cgi
    private RenviNor.MsgCGIMsgBox m_msg;
    /// <summary>
    /// Set by OnFriendMailReader; OnGetFriendMailSucceed resets it on success.
    /// </summary>
    private bool isClickSingal = false;
    private MailItem item;

    public override string SceneName { get { return "ScenePrefab/MailScene"; } }

    /// <summary>
    /// The back key takes the same delayed-leave path as the back button.
    /// </summary>
    public override void OnEscapeKeyBack()
    {
        BackClick(BackBtn.gameObject);
    }

    //数据消息初始化数据
    public void Init()
    {
        systemScrollView.SetActive(true);
        friendScrollView.SetActive(false);

        // SystemLabel shows only when MailDataMgr holds no mail, so it acts as the empty-list
        // notice.
        if (MailDataMgr.GetInstance().GetMailCount() > 0)
        {
            SystemLabel.SetActive(false);
        }
        else
        {
            SystemLabel.SetActive(true);
        }
    }

    void Awake()
    {
        _intance = this;
    }

    void Start()
    {
        // The system tab button stays hidden until the rest of Start has finished.
        SystemBtn.gameObject.SetActive(false);
        SingletonBase<AppData>.instance.SceneID = 1;
        m_transform = transform;
        setXml = XmlSetting.GetInstance();
        if (!setXml.m_bMusic)
        {
            ShareSounds.Instance.StopMusic();
        }
        else
        {
            ShareSounds.Instance.PlayMusic(GameResPath.MainMusicRes);
        }

        // RingG is the busy indicator; it is shown while a request is pending and hidden when the
        // reply arrives or the request times out.
        RingG = m_transform.Find("Email/Container /Panel/Ring").gameObject;

        CoinCount = m_transform.FindChild("Email/money_Sprite/lbl_usermoney").GetComponent<UILabel>();
        diamondCount = m_transform.FindChild("Email/diamond_Sprite/lbl_userdiamond").GetComponent<UILabel>();
        EventDelegate.Add(money.GetComponent<UIButton>().onClick, MoneyClick);
        EventDelegate.Add(diamond.GetComponent<UIButton>().onClick, DiamondClick);
        EventDelegate.Add(AkeyToall.GetComponent<UIButton>().onClick, DelAllItems);

        UIEventListener.Get(SystemBtn.gameObject).onClick = SystemEmailClick;
        UIEventListener.Get(FriendBtn.gameObject).onClick = FriendEmailClick;
        UIEventListener.Get(BackBtn.gameObject).onClick = BackClick;
        BackBtn.GetComponent<BoxCollider>().size = new Vector2(77, 72);
        SetInfo();
        SystemEmail.transform.parent.transform.localPosition = new Vector3(0, 0, 0);
        SystemEmail.transform.parent.GetComponent<UIPanel>().clipOffset = new Vector2(0, 0);
        // System rows are built only when AppData reports that mail has started.
        if (SingletonBase<AppData>.instance.GetMailStart())
        {
            LoadAllMailMsg();
        }
        Init();
        // The manager's list is cleared after the rows are built; the row GameObjects stay in the
        // grid.
        MailDataMgr.GetInstance().ClearMailAll();
        dispatcher.Dispatch(MailViewEvent.ClickMessageInfo);

        SystemBtn.gameObject.SetActive(true);
    }

    public void SetInfo()
    {
        BeanDiamandInfo backBeanAndDiamond = new BeanDiamandInfo();
        // Balances come from the player at view seat 0.
        backBeanAndDiamond.beanNumber = PlayerDataMgr.GetInstance().GetPlayerByViewSeat(0).happyBeanNum;
        backBeanAndDiamond.diamondNumber = PlayerDataMgr.GetInstance().GetPlayerByViewSeat(0).diamondNum;
        SetBeanAndDiamond(backBeanAndDiamond);
    }

    public void SetBeanAndDiamond(BeanDiamandInfo info)
    {
        CoinCount.text = info.beanNumber.ToString();
        diamondCount.text = info.diamondNumber.ToString();
    }

    void MailItemClick()
    {
        RingG.SetActive(true);
        // Rows are named after their message id in LoadAllMailMsg, so parsing the touched object's
        // name gives the id back; a name that is not a number throws FormatException.
        nameId = UICamera.currentTouch.current;
        MailItemInfo info = new MailItemInfo();
        info.id = int.Parse(nameId.name);
        Log.Info("MailView.MailItemClick info.id" + info.id);
        OnMailReaded(info);
        if (MailDataMgr.GetInstance().GetMailCount() > 0)
        {
            SystemLabel.SetActive(false);
        }
        else
        {
            SystemLabel.SetActive(true);
        }
        SystemEmail.GetComponent<UIGrid>().repositionNow = true;
    }

    void SystemEmailClick(GameObject button)
    {
        // The two tab buttons swap sprites, so the active tab shows the highlighted background.
        SystemBtn.GetComponent<UISprite>().spriteName = "juanzhouwzbg";
        SystemBtn.GetComponent<UISprite>().MakePixelPerfect();
        FriendBtn.GetComponent<UISprite>().spriteName = "changtai";
        FriendBtn.GetComponent<UISprite>().MakePixelPerfect();

        SystemBtn.normalSprite = "juanzhouwzbg";
        FriendBtn.normalSprite = "changtai";
        FriendBtn.transform.GetChild(0).GetComponent<UISprite>().spriteName = "FriendMailCT";
        SystemBtn.transform.GetChild(0).GetComponent<UISprite>().spriteName = "SystemMailDJ";
        SystemBtn.transform.GetChild(0).transform.localPosition = Vector3.zero;

        systemScrollView.SetActive(true);
        friendScrollView.SetActive(false);
        // The claim-all button appears only on the friend tab.
        AkeyToall.SetActive(false);

        // Resetting the panel position and the clip offset scrolls the list back to its top.
        SystemEmail.transform.parent.transform.localPosition = new Vector3(0, 0, 0);
        SystemEmail.transform.parent.GetComponent<UIPanel>().clipOffset = new Vector2(0, 0);

        if (MailDataMgr.GetInstance().GetMailCount() <= 0)
        {
            SystemLabel.SetActive(true);
        }
        else
        {
            SystemLabel.SetActive(false);
        }
    }

    void FriendEmailClick(GameObject button)
    {
        SystemBtn.GetComponent<UISprite>().spriteName = "changtai";
        SystemBtn.GetComponent<UISprite>().MakePixelPerfect();
        FriendBtn.GetComponent<UISprite>().spriteName = "juanzhouwzbg";
        FriendBtn.GetComponent<UISprite>().MakePixelPerfect();

        FriendBtn.transform.GetChild(0).GetComponent<UISprite>().spriteName = "FriendMailDT";
        SystemBtn.transform.GetChild(0).GetComponent<UISprite>().spriteName = "SystemMailCT";

        SystemBtn.normalSprite = "changtai";
        FriendBtn.normalSprite = "juanzhouwzbg";

        systemScrollView.SetActive(false);
        friendScrollView.SetActive(true);
        AkeyToall.SetActive(true);

        FriendEmail.transform.parent.transform.localPosition = new Vector3(0, 0, 0);
        FriendEmail.transform.parent.GetComponent<UIPanel>().clipOffset = new Vector2(0, 0);

        RingG.SetActive(false);
        // Old friend rows are cleared before asking for fresh ones.
        DelFriendMail();

        // Guest logins get the empty notice and send no friend-mail request.
        if (PlayerLoginDataMgr.GetInstance().GetLoginType() == LoginType.LoginByGuest)
        {
            FriendLabel.SetActive(true);
            return;
        }

        dispatcher.Dispatch(MailViewEvent.CgiFriendMsgReq);
    }

    void BackClick(GameObject button)
    {
        // Invoke looks the method up by name, so renaming delayLeave breaks the back button.
        Invoke("delayLeave", 0.3f);
    }

    void delayLeave()
    {
        GlobalView.CurrentPrivilegeType = PrivilegeReturnType.Hall;
        SceneManager.Instance.CreatScene("ScenePrefab/MainScene");
    }

    public void OnMailNum()
    {
        dispatcher.Dispatch(MailViewEvent.ClickMailNum);
    }
    /// <summary>
    /// Callback for the timeout box; OK restarts polling right away, and then every two seconds.
    /// </summary>
    private bool OnGetMailNumFailed(BaseBox.EnumButtonClick result)
    {
        if (result == BaseBox.EnumButtonClick.Ok)
        {
            MailNumTimer = Time.time;
            RingG.SetActive(true);
            this.InvokeRepeating("OnMessageInfo", 0.0f, 2.0f);
        }
        return true;
    }


    /// <summary>
    /// Reached by name from LoadAllMailMsg after five seconds, and from OnMessageInfo after ten
    /// seconds of polling.
    /// </summary>
    private void OnGetMailFailed()
    {
        RingG.SetActive(false);

        BaseBox.Destroy();

        // A retry is offered only while fewer mails are loaded than the server count, for example
        // 0 loaded of 3.
        if (MailDataMgr.GetInstance().GetMailCount() < MailDataMgr.GetInstance().GetMailNum())
        {
            MessageBox.ShowBox(this.gameObject, "提示", "网络连接超时，请重新获取邮件列表。", OnGetMailNumFailed, BaseBox.EnumBoxType.OKCancel);
        }
    }

    /// <summary>
    /// Example: with MailNumTimer at 100, calls at 100, 102, …, 110 each dispatch, since 10 is not
    /// more than 10. The call at 112 cancels polling and reports failure.
    /// </summary>
    public void OnMessageInfo()
    {
        if (Time.time - MailNumTimer > 10f)
        {
            this.CancelInvoke("OnMessageInfo");
            OnGetMailFailed();
            return;
        }
        dispatcher.Dispatch(MailViewEvent.ClickMessageInfo);
    }

    public void OnMailReaded(MailItemInfo data)
    {
        dispatcher.Dispatch(MailViewEvent.ClickMailReaded, data);
    }

    public void LoadAllMailMsg()
    {
        Log.Info("LoadAllMailMsg：___m_MailList.Count_____" + MailDataMgr.GetInstance().GetMailCount() + "____拉取的邮件数量m_nMailNum____" + MailDataMgr.GetInstance().GetMailNum());

        // The five-second timeout starts only when nothing has loaded but the server reports mail.
        // With 2 of 3 loaded, the else branch stops polling instead.
        if (MailDataMgr.GetInstance().GetMailCount() < MailDataMgr.GetInstance().GetMailNum() && MailDataMgr.GetInstance().GetMailCount() <= 0)
        {
            RingG.SetActive(true);
            Invoke("OnGetMailFailed", 5);
        }
        else
        {
            this.CancelInvoke("OnMessageInfo");
            RingG.SetActive(false);
        }

        // Dragging is switched off for four rows or fewer. This runs again after the rebuild so
        // that it also reaches the new rows.
        if (MailDataMgr.GetInstance().GetMailCount() <= 4)
        {
            UIDragScrollView[] UIDragList = SystemEmail.GetComponentsInChildren<UIDragScrollView>();
            foreach (UIDragScrollView aaa in UIDragList) { aaa.enabled = false; }
        }

        if (MailDataMgr.GetInstance().GetMailCount() > 0)
        {
            SystemLabel.SetActive(false);
        }
        else
        {
            SystemLabel.SetActive(true);
        }

        // DestroyImmediate removes the child at once, so childCount drops and the loop ends; a
        // deferred Destroy would leave the count unchanged.
        while (SystemEmail.transform.childCount > 0)
        {
            DestroyImmediate(SystemEmail.transform.GetChild(0).gameObject);
        }
        int count = MailDataMgr.GetInstance().GetMailCount();
        for (int i = 0; i < count; ++i)
        {
            MailInfo info;
            // Indexes the manager fails to return, or that return null, are skipped.
            if (!MailDataMgr.GetInstance().GetMail(i, out info) || info == null)
            { continue; }

            index = info.nMsgID;
            Title = info.strTitle;
            Details = info.strDec;
            Log.Info("mail birthTime" + info.nBirthTime);
            nBirthTime = info.nBirthTime;
            nButtonInfo = info.nButtonInfo;
            // The icon sprite is the first character of nButtonInfo, and the count is whatever
            // follows its first six characters. For example "1xxxxx50" gives icon "1" and count
            // "50". Strings shorter than six characters throw.
            Icon = nButtonInfo.Substring(0, 1);
            IconCount = nButtonInfo.Remove(0, 6);

            // Overwritten on each pass, so after the loop it holds the last mail's URL.
            this.info.cgi = info.strCgiURL;

            GameObject MailItem = (GameObject)UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("Prefabs/MailItemPrefab"));
            // The row name carries the message id that MailItemClick parses back.
            MailItem.name = index.ToString();
            MailItem.transform.Find("Title").GetComponent<UILabel>().text = Title;
            MailItem.transform.Find("list").GetComponent<UILabel>().text = Details;
            MailItem.transform.Find("Time").GetComponent<UILabel>().text = TranformDatetime(nBirthTime);
            MailItem.transform.Find("diamondBg/diamond").GetComponent<UISprite>().spriteName = Icon;
            MailItem.transform.Find("diamondBg/diamond/count").GetComponent<UILabel>().text = IconCount;
            MailItem.transform.parent = SystemEmail.transform;
            MailItem.transform.localPosition = new Vector3(0, 0, 0);
            MailItem.transform.localScale = new Vector3(1, 1, 1);
            DestroyImmediate(SystemEmail.transform.GetChild(0).GetComponent<SpringPosition>());
        }
        // Click handlers are attached only after every row exists, one per child of the grid.
        if (SystemEmail.transform.childCount > 0)
        {
            int index = SystemEmail.transform.childCount;
            for (int i = 0; i < index; i++)
            {
                EventDelegate.Add(SystemEmail.transform.GetChild(i).GetComponent<UIButton>().onClick, MailItemClick);
            }
            SystemEmail.GetComponent<UIGrid>().enabled = true;
        }
        if (MailDataMgr.GetInstance().GetMailCount() <= 4)
        {
            UIDragScrollView[] UIDragList = SystemEmail.GetComponentsInChildren<UIDragScrollView>();
            foreach (UIDragScrollView aaa in UIDragList) { aaa.enabled = false; }
        }
        SystemEmail.GetComponent<UIGrid>().repositionNow = true;
        SystemEmail.transform.parent.transform.localPosition = new Vector3(0, 1, 0);
        // The system list ends with its own panel offset, which differs from the zero offset the
        // tab click uses.
        SystemEmail.transform.parent.GetComponent<UIPanel>().clipOffset = new Vector2(0, -4);
    }

    public string TranformDatetime(string datetime)
    {
        // Expects six numeric fields separated only by '-' or ':'. Two or fewer fields return an
        // empty string, three to five throw, and a space inside a field makes int.Parse fail.
        string[] DateTimeDetail = datetime.Split('-', ':');
        if (DateTimeDetail.Length <= 2)
        {
            return string.Empty;
        }
        // Each field is zero-padded, for example a month of "3" becomes "03", before
        // Convert.ToDateTime parses the rebuilt text with the current culture.
        String month = String.Format("{0:D4}", int.Parse(DateTimeDetail[0])) + "-";
        month += String.Format("{0:D2}", int.Parse(DateTimeDetail[1])) + "-";
        month += String.Format("{0:D2}", int.Parse(DateTimeDetail[2])) + " ";
        month += String.Format("{0:D2}", int.Parse(DateTimeDetail[3])) + ":";
        month += String.Format("{0:D2}", int.Parse(DateTimeDetail[4])) + ":";
        month += String.Format("{0:D2}", int.Parse(DateTimeDetail[5]));
        System.DateTime now = System.DateTime.Now;
        System.DateTime old = System.Convert.ToDateTime(month);
        System.TimeSpan nowTicks = new System.TimeSpan(now.Ticks);
        System.TimeSpan oldTicks = new System.TimeSpan(old.Ticks);
        // Duration makes the gap positive, so future times are treated like past ones.
        System.TimeSpan between = nowTicks.Subtract(oldTicks).Duration();
        // Only the day of the month is compared, so the same day number in another month also
        // takes the relative branch.
        if (now.Day == old.Day)
        {
            // Up to 1800 s gives the first label and up to 3600 s the second. Up to 82800 s shows
            // whole hours, for example 7300 s gives 2. Larger gaps and other days keep the padded
            // date.
            int time = (int)between.TotalSeconds;
            if (time <= 1800)
            {
                month = "刚刚";
            }
            else if (time > 1800 && time <= 3600)
            {
                month = "1小时前";
            }
            else if ((time > 3600 && time <= 82800))
            {
                time = time / 3600;
                month = time + "小时前";
            }
        }
        return month;
    }

    /// <summary>
    /// This is the reply for a system-mail claim. The reward is read from the clicked row before
    /// the row is destroyed: sprite "1" is reported as RechargeCredits and "2" as GameCoin.
    /// </summary>
    public void OnMailReaded(CGIMailReaded evt)
    {
        RingG.SetActive(false);

        BaseBox.Destroy();
        if (evt.Result == 0)
        {
            // On success the server count drops by one before the row is removed.
            MailDataMgr.GetInstance().ReduceMailNum();

            string count = nameId.transform.FindChild("diamondBg/diamond/count").GetComponent<UILabel>().text;
            // Sprites other than "1" or "2" show no reward box, but the row is still destroyed.
            if (nameId.transform.FindChild("diamondBg/diamond").GetComponent<UISprite>().spriteName == "1")
            {
                MessageBox.ShowBox(this.gameObject, "提示", "领取成功\n获得" + GameDefine.RechargeCredits + "x" + count, null, BaseBox.EnumBoxType.Tip);
            }
            else if (nameId.transform.FindChild("diamondBg/diamond").GetComponent<UISprite>().spriteName == "2")
            {
                MessageBox.ShowBox(this.gameObject, "提示", "领取成功\n获得" + GameDefine.GameCoin + "x" + count, null, BaseBox.EnumBoxType.Tip);
            }
            Destroy(nameId);
            // The grid is repositioned right away and flagged to reposition again on its next
            // update.
            SystemEmail.GetComponent<UIGrid>().repositionNow = true;
            SystemEmail.GetComponent<UIGrid>().Reposition();
            // Asks for the player's info again so that balances can refresh after the claim.
            RenviNor.QueryPersonInfoStruct query = new RenviNor.QueryPersonInfoStruct();
            query.iDstUin = PlayerLoginDataMgr.GetInstance().GetLoginDataUin();
            query.queryKind = "zhanghaohutong";
            TSDKService.dispatcher.Dispatch(TSDKMessageEvnet.GetPersonInfo, query);
        }
        else if (evt.Result == -404)
        {
            MessageBox.ShowBox(this.gameObject, "提示", "网络连接超时，请稍后再试。", null, BaseBox.EnumBoxType.Tip);
        }
        else
        {
            MessageBox.ShowBox(this.gameObject, "提示", " 领取失败,请重新领取。(" + evt.Result + ")", null, BaseBox.EnumBoxType.Tip);
        }
        if (MailDataMgr.GetInstance().GetMailCount() > 0)
        {
            SystemLabel.SetActive(false);
        }
        else
        {
            SystemLabel.SetActive(true);
        }
    }

    public void FriendMsgBox(IEvent evt)
    {
        RenviNor.MsgCGIMsgBox msg = (RenviNor.MsgCGIMsgBox)evt.data;
        // Keeps the latest friend-list reply.
        m_msg = msg;
        // Rows are always cleared first, so a failed reply leaves the tab empty.
        DelFriendMail();
        if (msg.result == 0)
        {
            if (msg.msginfolist.Count > 0)
            {
                FriendLabel.SetActive(false);
            }
            else
            {
                FriendLabel.SetActive(true);
            }
            for (int i = 0; i < msg.msginfolist.Count; i++)
            {
                // Friend rows are named by their list position, not by message id.
                GameObject FriendMailItem = NGUITools.AddChild(FriendEmail, Resources.Load<GameObject>("Prefabs/MailItemPrefab"));
                FriendMailItem.name = i.ToString();
                MailItem item = FriendMailItem.GetComponent<MailItem>();
                // Adds a MailItem component when the prefab lacks one, so every row can take its
                // message.
                if (null == item)
                {
                    item = FriendMailItem.AddComponent<MailItem>();
                }
                item.SetFriendMail(msg.msginfolist[i]);
            }
            FriendEmail.transform.parent.transform.localPosition = new Vector3(0, 0, 0);
            FriendEmail.transform.parent.GetComponent<UIPanel>().clipOffset = new Vector2(0, 0);
            FriendEmail.GetComponent<UIGrid>().repositionNow = true;
        }
        else if (msg.result == 404)
        {
            MessageBox.ShowBox(this.gameObject, "提示", "网络连接错误，请稍后再试！", null, BaseBox.EnumBoxType.Tip);
        }
        else
        {
            Log.Info("好友邮件申请返回 result" + msg.result);
        }
    }

    public void OnFriendMailReader(MailItemInfo info, MailItem item, bool isSingnal)
    {
        isClickSingal = isSingnal;
        this.item = item;
        // Shows a ring box with a 10-unit timer while the claim request is pending.
        MessageBox.ShowRing(this.gameObject, "TimerMum", 10, BaseBox.EnumBoxType.Ring);
        dispatcher.Dispatch(MailViewEvent.CgiFriendMailReaded, info);
    }

    void DelAllItems()
    {
        // One ring box and one CgiFriendMailReaded request go out for each row. The rows are not
        // removed here, and every success reply asks for the list again.
        foreach (Transform childItem in FriendEmail.transform)
        {
            RenviNor.MsgInfo item = childItem.GetComponent<MailItem>().info;
            MailItemInfo info = new MailItemInfo();
            info.id = item.MsgID;

            MessageBox.ShowRing(this.gameObject, "TimerMum", 10, BaseBox.EnumBoxType.Ring);
            dispatcher.Dispatch(MailViewEvent.CgiFriendMailReaded, info);
        }

        FriendEmail.transform.parent.transform.localPosition = new Vector3(0, 0, 0);
        FriendEmail.transform.parent.GetComponent<UIPanel>().clipOffset = new Vector2(0, 0);
        FriendEmail.GetComponent<UIGrid>().repositionNow = true;
    }

    //获取好友邮件 cgi重新拉取消息
    public void OnGetFriendMailSucceed(IEvent evt)
    {
        RenviNor.MsgCGIRevDonner msg = (RenviNor.MsgCGIRevDonner)evt.data;
        BaseBox.Destroy();

        Log.Info("GetFriendMailRsp result_________" + msg.result);
        if (msg.result == 0)
        {
            MessageBox.ShowBox(this.gameObject, "提示", "领取成功！", null, BaseBox.EnumBoxType.Tip);

            // Both branches ask for the friend list again; the flag only decides whether
            // isClickSingal is reset.
            if (isClickSingal)
            {
                isClickSingal = false;
                dispatcher.Dispatch(MailViewEvent.CgiFriendMsgReq);
            }
            else
            {
                dispatcher.Dispatch(MailViewEvent.CgiFriendMsgReq);
            }
            //重新定位创建的所有好友邮件
            FriendEmail.transform.parent.transform.localPosition = new Vector3(0, 0, 0);
            FriendEmail.transform.parent.GetComponent<UIPanel>().clipOffset = new Vector2(0, 0);
            FriendEmail.GetComponent<UIGrid>().repositionNow = true;

            RenviNor.QueryPersonInfoStruct query = new RenviNor.QueryPersonInfoStruct();
            query.iDstUin = PlayerLoginDataMgr.GetInstance().GetLoginDataUin();
            query.queryKind = "zhanghaohutong";
            TSDKService.dispatcher.Dispatch(TSDKMessageEvnet.GetPersonInfo, query);
        }
        else if (msg.result == 404)
        {
            MessageBox.ShowBox(this.gameObject, "提示", "网络连接错误，请稍后再试！", null, BaseBox.EnumBoxType.Tip);
        }
        else
        {
            // Among non-404 failures, a LeftNum of zero or less gets its own message and returns;
            // any other failure shows the generic retry text.
            if (msg.LeftNum <= 0)
            {
                MessageBox.ShowBox(this.gameObject, "提示", "今天领取次数已用完，明天再领取吧。", null, BaseBox.EnumBoxType.Tip);
                return;
            }
            MessageBox.ShowBox(this.gameObject, "提示", " 领取失败,请重新领取。", null, BaseBox.EnumBoxType.Tip);
        }
    }

    public void DelFriendMail()
    {
        NGUITools.DestroyChildren(FriendEmail.transform);
    }

    void MoneyClick()
    {
        ShopView.LoadShop(ShopType.Gold);
    }

    void DiamondClick()
    {
        // iPhone opens the iOS diamond shop, while Android and the Windows editor open the Android
        // one; any other platform does nothing.
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            ShopView.LoadShop(ShopType.IOS_Diamond);
        }
        else if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.WindowsEditor)
        {
            ShopView.LoadShop(ShopType.Android_Diamond);
        }
    }
}
