/*
 * Runs the member privilege screen. Start finds its child objects by fixed paths and hooks up
 * their click handlers. It picks the tab to show first from the player's QQ vip value, shows
 * cached bean and diamond counts, and starts polling balances every eight seconds. SetTabState
 * keeps both pages, both tab sprites and the launch button's sprite in step, and records the shown
 * tab in QQVip. LaunchPayEvent dispatches QQVip to the mediator. Fresh balances come back from the
 * mediator through SetBeanAndDiamond.
 */
using UnityEngine;
using strange.extensions.mediation.impl;


public class MemberPrivilegeView : EventViewUIBase
{
    /// <summary>
    /// Assigned in Awake, so it refers to the most recently awakened instance of this view.
    /// </summary>
    public static MemberPrivilegeView Instance;

    /// <summary>
    /// 金币
    /// </summary>
    UILabel Money;

    /// <summary>
    /// 钻石
    /// </summary>
    UILabel Diamond;

    GameObject MoneyBtn;

    GameObject DiamondBtn;

    /// <summary>
    /// SQQVip按钮
    /// </summary>
    GameObject SuperQQVipBtn;

    /// <summary>
    /// SQQVip前景按钮
    /// </summary>
    GameObject SuperQQVipForground;

    /// <summary>
    /// SQQVip按钮图片
    /// </summary>
    UISprite SuperQQVipBtnSp;

    /// <summary>
    /// SuperQQVip页面
    /// </summary>
    GameObject SuperQQVipPage;

    /// <summary>
    /// QQVip按钮
    /// </summary>
    GameObject QQVipBtn;

    /// <summary>
    /// QQVip前景按钮
    /// </summary>
    GameObject QQVipForground;

    /// <summary>
    /// QQVip按钮图片
    /// </summary>
    UISprite QQVipBtnSp;

    /// <summary>
    /// QQVip页面
    /// </summary>
    GameObject QQVipPage;

    /// <summary>
    /// 设置按钮
    /// </summary>
    GameObject Setting;

    /// <summary>
    /// 返回按钮
    /// </summary>
    GameObject Back;

    /// <summary>
    /// 开通特权按钮
    /// </summary>
    GameObject OpenQQVip;

    /// <summary>
    /// 当前购买的是否是QQVip,false时为SQQVip
    /// </summary>
    private bool QQVip;

    /// <summary>
    /// Read in Start only to decide whether background music plays or stops.
    /// </summary>
    public XmlSetting setXml;

    /// <summary>
    /// 每日大厅礼物说明
    /// </summary>
    UILabel dailyGiftLabel;
    /// <summary>
    /// 新手大厅礼物说明
    /// </summary>
    UILabel newComerGiftLabel;
    /// <summary>
    /// 首次开通礼物说明
    /// </summary>
    UILabel firstOpenGiftLabel;

    /// <summary>
    /// 每日大厅礼物说明
    /// </summary>
    UILabel vipDailyGiftLabel;
    /// <summary>
    /// 新手大厅礼物说明
    /// </summary>
    UILabel vipNewComerGiftLabel;

    public override string UIName
    {
        get
        {
            return "MemberPrivilegeScene";
        }
    }

    /// <summary>
    /// The back button is also wired to this method, so the Escape key and the back button both go
    /// through UIManager.Back.
    /// </summary>
    public override void OnEscapeKeyBack()
    {
        UIManager.instance.Back();
    }

    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        setXml = XmlSetting.GetInstance();
        AppData.instance.SceneID = 4;
        if (setXml.m_bMusic == false)
        {
            ShareSounds.Instance.StopMusic();
        }
        else
        {
            //设置并播放游戏音乐

            ShareSounds.Instance.PlayMusic(GameResPath.MainMusicRes);
        }

        // Each Find path must exist in the prefab hierarchy; a missing child makes Find return
        // null and the following .gameObject or GetComponent call throws, aborting the rest of
        // Start.
        MoneyBtn = transform.Find("Top/money_Sprite").gameObject;
        DiamondBtn = transform.Find("Top/diamond_Sprite").gameObject;
        EventDelegate.Add(MoneyBtn.GetComponent<UIButton>().onClick, MoneyBtnClick);
        EventDelegate.Add(DiamondBtn.GetComponent<UIButton>().onClick, DiamondBtnClick);

        Money = transform.Find("Top/money_Sprite/lbl_usermoney").GetComponent<UILabel>();
        Diamond = transform.Find("Top/diamond_Sprite/lbl_userdiamond").GetComponent<UILabel>();

        SuperQQVipBtn = transform.Find("BG/SuperQQVipBtn").gameObject;
        SuperQQVipForground = transform.Find("BG/SuperQQVipBtn/Forground").gameObject;
        SuperQQVipBtnSp = transform.Find("BG/SuperQQVipBtn/Sp").GetComponent<UISprite>();
        SuperQQVipPage = transform.Find("BG/SuperQQVipPage").gameObject;


        dailyGiftLabel = transform.Find("BG/SuperQQVipPage/Explain1/dailyGiftLabel").GetComponent<UILabel>();
        newComerGiftLabel = transform.Find("BG/SuperQQVipPage/Explain2/newComerGiftLabel").GetComponent<UILabel>();
        firstOpenGiftLabel = transform.Find("BG/SuperQQVipPage/Explain3/firstOpenGiftLabel").GetComponent<UILabel>();

        vipDailyGiftLabel = transform.Find("BG/QQVipPage/Explain1/vipDailyGiftLabel").GetComponent<UILabel>();
        vipNewComerGiftLabel = transform.Find("BG/QQVipPage/Explain2/vipNewComerGiftLabel").GetComponent<UILabel>();


        QQVipBtn = transform.Find("BG/QQVipBtn").gameObject;
        QQVipForground = transform.Find("BG/QQVipBtn/Forground").gameObject;
        QQVipBtnSp = transform.Find("BG/QQVipBtn/Sp").GetComponent<UISprite>();
        QQVipPage = transform.Find("BG/QQVipPage").gameObject;

        Setting = transform.Find("Top/setting").gameObject;
        Back = transform.Find("back").gameObject;
        OpenQQVip = transform.Find("BG/OpenPrivilegeBtn").gameObject;

        EventDelegate.Add(SuperQQVipBtn.GetComponent<UIEventTrigger>().onClick, SuperQQVipBtnClick);
        EventDelegate.Add(QQVipBtn.GetComponent<UIEventTrigger>().onClick, QQVipBtnClick);
        EventDelegate.Add(Setting.GetComponent<UIButton>().onClick, SetClick);
        EventDelegate.Add(Back.GetComponent<UIButton>().onClick, OnEscapeKeyBack);
        EventDelegate.Add(OpenQQVip.GetComponent<UIButton>().onClick, LaunchPayEvent);

        // The account record is read only to learn the login platform; the tab and launch sprite
        // are chosen only when that platform is QQ.
        Apollo.ApolloAccountInfo info = new Apollo.ApolloAccountInfo();
        Apollo.IApollo.Instance.GetAccountService().GetRecord(ref info);
        Apollo.ApolloPlatform platform = info.Platform;
        Log.Info("___QQVIP___" + PlayerLoginDataMgr.GetInstance().GetQQVip());
        if (platform == Apollo.ApolloPlatform.QQ)
        {
            // Vip value 1 or 2 opens on the super tab with one launch sprite, 4 opens on the super
            // tab with another, and any other value opens on the plain QQ tab.
            if (PlayerLoginDataMgr.GetInstance().GetQQVip() == 1 || PlayerLoginDataMgr.GetInstance().GetQQVip() == 2)
            {
                SetTabState(true);
                OpenQQVip.transform.GetChild(0).GetComponent<UISprite>().spriteName = "ktcjhyzi";
            }
            else if (PlayerLoginDataMgr.GetInstance().GetQQVip() == 4)
            {
                SetTabState(true);
                OpenQQVip.transform.GetChild(0).GetComponent<UISprite>().spriteName = "xfcjhyzi";
            }
            else
            {
                SetTabState(false);
                OpenQQVip.transform.GetChild(0).GetComponent<UISprite>().spriteName = "ktqqhyzi";
            }
            OpenQQVip.transform.GetChild(0).GetComponent<UISprite>().MakePixelPerfect();
        }

        // The launch button is shown on every platform, even when the QQ branch above did not run
        // and no tab was selected.
        OpenQQVip.gameObject.SetActive(true);

        // Seeds the labels from the local player at view seat 0, so counts appear before the first
        // poll reply arrives.
        BeanDiamandInfo info2 = default(BeanDiamandInfo);
        info2.beanNumber = PlayerDataMgr.GetInstance().GetPlayerByViewSeat(0).happyBeanNum;
        info2.diamondNumber = PlayerDataMgr.GetInstance().GetPlayerByViewSeat(0).diamondNum;
        SetBeanAndDiamond(info2);

        // Unity looks the method up by its string name, so renaming PullGoldAndDimaond stops the
        // polling. The first call happens at once and then repeats every 8 seconds until cancelled
        // or the object is destroyed.
        InvokeRepeating("PullGoldAndDimaond", 0, 8);

        // Must run after the label fields above are assigned, or the text assignments throw.
        initPrivilegeLabel();
    }
    /// <summary>
    /// 刷新文本。
    /// </summary>
    private void initPrivilegeLabel()
    {
        // The gift amounts come from ShowTypeManager, so these labels show whatever values it
        // holds when Start runs; they are not refreshed later.
        dailyGiftLabel.text = "特权2：每日登陆奖励" + GameDefine.GameCoin + ShowTypeManager.GetInstance().SupperVipDailyGiftNum; ;
        newComerGiftLabel.text = "X "+ ShowTypeManager.GetInstance().SupperVipNewComerGiftNum;
        firstOpenGiftLabel.text = "X "+ ShowTypeManager.GetInstance().SupperVipFirstOpenGiftNum;


        vipDailyGiftLabel.text = "特权2：每日登陆奖励" + GameDefine.GameCoin + ShowTypeManager.GetInstance().VipDailyGiftNum; ;
        vipNewComerGiftLabel.text = GameDefine.GameCoin +" X "+ ShowTypeManager.GetInstance().VipNewComerGiftNum;

    }
    /// <summary>
    /// SQQVip按钮点击事件
    /// </summary>
    private void SuperQQVipBtnClick()
    {
        SetTabState(true);
    }
    /// <summary>
    /// QQVip按钮点击事件
    /// </summary>
    private void QQVipBtnClick()
    {
        SetTabState(false);
    }

    /// <summary>
    /// 设置按钮状态
    /// </summary>
    /// <param name="leftShow">标识是超级QQVip还是QQVip,true标识是超级QQVip,false标识是QQVip.</param>
    private void SetTabState(bool leftShow)
    {
        if (leftShow)
        {
            SuperQQVipForground.SetActive(true);
            SuperQQVipBtnSp.spriteName = "cjhy2";
            SuperQQVipBtnSp.MakePixelPerfect();
            SuperQQVipPage.SetActive(true);

            QQVipForground.SetActive(false);
            QQVipBtnSp.spriteName = "QQ2";
            QQVipBtnSp.MakePixelPerfect();
            QQVipPage.SetActive(false);
            QQVIPStatusChange(leftShow);
            // QQVip is true while the super tab is shown and false for the plain QQ tab; this is
            // the value LaunchPayEvent sends.
            QQVip = true;
        }
        else
        {
            QQVipForground.SetActive(true);
            QQVipBtnSp.spriteName = "QQ";
            QQVipBtnSp.MakePixelPerfect();
            QQVipPage.SetActive(true);

            SuperQQVipForground.SetActive(false);
            SuperQQVipBtnSp.spriteName = "cjhy";
            SuperQQVipBtnSp.MakePixelPerfect();
            SuperQQVipPage.SetActive(false);
            QQVIPStatusChange(leftShow);
            QQVip = false;
        }
    }

    /// <summary>
    /// 开通QQVip事件
    /// </summary>
    private void LaunchPayEvent()
    {
        // The flag travels as the event data. The mediator wraps the whole event into
        // MemberPrivilegeCommandEvent.LaunchPay.
        dispatcher.Dispatch(MemberPrivilegeViewEvent.LaunchPay, QQVip);
    }

    /// <summary>
    /// 金币按钮点击事件
    /// </summary>
    private void MoneyBtnClick()
    {
        ShopView.LoadShop(ShopType.Gold);
    }
    /// <summary>
    /// 钻石按钮点击事件
    /// </summary>
    private void DiamondBtnClick()
    {
        // Only iPhone, Android and the Windows editor open a diamond shop; on any other platform,
        // such as the macOS editor, the click does nothing.
        if (Application.platform == RuntimePlatform.IPhonePlayer)
            ShopView.LoadShop(ShopType.IOS_Diamond);
        else if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.WindowsEditor)
            ShopView.LoadShop(ShopType.Android_Diamond);
    }
    /// <summary>
    /// 设置按钮点击事件
    /// </summary>
    private void SetClick()
    {
        SettingView.ShowSetting();
    }

    /// <summary>
    /// 设置QQVIP按钮图片
    /// </summary>
    /// <param name="vip">true标识当前处于SuperQQVip按钮处于中间（激活按钮）位置，false标识当前处于QQVip按钮处于中间（激活按钮）位置</param>
    private void QQVIPStatusChange(bool vip)
    {
        Log.Info("___ChangeQQVIP___" + PlayerLoginDataMgr.GetInstance().GetQQVip());
        // Super tab: value 4 gives "xfcjhyzi" and every other value, including 1 and 2, gives
        // "ktcjhyzi". Plain tab: 1, 2 or 4 give "xfqqhyzi" and anything else gives "ktqqhyzi". For
        // example, vip 2 on the plain tab shows "xfqqhyzi".
        if (vip)
        {
            if (PlayerLoginDataMgr.GetInstance().GetQQVip() == 1 || PlayerLoginDataMgr.GetInstance().GetQQVip() == 2)
            {
                OpenQQVip.transform.GetChild(0).GetComponent<UISprite>().spriteName = "ktcjhyzi";
            }
            else if (PlayerLoginDataMgr.GetInstance().GetQQVip() == 4)
            {
                OpenQQVip.transform.GetChild(0).GetComponent<UISprite>().spriteName = "xfcjhyzi";
            }
            else
            {
                OpenQQVip.transform.GetChild(0).GetComponent<UISprite>().spriteName = "ktcjhyzi";
            }

        }
        else
        {
            if (PlayerLoginDataMgr.GetInstance().GetQQVip() == 1 || PlayerLoginDataMgr.GetInstance().GetQQVip() == 2)
            {
                OpenQQVip.transform.GetChild(0).GetComponent<UISprite>().spriteName = "xfqqhyzi";
            }
            else if (PlayerLoginDataMgr.GetInstance().GetQQVip() == 4)
            {
                OpenQQVip.transform.GetChild(0).GetComponent<UISprite>().spriteName = "xfqqhyzi";
            }
            else
            {
                OpenQQVip.transform.GetChild(0).GetComponent<UISprite>().spriteName = "ktqqhyzi";
            }
        }

        // Resizes the launch button's child sprite to whichever image was just chosen.
        OpenQQVip.transform.GetChild(0).GetComponent<UISprite>().MakePixelPerfect();
    }

    /// <summary>
    /// 获取金币和钻石数
    /// </summary>
    public void PullGoldAndDimaond()
    {
        // Called by the InvokeRepeating in Start. The mediator turns this event into an SDK
        // request, and the reply reaches SetBeanAndDiamond.
        dispatcher.Dispatch(ShopViewEvent.GetBeanAndDiamond);
    }
    /// <summary>
    /// 设置金币和钻石数
    /// </summary>
    /// <param name="info"></param>
    public void SetBeanAndDiamond(BeanDiamandInfo info)
    {
        // Text and colour both come from StringHelper using the raw count, so the formatting rules
        // live there, not in this view.
        Money.text = StringHelper.FormatMoneyWithSuffix(info.beanNumber, false);
        Money.color = StringHelper.FormatMoneyColor(info.beanNumber);

        Diamond.text = StringHelper.FormatMoneyWithSuffix(info.diamondNumber, false);
        Diamond.color = StringHelper.FormatMoneyColor(info.diamondNumber);
    }
}
