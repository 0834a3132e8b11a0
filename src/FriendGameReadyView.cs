/*
 * Drives the pre-game rule negotiation panel of a friend game room: board size, main time, byoyomi
 * seconds, overtime count, who takes black, and handicap. A server rule notice enters through
 * ShowRule. ShowRule loads the allowed option lists, makes the server rule the baseline and may
 * overlay a locally saved rule through ReadXmlRule. Add, Less and the three color handlers then
 * edit the Cur* fields, and after each edit CanSendMsg compares the edits with the baseline to
 * choose between proposing and accepting, while CheckBtnState swaps the arrow sprites at each
 * range end. ToMsg packs either the edits or the baseline into a MakeRule and dispatches it; the
 * same view also handles friend invites and the negotiation chat list.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using Apollo;
using Object = UnityEngine.Object;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

/// <summary>
/// A StrangeIoC EventView that expects to sit under a parent holding OtherPlayerInfoMask. Awake
/// publishes it through the static Instance, and other code calls ShowRule, ShowNegotiate,
/// ShowInvite and TalkShow on it directly.
/// </summary>
public class FriendGameReadyView : EventView
{
    /// <summary>
    /// Display texts for the option rows. Add and Less build the line, time and count labels from
    /// the numbers, but the handicap row is matched against Handicap1 to Handicap10 as text, so the
    /// handicap label itself holds the current handicap step.
    /// </summary>
    public const string Line1 = "9路";
    public const string Line2 = "13路";
    public const string Line3 = "19路";
    public const string CountTime1 = "1分钟";
    public const string CountTime2 = "5分钟";
    public const string CountTime3 = "10分钟";
    public const string CountTime4 = "15分钟";
    public const string CountTime5 = "20分钟";
    public const string CountTime6 = "30分钟";
    public const string CountTime7 = "60分钟";
    public const string ReadTime1 = "15秒";
    public const string ReadTime2 = "20秒";
    public const string ReadTime3 = "30秒";
    public const string ReadTime4 = "60秒";
    public const string Countdown1 = "1次";
    public const string Countdown2 = "3次";
    public const string Countdown3 = "5次";
    public const string Handicap1 = "分先";
    public const string Handicap2 = "让先";
    public const string Handicap3 = "让2子";
    public const string Handicap4 = "让3子";
    public const string Handicap5 = "让4子";
    public const string Handicap6 = "让5子";
    public const string Handicap7 = "让6子";
    public const string Handicap8 = "让7子";
    public const string Handicap9 = "让8子";
    public const string Handicap10 = "让9子";

    /// <summary>
    /// Keys for the three color choices stored in PointColor. PointColor1 is the choice with no
    /// fixed black seat. It blocks handicap changes in Add and Less and makes CheckBtnState put
    /// both handicap arrows in their hui form.
    /// </summary>
    private const string PointColor1 = "caixian";
    private const string PointColor2 = "myhei";
    private const string PointColor3 = "duihei";
    public string Line = "line";
    /// <summary>
    /// Current board size. Add and Less only step it while it is one of Lines, because both search
    /// the array for the present value and change nothing when it is absent.
    /// </summary>
    int CurLine = 9;
    /// <summary>
    /// Default choice lists. Each is replaced whenever ShowRule receives a rule carrying the
    /// server's stOptions. The first and last entries are the range ends that CheckBtnState tests.
    /// </summary>
    public int[] Lines = new int[3] { 9, 13, 19};

    public string CountTime = "countTime";
    /// <summary>
    /// Main time in seconds. Labels show CurCountTime / 60 with integer division, so 600 shows as
    /// 10 minutes and 90 would show as 1.
    /// </summary>
    int CurCountTime = 600;
    public int[] CountTimes = new int[7] { 60, 300, 600, 900, 1200, 1800, 3600};

    public string ReadTime = "readTime";
    int CurReadTime = 30;
    public int[] ReadTimes = new int[4] { 15, 20, 30, 60};

    public string Countdown = "countdown";
    int CurCountdown = 3;
    public int[] Countdowns = new int[3] { 1, 3, 5};

    public string Handicap = "handicap";
    /// <summary>
    /// Komi and handicap move together. Add and Less set fKomi to 0 whenever CurHandicap becomes 1
    /// or more, and back to 6.5 at Handicap1.
    /// </summary>
    float fKomi = 6.5f;
    short CurHandicap = 0;

    string PointColor = PointColor1;
    /// <summary>
    /// Seat id of the black player, or -1 when black is not fixed. CanSendMsg compares it with
    /// RuleBlackId.
    /// </summary>
    int CurBlackSeatId = -1;

    public static FriendGameReadyView Instance = null;//申明静态对象
    GameObject XieShang;//协商面板
    GameObject Negotitate;
    GameObject Talk;

    UIInput MyInput;
    UILabel MyMsg;
    UIButton SendBtn;
    GameObject MyTalk;
    GameObject OtherTalk;
    
    GameObject ChatListPanel;
    FriendWrapContent talkWrap;
    GameObject talkItem;

    UILabel CommonLab;
    UIButton CommonBtn;
    UISprite CommonBtnType;
    GameObject CommonRefuseBtn;

    GameObject Rule;
	GameObject Rule_19;
    UILabel RuleRingLabel;
    UISprite RingQuan;
    UILabel Miao;
    TweenRotation RingTimeTr;
    UILabel RuleLineLabel;
    UILabel RuleCountTimeLabel;
    UILabel RuleReadTimeLabel;
    UILabel RuleCountDownLabel;

    /// <summary>
    /// Color choice buttons. The selected one is shown only by its label color, which the three
    /// color handlers set.
    /// </summary>
    GameObject CaiXianBtn;
    GameObject MyheiBtn;
    GameObject DuiheiBtn;
    UILabel RuleHandicapLabel;

    GameObject SendMsgBtn;
    GameObject SureMsgBtn;
    
    GameObject Invite;
    GameObject InviteFriend;
    GameObject InvitePlatFriend;

    GameObject CommonTitle;
    GameObject myColor;
    GameObject spliteLine;

    XmlSetting xml;
    
    /// <summary>
    /// Left and right arrow sprites of each option row. Each arrow's first child is its icon
    /// sprite, which ChangeSprite sets together with the background.
    /// </summary>
    UISprite LineLeft;
    UISprite LineRight;
    UISprite CountTimeLeft;
    UISprite CountTimeRight;
    UISprite ReadTimeLeft;
    UISprite ReadTimeRight;
    UISprite CountDownLeft;
    UISprite CountDownRight;
    UISprite HandicapLeft;
    UISprite HandicapRight;

    /// <summary>
    /// RuleBlackId and serRule together form the baseline that the player's edits are compared
    /// with. ShowRule and ReadXmlRule fill both from the server notice and any saved rule.
    /// </summary>
    int RuleBlackId;
    ZalnoMex.GORULE serRule = new ZalnoMex.GORULE();
    /// <summary>
    /// Seconds left on the Common room countdown. ShowRule resets it from iTimeOut, and
    /// negoRuleTime resets it again when it runs out.
    /// </summary>
    float timeCount = 25.0f;
    int iTimeOut = 0;
    int Blackviewseat;
    /// <summary>
    /// Seat id of the player behind the current rule request, as given by ShowRule; -1 means there
    /// is none. In that case CanSendMsg returns early, and SureMsg sends a proposal instead of an
    /// acceptance.
    /// </summary>
    int ReqSeat = 0;

    /// <summary>
    /// Remaining negotiation count, set by ShowNegotiate. At 0 or below, Add and Less ignore input,
    /// and CanSendMsg no longer switches the Common button to the proposal sprite.
    /// </summary>
    int CanRefnum = 3;
    /// <summary>
    /// Every chat message received by TalkShow, oldest first. TalkUpdateItem reads it by the
    /// absolute value of the wrap index.
    /// </summary>
    List<ChatRspData> chatlist = new List<ChatRspData>();

    bool isShowRule;//是否显示规则面板
    /// <summary>
    /// True while the chat list is open. It decides whether TalkShow rebuilds the list or shows a
    /// short bubble.
    /// </summary>
    bool showChatPanel;

    UILabel negoCountTimeLeftTimeLabel;//协商倒计时label
    GameObject negoCountTimeLeft;

    /// <summary>
    /// Read once at field initialization. Its AccountType picks the invite flow and the invite
    /// button sprite.
    /// </summary>
    LoginInfo info = ApolloCommon.GetApolloLoginInfo();

    /// <summary>
    /// Every child is found by path, and transform.Find returns null for a missing path, so
    /// renaming a node in the prefab makes the following GetComponent or gameObject access throw.
    /// The layout depends first on GameView.CurrentGameType and then on CurGameRoomType.
    /// </summary>
    void Awake()//定义Awake函数
    {
        Instance = this;//将静态对象初始化
        
        SendMsgBtn = transform.Find("Rule/SendBtn").gameObject;
        XieShang = transform.Find("xieshang").gameObject;
        Negotitate = transform.Find("xieshang/negotiate").gameObject;
        Talk = transform.Find("xieshang/talk").gameObject;
        negoCountTimeLeft = transform.Find("Rule/negoCountTimeLeft").gameObject;
        negoCountTimeLeftTimeLabel = transform.Find("Rule/negoCountTimeLeft/leftTime").GetComponent<UILabel>();
        EventDelegate.Add(Talk.GetComponent<UIButton>().onClick, ChatListPanelShow);

        MyInput = transform.Find("xieshang/talk/chatPanel/chatBG/chatbg").GetComponent<UIInput>();
        MyMsg = transform.Find("xieshang/talk/chatPanel/chatBG/chatbg/Label").GetComponent<UILabel>();
        SendBtn = transform.Find("xieshang/talk/chatPanel/chatBG/chatbg/sendbtn").GetComponent<UIButton>();
        EventDelegate.Add(SendBtn.onClick, SendMyMsg);

        MyTalk = transform.Find("xieshang/talk/chatContent").gameObject;
        // OtherTalk is looked up under the parent's OtherPlayerInfoMask node, not under this view.
        OtherTalk = transform.parent.Find("OtherPlayerInfoMask/chatContent").gameObject;
        
        ChatListPanel = transform.Find("xieshang/talk/chatPanel/chatBG").gameObject;
        // Clicking the chat background closes the list and clears showChatPanel, so later messages
        // show as bubbles again.
        EventDelegate.Add(ChatListPanel.GetComponent<UIEventTrigger>().onClick, delegate()
        {
            showChatPanel = false;
            ChatListPanel.SetActive(false);
        });
        talkWrap = transform.Find("xieshang/talk/chatPanel/chatBG/contentbg/Scroll View/wrap").GetComponent<FriendWrapContent>();
        // The wrap component is added when the prefab lacks it. Its itemSize of 65 is also the
        // step TalkShow uses when scrolling.
        if (null == talkWrap)
        {
            talkWrap = transform.Find("xieshang/talk/chatPanel/chatBG/contentbg/Scroll View/wrap").gameObject.AddComponent<FriendWrapContent>();
        }
        talkWrap.itemSize = 65;
        // Loaded once and passed to FriendCustommChildren as the template for each chat row.
        talkItem = Resources.Load<GameObject>("Prefabs/NegoTalkitem");

        CommonLab = transform.Find("Rule/Common").GetComponent<UILabel>();
        CommonBtn = transform.Find("Rule/CommonBtn").GetComponent<UIButton>();
        CommonBtnType = transform.Find("Rule/CommonBtn/type").GetComponent<UISprite>();
        CommonRefuseBtn = transform.Find("Rule/CommonRefuseBtn").gameObject;
        EventDelegate.Add(CommonRefuseBtn.GetComponent<UIButton>().onClick, Refuse);
        Rule = transform.Find("Rule").gameObject;
        RuleRingLabel = transform.Find("Rule/Time/num").GetComponent<UILabel>();
        RingQuan = transform.Find("Rule/Time/miao").GetComponent<UISprite>();
        Miao = transform.Find("Rule/Time").GetComponent<UILabel>();
        RingTimeTr = transform.Find("Rule/Time/miao").GetComponent<TweenRotation>();
        RuleLineLabel = transform.Find("Rule/Line/Label").GetComponent<UILabel>();
        
        RuleCountTimeLabel = transform.Find("Rule/CountTime/Label").GetComponent<UILabel>();
        // These starting labels match the default CurCountTime of 600, CurReadTime of 30 and
        // CurCountdown of 3.
        RuleCountTimeLabel.text = CountTime3;
        
        RuleReadTimeLabel = transform.Find("Rule/ReadTime/Label").GetComponent<UILabel>();
        RuleReadTimeLabel.text = ReadTime3;
       
        RuleCountDownLabel = transform.Find("Rule/Countdown/Label").GetComponent<UILabel>();
        RuleCountDownLabel.text = Countdown2;
        
        //棋子颜色
        CaiXianBtn = transform.Find("Rule/myColor/caixian").gameObject;
        // These handlers are bound by method name through NGUI's EventDelegate. Renaming
        // CaiXianEvent, MyHeiEvent or DuiHeiEvent would stop the buttons from reaching them.
        EventDelegate caixinaEvent = new EventDelegate(this, "CaiXianEvent");
        CaiXianBtn.GetComponent<UIButton>().onClick.Add(caixinaEvent);

        MyheiBtn = transform.Find("Rule/myColor/myhei").gameObject;
        EventDelegate myheiEvent = new EventDelegate(this, "MyHeiEvent");
        MyheiBtn.GetComponent<UIButton>().onClick.Add(myheiEvent);

        DuiheiBtn = transform.Find("Rule/myColor/duihei").gameObject;
        EventDelegate duiheiEvent = new EventDelegate(this, "DuiHeiEvent");
        DuiheiBtn.GetComponent<UIButton>().onClick.Add(duiheiEvent);
        //棋子颜色
        RuleHandicapLabel = transform.Find("Rule/handicap/Label").GetComponent<UILabel>();
        RuleHandicapLabel.text = Handicap1;
        // Runs before the arrow sprite fields are assigned below, so CheckBtnState has to look
        // them up itself. flag true skips CanSendMsg during setup.
        CaiXianEvent(true);
        
        EventDelegate.Add(SendMsgBtn.GetComponent<UIButton>().onClick, SendMsg);
        SureMsgBtn = transform.Find("Rule/SureBtn").gameObject;
        EventDelegate.Add(SureMsgBtn.GetComponent<UIButton>().onClick, SureMsg);

        Invite = transform.Find("Invite").gameObject;
        InviteFriend = transform.Find("Invite/InviteFriend").gameObject;
        EventDelegate.Add(InviteFriend.GetComponent<UIButton>().onClick, InvitemFriend);
        
        InvitePlatFriend = transform.Find("Invite/InvitePlatFriend").gameObject;
        EventDelegate.Add(InvitePlatFriend.GetComponent<UIButton>().onClick, InvitemPlatFriend);
        
        

        LineLeft = transform.Find("Rule/Line/left").GetComponent<UISprite>();
        LineRight = transform.Find("Rule/Line/right").GetComponent<UISprite>();
        CountTimeLeft = transform.Find("Rule/CountTime/left").GetComponent<UISprite>();
        CountTimeRight = transform.Find("Rule/CountTime/right").GetComponent<UISprite>();
        ReadTimeLeft = transform.Find("Rule/ReadTime/left").GetComponent<UISprite>();
        ReadTimeRight = transform.Find("Rule/ReadTime/right").GetComponent<UISprite>();
        CountDownLeft = transform.Find("Rule/Countdown/left").GetComponent<UISprite>();
        CountDownRight = transform.Find("Rule/Countdown/right").GetComponent<UISprite>();
        HandicapLeft = transform.Find("Rule/handicap/left").GetComponent<UISprite>();
        HandicapRight = transform.Find("Rule/handicap/right").GetComponent<UISprite>();
        
		CommonTitle = transform.Find("Rule/CommonTitle").gameObject;
		myColor = transform.Find("Rule/CommonTitle").gameObject;
        spliteLine = transform.Find("Rule/Bg/spliteLine").gameObject;
		
		// Common rooms show the summary label and the single CommonBtn. QiYuan rooms show the
		// editable handicap and color rows with separate send and confirm buttons, in fixed
		// positions.
		if (GameView.CurrentGameType == GameView.GameRoomType.Common)
		{
            CommonLab.gameObject.SetActive(true);
            RuleHandicapLabel.transform.parent.gameObject.SetActive(false);
            CaiXianBtn.transform.parent.gameObject.SetActive(false);
            CommonBtn.gameObject.SetActive(true);
			SendMsgBtn.SetActive(false);
            SureMsgBtn.SetActive(false);

            if (SingletonBase<AppData>.instance.GetAIState())
            {
                ShowChat(false);
            } 
		}
		else if (GameView.CurrentGameType == GameView.GameRoomType.QiYuan)
		{
			CommonLab.gameObject.SetActive(false);
			CommonBtn.gameObject.SetActive(false);
			RuleHandicapLabel.transform.parent.gameObject.SetActive(true);
			CaiXianBtn.transform.parent.gameObject.SetActive(true);
			SendMsgBtn.SetActive(true);
			SureMsgBtn.SetActive(true);
			myColor.SetActive(true);
			CommonTitle.SetActive(false);
            negoCountTimeLeft.SetActive(false);
            spliteLine.SetActive(false);
            transform.Find("Rule/Line").gameObject.SetActive(true);
            transform.Find("Rule/Line").localPosition = new Vector3(45, 190, 0);
            transform.Find("Rule/CountTime").localPosition = new Vector3(34, 120, 0);
            transform.Find("Rule/ReadTime").localPosition = new Vector3(34, 50, 0);
            transform.Find("Rule/Countdown").localPosition = new Vector3(34, -20, 0);
            transform.Find("Rule/myColor").localPosition = new Vector3(-138, -90, 0);
            transform.Find("Rule/handicap").localPosition = new Vector3(34, -160, 0);
            CommonBtn.transform.localPosition = new Vector3(13, -265, 0);
            transform.Find("Rule/Time").gameObject.SetActive(false);
            Talk.SetActive(false);
		}

        // Checked after the room type block. A YouYi room therefore ends up with this layout and
        // the negotiation counter shown, whatever CurrentGameType is.
        if (GameView.CurGameRoomType == GameView.WQGameRoomType.YouYi)
        {
            CommonLab.gameObject.SetActive(false);
            CommonBtn.gameObject.SetActive(false);
            RuleHandicapLabel.transform.parent.gameObject.SetActive(true);
            CaiXianBtn.transform.parent.gameObject.SetActive(true);
            SendMsgBtn.SetActive(true);
            SureMsgBtn.SetActive(true);
            myColor.SetActive(true);
            CommonTitle.SetActive(false);
            negoCountTimeLeft.SetActive(true);
            spliteLine.SetActive(true);
            transform.Find("Rule/Line").gameObject.SetActive(true);
            transform.Find("Rule/Line").localPosition = new Vector3(45, 100, 0);
            transform.Find("Rule/CountTime").localPosition = new Vector3(34, 30, 0);
            transform.Find("Rule/ReadTime").localPosition = new Vector3(34, -40, 0);
            transform.Find("Rule/Countdown").localPosition = new Vector3(34, -110, 0);
            transform.Find("Rule/myColor").localPosition = new Vector3(-138, -180, 0);
            transform.Find("Rule/handicap").localPosition = new Vector3(34, -250, 0);
            CommonBtn.transform.localPosition = new Vector3(13, -493, 0);
            transform.Find("Rule/Time").gameObject.SetActive(false);
            SendMsgBtn.transform.localPosition = new Vector3(-125, -493, 0);
            SureMsgBtn.transform.localPosition = new Vector3(125, -493, 0);
            Talk.SetActive(false);
        }
    }

    /// <summary>
    /// The invite buttons appear only in a QiYuan room whose lock state is not 1, and never when
    /// the match is being continued. This reads NCombatMatchingView.Instance, which must already
    /// exist.
    /// </summary>
    void Start()
    {
        //如果续赛，就不用创建邀请好友按钮
        if (NCombatMatchingView.Instance.isContinue)
        {
            return;
        }
        if (GameView.CurrentGameType == GameView.GameRoomType.QiYuan && SingletonBase<AppData>.instance.GetRoomLockedState() != 1)
        {
            ShowInvite();
        }
    }
    #region 棋子颜色
    /// <summary>
    /// Random-color choice. It clears the black seat to -1 and resets handicap to Handicap1 with
    /// komi 6.5 even when flag is true, because Add and Less refuse handicap changes while
    /// PointColor1 is set. flag true, used by Awake and ShowRule, applies the state without
    /// re-evaluating the send button.
    /// </summary>
    void CaiXianEvent(bool flag = false)
    {
        PointColor = PointColor1;
        RuleHandicapLabel.text = Handicap1;
        fKomi = 6.5f;
        CurHandicap = 0;
        CurBlackSeatId = -1;

        // The chosen option's label gets the darker color and the other two get the lighter one.
        // All three handlers use the same pair of colors.
        CaiXianBtn.transform.FindChild("Label").GetComponent<UILabel>().color = new Color(13 / 255.0f, 75 / 255.0f, 42 / 255.0f, 225 / 255.0f);
        MyheiBtn.transform.FindChild("Label").GetComponent<UILabel>().color = new Color(111 / 255.0f, 137 / 255.0f, 134 / 255.0f, 225 / 255.0f);
        DuiheiBtn.transform.FindChild("Label").GetComponent<UILabel>().color = new Color(111 / 255.0f, 137 / 255.0f, 134 / 255.0f, 225 / 255.0f);
        if (!flag)
        {
            CanSendMsg();
        }
        CheckBtnState(CurLine, CurCountTime, CurReadTime, CurCountdown, CurHandicap);
    }

    /// <summary>
    /// Makes the local player black by mapping view seat 0 to its seat id. With flag false,
    /// handicap resets to even with 6.5 komi. With flag true, as ShowRule calls it, the handicap
    /// and komi that ReadXmlRule set are kept.
    /// </summary>
    void MyHeiEvent(bool flag = false)
    {
        PointColor = PointColor2;
        CurBlackSeatId = PlayerDataMgr.GetInstance().GetPlayerSeatIdByViewSeatId(0);

        CaiXianBtn.transform.FindChild("Label").GetComponent<UILabel>().color = new Color(111 / 255.0f, 137 / 255.0f, 134 / 255.0f, 225 / 255.0f);
        MyheiBtn.transform.FindChild("Label").GetComponent<UILabel>().color = new Color(13 / 255.0f, 75 / 255.0f, 42 / 255.0f, 225 / 255.0f);
        DuiheiBtn.transform.FindChild("Label").GetComponent<UILabel>().color = new Color(111 / 255.0f, 137 / 255.0f, 134 / 255.0f, 225 / 255.0f);
        if (!flag)
        {
            fKomi = 6.5f;
            CurHandicap = 0;
            RuleHandicapLabel.text = Handicap1;
            CanSendMsg();
        }
        CheckBtnState(CurLine, CurCountTime, CurReadTime, CurCountdown, CurHandicap);
    }

    /// <summary>
    /// Same as MyHeiEvent, except that black goes to the opponent at view seat 1.
    /// </summary>
    void DuiHeiEvent(bool flag = false)
    {
        PointColor = PointColor3;
        CurBlackSeatId = PlayerDataMgr.GetInstance().GetPlayerSeatIdByViewSeatId(1);

        CaiXianBtn.transform.FindChild("Label").GetComponent<UILabel>().color = new Color(111 / 255.0f, 137 / 255.0f, 134 / 255.0f, 225 / 255.0f);
        MyheiBtn.transform.FindChild("Label").GetComponent<UILabel>().color = new Color(111 / 255.0f, 137 / 255.0f, 134 / 255.0f, 225 / 255.0f);
        DuiheiBtn.transform.FindChild("Label").GetComponent<UILabel>().color = new Color(13 / 255.0f, 75 / 255.0f, 42 / 255.0f, 225 / 255.0f);
        if (!flag)
        {
            fKomi = 6.5f;
            CurHandicap = 0;
            RuleHandicapLabel.text = Handicap1;
            CanSendMsg();
        }
        CheckBtnState(CurLine, CurCountTime, CurReadTime, CurCountdown, CurHandicap);
    }
    #endregion

    #region 让子处理
    /// <summary>
    /// Steps one option up, selected by a type key matching the public Line, CountTime, ReadTime,
    /// Countdown and Handicap fields. Each list case finds the current value's index and moves to
    /// the next entry. At the last entry, or when the value is missing from the list, nothing
    /// changes. For example, with the default CountTimes and CurCountTime 600, the index is 2, so
    /// the value becomes 900 and the label shows 15 minutes.
    /// </summary>
    public void Add(string type)
    {
        // No edits are accepted once the negotiation count is used up.
        if (CanRefnum <= 0)
        {
            return;
        }

        switch (type)
        {
            case "line":
                // The break after a match only leaves the for loop. Without it, the next pass
                // would match the new value at i+1 and step again, skipping entries.
                for (int i = 0; i < Lines.Length; i++)
                {
                    if (CurLine == Lines[i])
                    {
                        if (i != (Lines.Length - 1))
                        {
                            CurLine = Lines[i + 1];
                            RuleLineLabel.text = CurLine + "路";
                            break;
                        }
                    }
                }
                break;
            case "countTime":
                for (int i = 0; i < CountTimes.Length; i++)
                {
                    if (CurCountTime == CountTimes[i])
                    {
                        if (i != (CountTimes.Length - 1))
                        {
                            CurCountTime = CountTimes[i + 1];
                            RuleCountTimeLabel.text = (CurCountTime / 60) + "分钟";
                            break;
                        }
                    }
                }
                break;
            case "readTime":
                for (int i = 0; i < ReadTimes.Length; i++)
                {
                    if (CurReadTime == ReadTimes[i])
                    {
                        if (i != (ReadTimes.Length - 1))
                        {
                            CurReadTime = ReadTimes[i + 1];
                            RuleReadTimeLabel.text = CurReadTime + "秒";
                            break;
                        }
                    }
                }
                break;
            case "countdown":
                for (int i = 0; i < Countdowns.Length; i++)
                {
                    if (CurCountdown == Countdowns[i])
                    {
                        if (i != (Countdowns.Length - 1))
                        {
                            CurCountdown = Countdowns[i + 1];
                            RuleCountDownLabel.text = CurCountdown + "次";
                            break;
                        }
                    }
                }
                break;
            case "handicap":
                // Handicap can only change while one side is fixed as black.
                if (PointColor == PointColor1)
                {
                    break;
                }

                // Transitions read the label text, not CurHandicap, so the label must hold one of
                // the Handicap constants; any other text falls to default and changes nothing.
                // Every step past Handicap1 sets komi to 0, and Handicap10 stays at 9 stones.
                switch (RuleHandicapLabel.text)
                {
                    case Handicap1:
                        RuleHandicapLabel.text = Handicap2;
                        CurHandicap = 1;
                        fKomi = 0f;
                        break;
                    case Handicap2:
                        RuleHandicapLabel.text = Handicap3;
                        CurHandicap = 2;
                        fKomi = 0f;
                        break;
                    case Handicap3:
                        RuleHandicapLabel.text = Handicap4;
                        CurHandicap = 3;
                        fKomi = 0f;
                        break;
                    case Handicap4:
                        RuleHandicapLabel.text = Handicap5;
                        CurHandicap = 4;
                        fKomi = 0f;
                        break;
                    case Handicap5:
                        RuleHandicapLabel.text = Handicap6;
                        CurHandicap = 5;
                        fKomi = 0f;
                        break;
                    case Handicap6:
                        RuleHandicapLabel.text = Handicap7;
                        CurHandicap = 6;
                        fKomi = 0f;
                        break;
                    case Handicap7:
                        RuleHandicapLabel.text = Handicap8;
                        CurHandicap = 7;
                        fKomi = 0f;
                        break;
                    case Handicap8:
                        RuleHandicapLabel.text = Handicap9;
                        CurHandicap = 8;
                        fKomi = 0f;
                        break;
                    case Handicap9:
                        RuleHandicapLabel.text = Handicap10;
                        CurHandicap = 9;
                        fKomi = 0f;
                        break;
                    case Handicap10:
                        RuleHandicapLabel.text = Handicap10;
                        CurHandicap = 9;
                        fKomi = 0f;
                        break;
                    default:
                        break;
                }
                break;
        }

        // After any change, the send button is re-decided and the arrow sprites are refreshed.
        CanSendMsg();
        CheckBtnState(CurLine, CurCountTime, CurReadTime, CurCountdown, CurHandicap);
    }

    /// <summary>
    /// Arrows reflect the position in each option list. At the first entry the left arrow takes the
    /// hui sprites, at the last entry the right arrow does, and otherwise both are normal. With a
    /// one-entry list the first test wins, so only the left arrow takes the hui form.
    /// </summary>
    void CheckBtnState(int line, int countTime, int readTime, int countdown, short handicap)
    {
        // Awake reaches this through CaiXianEvent before these sprite fields are assigned, so each
        // one is found on demand.
        if (null == LineLeft)
            LineLeft = transform.Find("Rule/Line/left").GetComponent<UISprite>();
        if (null == LineRight)
            LineRight = transform.Find("Rule/Line/right").GetComponent<UISprite>();
        if (null == CountTimeLeft)
             CountTimeLeft = transform.Find("Rule/CountTime/left").GetComponent<UISprite>();
        if (null == CountTimeRight)
            CountTimeRight = transform.Find("Rule/CountTime/right").GetComponent<UISprite>();
        if (null == ReadTimeLeft)
            ReadTimeLeft = transform.Find("Rule/ReadTime/left").GetComponent<UISprite>();
        if (null == ReadTimeRight)
             ReadTimeRight = transform.Find("Rule/ReadTime/right").GetComponent<UISprite>();
        if (null == CountDownLeft)
            CountDownLeft = transform.Find("Rule/Countdown/left").GetComponent<UISprite>();
        if (null == CountDownRight)
             CountDownRight = transform.Find("Rule/Countdown/right").GetComponent<UISprite>();
        if (null == HandicapLeft)
            HandicapLeft = transform.Find("Rule/handicap/left").GetComponent<UISprite>();
        if (null == HandicapRight)
             HandicapRight = transform.Find("Rule/handicap/right").GetComponent<UISprite>();

        if (line == Lines[0])
        {
            ChangeSprite(LineLeft, LineRight, "anniuBGhui", "anniuBG", "upstephui", "upstep");
        }
        else if (line == Lines[Lines.Length - 1])
        {
            ChangeSprite(LineLeft, LineRight, "anniuBG", "anniuBGhui", "upstep", "upstephui");
        }
        else
        {
            ChangeSprite(LineLeft, LineRight, "anniuBG", "anniuBG", "upstep", "upstep");
        }

        if (countTime == CountTimes[0])
        {
            ChangeSprite(CountTimeLeft, CountTimeRight, "anniuBGhui", "anniuBG", "jianhui", "jia");
        }
        else if (countTime == CountTimes[CountTimes.Length - 1])
        {
            ChangeSprite(CountTimeLeft, CountTimeRight, "anniuBG", "anniuBGhui", "jian", "jiahui");
        }
        else
        {
            ChangeSprite(CountTimeLeft, CountTimeRight, "anniuBG", "anniuBG", "jian", "jia");
        }


        if (readTime == ReadTimes[0])
        {
            ChangeSprite(ReadTimeLeft, ReadTimeRight, "anniuBGhui", "anniuBG", "jianhui", "jia");
        }
        else if (readTime == ReadTimes[ReadTimes.Length - 1])
        {
            ChangeSprite(ReadTimeLeft, ReadTimeRight, "anniuBG", "anniuBGhui", "jian", "jiahui");
        }
        else
        {
            ChangeSprite(ReadTimeLeft, ReadTimeRight, "anniuBG", "anniuBG", "jian", "jia");
        }

        if (countdown == Countdowns[0])
        {
            ChangeSprite(CountDownLeft, CountDownRight, "anniuBGhui", "anniuBG", "jianhui", "jia");
        }
        else if (countdown == Countdowns[Countdowns.Length - 1])
        {
            ChangeSprite(CountDownLeft, CountDownRight, "anniuBG", "anniuBGhui", "jian", "jiahui");
        }
        else
        {
            ChangeSprite(CountDownLeft, CountDownRight, "anniuBG", "anniuBG", "jian", "jia");
        }

        // Handicap ranges from 0 to 9 stones. At 0 with random color, Add and Less both refuse to
        // step, so both arrows take the hui sprites.
        if (handicap == 0)
        {
            if (PointColor == PointColor1)
            {
                ChangeSprite(HandicapLeft, HandicapRight, "anniuBGhui", "anniuBGhui", "jianhui", "jiahui");
            }
            else
            {
                ChangeSprite(HandicapLeft, HandicapRight, "anniuBGhui", "anniuBG", "jianhui", "jia");
            }
        }
        else if (handicap == 9)
        {
            ChangeSprite(HandicapLeft, HandicapRight, "anniuBG", "anniuBGhui", "jian", "jiahui");
        }
        else
        {
            ChangeSprite(HandicapLeft, HandicapRight, "anniuBG", "anniuBG", "jian", "jia");
        }
    }

    /// <summary>
    /// Each arrow's background is set on both the sprite and the UIButton normalSprite, so the
    /// button does not bring the old sprite back when it returns to its normal state. The icon is
    /// set on the arrow's first child.
    /// </summary>
    void ChangeSprite(UISprite left, UISprite right, string leftbg, string rightbg, string lefticon, string righticon)
    {
        left.spriteName = leftbg;
        left.GetComponent<UIButton>().normalSprite = leftbg;
        left.transform.GetChild(0).GetComponent<UISprite>().spriteName = lefticon;

        right.spriteName = rightbg;
        right.GetComponent<UIButton>().normalSprite = rightbg;
        right.transform.GetChild(0).GetComponent<UISprite>().spriteName = righticon;
    }
    
    /// <summary>
    /// Compares every edited value with the baseline in serRule and RuleBlackId. Any difference
    /// means there is something to propose: in Common rooms, while negotiation count remains,
    /// CommonBtn takes the fsxg sprite bound to SendMsg, and in QiYuan rooms SendMsgBtn is enabled.
    /// No difference gives CommonBtn the ty sprite bound to SureMsg, or disables SendMsgBtn.
    /// </summary>
    void CanSendMsg()
    {
        // With no requester (-1), the buttons keep the state that ShowRule gave them.
        if (ReqSeat == -1)
        {
            return;
        }

        // Floats are compared exactly. 6.5 and 0 are exact in binary, so komi values set by Add
        // and Less equal server values of the same number.
        if (CurLine != serRule.nBoardSize	//访问路数
           || CurCountTime != serRule.nBasicSecond//基本用时
           || CurReadTime != serRule.nByoyomiSecond//读秒时间
           || CurCountdown != serRule.nAllowOverTimes//可超时次数
           || CurHandicap != serRule.nHandicapNum//让子
           || fKomi != serRule.fKomi	//贴目数
           || CurBlackSeatId != RuleBlackId//黑方
           )
        {
            if (CanRefnum > 0 && GameView.CurrentGameType == GameView.GameRoomType.Common)
            {
                CommonBtnType.spriteName = "fsxg";
                CommonBtnType.MakePixelPerfect();
                // onClick is given a new list rather than an added entry, so the button runs only
                // SendMsg. CommonBtn is rebound this way everywhere it is rebound.
                CommonBtn.onClick = new List<EventDelegate>();
                EventDelegate.Add(CommonBtn.onClick, (SendMsg));
            }
            else if (GameView.CurrentGameType == GameView.GameRoomType.QiYuan)
            {
                ShowSendMsgBtn();
            }
        }
        else
        {
            if (GameView.CurrentGameType == GameView.GameRoomType.Common)
            {
                CommonBtnType.spriteName = "ty";
                CommonBtnType.MakePixelPerfect();
                CommonBtn.onClick = new List<EventDelegate>();
                EventDelegate.Add(CommonBtn.onClick, (SureMsg));
            }
            else if (GameView.CurrentGameType == GameView.GameRoomType.QiYuan)
            {
                ShowSendMsgBtn(false);
            }
        }
    }

    /// <summary>
    /// Mirror of Add: each list steps down one entry and stops at index 0. Handicap steps down by
    /// its label, and dropping from Handicap2 to Handicap1 restores komi 6.5. For example, with the
    /// default ReadTimes and a value of 30, index 2 gives 20.
    /// </summary>
    public void Less(string type)
    {
        if (CanRefnum <= 0)
        {
            return;
        }
        switch (type)
        {
            case "line":
                for (int i = 0; i < Lines.Length; i++)
                {
                    if (CurLine == Lines[i])
                    {
                        if (i != 0)
                        {
                            CurLine = Lines[i - 1];
                            RuleLineLabel.text = CurLine + "路";
                            break;
                        }
                    }
                }
                break;
            case "countTime":
                for (int i = 0; i < CountTimes.Length; i++)
                {
                    if (CurCountTime == CountTimes[i])
                    {
                        if (i != 0)
                        {
                            CurCountTime = CountTimes[i - 1];
                            RuleCountTimeLabel.text = (CurCountTime / 60) + "分钟";
                            break;
                        }
                    }
                }
                break;
            case "readTime":
                for (int i = 0; i < ReadTimes.Length; i++)
                {
                    if (CurReadTime == ReadTimes[i])
                    {
                        if (i != 0)
                        {
                            CurReadTime = ReadTimes[i - 1];

                            RuleReadTimeLabel.text = CurReadTime + "秒";
                            break;
                        }
                    }
                }
                break;
            case "countdown":
                for (int i = 0; i < Countdowns.Length; i++)
                {
                    if (CurCountdown == Countdowns[i])
                    {
                        if (i != 0)
                        {
                            CurCountdown = Countdowns[i - 1];
                            RuleCountDownLabel.text = CurCountdown + "次";
                            break;
                        }
                    }
                }
                break;
            case "handicap":
                if (PointColor == PointColor1)
                {
                    break;
                }

                switch (RuleHandicapLabel.text)
                {
                    case Handicap1:
                        RuleHandicapLabel.text = Handicap1;
                        CurHandicap = 0;
                        fKomi = 6.5f;
                        break;
                    case Handicap2:
                        RuleHandicapLabel.text = Handicap1;
                        CurHandicap = 0;
                        fKomi = 6.5f;
                        break;
                    case Handicap3:
                        RuleHandicapLabel.text = Handicap2;
                        CurHandicap = 1;
                        fKomi = 0f;
                        break;
                    case Handicap4:
                        RuleHandicapLabel.text = Handicap3;
                        CurHandicap = 2;
                        fKomi = 0f;
                        break;
                    case Handicap5:
                        RuleHandicapLabel.text = Handicap4;
                        CurHandicap = 3;
                        fKomi = 0f;
                        break;
                    case Handicap6:
                        RuleHandicapLabel.text = Handicap5;
                        CurHandicap = 4;
                        fKomi = 0f;
                        break;
                    case Handicap7:
                        RuleHandicapLabel.text = Handicap6;
                        CurHandicap = 5;
                        fKomi = 0f;
                        break;
                    case Handicap8:
                        RuleHandicapLabel.text = Handicap7;
                        CurHandicap = 6;
                        fKomi = 0f;
                        break;
                    case Handicap9:
                        RuleHandicapLabel.text = Handicap8;
                        CurHandicap = 7;
                        fKomi = 0f;
                        break;
                    case Handicap10:
                        RuleHandicapLabel.text = Handicap9;
                        CurHandicap = 8;
                        fKomi = 0f;
                        break;
                    default:
                        break;
                }
                break;
        }
        CanSendMsg();
        CheckBtnState(CurLine, CurCountTime, CurReadTime, CurCountdown, CurHandicap);
    }
    #endregion

    /// <summary>
    /// Type 1 proposes the player's edited rule.
    /// </summary>
    void SendMsg()
    {
        ToMsg(1);
    }

    /// <summary>
    /// Type 2 accepts the pending request. With no requester there is nothing to accept, so a
    /// proposal is sent instead.
    /// </summary>
    void SureMsg()
    {
        if (ReqSeat == -1)
        {
            ToMsg(1);
            return;
        }
        ToMsg(2);
    }

    /// <summary>
    /// Type 3 declines. ToMsg sends the baseline values with it.
    /// </summary>
    void Refuse()
    {
        ToMsg(3);
    }

    /// <summary>
    /// Builds the outgoing rule. Type 1 carries the Cur* edits and fKomi, and every other type
    /// echoes serRule and RuleBlackId. The board size is stored in AppData before dispatch, and
    /// only proposals are saved to the settings file. The rule panel is then hidden, which also
    /// stops the countdown.
    /// </summary>
    void ToMsg(short type)
    {
        MakeRule rule = new MakeRule();
        rule.msgType = type;
        rule.Komi = (type == 1) ? fKomi : serRule.fKomi;
        // Casts to short; all the default option values fit.
        rule.BasicSecond = (type == 1) ? (short)CurCountTime : serRule.nBasicSecond;
        rule.ByoyomiSecone = (type == 1) ? (short)CurReadTime : serRule.nByoyomiSecond;
        rule.HandicapNum = (type == 1) ? CurHandicap : serRule.nHandicapNum;
        rule.AllowOverTimes = (type == 1) ? (short)CurCountdown : serRule.nAllowOverTimes;
        rule.BoardSize = (type == 1) ? (short)CurLine : serRule.nBoardSize;
        rule.BlackSeatid = (type == 1) ? CurBlackSeatId : RuleBlackId;
        SingletonBase<AppData>.instance.SetBoardSize(rule.BoardSize);
        if (type == 1)
        {
            SaveXmlRule(rule);
        }
        GameView.Instance.dispatcher.Dispatch(GameViewEvent.MakeRuleReq,rule);
        ShowRule(false);
    }

    /// <summary>
    /// Saves a proposal under a key made of the room kind followed by the login uin, the same key
    /// that ShowRule passes to ReadXmlRule. QiYuan uses kind 3, Common uses AppData's room type,
    /// and anything else uses 0. For example, kind 3 with uin 1001 gives the key 31001.
    /// </summary>
    void SaveXmlRule(MakeRule rule)
    {
        xml = XmlSetting.GetInstance();
        GameRuleSetting settingrule = new GameRuleSetting();
        settingrule.boardsize = rule.BoardSize;
        settingrule.totaltime = rule.BasicSecond;
        settingrule.counttime = rule.ByoyomiSecone;
        settingrule.count = rule.AllowOverTimes;
        settingrule.handcap = (int)rule.HandicapNum;
        settingrule.komi = rule.Komi;
        settingrule.color = rule.BlackSeatid;

        int type = 0;
        if (GameView.CurrentGameType == GameView.GameRoomType.QiYuan)
        {
            type = 3;
        }
        else if (GameView.CurrentGameType == GameView.GameRoomType.Common)
        {
            type = SingletonBase<AppData>.instance.GetRoomType();
        }
        // Concatenation starts from an empty string so both parts become text rather than being
        // added as numbers.
        string ruleKey = "" + type + PlayerLoginDataMgr.GetInstance().GetLoginDataUin();
        xml.SetGameRule(ruleKey, settingrule, true);
    }
    
    #region 邀请好友
    void InvitemFriend()
    {
        GlobalView.Instance.ReqOnlineListExt(0);
    }
    
    /// <summary>
    /// Builds the invite payload from the board size and the current date info, then picks the
    /// share flow by login account type. WeChat and QQ accounts get a confirm box. On OK, if the
    /// matching app is installed, the invite request is dispatched, the share starts and
    /// PlantfromBackEvent is subscribed to hear the result.
    /// </summary>
    void InvitemPlatFriend()
    {
        string inviteInfo = CGIMaker.GetInviteCgiMake(SingletonBase<AppData>.instance.GetBoardSize(), FriendRoomListView.curDateInfo.nDateIDLen, 10, PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).nickName, FriendRoomListView.curDateInfo.szDateStr, FriendRoomListView.curDateInfo.szDateID);
        IApolloSnsService service = (IApollo.Instance.GetService(ApolloServiceType.Sns) as IApolloSnsService);
        if (info.AccountType == (int)EnumLogintype.Wx)
        {
            MessageBox.ShowBox(gameObject, "提示", "进入微信，邀请微信好友一起玩！", delegate(BaseBox.EnumButtonClick a)
            {
                if(a == BaseBox.EnumButtonClick.OK)
                {
                    if (IApollo.Instance.GetAccountService().IsPlatformInstalled(ApolloPlatform.Wechat))
                    {
                        GameView.Instance.dispatcher.Dispatch(GameViewEvent.FriendRoomInviteReq);
                        ApolloCommon.instance.Invite(inviteInfo, "Hi，我在弈乐棋苑开了对局室，等你来战！");
                        // The handler stays subscribed until PlantfromBackEvent removes it on a
                        // failed share or when the wait timer runs out.
                        service.onShareEvent += PlantfromBackEvent;
                    }
                    else
                    {
                        GlobalBox.OnShowGameUI("未检测到可分享平台", null, GlobalBox.EnumBoxType.OK, "[3b5851]");
                    }
                }
                return true;
            });
        }
        else if (info.AccountType == (int)EnumLogintype.Qq)
        {
            MessageBox.ShowBox(gameObject, "提示", "进入QQ，邀请QQ好友一起玩！", delegate(BaseBox.EnumButtonClick a)
            {
                if (a == BaseBox.EnumButtonClick.OK)
                {
                    if (IApollo.Instance.GetAccountService().IsPlatformInstalled(ApolloPlatform.QQ))
                    {
                        GameView.Instance.dispatcher.Dispatch(GameViewEvent.FriendRoomInviteReq);
                        ApolloCommon.instance.Invite(inviteInfo, "Hi，我在弈乐棋苑开了对局室，等你来战！");
                        service.onShareEvent += PlantfromBackEvent;
                    }
                    else
                    {
                        GlobalBox.OnShowGameUI("未检测到可分享平台", null, GlobalBox.EnumBoxType.OK, "[3b5851]");
                    }
                }
                return true;
            });
        }
        else
        {
            // Accounts of any other type get the login prompt prefab placed at the center of the
            // UI root instead of a share.
            UIRoot ui = FindObjectOfType<UIRoot>();
            GameObject prefab = Resources.Load("Prefabs/GuestPromptLogin") as GameObject;
            GameObject loginPrompt = NGUITools.AddChild(ui.transform.gameObject, prefab);
            loginPrompt.transform.localPosition = new Vector3(0, 0, 0);
        }
    }

    /// <summary>
    /// Share result callback. On success it hides the invite buttons and shows a waiting prompt
    /// whose timer callback shows a no-response tip, brings the invite buttons back and
    /// unsubscribes. Any other result unsubscribes at once. If NCombatMatchingView.Instance is null
    /// on success, the handler stays subscribed.
    /// </summary>
    public void PlantfromBackEvent(ApolloShareResult shareResponseInfo)
    {
        IApolloSnsService service = (IApollo.Instance.GetService(ApolloServiceType.Sns) as IApolloSnsService);
        Log.Info("___shareResponseInfo result___" + shareResponseInfo.result);
        if (shareResponseInfo.result == ApolloResult.Success)
        {
            HideInvite();
            if (NCombatMatchingView.Instance != null)
            {
                NCombatMatchingView.Instance.CommomLabelPrompt("正在等待好友进入房间", true, true, 3f);
                NCombatMatchingView.Instance.onTimerOver = delegate()
                {
                    MessageBox.ShowBoxCopy(gameObject, "对方暂无回应", BaseBox.EnumBoxType.Tip, 0, false, 1.5f, null);
                    Invite.SetActive(true);
                    service.onShareEvent -= PlantfromBackEvent;
                };
            }
        }
        else
        {
            service.onShareEvent -= PlantfromBackEvent;
        }
    }
    #endregion
    
    #region 聊天输入框

    /// <summary>
    /// While isShowRule is set, only the counter label is updated, to num/3. Otherwise num becomes
    /// CanRefnum, and the first num of the three clock icons get clock while the rest get clockhui.
    /// For example, num 2 marks children 0 and 1 clock and child 2 clockhui; any num of 3 or more
    /// marks all three.
    /// </summary>
    public void ShowNegotiate(bool active, int num = 3)
    {
        if (isShowRule)
        {
            negoCountTimeLeftTimeLabel.text = num.ToString() + "/" + "3";
        }
        else
        {
            CanRefnum = num;
            ShowChat(active);
            for (int i = 0; i < 3; i++)
            {
                if (i + 1 <= num)
                {
                    Negotitate.transform.GetChild(i).GetComponent<UISprite>().spriteName = "clock";
                }
                else
                {
                    Negotitate.transform.GetChild(i).GetComponent<UISprite>().spriteName = "clockhui";
                }
            }
        }
    }
    
    public void ShowChat(bool active)
    {
    }
    #endregion

    /// <summary>
    /// true makes SendMsgBtn clickable with its normal sprites. false disables the UIButton and
    /// switches to the hui sprites.
    /// </summary>
    void ShowSendMsgBtn(bool flag = true)
    {
        if (flag)
        {
            SendMsgBtn.GetComponent<UISprite>().spriteName = "btbg";
            SendMsgBtn.GetComponent<UIButton>().normalSprite = "btbg";
            SendMsgBtn.GetComponent<UIButton>().enabled = true;
            SendMsgBtn.transform.FindChild("Sprite").GetComponent<UISprite>().spriteName = "fsxg";
        }
        else
        {
            SendMsgBtn.GetComponent<UISprite>().spriteName = "btbghui";
            SendMsgBtn.GetComponent<UIButton>().normalSprite = "btbghui";
            SendMsgBtn.GetComponent<UIButton>().enabled = false;
            SendMsgBtn.transform.FindChild("Sprite").GetComponent<UISprite>().spriteName = "fsxghui";
        }
    }

    /// <summary>
    /// Entry point for a rule notice. With a rule, the option lists, countdown and ReqSeat are
    /// reset before the panel is shown. active shows the panel, and in Common rooms starts
    /// negoRuleTime once per second after half a second; hiding stops the tween and the timer.
    /// Afterwards the notice becomes the baseline through ReadXmlRule, the color and handicap
    /// display follow it, and the buttons are rebound.
    /// </summary>
    public void ShowRule(bool active, ZalnoMex.TCMD_NOTIFY_MAKECURRULE rule = null, bool isRule_19 = true)
    {
        if (rule != null)
        {
            // Array.Copy takes exactly the count fields, so the stOptions arrays may be longer
            // than the part used.
            Lines = new int[rule.stOptions.iBoardSizeNum];
            Array.Copy(rule.stOptions.BoardSize, Lines, rule.stOptions.iBoardSizeNum);

            CountTimes = new int[rule.stOptions.iBasicSecondRulesNum];
            Array.Copy(rule.stOptions.BasicSecondRules, CountTimes, rule.stOptions.iBasicSecondRulesNum);

            ReadTimes = new int[rule.stOptions.iByoyomiSecondRulesNum];
            Array.Copy(rule.stOptions.ByoyomiSecondRules, ReadTimes, rule.stOptions.iByoyomiSecondRulesNum);

            Countdowns = new int[rule.stOptions.iAllowOverTimesRulesNum];
            Array.Copy(rule.stOptions.AllowOverTimesRules, Countdowns, rule.stOptions.iAllowOverTimesRulesNum);

            iTimeOut = rule.iTimeOut;
            // For example, iTimeOut 25 gives 25 ticks of negoRuleTime before the automatic send.
            timeCount = (float)iTimeOut;
            ReqSeat = rule.iReqSeatID;
        }

        if (active)
        {
            // Any open message box is closed before the panel appears.
            BaseBox.Destroy();
            Invite.SetActive(false);
            // The ring tween restarts from its beginning each time the panel is shown.
            RingTimeTr.ResetToBeginning();
            RingTimeTr.PlayForward();
            // In the non-19 layout, the send button starts disabled until an edit differs from the
            // baseline.
            if (!isRule_19)
            {
                ShowSendMsgBtn(false);
            }

            if (GameView.CurrentGameType == GameView.GameRoomType.Common)
            {
                // InvokeRepeating and CancelInvoke find negoRuleTime by name, so the method must
                // keep that name.
                InvokeRepeating("negoRuleTime", 0.5f, 1);
            }
            else if (GameView.CurrentGameType == GameView.GameRoomType.QiYuan)
            {
                Rule.transform.FindChild("Time").gameObject.SetActive(false);
            }
        }
        else
        {
            RingTimeTr.Play(false);
            CancelInvoke("negoRuleTime");
            // While hidden, the ring label shows the remaining seconds.
            RuleRingLabel.text = timeCount.ToString();
        }
        Rule.SetActive(active);
        Talk.SetActive(false);
        // isRule_19 marks the standard layout. It sets isShowRule, so that ShowNegotiate later
        // only updates the counter label, and it hides the negotiation icons. The other layout
        // resizes the background and moves the Common controls instead.
        if (isRule_19)
        {
            isShowRule = true;
            //对局规则出现时，要关掉协商
            Negotitate.SetActive(false);
            PlayerDataVO player = PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(1);
        }
        else
        {
            Rule.transform.Find("Bg").GetComponent<UITexture>().height = 728;
            Rule.transform.Find("Bg").transform.localPosition = Vector3.zero;
            Rule.transform.Find("CommonTitle").gameObject.SetActive(false);
            CommonLab.transform.localPosition = new Vector3(0, -196, 0);
            Miao.transform.localPosition = new Vector3(15, 281, 0);
            CommonBtn.transform.localPosition = new Vector3(0, -263, 0);
        }

        if (rule != null)
        {
            // The notice's rule becomes the baseline that CanSendMsg compares against. ReadXmlRule
            // may then overwrite its fields with a saved rule.
            serRule = new ZalnoMex.GORULE();
            serRule = rule.stRule;
            if (GameView.CurrentGameType == GameView.GameRoomType.QiYuan || GameView.CurGameRoomType == GameView.WQGameRoomType.YouYi)
            {
                // Runs before the black seat is read, because it can rewrite rule.iBlackSeatID
                // from the saved rule. The color handlers then get flag true so they do not touch
                // the send button.
                ReadXmlRule(rule, "3" + PlayerLoginDataMgr.GetInstance().GetLoginDataUin());

                if (rule.iBlackSeatID == -1)
                {
                    CaiXianEvent(true);
                    Blackviewseat = -1;
                }
                else
                {
                    // A black seat that maps to neither view seat 0 nor view seat 1 leaves the
                    // color buttons as they were.
                    Blackviewseat = PlayerDataMgr.GetInstance().GetPlayerViewSeatIdBySeatId(rule.iBlackSeatID);
                    if (Blackviewseat == 0)
                    {
                        MyHeiEvent(true);
                    }
                    else if (Blackviewseat == 1)
                    {
                        DuiHeiEvent(true);
                    }
                }

                // The label is rebuilt from the baseline. For 2 to 9 stones the built text equals
                // a Handicap constant, so Add and Less can step from it.
                if (serRule.fKomi == 6.5f && serRule.nHandicapNum == 0)
                {
                    RuleHandicapLabel.text = Handicap1;
                }
                else if (serRule.fKomi == 0 && serRule.nHandicapNum == 1)
                {
                    RuleHandicapLabel.text = Handicap2;
                }
                else if (serRule.nHandicapNum > 1)
                {
                    RuleHandicapLabel.text = "让" + serRule.nHandicapNum + "子";
                }
            }
            else if (GameView.CurrentGameType == GameView.GameRoomType.Common)
            {
                ReadXmlRule(rule, "" + SingletonBase<AppData>.instance.GetRoomType() + PlayerLoginDataMgr.GetInstance().GetLoginDataUin());

                // Common rooms show the rule as one summary line in CommonLab, cleared first so
                // the handicap text lands on an empty label. PointColor is set directly, without
                // the button handlers.
                CommonLab.text = string.Empty;
                if (rule.iBlackSeatID == -1)
                {
                    Blackviewseat = -1;
                    PointColor = PointColor1;
                }
                else
                {
                    Blackviewseat = PlayerDataMgr.GetInstance().GetPlayerViewSeatIdBySeatId(rule.iBlackSeatID);
                    if (Blackviewseat == 0)
                    {
                        PointColor = PointColor2;
                    }
                    else if (Blackviewseat == 1)
                    {
                        PointColor = PointColor3;
                    }
                }

                if (serRule.fKomi == 6.5f && serRule.nHandicapNum == 0)
                {
                    string labelText = CommonLab.text;
                    if (string.IsNullOrEmpty(labelText))
                    {
                        CommonLab.text = Handicap1;
                    }
                    else
                    {
                        CommonLab.text = labelText + "   分先";
                    }
                }
                else if (serRule.fKomi == 0 && serRule.nHandicapNum == 1)
                {
                    CommonLab.text = CommonLab.text + "   让先";
                }
                else if (serRule.nHandicapNum > 1)
                {
                    CommonLab.text = CommonLab.text + "   让" + serRule.nHandicapNum + "子";
                }

                // LeftTimes is indexed by the local player's seat id. When it is used up, the
                // refuse button is left as it was and, in the other layout, CommonBtn moves right.
                // Otherwise the refuse button is hidden.
                if (rule.LeftTimes[PlayerDataMgr.GetInstance().GetPlayerSeatIdByViewSeatId(0)] <= 0)
                {
                    if (isRule_19)
                    {
                    }
                    else
                    {
                        CommonBtn.transform.localPosition = new Vector3(121, -263, 0);
                    }
                }
                else
                {
                    CommonRefuseBtn.SetActive(false);

                    if (isRule_19)
                    {
                    }
                    else
                    {
                        CommonBtn.transform.localPosition = new Vector3(0, -263, 0);
                    }
                }
                // Common rooms start in accept mode: CommonBtn shows ty and runs SureMsg until an
                // edit makes CanSendMsg switch it.
                CommonBtnType.spriteName = "ty";
                CommonBtnType.MakePixelPerfect();
                CommonBtn.onClick = new List<EventDelegate>();
                EventDelegate.Add(CommonBtn.onClick, (SureMsg));
            }

            // No requester means the local player opens the negotiation. For any room type, only
            // CommonBtn shows, with the fsqq sprite bound to SendMsg.
            if (rule.iReqSeatID == -1)
            {
                SendMsgBtn.SetActive(false);
                SureMsgBtn.SetActive(false);
                CommonBtn.gameObject.SetActive(true);
                CommonBtnType.spriteName = "fsqq";
                CommonBtnType.MakePixelPerfect();
                CommonBtn.onClick = new List<EventDelegate>();
                EventDelegate.Add(CommonBtn.onClick, (SendMsg));//must new List 
            }
            else if (GameView.CurrentGameType == GameView.GameRoomType.QiYuan || GameView.CurGameRoomType == GameView.WQGameRoomType.YouYi)
            {
                CommonBtn.gameObject.SetActive(false);
                SendMsgBtn.SetActive(true);
                SureMsgBtn.SetActive(true);
            }

            // AppData's board size follows the baseline, which may come from a saved rule.
            SingletonBase<AppData>.instance.SetBoardSize(serRule.nBoardSize);
        }
    }

    /// <summary>
    /// The saved rule is applied only when nobody has requested yet, and only if all four of its
    /// board and timing values appear in the current option lists. Komi, black seat and handicap
    /// are also taken unless the key is for room kind 2. The baseline then fills the labels, the
    /// Cur* edits and RuleBlackId, so the first CanSendMsg finds no difference.
    /// </summary>
    void ReadXmlRule(ZalnoMex.TCMD_NOTIFY_MAKECURRULE rule, string ruleKey)
    {
        if (rule.iReqSeatID == -1)
        {
            xml = XmlSetting.GetInstance();

            if (xml.m_gameruleList.ContainsKey(ruleKey))
            {
                if (Array.IndexOf(Lines, xml.m_gameruleList[ruleKey].boardsize) != -1)
                {
                    if (Array.IndexOf(CountTimes, xml.m_gameruleList[ruleKey].totaltime) != -1)
                    {
                        if (Array.IndexOf(ReadTimes, xml.m_gameruleList[ruleKey].counttime) != -1)
                        {
                            if (Array.IndexOf(Countdowns, xml.m_gameruleList[ruleKey].count) != -1)
                            {
                                serRule.nBoardSize = (short)xml.m_gameruleList[ruleKey].boardsize;
                                serRule.nBasicSecond = (short)xml.m_gameruleList[ruleKey].totaltime;
                                serRule.nByoyomiSecond = (short)xml.m_gameruleList[ruleKey].counttime;
                                serRule.nAllowOverTimes = (short)xml.m_gameruleList[ruleKey].count;
                                // CompareTo returns 0 only when the key is "2" followed by the
                                // uin. That room kind keeps the server's komi, color and handicap.
                                if (ruleKey.CompareTo("2" + PlayerLoginDataMgr.GetInstance().GetLoginDataUin()) != 0)
                                {
                                    serRule.fKomi = (float)xml.m_gameruleList[ruleKey].komi;
                                    rule.iBlackSeatID = (short)xml.m_gameruleList[ruleKey].color;
                                    serRule.nHandicapNum = (short)xml.m_gameruleList[ruleKey].handcap;
                                }
                            }
                        }
                    }
                }
            }

        }

        RuleLineLabel.text = serRule.nBoardSize + "路";
        // Integer division: 1800 seconds shows as 30, and any value under 60 would show as 0.
        RuleCountTimeLabel.text = serRule.nBasicSecond / 60 + "分钟";
        RuleReadTimeLabel.text = serRule.nByoyomiSecond + "秒";
        RuleCountDownLabel.text = serRule.nAllowOverTimes + "次";

        CurHandicap = serRule.nHandicapNum;
        CurLine = serRule.nBoardSize;
        CurCountTime = serRule.nBasicSecond;
        CurReadTime = serRule.nByoyomiSecond;
        CurCountdown = serRule.nAllowOverTimes;
        fKomi = serRule.fKomi;
        CurBlackSeatId = rule.iBlackSeatID;
        RuleBlackId = rule.iBlackSeatID;
        CheckBtnState(CurLine, CurCountTime, CurReadTime, CurCountdown, CurHandicap);
    }

    /// <summary>
    /// Invoked once per second by ShowRule in Common rooms. It shows the count, then decrements it,
    /// and turns the label, ring and text red from 15 down. At 0 it acts for the player: SendMsg
    /// when CommonBtn shows fsxg, otherwise SureMsg. For example, starting at 25, the label shows
    /// 25 first, turns red at 15, and the send fires right after the tick that shows 1, about 24.5
    /// seconds after the panel appears.
    /// </summary>
    void negoRuleTime()
    {
        if (timeCount <= 15)
        {
            Miao.color = Color.red;
            Miao.effectStyle = UILabel.Effect.None;
            RingQuan.spriteName = "loadquanred";
            RuleRingLabel.color = Color.red;
            RuleRingLabel.effectStyle = UILabel.Effect.None;
        }
        else
        {
            RingQuan.spriteName = "loadquan";
        }
        RuleRingLabel.text = timeCount.ToString();
        timeCount--;
        if (timeCount <= 0)
        {
            if (CommonBtnType.spriteName == "fsxg")
            {
                // SendMsg and SureMsg both run through ToMsg and ShowRule(false), which already
                // cancels this invoke. The lines after reset the ring and the timer for the next
                // notice.
                SendMsg();
            }
            else
            {
                SureMsg();
            }
            RingTimeTr.Play(false);
            CancelInvoke("negoRuleTime");
            timeCount = (float)iTimeOut;
        }
    }
    
    /// <summary>
    /// Resets the view to the invite state. It closes any message box, hides negotiation and rules,
    /// and shows both invite buttons. The platform button uses yqwxhy for WeChat logins and yqqqhy
    /// for every other account type.
    /// </summary>
    public void ShowInvite()
    {
        BaseBox.Destroy();
        UISprite sprite = transform.Find("Invite/InvitePlatFriend/Sprite").GetComponent<UISprite>();

        // With the default num of 3, this also restores CanRefnum to 3 when isShowRule is not set.
        ShowNegotiate(false);
        ShowRule(false);
        InviteFriend.SetActive(true);
        InviteFriend.transform.localPosition = new Vector3(-140, -27, 0);
        InvitePlatFriend.SetActive(true);
        
        if (info.AccountType == (int)EnumLogintype.Wx)
        {
            sprite.spriteName = "yqwxhy";
            sprite.MakePixelPerfect();
        }
        else if (info.AccountType == (int)EnumLogintype.Qq)
        {
            sprite.spriteName = "yqqqhy";
            sprite.MakePixelPerfect();
        }
        else
        {
            sprite.spriteName = "yqqqhy";
            sprite.MakePixelPerfect();
        }
        Invite.SetActive(true);
    }


    public void HideInvite()
    {
        Invite.SetActive(false);
    }


    /// <summary>
    /// Hides the invite buttons and shows a waiting prompt on the matching view, so
    /// NCombatMatchingView.Instance must exist.
    /// </summary>
    public void ShowWaitRule()
    {
        HideInvite();
        NCombatMatchingView.Instance.CommomLabelPrompt("等待对方确认规则", true, false, 3f);
        NCombatMatchingView.Instance.SetOtherhPlayer(true);
    }

    /// <summary>
    /// showChatPanel is set before TalkShow so that TalkShow rebuilds the list instead of showing a
    /// bubble.
    /// </summary>
    void ChatListPanelShow()
    {
        ChatListPanel.SetActive(true);
        showChatPanel = true;
        TalkShow();
    }

    #region 聊天
    /// <summary>
    /// A message in evt.data is appended to chatlist. With the list open, both bubbles hide and the
    /// wrap is rebuilt for all messages with at most 8 pooled rows, starting at index -(count-1).
    /// TalkUpdateItem maps these negative indices back with Mathf.Abs. With the list closed, the
    /// message shows for 4 seconds as a bubble on the sender's side.
    /// </summary>
    public void TalkShow(IEvent evt = null)
    {
        ChatRspData chatdata = new ChatRspData();
        if (evt != null && evt.data != null)
        {
            chatdata = (ChatRspData)evt.data;
            chatlist.Add(chatdata);
        }
        if (showChatPanel)
        {
            MyTalk.SetActive(false);
            OtherTalk.SetActive(false);

            talkWrap.onInitializeItem = TalkUpdateItem;
            talkWrap.FriendCustommChildren(chatlist.Count, 8, talkItem, -(chatlist.Count - 1));
            // Fewer than 6 rows need no scroll, so the panel keeps its current position.
            if (chatlist.Count >= 6)
            {
                int shownRows = 0;
                if (chatlist.Count <= 8)
                {
                    shownRows = chatlist.Count;
                }
                else
                {
                    shownRows = 8;
                }
                // Keeps the latest rows in view: shownRows is the count capped at 8, and the offset
                // is 65*(shownRows-5). E.g. 6 gives 65, 7 gives 130, 20 gives 195. Moving the panel
                // and its clipOffset by opposite amounts keeps the clip area over the same content.
                int offset = talkWrap.itemSize * (shownRows - 5);
                talkWrap.transform.parent.localPosition = new Vector3(0, offset, 0);
                talkWrap.transform.parent.GetComponent<UIPanel>().clipOffset = new Vector2(0, -offset);
            }
        }
        else
        {
            if (PlayerDataMgr.GetInstance().GetSelfPlayerId() == chatdata.iSrcPlayerId)
            {
                MyTalk.SetActive(true);
                // HideMyTalk and HideOtherTalk are found by name through Invoke, so they must keep
                // these names.
                Invoke("HideMyTalk", 4f);
                MyTalk.transform.Find("Label").GetComponent<UILabel>().text = chatdata.messageBody;
            }
            else
            {
                OtherTalk.SetActive(true);
                Invoke("HideOtherTalk", 4f);
                OtherTalk.transform.Find("Label").GetComponent<UILabel>().text = chatdata.messageBody;
            }
        }
    }

    /// <summary>
    /// Fills one pooled row. The NegoTalkitem is added on first use and reused afterwards; for
    /// example, realindex -3 shows chatlist[3].
    /// </summary>
    private void TalkUpdateItem(GameObject go, int index, int realindex)
    {
        NegoTalkitem item = go.GetComponent<NegoTalkitem>();
        if (item == null)
        {
            item = go.AddComponent<NegoTalkitem>();
        }
        item.ShowTalkInfo(chatlist[Mathf.Abs(realindex)]);
    }

    public void HideMyTalk()
    {
        MyTalk.SetActive(false);
    }

    public void HideOtherTalk()
    {
        OtherTalk.SetActive(false);
    }

    /// <summary>
    /// Empty input is ignored. The message goes out through GameView's dispatcher as a chat-room
    /// talk of type 1. The label then gets its hint text back and the input is cleared.
    /// </summary>
    public void SendMyMsg()
    {
        if (string.IsNullOrEmpty(MyInput.value))
        {
            return;
        }

        ChatReqData chatReq = new ChatReqData();
        chatReq.m_Player = PlayerDataMgr.GetInstance().GetSelfPlayerId();
        chatReq.messageBody = MyInput.value;
        chatReq.nType = 1;
        chatReq.nTalkID = (int)TalkInfoType.PlayerTalkPropertyTypes_ChatRoom; 
        GameView.Instance.dispatcher.Dispatch(GameViewEvent.ChatFaceClick, chatReq);
        MyMsg.text = "说点什么吧";
        MyInput.value = string.Empty;
    }
    #endregion
    
    /// <summary>
    /// Standard Base64 with +, / and = replaced by *, - and . respectively. For example, the bytes
    /// FB FF encode to +/8= and come out as *-8.
    /// </summary>
    public string ToBase64StringForUrl(byte[] token)
    {
        return System.Convert.ToBase64String(token).Replace('+', '*').Replace('/', '-').Replace('=', '.');
    }

}
