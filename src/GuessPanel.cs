/*
 * Shows a support (stake) panel for a live game: the two players, three move ranges, each side's
 * totals and top backers, the viewer's own stake, and a sub-panel where the viewer builds a stake
 * with chips or a slider and sends it. OnInit looks up every widget by path, registers ten
 * EventManager handlers and fills the view once; OnDestroy unregisters the same ten. Nearly all
 * data comes from the shared GuessData singleton: RangInt is the range currently open for staking,
 * ClickRange is the range being viewed, and RangeInfo holds the loaded data for the viewed range,
 * which Clickrange swaps in from infos before ShowInfo redraws. A stake flows from ClickGuess
 * through InitGuess, AddChip and SliderChange, which keep GuessNum plus its fee within the balance
 * and Maxmoney, to ClickSure and LiveView.SendGuess; BetSucceed then closes the sub-panel. Update
 * refreshes the move counter and the live multiple every frame, and reloads the viewed range once
 * a second.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using sellalia;

/// <summary>
/// Side-by-side widgets come in W/B pairs: W fields drive the white player's column and B fields
/// the black player's, and most methods update both the same way.
/// </summary>
public class GuessPanel : UIBase
{
    private UILabel curRound;//当前对局谁支持股谁到了第几手
    /// <summary>
    /// Set by AddChip and cleared by Update after 0.5 s. While it is set, SliderChange does not
    /// derive GuessNum from the slider position, so a chip amount is not replaced by value times
    /// balance.
    /// </summary>
    private bool isadd;
    private UILabel TitleLable;
    private UILabel WhiteName;
    private UILabel BlackName;
    private UISprite WhiteCountry;
    private UISprite BlackCountry;
    /// <summary>
    /// Side being staked on: ClickGuess sets 1 for the white button and 2 for the black one. It
    /// stays 0 until then, so Update skips its multiple refresh.
    /// </summary>
    private int GuessType;
    /// <summary>
    /// Stake being built in the sub-panel. AddChip and SliderChange keep it within Maxmoney and
    /// within the balance minus ServerMoney, and ClickSure sends it.
    /// </summary>
    private long GuessNum;
    /// <summary>
    /// Value from GuessData.GetServerMoney for the current GuessNum. It is shown as the service
    /// fee, and stake plus fee must fit in the balance.
    /// </summary>
    private long ServerMoney;

    /// <summary>
    /// Copy of LiveView.Instance.Win taken at each ShowInfo. At -1 staking stays open and payouts
    /// are labelled as expected; 0, 1 and 2 all count as a finished game and select the wping,
    /// wlose and wwin state sprites.
    /// </summary>
    private int win = -1;

    /// <summary>
    /// Multiple of the chosen side, read from RangeInfo.WMultiple or BMultiple. The payout is stake
    /// * peilv rounded half up, e.g. 10000 * 1.85 gives 18500.
    /// </summary>
    private double peilv;
    private UILabel RecentW;
    private UILabel RecentB;
    private UILabel XW;
    private UILabel XB;
    private UILabel WRate;
    private UILabel BRate;
    /// <summary>
    /// Marker moved along x to show the white share of the range total; ShowInfo computes its
    /// position.
    /// </summary>
    private Transform Percentage;
    private UILabel WMoney;
    private UILabel BMoney;
    private UILabel WPeople;
    private UILabel BPeople;

    /// <summary>
    /// These hold five rows each for the leading white and black backers, filled from
    /// RangeInfo.WSupprots and BSupprots.
    /// </summary>
    private List<UILabel> WTopthreename;
    private List<UILabel> BTopthreename;
    private List<UILabel> WTopthreemoney;
    private List<UILabel> BTopthreemoney;
    private List<UISprite> WTopthreetype;
    private List<UISprite> BTopthreetype;
    /// <summary>
    /// The viewer's own stake and payout, shown only under the button of the side they backed.
    /// </summary>
    private UILabel WMyMoney;
    private UILabel BMyMoney;
    private GameObject WMyMoneyParent;
    private GameObject BMyMoneyParent;
    private UILabel WMyGet;
    private UILabel BMyGet;
    private GameObject WMyGetParent;
    private GameObject BMyGetParent;
    private UILabel WRemain;
    private UILabel BReMain;
    private GameObject WIcon;
    private GameObject BIcon;

    private UISprite State;
    private UISprite GuessWBtn;//狐币支持白方按钮
    private UISprite GuessBBtn;

    private GameObject back;

    /// <summary>
    /// Range sprites are declared here; the range tabs actually used are in rangUnclick and
    /// rangClick below.
    /// </summary>
    private List<UISprite> Range;
    private UILabel foxMoney;
    private GameObject Pressure;

    /// <summary>
    /// Six chip buttons found by the names 1000, 10000 … 100000000; ClickChip parses the object
    /// name back into the chip amount.
    /// </summary>
    private List<UISprite> chipBtn;
    private GameObject SureGuess;
    private GameObject chipBcak;

    private UILabel GuessMoney;
    private UILabel serverMoney;
    private GameObject allBtn;

    /// <summary>
    /// isBlack and amonut mirror the viewer's own stake in the shown range: amonut is
    /// RangeInfo.money and isBlack its side. ClickGuess uses them to refuse a stake on the other
    /// side.
    /// </summary>
    private bool isBlack;
    private long amonut;
    private int clickCurange;

    private UILabel AllWMoney;
    private UILabel AllBMoney;
    private UILabel AllWPeo;
    private UILabel AllBPeo;
    private GameObject AllBack;
    private GameObject AllGo;

    private UIScrollView scrollview;
    private FriendWrapContent content;
    public GameObject listitem;
    private UILabel guesspeinum;
    private UILabel guessGetnum;
    private UISlider GuessSlider;
    private UISprite GuessColor;
    private UILabel GuessPlayer;

    private UILabel Nokailable;
    private GameObject Nokai;
    private GameObject kai;

    private GameObject Wnoguess;
    private GameObject Bnoguess;

    private GameObject tip;

    private GameObject myguess;

    private GameObject jiaGold;

    /// <summary>
    /// Range tabs 0 to 2. rangUnclick holds Range/0..2, whose names Clickrange parses as the range
    /// index; rangClick holds the highlighted tabs Range/0ing..2ing, of which only the selected one
    /// is active.
    /// </summary>
    private List<GameObject> rangUnclick = new List<GameObject>();
    private List<GameObject> rangClick = new List<GameObject>();
    /// <summary>
    /// In-progress markers in pairs: index 2*i is Range/{i}ing/Sprite and index 2*i+1 is
    /// Range/{i}/Sprite, so callers toggle both together.
    /// </summary>
    private List<GameObject> inglist = new List<GameObject>();
    /// <summary>
    /// Tab layout for each range, split on '|' into eight fields. Fields 0-3 (tab x, tab width,
    /// label x, label text) apply when the range is not the open one, and fields 4-7 apply when it
    /// is. Clickrange and ShowInfo both read them by these indexes, so the field order must not
    /// change.
    /// </summary>
    private string[] ingTipInfos = new string[] {"-208|210|23|区间1|-180|266|95|区间1(0-50手)",//button x |button width| tip x| new x | button width| tip txt| slider x
                                                 "-2|210|0|区间2|0|266|27.51|区间2(51-100手)",
                                                 "202|210|0|区间3|173|266|29|区间3(101-150手)"};


    /// <summary>
    /// Largest allowed stake. OnInit and OnEnable recompute it from the game type and the two
    /// players' occupation status; if no branch matches, the previous value stays.
    /// </summary>
    private long Maxmoney = 2000000000; //最大金额

    private UILabel mingjuWinLeft;
    private UILabel mingjuWinRight;
    private GameObject playerline;
    /// <summary>
    /// When true, the next SliderChange skips the support sound and resets the flag. InitGuess and
    /// AddChip set it so that a slider update right after them does not play a second sound.
    /// </summary>
    private bool isPlayAudio;
    public override string UIName
    {
        get
        {
            return "GuessPanel";
        }
    }

    /// <summary>
    /// Closes the topmost layer first: the full list overlay, then the stake sub-panel, and only
    /// then the whole panel through ClickBack.
    /// </summary>
    public override void OnEscapeKeyBack()
    {
        if (AllGo.activeSelf)
        {
            ClickAllBcak(AllBack);
            return;
        }
        if (Pressure.activeSelf)
        {
            ClickchipBcak(chipBcak);
            return;
        }
        ClickBack(null);
    }

    public override void OnInit()
    {
        base.OnInit();
        // GuessData.Init runs first, ahead of the reads of isMingju and player data further down.
        SingletonBase<GuessData>.instance.Init();
        jiaGold = transform.Find("Guess/bg2/jinbiIcon/jia").gameObject;
        UIEventListener.Get(jiaGold).onClick = ClickAddGold;
        myguess = transform.Find("myguess").gameObject;
        UIEventListener.Get(myguess).onClick = ClickMyguess;
        tip = transform.Find("tip").gameObject;
        kai = transform.Find("Range/Info").gameObject;
        Nokailable = transform.Find("Range/no/Label").GetComponent<UILabel>();
        Nokai = transform.Find("Range/no").gameObject;

        GuessColor = transform.Find("Guess/info").GetComponent<UISprite>();
        GuessPlayer = transform.Find("Guess/info/color").GetComponent<UILabel>();
        TitleLable = transform.Find("title/Label").GetComponent<UILabel>();
        guesspeinum = transform.Find("Guess/info/peinum").GetComponent<UILabel>();
        guessGetnum = transform.Find("Guess/info/getnum").GetComponent<UILabel>();
        curRound = transform.Find("players/roundbg/round").GetComponent<UILabel>();

        // Range children are found by index, so the scene must hold Range/i, Range/iing and their
        // Sprite children for each of the three ranges.
        for (int i = 0; i < 3; i++)
        {
            GameObject go = transform.Find("Range/" + i).gameObject;
            rangUnclick.Add(go);

            UIEventListener.Get(go).onClick  = Clickrange;

            inglist.Add(transform.Find("Range/" + i + "ing/Sprite").gameObject);
            inglist.Add(transform.Find("Range/" + i + "/Sprite").gameObject);

            rangClick.Add(transform.Find("Range/" + i + "ing").gameObject);
        }

        WhiteName = transform.Find("players/vs/ston1/Label").GetComponent<UILabel>();
        BlackName = transform.Find("players/vs/ston2/Label").GetComponent<UILabel>();
        WhiteCountry = transform.Find("players/vs/ston1/country").GetComponent<UISprite>();
        BlackCountry = transform.Find("players/vs/ston2/country").GetComponent<UISprite>();

        RecentW = transform.Find("players/recent/left").GetComponent<UILabel>();
        RecentB = transform.Find("players/recent/right").GetComponent<UILabel>();

        XW = transform.Find("players/xianghu/left").GetComponent<UILabel>();
        XB = transform.Find("players/xianghu/right").GetComponent<UILabel>();

        mingjuWinLeft = transform.Find("players/mingju/left").GetComponent<UILabel>();
        mingjuWinRight = transform.Find("players/mingju/right").GetComponent<UILabel>();

        playerline = transform.Find("players/fenline").gameObject;

        // In isMingju mode the mingju win row is shown and the divider, recent-record row and
        // head-to-head row are hidden; otherwise the reverse.
        mingjuWinRight.parent.gameObject.SetActive(SingletonBase<GuessData>.instance.isMingju);
        playerline.SetActive(!SingletonBase<GuessData>.instance.isMingju);
        RecentW.parent.gameObject.SetActive(!SingletonBase<GuessData>.instance.isMingju);
        XW.parent.gameObject.SetActive(!SingletonBase<GuessData>.instance.isMingju);

        WMoney = transform.Find("Range/Info/swlist/money/Label").GetComponent<UILabel>();
        BMoney = transform.Find("Range/Info/sblist/money/Label").GetComponent<UILabel>();
        Wnoguess = transform.Find("Range/Info/swlist/noguess").gameObject;
        Bnoguess = transform.Find("Range/Info/sblist/noguess").gameObject;
        WPeople = transform.Find("Range/Info/swlist/people/Label").GetComponent<UILabel>();
        BPeople = transform.Find("Range/Info/sblist/people/Label").GetComponent<UILabel>();

        WTopthreename = new List<UILabel>();
        WTopthreemoney = new List<UILabel>();
        WTopthreetype = new List<UISprite>();
        // Rows are named list1 to list5, each with num and type children; the black column below
        // uses the same layout.
        for (int i = 0; i < 5; i++)
        {
            WTopthreename.Add(transform.Find("Range/Info/swlist/list" + (i + 1)).GetComponent<UILabel>());
            WTopthreemoney.Add(transform.Find("Range/Info/swlist/list" + (i + 1) + "/num").GetComponent<UILabel>());
            WTopthreetype.Add(transform.Find("Range/Info/swlist/list" + (i + 1) + "/type").GetComponent<UISprite>());
        }

        BTopthreemoney = new List<UILabel>();
        BTopthreename = new List<UILabel>();
        BTopthreetype = new List<UISprite>();
        for (int i = 0; i < 5; i++)
        {
            BTopthreename.Add(transform.Find("Range/Info/sblist/list" + (i + 1)).GetComponent<UILabel>());
            BTopthreemoney.Add(transform.Find("Range/Info/sblist/list" + (i + 1) + "/num").GetComponent<UILabel>());
            BTopthreetype.Add(transform.Find("Range/Info/sblist/list" + (i + 1) + "/type").GetComponent<UISprite>());
        }

        WMyMoney = transform.Find("Range/Info/SwBtn/yizhichi/num").GetComponent<UILabel>();
        BMyMoney = transform.Find("Range/Info/SBBtn/yizhichi/num").GetComponent<UILabel>();
        WMyGet = transform.Find("Range/Info/SwBtn/get/num").GetComponent<UILabel>();
        BMyGet = transform.Find("Range/Info/SBBtn/get/num").GetComponent<UILabel>();
        WMyMoneyParent = transform.Find("Range/Info/SwBtn/yizhichi").gameObject;
        BMyMoneyParent = transform.Find("Range/Info/SBBtn/yizhichi").gameObject;
        WMyGetParent = transform.Find("Range/Info/SwBtn/get").gameObject;
        BMyGetParent = transform.Find("Range/Info/SBBtn/get").gameObject;
        WRemain = transform.Find("Range/Info/SwBtn/beishu").GetComponent<UILabel>();
        BReMain = transform.Find("Range/Info/SBBtn/beishu").GetComponent<UILabel>();

        WRate = transform.Find("Range/Info/di/Scroll View/wrate").GetComponent<UILabel>();                            
        BRate = transform.Find("Range/Info/di/Scroll View/brate").GetComponent<UILabel>();
        Percentage = transform.Find("Range/Info/di/Scroll View/Sprite");
         
        
        back = transform.Find("tback").gameObject;

        WIcon = transform.Find("players/vs/ston1/s").gameObject;
        BIcon = transform.Find("players/vs/ston2/s").gameObject;
        State = transform.Find("players/vs/State").GetComponent<UISprite>();
        // The state sprite's parent sits 10 units lower in isMingju mode, where the layout of the
        // player rows above differs.
        if (SingletonBase<GuessData>.instance.isMingju)
        {
            State.parent.transform.localPosition = new Vector3(0, 405, 0);
        }
        else
        {
            State.parent.transform.localPosition = new Vector3(0, 415, 0);
        }

        UIEventListener.Get(back).onClick = ClickBack;

        GuessWBtn = transform.Find("Range/Info/SwBtn").GetComponent<UISprite>();
        GuessBBtn = transform.Find("Range/Info/SBBtn").GetComponent<UISprite>();
        UIEventListener.Get(GuessWBtn.gameObject).onClick = ClickGuess;
        UIEventListener.Get(GuessBBtn.gameObject).onClick = ClickGuess;

        Pressure = transform.Find("Guess").gameObject;

        chipBtn = new List<UISprite>();

        // Chip values are 1000 * 10^i: 1000, 10000, 100000, 1000000, 10000000 and 100000000. Each
        // must match a child name under Guess/chip, and the largest still fits an int for
        // ClickChip's int.Parse.
        for (int i = 0; i < 6; i++)
        {

            int  chip = (int)(1000 * Mathf.Pow(10, i));
            chipBtn.Add(transform.Find("Guess/chip/" + chip).GetComponent<UISprite>());
            UIEventListener.Get(chipBtn[i].gameObject).onClick = ClickChip;
        }

        foxMoney = transform.Find("Guess/bg2/jinbiIcon/jibinum").GetComponent<UILabel>();

        SureGuess = transform.Find("Guess/surBtn").gameObject;

        UIEventListener.Get(SureGuess.gameObject).onClick = ClickSure;

        chipBcak = transform.Find("Guess/bg2/back").gameObject;

        UIEventListener.Get(chipBcak.gameObject).onClick = ClickchipBcak;

        GuessMoney = transform.Find("Guess/bg2/moneyicon/num").GetComponent<UILabel>();
        serverMoney = transform.Find("Guess/bg2/moneyicon/serverMoney").GetComponent<UILabel>();

        allBtn = transform.Find("Range/Info/Allbtn").gameObject;
        UIEventListener.Get(allBtn).onClick = ClickAllBtn;

        AllWMoney = transform.Find("All/bg/allmoney/left").GetComponent<UILabel>();
        AllBMoney = transform.Find("All/bg/allmoney/right").GetComponent<UILabel>();
        AllWPeo = transform.Find("All/bg/allpeo/left").GetComponent<UILabel>();
        AllBPeo = transform.Find("All/bg/allpeo/right").GetComponent<UILabel>();
        AllBack = transform.Find("All/bg/AllBack").gameObject;
        scrollview = transform.Find("All/bg/rank/Scroll View").GetComponent<UIScrollView>();
        content = transform.Find("All/bg/rank/Scroll View/Grid").GetComponent<FriendWrapContent>();

        UIEventListener.Get(AllBack).onClick = ClickAllBcak;

        AllGo = transform.Find("All").gameObject;


        // Each handler registered here has a matching UnRegister in OnDestroy; adding a handler
        // needs both.
        SingletonBase<EventManager>.instance.Register(WEventType.ShowBetInfo, ShowInfo);
        SingletonBase<EventManager>.instance.Register(WEventType.BetSucceed, BetSucceed);
        SingletonBase<EventManager>.instance.Register(WEventType.UpdateRound, UpdateRound);
        SingletonBase<EventManager>.instance.Register(WEventType.ShowAllList, ShowList);
        SingletonBase<EventManager>.instance.Register(WEventType.ShowPlayerInfo, ShowPlayerInfo);
        SingletonBase<EventManager>.instance.Register(WEventType.UpdateRange, UpdateRange);

        SingletonBase<EventManager>.instance.Register(WEventType.UpdateGuessMoney, UpdateGuessMoney);
        SingletonBase<EventManager>.instance.Register(WEventType.ReStart, ReStart);
        SingletonBase<EventManager>.instance.Register(WEventType.GuessBack, Back);
        SingletonBase<EventManager>.instance.Register(WEventType.OpenGuessGo, OpenGuessGo);

        GuessSlider = transform.Find("Guess/slider").GetComponent<UISlider>();

        // Filled once right after the lookups so the panel shows data before the first event
        // arrives. ShowInfo needs rangClick, inglist and all the labels found above.
        ShowPlayerInfo(null);
        ShowInfo(null);

        // The stake sub-panel and the full list start hidden; OnEscapeKeyBack checks them in this
        // order.
        Pressure.SetActive(false);
        AllGo.SetActive(false);

        // Caps: 200,000,000 in isMingju mode and 2,000,000,000 when LiveInfo.IShowType is 1.
        // Otherwise the players' occupation decides: 20,000,000 if either status is 0, then
        // 500,000,000 if either is AS_AMA, 1,000,000,000 for AS_OCC or AS_CHA_AMATEUR, and
        // 2,000,000,000 for AS_CHA or AS_CHA_NATIONAL. The first matching check wins, so a pairing
        // of AS_AMA with AS_CHA gets 500,000,000.
        if (SingletonBase<GuessData>.instance.isMingju)
        {
            Maxmoney = 200000000;
        }
        else if (LiveInfo.IShowType == 1)
        {
            Maxmoney = 2000000000;
        }
        else
        {
            AttestationStatus white = (AttestationStatus)RoomManage.getLiveRoom().gameInfo().GetwhitePlayer().occupation();
            AttestationStatus black = (AttestationStatus)RoomManage.getLiveRoom().gameInfo().GetblackPlayer().occupation();

            // A zero status on either side takes the lowest cap before any other check is made.
            if (white == 0 || black == 0)
            {
                Maxmoney = 20000000;
            }
            else if (black == AttestationStatus.AS_AMA || white == AttestationStatus.AS_AMA)
            {
                Maxmoney = 500000000;
            }
            else if (black == AttestationStatus.AS_OCC || black == AttestationStatus.AS_CHA_AMATEUR || white == AttestationStatus.AS_OCC || white == AttestationStatus.AS_CHA_AMATEUR)
            {
                Maxmoney = 1000000000;
            }
            else if (black == AttestationStatus.AS_CHA || black == AttestationStatus.AS_CHA_NATIONAL || white == AttestationStatus.AS_CHA || white == AttestationStatus.AS_CHA_NATIONAL)
            {
                Maxmoney = 2000000000;
            }
        }
    }

    /// <summary>
    /// Shows the panel again when OpenGuessGo fires; within this class, ClickAddGold is the method
    /// that hides it.
    /// </summary>
    private void OpenGuessGo(object[] data)
    {
        this.gameObject.SetActive(true);
    }

    /// <summary>
    /// Runs each time the panel becomes active. It reselects the open range so its data is redrawn
    /// and requested, then recomputes Maxmoney with the same table as OnInit. The two copies must
    /// stay identical, or the cap will depend on which of them ran last.
    /// </summary>
    void OnEnable()
    {
        // The count check keeps the index inside the three tabs when RangInt is 3 or more.
        if (rangUnclick.Count > SingletonBase<GuessData>.instance.RangInt)
        {
            Clickrange(rangUnclick[SingletonBase<GuessData>.instance.RangInt]);
        }

        if (SingletonBase<GuessData>.instance.isMingju)
        {
            Maxmoney = 200000000;
        }
        else if (LiveInfo.IShowType == 1)
        {
            Maxmoney = 2000000000;
        }
        else
        {
            AttestationStatus white = (AttestationStatus)RoomManage.getLiveRoom().gameInfo().GetwhitePlayer().occupation();
            AttestationStatus black = (AttestationStatus)RoomManage.getLiveRoom().gameInfo().GetblackPlayer().occupation();

            if (white == 0 || black == 0)
            {
                Maxmoney = 20000000;
            }
            else if (black == AttestationStatus.AS_AMA || white == AttestationStatus.AS_AMA)
            {
                Maxmoney = 500000000;
            }
            else if (black == AttestationStatus.AS_OCC || black == AttestationStatus.AS_CHA_AMATEUR || white == AttestationStatus.AS_OCC || white == AttestationStatus.AS_CHA_AMATEUR)
            {
                Maxmoney = 1000000000;
            }
            else if (black == AttestationStatus.AS_CHA || black == AttestationStatus.AS_CHA_NATIONAL || white == AttestationStatus.AS_CHA || white == AttestationStatus.AS_CHA_NATIONAL)
            {
                Maxmoney = 2000000000;
            }
        }
    }

    /// <summary>
    /// The GuessBack event closes the panel the same way the back button does.
    /// </summary>
    private void Back(object[] data)
    {
        ClickBack(null);
    }

    /// <summary>
    /// 点击倒退按钮重新开始
    /// </summary>
    /// <param name="data"></param>
    private void ReStart(object[] data)
    {
        // Jumps back to the first range tab.
        Clickrange(rangUnclick[0]);
    }

    /// <summary>
    /// 更新狐币
    /// </summary>
    /// <param name="data"></param>
    private void UpdateGuessMoney(object[] data)
    {
        Log.Info("UpdateGuessMoney");
        // SliderChange, ChangeSlider and AddChip parse this label back with long.Parse, so it must
        // stay a plain integer.
        foxMoney.text = SingletonBase<UserInfoData>.instance.self.foxMoney.ToString(); ;
    }

    /// <summary>
    /// 点击添加金币
    /// </summary>
    /// <param name="go"></param>
    private void ClickAddGold(GameObject go)
    {
        // Opens the gold shop and hides this panel. The panel object is stored in GuessData and
        // isOpenShop is set; OnDestroy clears both.
        ShopView.LoadShop(ShopType.Gold);
        this.gameObject.SetActive(false);
        SingletonBase<GuessData>.instance.isOpenShop = true;
        SingletonBase<GuessData>.instance.GuessPanel = this.gameObject;
    }

    /// <summary>
    /// 点击我的支持按钮
    /// </summary>
    /// <param name="go"></param>
    private void ClickMyguess(GameObject go)
    {
        // Opens the view listing the viewer's own stakes.
        SingletonBase<UIManager>.instance.Open("MyGuessView");
    }

    /// <summary>
    /// 关闭支持面板
    /// </summary>
    /// <param name="data"></param>
    private void CloseGuessMoney(object[] data)
    {
        Pressure.SetActive(false);
    }

    /// <summary>
    /// 区间位置锁定
    /// </summary>
    /// <param name="data"></param>
    private void UpdateRange(object[] data)
    {

        // Reselects the open range only when RangInt indexes an existing tab, so nothing happens
        // once it runs past the last one.
        if (SingletonBase<GuessData>.instance.RangInt < rangUnclick.Count)
        {
            Clickrange(rangUnclick[SingletonBase<GuessData>.instance.RangInt]);
        }

    }

    float time;

    float updateTime = 0;
    /// <summary>
    /// Maps the slider position to a stake. With a balance of 100000, a value of 0.5 gives 50000;
    /// if 50000 plus its fee exceeded 100000, the stake would be cut to the balance minus the fee
    /// and the slider moved to match. The Maxmoney clamp then puts the slider at Maxmoney /
    /// balance, e.g. 20,000,000 / 100,000,000 = 0.2, and raises the cap tip for Update.
    /// </summary>
    public void SliderChange()
    {

        float value = GuessSlider.value;
        long money = long.Parse(foxMoney.text);
        if (!isadd)
        {
            float amount = money * value;
            GuessNum = (long)amount;
            ServerMoney = SingletonBase<GuessData>.instance.GetServerMoney(GuessNum);
            if (GuessNum + ServerMoney > money)
            {
                GuessNum = money - ServerMoney;

                GuessSlider.value = GuessNum / (float)money;
                RalmevelLog.ShowLog("GuessSlider" + GuessSlider.value);
            }
        }

        // Shows the minimum hint while the stake is under 1000, the same floor that ClickSure
        // enforces.
        transform.Find("Guess/bg2/moneyicon/tip").gameObject.SetActive(GuessNum < 1000);

        if (GuessNum > Maxmoney)
        {
            GuessNum = Maxmoney;
            GuessSlider.value = Maxmoney / float.Parse(foxMoney.text);

            maxMoneyTip = true;
        }

        // The fee is computed again because the Maxmoney clamp may have changed the stake.
        ServerMoney = SingletonBase<GuessData>.instance.GetServerMoney(GuessNum);
        if (GuessNum + ServerMoney > money)
        {
            GuessNum = money - ServerMoney;

            GuessSlider.value = GuessNum / (float)money;
        }

        long stake = GuessNum;

        // Rounded half up: 3333 * 1.85 = 6166.05, plus 0.5, truncates to 6166.
        long guessget = (long)(stake * peilv + 0.5);

        GuessMoney.text = SingletonBase<GuessData>.instance.getwan(stake, 1);
        serverMoney.text = "服务费+" + SingletonBase<GuessData>.instance.getwan(ServerMoney, 1);

        guessGetnum.text = SingletonBase<GuessData>.instance.getwan(guessget, 1);

        // The support sound plays only when sound is on and isPlayAudio was not set by InitGuess
        // or AddChip; the flag is reset either way.
        if (XmlSetting.GetInstance().m_bSoundWatch)
        {
            if (!isPlayAudio)
            {
                AudioManager.PlayAudio("Audio/support");
            }
            isPlayAudio = false;
        }
    }

    void UpdateRound(object[] data)
    {
    }

    /// <summary>
    /// Hides every pooled row so that reopening the list does not show old rows before ShowList
    /// fills them.
    /// </summary>
    private void ClickAllBcak(GameObject go)
    {
        AllGo.SetActive(false);
        for (int i = 0; i < content.mChildren.Count; i++)
        {
            content.mChildren[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// go.name must be the range index. A range beyond RangInt is shown as not yet open, with its
    /// move span text and no data load. An open or past range copies infos[index] into RangeInfo,
    /// redraws through ShowInfo and asks LiveView for fresh data. Both paths set ClickRange, which
    /// ShowInfo, ClickGuess and Update compare with RangInt.
    /// </summary>
    private void Clickrange(GameObject go)
    {
        int index = int.Parse(go.name);
        if (index > SingletonBase<GuessData>.instance.RangInt)
        {
            kai.SetActive(false);
            Nokai.SetActive(true);
            if (index == 1)
            {
                Nokailable.text = "(51-100手)开启此区间";
            }
            else if (index == 2)
            {
                Nokailable.text = "(101-150手)开启此区间";
            }

            // A locked range has no stake to mark on either player.
            WIcon.SetActive(false);
            BIcon.SetActive(false);
            for (int i = 0; i < rangClick.Count; i++)
            {
                rangClick[i].SetActive(i == index);
            }
            SingletonBase<GuessData>.instance.ClickRange = index;
        }
        else
        {
            kai.SetActive(true);
            Nokai.SetActive(false);

            for (int i = 0; i < 3; i++)
            {
                // Past 150 moves, or once the live game is over, no range shows the in-progress
                // marker; otherwise only the open range does.
                if (SingletonBase<GuessData>.instance.NumOfHand > 150 || LiveView.Instance.LiveOver)
                {
                    inglist[i * 2].SetActive(false);
                    inglist[i * 2 + 1].SetActive(false);
                }
                else
                {
                    inglist[i * 2].SetActive(i == SingletonBase<GuessData>.instance.RangInt);
                    inglist[i * 2 + 1].SetActive(i == SingletonBase<GuessData>.instance.RangInt);
                }
                UISprite isp = rangClick[i].GetComponent<UISprite>();
                UILabel label = rangClick[i].transform.Find("Label").GetComponent<UILabel>();
                string tipInfo = ingTipInfos[i];
                string[] tipInfoNodes = tipInfo.Split('|');
                // The open range takes the wide layout from fields 4-7; the other ranges take
                // fields 0-3.
                if (i == SingletonBase<GuessData>.instance.RangInt)
                {
                    isp.transform.localPosition = new Vector3(float.Parse(tipInfoNodes[4]), isp.transform.localPosition.y);
                    isp.width = int.Parse(tipInfoNodes[5]);
                    label.transform.localPosition = new Vector3(float.Parse(tipInfoNodes[6]), label.transform.localPosition.y);
                    label.text = tipInfoNodes[7];

                }
                else
                {
                    isp.transform.localPosition = new Vector3(float.Parse(tipInfoNodes[0]), isp.transform.localPosition.y);
                    isp.width = int.Parse(tipInfoNodes[1]);
                    label.transform.localPosition = new Vector3(float.Parse(tipInfoNodes[2]), label.transform.localPosition.y);
                    label.text = tipInfoNodes[3];
                }
            }

            for (int i = 0; i < rangClick.Count; i++)
            {
                rangClick[i].SetActive(i == index);
            }
            SingletonBase<GuessData>.instance.ClickRange = index;

            //加载当前区间信息
            SingletonBase<GuessData>.instance.RangeInfo = SingletonBase<GuessData>.instance.infos[index];
            // ShowInfo reads RangeInfo, so the assignment above must come first.
            ShowInfo(null);

            // After drawing the cached data from infos, the range's data is requested from
            // LiveView.
            LiveView.Instance.GetRangeInfo(index);


        }
    }

    /// <summary>
    /// After a stake is accepted, this refreshes the bet data through LiveView, closes the stake
    /// sub-panel, asks for the viewer's own person info and calls BaseBox.Destroy, following the
    /// ring box that ClickSure shows.
    /// </summary>
    private void BetSucceed(object[] data)
    {
        LiveView.Instance.UpdateBetInfo();

        Pressure.SetActive(false);
        RenviNor.QueryPersonInfoStruct queryData = new RenviNor.QueryPersonInfoStruct();
        queryData.iDstUin = SingletonBase<UserInfoData>.instance.self.gameuin;

        TSDKService.dispatcher.Dispatch(TSDKMessageEvnet.GetPersonInfo, queryData);

        BaseBox.Destroy();
    }

    /// <summary>
    /// Opens the full backer list for the viewed range. It is refused when the viewed range lies
    /// beyond the open one, since that range has no stakes yet.
    /// </summary>
    private void ClickAllBtn(GameObject go)
    {
        if (SingletonBase<GuessData>.instance.RangInt < SingletonBase<GuessData>.instance.ClickRange)
        {
            MessageBox.ShowBox(null, "提示", "区间还未押注信息");
            return;
        }

        // The list rows are requested here and built by ShowList when ShowAllList fires; the
        // totals and rates are copied from the summary labels ShowInfo already filled.
        LiveView.Instance.GetLists();

        AllGo.SetActive(true);
        AllWMoney.text = WMoney.text;
        AllBMoney.text = BMoney.text;
        AllWPeo.text = WPeople.text;
        AllBPeo.text = BPeople.text;

        Transform trans = transform.Find("All/Scroll View/Sprite");
        float topx = -570;
        float bottomx = -3;

        float whiteShare = 0.5f;

        long all = SingletonBase<GuessData>.instance.RangeInfo.WGuessMoney + SingletonBase<GuessData>.instance.RangeInfo.BGuessMoney;

        if (all != 0)
        {
            whiteShare = SingletonBase<GuessData>.instance.RangeInfo.WGuessMoney / (float)all;
        }

        // Same mapping as in ShowInfo but over -570 to -3: a white share of 0.25 gives -570 + 567
        // * 0.25 = -428.25. With no stakes at all the marker sits at the midpoint, -286.5.
        float value = topx + (bottomx - topx) * whiteShare;

        transform.Find("All/Scroll View/l").GetComponent<UILabel>().text = WRate.text;
        transform.Find("All/Scroll View/r").GetComponent<UILabel>().text = BRate.text;

        trans.localPosition = new Vector3(value, -46);

    }

    /// <summary>
    /// Builds the full backer list. Each row holds one white and one black backer, so the row count
    /// is the longer of Wlists and Blists.
    /// </summary>
    private void ShowList(object[] data)
    {
        // 设置滚动条
        scrollview.ResetPosition();
        scrollview.transform.localPosition = new Vector3(-505 + 387, -328);
        if (scrollview.panel != null)
            scrollview.panel.clipOffset = Vector2.zero;
        // onInitializeItem is set before the rows are created, so rows recycled on scroll are
        // filled by the same method.
        content.onInitializeItem = UpdateItemData;
        int maxcount = SingletonBase<GuessData>.instance.Wlists.Count;
        if (maxcount < SingletonBase<GuessData>.instance.Blists.Count)
        {
            maxcount = SingletonBase<GuessData>.instance.Blists.Count;
        }
        /// 使用这个方式初始化
        content.FriendCustommChildren(maxcount, 30, listitem, -(maxcount - 1));
        // Rows are placed itemSize apart going down and filled directly, with realindex equal to
        // the row number.
        for (int i = 0; i < content.mChildren.Count; i++)
        {
            content.mChildren[i].transform.localPosition = new Vector3(0, -content.itemSize * i, 0);
            UpdateItemData(content.mChildren[i].gameObject, 30, i);
        }

    }

    /// <summary>
    /// Fills one list row with entry rel of Wlists on the left and of Blists on the right, hiding a
    /// side whose list is shorter than the row.
    /// </summary>
    private void UpdateItemData(GameObject go, int index, int realindex)
    {
        int maxcount = SingletonBase<GuessData>.instance.Wlists.Count;
        if (maxcount < SingletonBase<GuessData>.instance.Blists.Count)
        {
            maxcount = SingletonBase<GuessData>.instance.Blists.Count;
        }
        // realindex is taken as an absolute value, so a negative index maps to the same list
        // entry.
        int rel = Mathf.Abs(realindex);
        Log.Info("rel" + rel);
        go.SetActive(true);
        // The viewer's own nickname, passed through StringHelper.GetNickName with 10, is compared
        // with each entry's name to choose the highlight colour over black.
        string myname = StringHelper.GetNickName(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).nickName, 10);
        Color wrTextColor = new Color(0.77254903f, 0.4117647f, 0.2f);
        if (maxcount > rel)
        {
            Vector3 itemPos = go.transform.localPosition;
            // minposy keeps the lowest row y seen so far.
            if (itemPos.y < minposy)
            {
                minposy = go.transform.localPosition.y;
            }

            if (SingletonBase<GuessData>.instance.Wlists.Count > rel)
            {
                go.transform.Find("lname").gameObject.SetActive(true);
                go.transform.Find("lname").GetComponent<UILabel>().text = SingletonBase<GuessData>.instance.Wlists[rel].name;

                // type 1 shows the pc_flag icon; any other value shows mobileFlag. The top rows in
                // ShowInfo use the same rule.
                if (SingletonBase<GuessData>.instance.Wlists[rel].type != 1)
                {
                    go.transform.Find("lname/type").GetComponent<UISprite>().spriteName = "mobileFlag";
                }
                else
                {
                    go.transform.Find("lname/type").GetComponent<UISprite>().spriteName = "pc_flag";
                }
                if (myname == SingletonBase<GuessData>.instance.Wlists[rel].name)
                {
                    go.transform.Find("lname").GetComponent<UILabel>().color = wrTextColor;
                    go.transform.Find("lname/money").GetComponent<UILabel>().color = wrTextColor;
                }
                else
                {
                    go.transform.Find("lname").GetComponent<UILabel>().color = Color.black;
                    go.transform.Find("lname/money").GetComponent<UILabel>().color = Color.black;
                }

                go.transform.Find("lname/type").GetComponent<UISprite>().MakePixelPerfect();
                go.transform.Find("lname/money").GetComponent<UILabel>().text = SingletonBase<GuessData>.instance.getwan(SingletonBase<GuessData>.instance.Wlists[rel].supportMoney, 1, 2);
            }
            else
            {
                // The white half of the row is hidden when Wlists has no entry for this row.
                go.transform.Find("lname").gameObject.SetActive(false);
            }

            if (SingletonBase<GuessData>.instance.Blists.Count > rel)
            {
                go.transform.Find("rname").gameObject.SetActive(true);
                go.transform.Find("rname").GetComponent<UILabel>().text = SingletonBase<GuessData>.instance.Blists[rel].name;

                if (SingletonBase<GuessData>.instance.Blists[rel].type != 1)
                {
                    go.transform.Find("rname/type").GetComponent<UISprite>().spriteName = "mobileFlag";
                }
                else
                {
                    go.transform.Find("rname/type").GetComponent<UISprite>().spriteName = "pc_flag";
                }

                go.transform.Find("rname/type").GetComponent<UISprite>().MakePixelPerfect();

                go.transform.Find("rname/money").GetComponent<UILabel>().text = SingletonBase<GuessData>.instance.getwan(SingletonBase<GuessData>.instance.Blists[rel].supportMoney, 1);
                if (SingletonBase<GuessData>.instance.Blists[rel].name == myname)
                {
                    go.transform.Find("rname").GetComponent<UILabel>().color = wrTextColor;
                    go.transform.Find("rname/money").GetComponent<UILabel>().color = wrTextColor;
                }
                else
                {

                    go.transform.Find("rname").GetComponent<UILabel>().color = Color.black;
                    go.transform.Find("rname/money").GetComponent<UILabel>().color = Color.black;
                }
            }
            else
            {
                go.transform.Find("rname").gameObject.SetActive(false);
            }

            if (go.transform.localPosition.y > minposy)
            {
                go.SetActive(true);
            }
        }

    }

    /// <summary>
    /// Writes the players' names, country sprites, recent records as wins and losses, and
    /// head-to-head wins from GuessData. It returns early when the labels have not been looked up,
    /// since OnInit calls it only after doing so.
    /// </summary>
    private void ShowPlayerInfo(object[] data)
    {
        if (RecentW == null)
        {
            return;
        }

        RecentW.text = SingletonBase<GuessData>.instance.whiteplayer.m_nGradeWin + "胜" + SingletonBase<GuessData>.instance.whiteplayer.m_nGradeLose + "负";
        RecentB.text = SingletonBase<GuessData>.instance.blackplayer.m_nGradeWin + "胜" + SingletonBase<GuessData>.instance.blackplayer.m_nGradeLose + "负";
        XW.text = SingletonBase<GuessData>.instance.whiteplayer.m_nOtherPlayerWin + "胜";
        XB.text = SingletonBase<GuessData>.instance.blackplayer.m_nOtherPlayerWin + "胜";
        WhiteName.text = SingletonBase<GuessData>.instance.WhiteName;
        BlackName.text = SingletonBase<GuessData>.instance.BlackName;
        WhiteCountry.spriteName = SingletonBase<GuessData>.instance.WhiteCountry;
        BlackCountry.spriteName = SingletonBase<GuessData>.instance.BlackCountry;

    }
    /// <summary>
    /// 刷新界面
    /// </summary>
    /// <param name="data"></param>
    private void ShowInfo(object[] data)
    {

        // win is copied before the early return, so ClickGuess and Update see the latest result
        // even when no redraw happens.
        win = LiveView.Instance.Win;

        // Returns only when none of these widgets has been looked up yet.
        if (Pressure == null && AllGo == null && WRemain == null && BReMain == null)
        {
            return;
        }

        mingjuWinLeft.text = SingletonBase<GuessData>.instance.wWin + "胜";
        mingjuWinRight.text = SingletonBase<GuessData>.instance.bWin + "胜";

        kai.SetActive(true);
        Nokai.SetActive(false);

        for (int i = 0; i < 3; i++)
        {
            if (SingletonBase<GuessData>.instance.NumOfHand > 150 || LiveView.Instance.LiveOver)
            {
                inglist[i * 2].SetActive(false);
                inglist[i * 2 + 1].SetActive(false);
            }
            else
            {
                inglist[i * 2].SetActive(i == SingletonBase<GuessData>.instance.RangInt);
                inglist[i * 2 + 1].SetActive(i == SingletonBase<GuessData>.instance.RangInt);
            }
            // In isMingju mode the markers follow the 30-move limit instead: all off past 30
            // moves, and the range 0 pair on up to 30.
            if ((SingletonBase<GuessData>.instance.isMingju) && (SingletonBase<GuessData>.instance.NumOfHand > 30))
            {
                inglist[i * 2].SetActive(false);
                inglist[i * 2 + 1].SetActive(false);
            }


            if ((SingletonBase<GuessData>.instance.isMingju) && (SingletonBase<GuessData>.instance.NumOfHand <= 30))
            {
                inglist[0].SetActive(true);
                inglist[1].SetActive(true);
            }


            UISprite isp = rangClick[i].GetComponent<UISprite>();
            UILabel label = rangClick[i].transform.Find("Label").GetComponent<UILabel>();
            string tipInfo = ingTipInfos[i];
            string[] tipInfoNodes = tipInfo.Split('|');
            if (i == SingletonBase<GuessData>.instance.RangInt)
            {
                isp.transform.localPosition = new Vector3(float.Parse(tipInfoNodes[4]), isp.transform.localPosition.y);
                isp.width = int.Parse(tipInfoNodes[5]);
                label.transform.localPosition = new Vector3(float.Parse(tipInfoNodes[6]), label.transform.localPosition.y);
                label.text = tipInfoNodes[7];

            }
            else
            {
                isp.transform.localPosition = new Vector3(float.Parse(tipInfoNodes[0]), isp.transform.localPosition.y);
                isp.width = int.Parse(tipInfoNodes[1]);
                label.transform.localPosition = new Vector3(float.Parse(tipInfoNodes[2]), label.transform.localPosition.y);
                label.text = tipInfoNodes[3];
            }

            // In isMingju mode the tab label is replaced: it shows the 0-30 move span while
            // staking is open, and the short label after 30 moves.
            if ((SingletonBase<GuessData>.instance.isMingju) && (SingletonBase<GuessData>.instance.NumOfHand <= 30))
            {
                label.text = "区间1(0-30手)";
            }
            if ((SingletonBase<GuessData>.instance.isMingju) && (SingletonBase<GuessData>.instance.NumOfHand > 30))
            {
                label.text = "区间1";
                label.transform.localPosition = new Vector3(float.Parse(tipInfoNodes[2]), label.transform.localPosition.y);
            }

        }
        // The remaining-count suffix is added to both multiple labels only while RemainingNum is
        // positive.
        string suggest = string.Empty;
        //大赛模式剩余次数

        if (SingletonBase<GuessData>.instance.RangeInfo.RemainingNum > 0)
        {
            suggest = "(剩余" + SingletonBase<GuessData>.instance.RangeInfo.RemainingNum + "次)";
        }


        // Multiples are shown with two decimals via GuessData.ChangeFloatTwo.
        float wbl = (float)SingletonBase<GuessData>.instance.RangeInfo.WMultiple;
        WRemain.text = "倍数" + GuessData.ChangeFloatTwo(wbl, 2) + suggest;

        float bbr = (float)SingletonBase<GuessData>.instance.RangeInfo.BMultiple;
        BReMain.text = "倍数" + GuessData.ChangeFloatTwo(bbr, 2) + suggest;

        int ClickRange = SingletonBase<GuessData>.instance.RangInt;

        WMoney.text = SingletonBase<GuessData>.instance.getwan(SingletonBase<GuessData>.instance.RangeInfo.WGuessMoney, 1, 1);
        BMoney.text = SingletonBase<GuessData>.instance.getwan(SingletonBase<GuessData>.instance.RangeInfo.BGuessMoney, 1, 1);

        // Both rates use the same total; the case of a zero total is left to GuessData.Change100.
        long all = SingletonBase<GuessData>.instance.RangeInfo.WGuessMoney + SingletonBase<GuessData>.instance.RangeInfo.BGuessMoney;
        WRate.text = GuessData.Change100(SingletonBase<GuessData>.instance.RangeInfo.WGuessMoney, all);
        BRate.text = GuessData.Change100(SingletonBase<GuessData>.instance.RangeInfo.BGuessMoney, all);
        float top = -606;
        float bottom = -15;

        float whiteShare = 0.5f;
        if (all != 0)
        {
            whiteShare = (float)SingletonBase<GuessData>.instance.RangeInfo.WGuessMoney / all;
        }

        // Marker x moves from -606 with no white money to -15 with all the money on white. For
        // example, 30000 white out of 120000 is 0.25, giving -606 + 591 * 0.25 = -458.25; with no
        // money at all the share defaults to 0.5, giving -310.5.
        float value = top + (bottom - top) * whiteShare;

        Percentage.localPosition = new Vector3(value, -67);

        WPeople.text = SingletonBase<GuessData>.instance.RangeInfo.WGuessPeoNum.ToString();
        BPeople.text = SingletonBase<GuessData>.instance.RangeInfo.BGuessPeoNum.ToString();
        // All five rows are shown or hidden together, depending on whether the list has any entry.
        // Entries past the fifth are ignored, and unused rows show "-" with their icon hidden.
        int wcount = SingletonBase<GuessData>.instance.RangeInfo.WSupprots.Count;

        for (int i = 0; i < 5; i++)
        {
            WTopthreename[i].gameObject.SetActive(wcount != 0);
            WTopthreemoney[i].gameObject.SetActive(wcount != 0);
            WTopthreetype[i].gameObject.SetActive(wcount != 0);
        }

        Wnoguess.SetActive(wcount == 0);

        for (int i = 0; i < wcount; i++)
        {
            if (i < WTopthreename.Count)
            {
                WTopthreename[i].text = SingletonBase<GuessData>.instance.RangeInfo.WSupprots[i].name;
                WTopthreemoney[i].text = SingletonBase<GuessData>.instance.getwan(SingletonBase<GuessData>.instance.RangeInfo.WSupprots[i].supportMoney, 1, 2);
            

                if (SingletonBase<GuessData>.instance.RangeInfo.WSupprots[i].type != 1)
                {
                    WTopthreetype[i].spriteName = "mobileFlag";
                }
                else
                {
                    WTopthreetype[i].spriteName = "pc_flag";
                }
                WTopthreetype[i].MakePixelPerfect();
            }


        }

        for (int i = wcount; i < WTopthreename.Count; i++)
        {
            WTopthreename[i].text = "-";
            WTopthreemoney[i].text = "-";
            WTopthreetype[i].gameObject.SetActive(false);
        }

        int bcount = SingletonBase<GuessData>.instance.RangeInfo.BSupprots.Count;

        for (int i = 0; i < 5; i++)
        {
            BTopthreename[i].gameObject.SetActive(bcount != 0);
            BTopthreemoney[i].gameObject.SetActive(bcount != 0);
            BTopthreetype[i].gameObject.SetActive(bcount != 0);
        }

        Bnoguess.SetActive(bcount == 0);

        for (int i = 0; i < bcount; i++)
        {
            if (i < BTopthreename.Count)
            {
                BTopthreename[i].text = SingletonBase<GuessData>.instance.RangeInfo.BSupprots[i].name;
                BTopthreemoney[i].text = SingletonBase<GuessData>.instance.getwan(SingletonBase<GuessData>.instance.RangeInfo.BSupprots[i].supportMoney, 1, 2);

                if (SingletonBase<GuessData>.instance.RangeInfo.BSupprots[i].type != 1)
                {
                    BTopthreetype[i].spriteName = "mobileFlag";
                }
                else
                {
                    BTopthreetype[i].spriteName = "pc_flag";
                }

                BTopthreetype[i].MakePixelPerfect();
            }
        }

        for (int i = bcount; i < BTopthreename.Count; i++)
        {
            BTopthreename[i].text = "-";
            BTopthreemoney[i].text = "-";
            BTopthreetype[i].gameObject.SetActive(false);
        }


        // The viewer's own stake in this range; zero or below hides all own-stake widgets and both
        // player icons.
        amonut = SingletonBase<GuessData>.instance.RangeInfo.money;

        // Both buttons are reset to their normal sprites here; every check below can only gray
        // them again.
        GuessWBtn.spriteName = "SW";
        GuessBBtn.spriteName = "SB";

        if (amonut <= 0)
        {

            WMyMoneyParent.SetActive(false);
            BMyMoneyParent.SetActive(false);
            WMyGetParent.SetActive(false);
            BMyGetParent.SetActive(false);
            WIcon.SetActive(false);
            BIcon.SetActive(false);

        }
        else
        {
            isBlack = SingletonBase<GuessData>.instance.RangeInfo.isGuessBlack;

            WMyMoneyParent.SetActive(!isBlack);
            WMyGetParent.SetActive(!isBlack);
            WIcon.SetActive(!isBlack);

            BIcon.SetActive(isBlack);
            BMyMoneyParent.SetActive(isBlack);
            BMyGetParent.SetActive(isBlack);

            string moneyStr = SingletonBase<GuessData>.instance.getwan(amonut, 1);
            string getStr = SingletonBase<GuessData>.instance.getwan(SingletonBase<GuessData>.instance.RangeInfo.getMoney, 1);

            // The opposite button is grayed to show that the viewer cannot switch sides within
            // this range.
            if (isBlack)
            {
                BMyMoney.text = moneyStr;
                BMyGet.text = getStr;
                GuessWBtn.spriteName = "SWGray";

                // A finished result of 2 shows 0 for a black stake, just as 1 does for a white
                // stake below. While win is -1 the caption reads as expected gain; otherwise it
                // reads as gain.
                if (win == 2)
                {
                    BMyGet.text = "0";
                }
                if (win == -1)
                {
                    BMyGet.transform.parent.GetComponent<UILabel>().text = "预计获得";
                }
                else
                {
                    BMyGet.transform.parent.GetComponent<UILabel>().text = "获得";
                }


            }
            else
            {
                WMyMoney.text = moneyStr;
                WMyGet.text = getStr;
                GuessBBtn.spriteName = "SBGRay";

                if (win == 1)
                {
                    WMyGet.text = "0";
                }
                if (win == -1)
                {
                    WMyGet.transform.parent.GetComponent<UILabel>().text = "预计获得";
                }
                else
                {
                    WMyGet.transform.parent.GetComponent<UILabel>().text = "获得";
                }
            }
        }

        // State sprite: 2 is wwin, 1 is wlose, 0 is wping, and anything else, including -1, is
        // wVS.
        if (win == 2)
        {
            State.spriteName = "wwin";
        }
        else if (win == 1)
        {
            State.spriteName = "wlose";
        }
        else if (win == 0)
        {
            State.spriteName = "wping";
        }
        else
        {
            State.spriteName = "wVS";
        }
        State.MakePixelPerfect();


        // Each check below only grays the buttons. ClickGuess repeats the same checks itself, so
        // both places must change together.
        if (SingletonBase<GuessData>.instance.RangeInfo.RemainingNum <= 0)
        {
            GuessWBtn.spriteName = "SWGray";
            GuessBBtn.spriteName = "SBGRay";
        }

        if (win == 0 || win == 1 || win == 2)
        {
            GuessWBtn.spriteName = "SWGray";
            GuessBBtn.spriteName = "SBGRay";
        }

        // Staking closes after 150 moves, or after 30 moves in isMingju mode.
        if (SingletonBase<GuessData>.instance.NumOfHand > 150 || (SingletonBase<GuessData>.instance.NumOfHand > 30 && SingletonBase<GuessData>.instance.isMingju))
        {
            GuessWBtn.spriteName = "SWGray";
            GuessBBtn.spriteName = "SBGRay";
        }

        // Only the open range can take a stake, so viewing any other range grays both buttons.
        if (SingletonBase<GuessData>.instance.RangInt != SingletonBase<GuessData>.instance.ClickRange)
        {
            GuessWBtn.spriteName = "SWGray";
            GuessBBtn.spriteName = "SBGRay";
        }

        // In isMingju mode only range 0 exists: the tabs of ranges 1 and 2 are hidden together
        // with the child at index i-1 of the same parent.
        if (SingletonBase<GuessData>.instance.isMingju)
        {
            rangClick[0].SetActive(true);
            for (int i = 1; i < 3; i++)
            {
                rangClick[i].SetActive(false);
                rangClick[i].transform.parent.GetChild(i-1).gameObject.SetActive(false);
            }
        }
        else
        {
            for (int i = 0; i < rangClick.Count; i++)
            {
                rangClick[i].SetActive(i == SingletonBase<GuessData>.instance.ClickRange);
            }
        }

        // The tip shows only while the viewed range is the open one or later, the 150-move limit
        // has not passed and there is no result.
        if ((SingletonBase<GuessData>.instance.ClickRange < SingletonBase<GuessData>.instance.RangInt) || SingletonBase<GuessData>.instance.NumOfHand > 150 || win == 0 || win == 1 || win == 2)
        {
            tip.SetActive(false);
        }
        else
        {
            tip.SetActive(true);
        }


    }

    /// <summary>
    /// Closes the stake sub-panel and restores the panel title.
    /// </summary>
    private void ClickchipBcak(GameObject go)
    {
        Pressure.SetActive(false);
        TitleLable.text = "对局支持";
    }

    /// <summary>
    /// Prepares the stake sub-panel after ClickGuess has chosen a side and set peilv. It requests
    /// the viewer's person info, shows the cached balance and the multiple, clears the stake to 0
    /// and moves the slider to 0.
    /// </summary>
    private void InitGuess()
    {
        RenviNor.QueryPersonInfoStruct queryData = new RenviNor.QueryPersonInfoStruct();
        queryData.iDstUin = PlayerLoginDataMgr.GetInstance().GetLoginDataUin();
        queryData.queryKind = "zhanghaohutong";

        TSDKService.dispatcher.Dispatch(TSDKMessageEvnet.GetPersonInfo, queryData);

        foxMoney.text = SingletonBase<UserInfoData>.instance.self.foxMoney.ToString(); ;

        guesspeinum.text = GuessData.ChangeFloatTwo((float)peilv, 2);
        GuessNum = 0;

        GuessMoney.text = string.Empty;
        serverMoney.text = "服务费+";
        isPlayAudio = true;

        ChangeSlider(0);
        guessGetnum.text = "0";
        // GuessType 1 shows the white stone with the white player's name; any other value shows
        // black.
        if (GuessType == 1)
        {
            GuessColor.spriteName = "new white_stone";
            GuessPlayer.text = "支持白-" + WhiteName.text;
        }
        else
        {
            GuessColor.spriteName = "new black_stone";
            GuessPlayer.text = "支持黑-" + BlackName.text;
        }

    }

    /// <summary>
    /// Sets the slider to money / balance, or to 1 when money is at least the balance; e.g. a
    /// balance of 50000 and money of 10000 give 0.2.
    /// </summary>
    private void ChangeSlider(long money)
    {
        long balance = long.Parse(foxMoney.text);

        if (balance >= Maxmoney)
        {
            GuessSlider.value = 1;
        }
        if (balance <= money)
        {
            GuessSlider.value = 1;
            return;
        }
        else
        {
            GuessSlider.value = (float)money / (float)balance;
        }
    }

    /// <summary>
    /// 点击筹码
    /// </summary>
    /// <param name="go"></param>
    private void ClickChip(GameObject go)
    {
        // The chip amount comes from the button's object name.
        int chip = int.Parse(go.name);
        AddChip(chip);
    }

    /// <summary>
    /// 添加筹码
    /// </summary>
    /// <param name="chip"></param>
    private void AddChip(int chip)
    {
        // Adds one chip to the stake, then clamps it: to Maxmoney, to the balance, and finally to
        // the balance minus the fee for the clamped amount. Example: balance 15000, stake 10000
        // and chip 10000 give 20000, then 15000, then 15000 minus its fee.
        long balance = long.Parse(foxMoney.text);
        // Below 1000 no chip can be placed; the box offers the shop through OnResult.
        if (balance < 1000)
        {
            MessageBox.ShowBox(null, "提示", "狐币提示不足1000，是否充值", OnResult, BaseBox.EnumBoxType.OKCancel);
            return;
        }
        // The chip sound plays only while the stake still has room below the balance minus the
        // fee.
        if (XmlSetting.GetInstance().m_bSoundWatch)
        {
            ServerMoney = SingletonBase<GuessData>.instance.GetServerMoney(GuessNum);
            if (GuessNum < balance - ServerMoney)
            {
                AudioManager.PlayAudio("Audio/scroll_bar", true);
                isPlayAudio = true;
            }
        }
        GuessNum = GuessNum + chip;
        if (GuessNum > Maxmoney)
        {
            GuessNum = Maxmoney;

        }
        long stake = GuessNum;
        if (stake > balance)
        {
            GuessNum = balance;
            stake = balance;
        }
        // The fee is computed for the stake after the Maxmoney and balance clamps.
        ServerMoney = SingletonBase<GuessData>.instance.GetServerMoney(GuessNum);

        if (stake > (balance - ServerMoney))
        {
            GuessNum = balance - ServerMoney;
            stake = balance - ServerMoney;
        }
        // Marks the stake as set by a chip so that SliderChange leaves it alone for the next 0.5
        // s.
        isadd = true;
        ChangeSlider(stake);

        long guessget = (int)(stake * peilv + 0.5);

        GuessMoney.text = SingletonBase<GuessData>.instance.getwan(stake, 1);
        serverMoney.text = "服务费+" + SingletonBase<GuessData>.instance.getwan(ServerMoney, 1);

        guessGetnum.text = SingletonBase<GuessData>.instance.getwan(guessget, 1);

    }

    private bool OnResult(BaseBox.EnumButtonClick result)
    {
        // Choosing OK opens the gold shop through ClickAddGold.
        if (result == BaseBox.EnumButtonClick.OK)
        {
            ClickAddGold(null);
        }
        return true;
    }

    /// <summary>
    /// Closes the panel through UIManager.Back. Before that it moves LiveScene/plBg back to the
    /// origin and, when LiveScene/plBg/Top/Result exists, sets its y to 454.
    /// </summary>
    private void ClickBack(GameObject go)
    {
        //是否显示MVP
        GameObject MVP = GameObject.Find("LiveScene/plBg");
        MVP.transform.localPosition = Vector2.zero;
        GameObject Top_2 = GameObject.Find("LiveScene/plBg/Top/Result");
        if (Top_2 != null)
        {
            Vector3 local = Top_2.transform.localPosition;
            if (local.y != 454)
            {
                Top_2.transform.localPosition = new Vector3(Top_2.transform.localPosition.x, 454);
            }
        }
        SingletonBase<UIManager>.instance.Back();
    }

    private void ClickSure(GameObject go)
    {
        // The int cast stays in range because GuessNum never exceeds Maxmoney, at most
        // 2,000,000,000, which is below int.MaxValue (2,147,483,647).
        int money = (int)GuessNum;

        if (money < 1000)
        {
            MessageBox.ShowBoxCopy(null, "支持不能少于1000", BaseBox.EnumBoxType.Tip, 0, false, 1.5f);
            return;
        }

        // GuessType is sent as set by ClickGuess: 1 for white, 2 for black.
        LiveView.Instance.SendGuess(GuessType, money);

        // A ring box is shown while the stake is sent, with OnRing as its callback; BetSucceed
        // calls BaseBox.Destroy once the stake is accepted.
        MessageBox.ShowRing(this.gameObject, "TimerMum", 5, BaseBox.EnumBoxType.Ring, OnRing); ;
    }

    private bool OnRing(BaseBox.EnumButtonClick result)
    {
        // Invoke finds OnTitle by name, so renaming OnTitle silently stops the timeout message
        // that appears 0.2 s later.
        Invoke("OnTitle", 0.2f);
        return true;
    }

    private void OnTitle()
    {
        MessageBox.ShowBox(gameObject, "提示", "网络连接超时，请稍后再试。");
    }


    /// <summary>
    /// Checks run in order: move limit, viewed range against the open range, result, remaining
    /// count, then the side already backed in this range. The first one that fails shows its
    /// message and stops. Only then are GuessType and peilv set and the sub-panel opened.
    /// </summary>
    private void ClickGuess(GameObject go)
    {
        // 超出150手则不能支持
        if (SingletonBase<GuessData>.instance.NumOfHand > 150 || (SingletonBase<GuessData>.instance.NumOfHand > 30 && SingletonBase<GuessData>.instance.isMingju))
        {
            MessageBox.ShowBox(null, "提示", "支持已结束");
            return;
        }
        //不是当前区间不能支持
        if (SingletonBase<GuessData>.instance.ClickRange != SingletonBase<GuessData>.instance.RangInt)
        {
            MessageBox.ShowBox(null, "提示", "超出区间");
            return;
        }
        //黑胜或者白胜不能支持
        if (win == 0 || win == 1 || win == 2)
        {
            MessageBox.ShowBox(null, "提示", "对局已经结束");
            return;

        }

        if (SingletonBase<GuessData>.instance.RangeInfo.RemainingNum <= 0)
        {
            MessageBox.ShowBox(null, "提示", "剩余次数已经用完");
            return;
        }
        // SwBtn is the white button's object name; any other sender is treated as black.
        if (go.name == "SwBtn")
        {
            if (amonut != 0 && isBlack == true)
            {
                MessageBox.ShowBox(null, "提示", "同一区间只能支持同一人");
                return;
            }

            Log.Info("ClickGuess");
            GuessType = 1;
            peilv = SingletonBase<GuessData>.instance.RangeInfo.WMultiple;
        }
        else
        {
            if (amonut != 0 && isBlack == false)
            {
                // 选择了别的按钮
                MessageBox.ShowBox(null, "提示", "同一区间只能支持同一人");
                return;
            }
            GuessType = 2;
            peilv = SingletonBase<GuessData>.instance.RangeInfo.BMultiple;
        }

        // InitGuess reads GuessType and peilv, so both must be set before it runs.
        InitGuess();

        Pressure.SetActive(true);


    }


    /// <summary>
    /// moneyTip and maxMoneyTip queue a warning that Update shows; MoneyTipTime counts the seconds
    /// since the last one shown.
    /// </summary>
    private bool moneyTip;
    private bool maxMoneyTip;
    private float MoneyTipTime;

    private float minposy;


    /// <summary>
    /// Runs every frame: it updates the move counter, ends the isadd window, reloads the viewed
    /// range once a second, shows queued warnings and recomputes the payout from the live multiple.
    /// </summary>
    void Update()
    {
        // The move counter is read every frame from the main board's last viewed round.
        curRound.text = LiveView.Instance.live.GetChessData(ChessboardType.CT_MAIN).GetPieceData().GetLastViewRound().ToString();

        if (isadd)
        {
            time += Time.deltaTime;
            if (time > 0.5f)
            {
                isadd = false;
                time = 0;
            }
        }


        // Once a second the viewed range is reloaded through Clickrange, but only while it is the
        // open range, fewer than 150 moves have been played and there is no result.
        updateTime += Time.deltaTime;
        if (updateTime > 1)
        {
            updateTime = 0f;
            if (SingletonBase<GuessData>.instance.ClickRange < rangUnclick.Count
                && SingletonBase<GuessData>.instance.ClickRange == SingletonBase<GuessData>.instance.RangInt
                 && SingletonBase<GuessData>.instance.NumOfHand < 150
                 && win == -1)
            {
                Clickrange(rangUnclick[SingletonBase<GuessData>.instance.ClickRange]);
            }
        }

        // A warning shows at most once per 5 seconds: a flag raised while the timer is under 5 is
        // dropped in the else branch.
        if (MoneyTipTime > 5)
        {
            if (moneyTip)
            {
                MessageBox.ShowBoxCopy(null, "支持不能低于1000", BaseBox.EnumBoxType.Tip, 0, false, 1.5f);
                moneyTip = false;
                MoneyTipTime = 0;
            }
            if (maxMoneyTip)
            {
                MessageBox.ShowBoxCopy(null, "支持不能超过" + SingletonBase<GuessData>.instance.getwan(Maxmoney, 1), BaseBox.EnumBoxType.Tip, 0, false, 1.5f);
                maxMoneyTip = false;
                MoneyTipTime = 0;
            }
        }
        else
        {
            moneyTip = false;
            maxMoneyTip = false;
        }
        MoneyTipTime += Time.deltaTime;



        // The multiple is reread from RangeInfo every frame, so the shown payout follows changes
        // that arrive while the sub-panel is open; e.g. GuessNum 10000 at 1.85 shows 18500.
        if (GuessType == 1)
        {
            peilv = SingletonBase<GuessData>.instance.RangeInfo.WMultiple;
            guesspeinum.text = GuessData.ChangeFloatTwo((float)peilv, 2);
            long guessget = (int)(GuessNum * peilv + 0.5);
            guessGetnum.text = SingletonBase<GuessData>.instance.getwan(guessget, 1);
        }
        else if (GuessType == 2)
        {
            peilv = SingletonBase<GuessData>.instance.RangeInfo.BMultiple;
            guesspeinum.text = GuessData.ChangeFloatTwo((float)peilv, 2);
            long guessget = (int)(GuessNum * peilv + 0.5);
            guessGetnum.text = SingletonBase<GuessData>.instance.getwan(guessget, 1);
        }
    }

    /// <summary>
    /// Unregisters all ten handlers added in OnInit and clears the panel reference and shop flag
    /// that ClickAddGold set in GuessData.
    /// </summary>
    void OnDestroy()
    {
        SingletonBase<EventManager>.instance.UnRegister(WEventType.ShowBetInfo, ShowInfo);
        SingletonBase<EventManager>.instance.UnRegister(WEventType.BetSucceed, BetSucceed);
        SingletonBase<EventManager>.instance.UnRegister(WEventType.UpdateRound, UpdateRound);
        SingletonBase<EventManager>.instance.UnRegister(WEventType.ShowAllList, ShowList);
        SingletonBase<EventManager>.instance.UnRegister(WEventType.ShowPlayerInfo, ShowPlayerInfo);
        SingletonBase<EventManager>.instance.UnRegister(WEventType.UpdateRange, UpdateRange);
        SingletonBase<EventManager>.instance.UnRegister(WEventType.UpdateGuessMoney, UpdateGuessMoney);
        SingletonBase<EventManager>.instance.UnRegister(WEventType.ReStart, ReStart);
        SingletonBase<EventManager>.instance.UnRegister(WEventType.GuessBack, Back);
        SingletonBase<EventManager>.instance.UnRegister(WEventType.OpenGuessGo, OpenGuessGo);
        SingletonBase<GuessData>.instance.GuessPanel = null;
        SingletonBase<GuessData>.instance.isOpenShop = false;
    }


}
