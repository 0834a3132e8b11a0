/*
 * Drives the chat and commentary side of a live game room made with NGUI, which has three cell
 * lists (the Discuss chat window, the Tel live list and the Guide branch list) plus a live video
 * pane, switched by tab buttons. Awake finds every widget by a fixed child path and wires the
 * input, back, mode and record events, so the other methods depend on it having run first. Typed
 * text goes out through the GameView dispatcher, while board branches and voice file ids go out as
 * broadcast requests through the LiveView dispatcher. Incoming notifications and responses read
 * the newest entry of the BroadChatManager list and add a cell through CreateChatCell.
 * CreateChatCell reuses pooled GameObjects keyed by tag, gives each one a zero-padded ascending
 * name, and lays it out through RefList according to the shared listRef field.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using proto;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using UnityEngine;
using ProtoBuf;

public class GameChatView : EventView
{
    /// <summary>
    /// Assigned in Awake, so it refers to the most recently woken view.
    /// </summary>
    public static GameChatView instance;
    //定义
    private BroadChatManager bcMgr = SingletonBase<BroadChatManager>.instance;

    /// <summary>
    /// The field initializer stores a reference to the manager's list object when the view is
    /// constructed. ShowLastRoomLine and MyMessageRsp read its last element, so they see entries
    /// appended to that same object, but not a list the manager assigns later.
    /// </summary>
    private List<ChatInfo> chatViewlst = SingletonBase<BroadChatManager>.instance.GetBroadChatInfo().m_ChatList;
    private UIInput TextInput;					    //输入框
    private UIScrollView DiscussScroll;   //聊棋scroll
    protected Transform DiscussTableTran;   //聊棋table
    public UITable DiscussTable;         //聊棋table
    private GameObject DiscussItem; 		//棋聊预设
    protected GameObject DiscussRoom;       //聊棋布局根节点

    public UIScrollView TelScroll;        //实况scroll
    protected Transform TelTableTran;       //实况table
    public UITable TelTable;             //实况table
    protected GameObject TelItem;				//实况预设
    protected GameObject TelRoom;           //实况布局根节点

    public UIScrollView GuideScroll;      //复盘scroll
    protected Transform GuideTableTran;     //复盘table
    public UITable GuideTable;           //复盘table

    public UIButton GuideButton;          //复盘按钮
    public UIButton TelChatButton;        //实况聊天按钮

    public GameObject LiveVideoButtonRoot;//直播频道按钮Root
    public UIButton LiveVideoButton;      //直播频道按钮

    public GameObject LiveVideoPanelRoot; //直播频道布局根节点
    public UIPanel LiveVideoPanel;        //直播频道

    public Color ColorSelected;           //Tag被点中的时候的颜色
    public Color ColorUnselected;         //Tag默认颜色

    private UIButton Way;							//发文/发图切换标签
    private UISprite wayIcon;				//发文/发图标签Icon
    private UIEventTrigger RecordBtn;	//语音录制按钮
    private UIButton BackBtn;				//后退按钮
    /// <summary>
    /// Selects the layout routine that RefList runs. CreateChatCell overwrites it for every cell,
    /// and InitChatList and OnBackBtnClick set it when the panes are switched.
    /// </summary>
    public ChatView.ListRef listRef = ChatView.ListRef.TelRef;
    /// <summary>
    /// When the Tel or Discuss table holds more than this many children, its first (oldest) child
    /// is moved back into the pool.
    /// </summary>
    public int MaxItemCount = 50;
    /// <summary>
    /// Sets the width of the zero-padded cell names. With 6, the first cell is named "000000" and
    /// the next "000001", so ordinal name order matches numeric order while the counter fits in six
    /// digits.
    /// </summary>
    public int MaxItemNameCharacter = 6;
    /// <summary>
    /// Holds inactive cells grouped by GameObject tag. addItemToCachePool fills it and
    /// getItemFromCachePool drains it.
    /// </summary>
    private Dictionary<string, List<GameObject>> prefabCachePool = new Dictionary<string, List<GameObject>>();
    /// <summary>
    /// Holds the last ChatInfo built by a send or response method; each call replaces it.
    /// </summary>
    private ChatInfo info;
    /// <summary>
    /// Set by DisSetPos when the newest Discuss cell sits at or below y 0. InitChatList then snaps
    /// the Discuss scroll back to its rest position.
    /// </summary>
    private bool DisCanReset = false;
    private bool TelCanReset = false;
    /// <summary>
    /// Height threshold for the Tel scroll content. Above it, TelSetPos anchors the table at the
    /// bottom and grows it upward.
    /// </summary>
    private float MaxItemCountNormalHight = 210;
    private Vector3 TelTablePosBottomUp = new Vector3(-288, -100f, 0);
    private Vector3 TelTablePosNormalTopDwon = new Vector3(-288f, 110f, 0);
    /// <summary>
    /// Toggled by ChatWay; true means the record button is shown in place of the text input.
    /// </summary>
    private bool isRecord = false;
    private float voiceTotalTime = 0;
    public bool isResult = false;
    private float TempDis3;
    private float TempTel3;
    /// <summary>
    /// Holds the last accepted text. Submitting the identical text again produces a prompt cell
    /// instead of a send.
    /// </summary>
    private string lastvalue = string.Empty;
    //Awake
    void Awake()
    {
        instance = this;
        // Every lookup uses a fixed hierarchy path. If a node is renamed, Find returns null and
        // the GetComponent call on it throws.
        TextInput = transform.Find("ChatWindow/bg/Input").GetComponent<UIInput>();
        //Tel
        TelRoom = transform.Find("TelRoom").gameObject;
        TelScroll = transform.Find("TelRoom/RoomChat/Scroll View").gameObject.GetComponent<UIScrollView>();
        TelTableTran = transform.Find("TelRoom/RoomChat/Scroll View/Table");
        TelTable = TelTableTran.GetComponent<UITable>();

        //Guide
        GuideScroll = transform.Find("TelRoom/RoomChat/Scroll View Guide").gameObject.GetComponent<UIScrollView>();
        GuideTableTran = transform.Find("TelRoom/RoomChat/Scroll View Guide/Table");
        GuideTable = GuideTableTran.GetComponent<UITable>();

        //Buttom
        //实况按钮
        TelChatButton = transform.Find("TabButtonRoot/TelRoomButton").GetComponent<UIButton>();
        //复盘按钮
        GuideButton = transform.Find("TabButtonRoot/TabGuideButton").GetComponent<UIButton>();
        //直播频道按钮
        LiveVideoButtonRoot = transform.Find("TabButtonRoot/TabLiveVideoButtonRoot").gameObject;
        LiveVideoButton = transform.Find("TabButtonRoot/TabLiveVideoButtonRoot/TabLiveVideoButton").GetComponent<UIButton>();
        //LiveVideo
        LiveVideoPanelRoot = transform.Find("TelRoom/RoomChat/LiveVideoPanelRoot").gameObject;
        LiveVideoPanel = transform.Find("TelRoom/RoomChat/LiveVideoPanelRoot/LiveVideoPanel").GetComponent<UIPanel>();

        //Discuss
        DiscussRoom = transform.Find("ChatWindow").gameObject;
        DiscussScroll = transform.Find("ChatWindow/bg/Scroll View").GetComponent<UIScrollView>();
        DiscussTableTran = transform.Find("ChatWindow/bg/Scroll View/Table");
        DiscussTable = DiscussTableTran.GetComponent<UITable>();
        // Both prefabs are loaded once. CreateChatCell clones them, or reuses pooled clones that
        // carry the same tag.
        TelItem = AssetManger.instance.LoadSelectPrefab<GameObject>(GameResPath.TelWordPrefab);
        DiscussItem = AssetManger.instance.LoadSelectPrefab<GameObject>(GameResPath.DiscussItemPrefab);
        BackBtn = transform.Find("ChatWindow/bg/back").GetComponent<UIButton>();

        // Submitting the input field runs SendMessageBtnClick, which is the only path that sends
        // typed text.
        EventDelegate.Add(TextInput.onSubmit, SendMessageBtnClick);
        EventDelegate.Add(BackBtn.onClick, OnBackBtnClick);
        //Way
        Way = transform.Find("ChatWindow/bg/way").GetComponent<UIButton>();
        //WayIcon
        wayIcon = transform.Find("ChatWindow/bg/way/wayicon").GetComponent<UISprite>();
        RecordBtn = transform.Find("ChatWindow/bg/Record").GetComponent<UIEventTrigger>();
        EventDelegate.Add(Way.onClick, ChatWay);
        // Press and release on the record button are wired to StartRecordVoice and
        // StopRecordVoice.
        EventDelegate.Add(RecordBtn.onPress, StartRecordVoice);
        EventDelegate.Add(RecordBtn.onRelease, StopRecordVoice);

        // The Guide table is fixed at the top-left and grows downward. RefList only asks it to
        // reposition and never moves it.
        GuideTableTran.localPosition = new Vector3(-288, 68, 0);
        GuideTable.direction = UITable.Direction.Down;
        GuideTable.cellAlignment = UIWidget.Pivot.TopLeft;
        // The Tel tab button is hidden from the start, so only the Guide and live video tabs
        // remain clickable.
        TelChatButton.gameObject.SetActive(false);
    }

    #region 按钮事件

    private void ChatWay()
    {
        // The icon sprite and the visible control swap together, so exactly one of the record
        // button and the text input is active after each toggle.
        isRecord = !isRecord;
        if (isRecord)
        {
            wayIcon.spriteName = "jianpan";
            wayIcon.MakePixelPerfect();
            RecordBtn.gameObject.SetActive(true);
            TextInput.gameObject.SetActive(false);
        }
        else
        {
            wayIcon.spriteName = "record";
            wayIcon.MakePixelPerfect();
            RecordBtn.gameObject.SetActive(false);
            TextInput.gameObject.SetActive(true);
        }
    }

    //update
    void Update()
    {

    }

    /// <summary>
    /// 点击聊天按钮初始化聊天列表
    /// </summary>
    public void InitChatList()
    {
        // Shows the Discuss window over the Tel room and routes later layout through DisSetPos. If
        // DisCanReset is set, the scroll returns to y 90 with a zero clip offset and the table is
        // repositioned.
        TelRoom.SetActive(false);
        DiscussRoom.SetActive(true);
        BackBtn.gameObject.SetActive(true);
        listRef = ChatView.ListRef.DiscussRef;

        if (DisCanReset)
        {
            DiscussScroll.transform.localPosition = new Vector3(0, 90, 0);
            DiscussScroll.panel.clipOffset = new Vector2(0, 0);
            DiscussTable.repositionNow2 = true;
        }
    }

    /// <summary>
    /// 退出聊天消息列表
    /// </summary>
    public void OnBackBtnClick()
    {
        // Reverses InitChatList. The Tel scroll is placed at y -2 with a clip offset of +2, the
        // same pair used by ResetTelPos and ChessBranchClear.
        DiscussRoom.SetActive(false);
        TelRoom.SetActive(true);
        BackBtn.gameObject.SetActive(false);
        listRef = ChatView.ListRef.TelRef;
        TelScroll.ResetPosition();
        TelScroll.transform.localPosition = new Vector3(0f, -2f, 0f);
        TelScroll.panel.clipOffset = new Vector2(0f, 2f);
        if (TelCanReset)
        {
            TelTable.repositionNow2 = true;
        }
        // Calls Try and then OnRefresh only when a LiveView instance exists and its isTry flag is
        // set.
        if (LiveView.Instance != null && LiveView.Instance.isTry == true)
        {
            LiveView.Instance.Try();
            LiveView.Instance.OnRefresh();
        }
    }

    #endregion
    #region 发送消息
    /// <summary>
    /// 发送批发消息
    /// </summary>
    /// <param name="message"></param>
    protected virtual void SendMessage(string message)
    {
        // Sends text as a ChatReqData with nType 1 and nTalkID 12 through GameView's dispatcher.
        // MyMessageRsp treats responses with nType 1 as plain text. Subclasses can override this
        // method.
        ChatReqData data = new ChatReqData();
        data.messageBody = message;
        Log.Info("GameChatView SendMessage: " + message);
        data.nType = 1;
        data.nTalkID = 12;
        GameView.Instance.dispatcher.Dispatch(GameViewEvent.ChatFaceClick, data);
    }

    private void SendMessageBtnClick()
    {
        // Only trailing whitespace is trimmed, so "  hi " becomes "  hi". Input made only of
        // whitespace becomes empty and nothing happens.
        string value = TextInput.value.TrimEnd();
        Log.Info("GameChatView SendMessageBtnClick  value: " + value);
        if (string.IsNullOrEmpty(value))
        {
            return;
        }
        // A repeat of the last accepted text adds an orange prompt cell to both the Discuss and
        // Tel tables and returns without sending. Because it returns before the clear at the end,
        // the input keeps its text.
        if (value == lastvalue)
        {
            ChatInfo repeatInfo = new ChatInfo();
            repeatInfo.iType = ChatInfo.Type.Prompt;
            repeatInfo.txt_color = new Color32(228, 91, 37, 255);
            repeatInfo.msg_content = "请不要重复发言";
            CreateChatCell(repeatInfo, ChatView.ChatPosition.Discuss, ChatView.ChatType.Prompt, DiscussItem, DiscussTableTran);
            CreateChatCell(repeatInfo, ChatView.ChatPosition.Tel, ChatView.ChatType.Prompt, TelItem, TelTableTran);
            return;
        }
        // lastvalue is updated before sending, so the next identical submission counts as a repeat
        // even if this send fails.
        lastvalue = value;
        SendMessage(value);
        if (value != null && value != string.Empty)
        {
            // Records the sender's login uin and a nickname shortened by GetNickName with a limit
            // of 10. This method adds no cell; the displayed text cell comes later from
            // MyMessageRsp.
            info = new ChatInfo();
            info.msg_content = value;;
            info.m_chatPlayerInfo.dwUid = PlayerLoginDataMgr.GetInstance().GetLoginDataUin();
            info.m_chatPlayerInfo.szNick = StringHelper.GetNickName(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).nickName, 10);
            info.iType = ChatInfo.Type.Word;
        }

        // The input is cleared only after an accepted send.
        TextInput.value = string.Empty;
    }

    public void SendDiscuss()
    {
        // GetResearchBranch writes branchround through its out parameter, so the value read from
        // GetBranchRound is replaced before it is used below.
        int branchround = sellalia.RoomManage.getRefBookRoom().GetBranchRound();
        sellalia.SetPieceBranch chessBranch = sellalia.RoomManage.getRefBookRoom().GetResearchBranch(out branchround);
        AddRefBranchResponse req = new AddRefBranchResponse();
        req.uid = 0;
        req.error_code = 0;
        req.branch_type = 2;
        req.branch_num = 0;
        req.room_no = 0;
        req.set_piece_branch = new SetPieceBranch();
        req.set_piece_branch.start_round = branchround;
        req.set_piece_branch.desc = string.Empty;
        req.set_piece_branch.next_stone = (int)chessBranch.currStone;
        // Each stone is packed into one int by MakeXYInt from its x, y and side, in branch order,
        // so the receiver can replay the moves in the same order.
        for (int i = 0; i < chessBranch.size(); i++)
        {
            int intXy = sellalia.ChessUtil.MakeXYInt(chessBranch[i].x, chessBranch[i].y, (int)chessBranch[i].side);
            req.set_piece_branch.set_piece.Add(intXy);
        }
        // protobuf-net writes the request into the stream, and ToArray copies all the written
        // bytes whatever the stream position is.
        MemoryStream ms = new MemoryStream();
        Serializer.Serialize<AddRefBranchResponse>(ms, req);
        byte[] msgBody = ms.ToArray();

        // The branch goes out as broadcast kind 4, carrying the serialized bytes, the show fields
        // from LiveInfo and the identity of seat 0. SendVoiceMsg builds the same request with kind
        // 3.
        LiveView.Instance.dispatcher.Dispatch(ChatViewEvent.QueryChatListReqViewEvent,
                    new StBroadcastReqData(
                        LiveInfo.IShowType,
                        LiveInfo.IShowID,
                        PlayerLoginDataMgr.GetInstance().GetLoginDataUin(),
                        PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).nickName,
                        PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).headPicUrl,
                        4,
                        0,
                        msgBody,
                        PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).accountType,
                        PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).clientType,
                        LiveInfo.IReserver1,
                        LiveInfo.IReserver2,
                        LiveInfo.IReserver3,
                        LiveInfo.IReserver4
                    )
        );

        // The local ChatInfo is typed RefBranch and carries the branch that was sent.
        // ShowLastRoomLine turns list entries of that type into Sprite cells.
        info = new ChatInfo();
        info.m_chatPlayerInfo.dwUid = PlayerLoginDataMgr.GetInstance().GetLoginDataUin();
        info.m_chatPlayerInfo.szNick = StringHelper.GetNickName(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).nickName, 10);
        info.iType = ChatInfo.Type.RefBranch;
        info.set_piece_branch = req.set_piece_branch;
    }

    #endregion
    #region 语音
    /// <summary>
    /// 开始录音
    /// </summary>
    public void StartRecordVoice()
    {
        //强制发语音关闭，1.5化没有语音了
    }

    /// <summary>
    /// 结束录音
    /// </summary>
    public void StopRecordVoice()
    {
        //强制发语音关闭，1.5化没有语音了
    }

    /// <summary>
    /// 语音定时器
    /// </summary>
    private void LoadTimer()
    {
        voiceTotalTime = voiceTotalTime + 1;
    }

    /// <summary>
    /// 发送语音消息
    /// </summary>
    /// <param name="fileid"></param>
    /// <param name="bPermanent"></param>
    private void SendVoiceMsg(string fileid, bool bPermanent)
    {
        // Sends the uploaded file id as UTF-8 bytes in a kind 3 broadcast, then stores it in info
        // with the permanence flag, marked as the player's own message.
        string voiceFileId = fileid;
        LiveView.Instance.dispatcher.Dispatch(ChatViewEvent.QueryChatListReqViewEvent,
                    new StBroadcastReqData(
                        LiveInfo.IShowType,
                        LiveInfo.IShowID,
                        PlayerLoginDataMgr.GetInstance().GetLoginDataUin(),
                        PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).nickName,
                        PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).headPicUrl,
                        3,
                        0,
                        Encoding.UTF8.GetBytes(voiceFileId),
                        PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).accountType,
                        PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).clientType,
                        LiveInfo.IReserver1,
                        LiveInfo.IReserver2,
                        LiveInfo.IReserver3,
                        LiveInfo.IReserver4
                    )
        );

        info = new ChatInfo();
        info.voice_fileid = voiceFileId;
        info.is_permanent = bPermanent;
        info.m_chatPlayerInfo.dwUid = PlayerLoginDataMgr.GetInstance().GetLoginDataUin();
        info.m_chatPlayerInfo.szNick = StringHelper.GetNickName(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).nickName, 10);
        info.iType = ChatInfo.Type.Word;
        info.isMySay = 1;
        // The handler unsubscribes itself, so one subscription to the upload event handles exactly
        // one upload.
        GCloudVoiceView.OnUploadReccordFileSucMethod -= SendVoiceMsg;
    }
    #endregion
    #region 接收消息
    public void ReciveMessage(IEvent evt)
    {
        // Casting evt.data throws if the event carries another type. Only notifications for the
        // current show id trigger a render, and the notification itself is not read, so the new
        // entry must already be in the shared list.
        if (((T2UMsgNotifyBroadcastTalkRsp)evt.data).iShowID == LiveInfo.IShowID)
        {
            ShowLastRoomLine();
        }
    }

    /// <summary>
    /// Shows the last line of the shared room chat list in the discuss and Tel lists.
    /// </summary>
    public void ShowLastRoomLine()
    {
        // Only the newest list entry is considered. A null entry, null content, or a type other
        // than Word, Voice or RefBranch shows nothing.
        if (chatViewlst[chatViewlst.Count - 1] != null && chatViewlst[chatViewlst.Count - 1].msg_content != null)
        {
            if (chatViewlst[chatViewlst.Count - 1].iType != ChatInfo.Type.Word && chatViewlst[chatViewlst.Count - 1].iType != ChatInfo.Type.Voice && chatViewlst[chatViewlst.Count - 1].iType != ChatInfo.Type.RefBranch)
            {
                return;
            }
            ChatView.ChatType type = ChatView.ChatType.Word;
            if (chatViewlst[chatViewlst.Count - 1].iType == ChatInfo.Type.RefBranch)
            {
                type = ChatView.ChatType.Sprite;
            }
            else if (chatViewlst[chatViewlst.Count - 1].iType == ChatInfo.Type.Voice)
            {
                type = ChatView.ChatType.Voice;
            }
            // The Discuss table always gets the cell. The Tel copy goes through UpdateTelList,
            // which skips it while the shield state is 1.
            CreateChatCell(chatViewlst[chatViewlst.Count - 1], ChatView.ChatPosition.Discuss, type, DiscussItem, DiscussTableTran);
            UpdateTelList(chatViewlst[chatViewlst.Count - 1], ChatView.ChatPosition.Tel, type, TelItem, TelTableTran);
        }
    }


    public void MyMessageRsp(IEvent evt)
    {
        Log.Info("GameChatView MyMessageRsp");
        ChatRspData rsp = (ChatRspData)evt.data;
        Log.Info("GameChatView MyMessageRsp MsgBoady: " + rsp.messageBody);
        // Handles only nType 1, shown as the sent text, and nType 3, whose text ChatHelper looks
        // up from nTalkID. Any other type is logged and ignored.
        if ((rsp.nType) != 1 && (rsp.nType) != 3)
        {
            Log.Info("MyMessageRsp msg nType: " + rsp.nType);
            return;
        }
        info = new ChatInfo();
        string back = string.Empty;
        if (rsp.nType == 1)//普通聊天
        {
            back = rsp.messageBody;
        }
        else if (rsp.nType == 3)//标准聊天
        {
            back = SingletonBase<ChatHelper>.instance.GetChatString(rsp.nTalkID);
        }
        info.msg_content = back;
        info.m_chatPlayerInfo.dwUid = (uint)rsp.iSrcPlayerId;
        // The player's own messages take the nickname and grade from seat 0. Other senders use the
        // response nickname and the grade of seat 1.
        if (PlayerDataMgr.GetInstance().GetSelfPlayerId() == rsp.iSrcPlayerId)
        {
            info.m_chatPlayerInfo.szNick = PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).nickName;
            info.m_chatPlayerInfo.grade = PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).nGrade;
        }
        else
        {
            info.m_chatPlayerInfo.szNick = rsp.nickName;
            info.m_chatPlayerInfo.grade = PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(1).nGrade;
        }
        info.iType = ChatInfo.Type.Word;

        bcMgr.GetBroadChatInfo().AddMyMessageRsp(info);

        // Type 3 produces a Voice cell and type 1 a Word cell.
        ChatView.ChatType type = ChatView.ChatType.Word;
        if (rsp.nType == 4)
        {
            type = ChatView.ChatType.Sprite;
        }
        else if (rsp.nType == 3)
        {
            type = ChatView.ChatType.Voice;
        }
        // Renders the last entry of chatViewlst rather than info, so this relies on
        // AddMyMessageRsp appending to that same list. The response is added only to the Tel
        // table, subject to the shield check.
        UpdateTelList(chatViewlst[chatViewlst.Count - 1], ChatView.ChatPosition.Tel, type, TelItem, TelTableTran);
    }

    /// <summary>
    /// 获取棋聊 所有聊天字段
    /// </summary>
    /// <returns></returns>
    public string GetAllChatMsg()
    {
        string allMsg = bcMgr.GetBroadChatInfo().GetAllChatContext();
        return allMsg;
    }

    public void FetchShowInfoMessage(IEvent evt)
    {
        T2UMsgFetchShowInfoParaRsp rsp = (T2UMsgFetchShowInfoParaRsp)evt.data;
        // A result of 0 with status 4 shows a tip built from the first iTipsLen bytes of szTips as
        // UTF-8. isResult latches, so repeated fetches never stack a second box.
        if (rsp.iResultID == 0) //正确执行
        {
            if (rsp.iStatus == 4 && isResult == false)//黑名单 退房
            {
                isResult = true;
                string msg = Encoding.UTF8.GetString(rsp.szTips, 0, rsp.iTipsLen);
                MessageBox.ShowBoxCopy(this.gameObject, msg, BaseBox.EnumBoxType.Tip, 0, false, 3f, null);
            }
        }
        else if (rsp.iResultID == 24312)
        {
            // This result code opens an OK box whose answer is handled by IfBack.
            BaseBox.onBoxResultDele handler = IfBack;
            MessageBox.ShowBox(this.gameObject, "提示", "房间已关闭", handler, BaseBox.EnumBoxType.OK, 0, BaseBox.OnLabelChooseState.TextLabel, 0, false);
        }

    }

    //判断是否返回
    private bool IfBack(BaseBox.EnumButtonClick result)
    {
        //返回围棋电视频道列表
        if (result == BaseBox.EnumButtonClick.OK)
        {
            //退出实况
            dispatcher.Dispatch(LiveViewEvent.LiveLeaveViewEvent,
                new LiveShowKey()
                {
                    iGameID = LiveInfo.IGameID,
                    iShowID = LiveInfo.IShowID,
                    iShowType = LiveInfo.IShowType
                });
            //判断是否是首页进入实况
            SingletonBase<AppData>.instance.SetTelecast(true);

            //进入直播电视视频列表频道
            SceneManager.Instance.CreatScene("ScenePrefab/LiveListScene");
        }
        // Returns true for every button. Only the OK button runs the leave dispatch, sets the
        // telecast flag and loads the live list scene above.
        return true;
    }

    #endregion
    #region 直播频道相关
    /// <summary>
    /// 直播画面频道Tag点击
    /// </summary>
    public void OnLiveVideoButtonClick()
    {
        // The three tab handlers are mutually exclusive. Each shows its own pane, hides the other
        // two, and colours its own button with ColorSelected and the others with ColorUnselected.
        LiveVideoPanel.gameObject.SetActive(true);
        TelScroll.gameObject.SetActive(false);
        GuideScroll.gameObject.SetActive(false);

        LiveVideoButton.defaultColor = ColorSelected;
        TelChatButton.defaultColor = ColorUnselected;
        GuideButton.defaultColor = ColorUnselected;
    }

    /// <summary>
    /// 点击实况后加载聊天
    /// </summary>
    public void OnGuideButtonClick()
    {
        // Shows the Guide branch list in place of the Tel list and the video pane.
        GuideScroll.gameObject.SetActive(true);
        TelScroll.gameObject.SetActive(false);
        LiveVideoPanel.gameObject.SetActive(false);

        GuideButton.defaultColor = ColorSelected;
        TelChatButton.defaultColor = ColorUnselected;
        LiveVideoButton.defaultColor = ColorUnselected;
    }

    /// <summary>
    /// 直播房间聊天Tag被点击时
    /// </summary>
    public void OnTelRoomButtonClick()
    {
        // Shows the Tel list in place of the Guide list and the video pane.
        TelScroll.gameObject.SetActive(true);
        GuideScroll.gameObject.SetActive(false);
        LiveVideoPanel.gameObject.SetActive(false);

        TelChatButton.defaultColor = ColorSelected;
        GuideButton.defaultColor = ColorUnselected;
        LiveVideoButton.defaultColor = ColorUnselected;
    }
    #endregion
    #region 下棋相关
    public void AddChessBranch(int branchround, int branchnum, string msg)
    {
        // This local info hides the field of the same name. The message is stored in BroadChatInfo
        // as branch text and shown as a Sprite cell in the Guide table, built from the Tel prefab,
        // with the round and number passed on to BroadChatItem.
        ChatInfo info = new ChatInfo();
        info.iType = ChatInfo.Type.GuideRefBranch;
        info.msg_content = msg;
        bcMgr.GetBroadChatInfo().AddBranchInfo(msg);
        CreateChatCell(info, ChatView.ChatPosition.Guide, ChatView.ChatType.Sprite, TelItem, GuideTableTran, string.Empty, branchround, branchnum);
    }
    /// <summary>
    /// 复盘棋局分支清除
    /// </summary>
    public void GuideTableClear()
    {
        // The Guide cells are pooled rather than destroyed, and the scroll returns to y -2 with a
        // clip offset of +2.
        addChildrenToCachePool(GuideTableTran);
        GuideScroll.ResetPosition();
        GuideScroll.transform.localPosition = new Vector3(0, -2, 0);
        GuideScroll.panel.clipOffset = new Vector2(0, 2);
    }

    /// <summary>
    /// 实况棋局分支清除
    /// </summary>
    public void ChessBranchClear()
    {
        // The same as GuideTableClear, applied to the Tel table and scroll.
        addChildrenToCachePool(TelTableTran);
        TelScroll.ResetPosition();
        TelScroll.transform.localPosition = new Vector3(0, -2, 0);
        TelScroll.panel.clipOffset = new Vector2(0, 2);
    }

    /// <summary>
    /// 聊棋聊天清除
    /// </summary>
    public void ChatClear()
    {
        // Pools the Discuss cells, resets the scroll to its rest position (y 90, zero clip) and
        // also clears the room chat data held by BroadChatInfo.
        addChildrenToCachePool(DiscussTableTran);
        DiscussScroll.ResetPosition();
        DiscussScroll.transform.localPosition = new Vector3(0, 90, 0);
        DiscussScroll.GetComponent<UIPanel>().clipOffset = Vector2.zero;
        SingletonBase<BroadChatManager>.instance.GetBroadChatInfo().ClearRoomChatData();
    }

    /// <summary>
    /// 实况聊天清除
    /// </summary>
    public void GameChatClear()
    {
        // Returns when TelScroll is unset. Unlike ChessBranchClear, this method destroys the Tel
        // cells, so none of them return to the pool.
        if (TelScroll == null)
        {
            return;
        }
        TelScroll.ResetPosition();
        TelScroll.transform.localPosition = new Vector3(0, -2, 0);
        TelScroll.panel.clipOffset = new Vector2(0, 2);
        NGUITools.DestroyChildren(TelTableTran);
    }
    #endregion
    #region 聊天列表创建

    /// <summary>
    /// 创建ChatCell
    /// </summary>
    /// <param name="info"></param>
    /// <param name="pos"></param>
    /// <param name="type"></param>
    /// <param name="item"></param>
    /// <param name="parent"></param>
    /// <param name="prompt"></param>
    /// <param name="branchround"></param>
    /// <param name="branchnum"></param>
    protected void CreateChatCell(ChatInfo info, ChatView.ChatPosition pos, ChatView.ChatType type, GameObject item, Transform parent, string prompt = "", int branchround = 0, int branchnum = 0)
    {
        // Only a non-null info whose IsValid is false is dropped; a null info is not rejected
        // here.
        if (info != null && !info.IsValid)
        {
            return;
        }

        // Pooled cells are matched by tag alone, so any prefab that shares a tag also shares its
        // pooled clones.
        GameObject itemObject = getItemFromCachePool(item.tag);
        if (itemObject == null)
        {
            itemObject = Instantiate(item) as GameObject;
        }
        //在列表添加顺序是越后越大
        if (parent.childCount <= 0)
        {
            // The first child is named "000000". Later cells parse the name of the last sibling
            // and add one, so after "000041" comes "000042". Every child name must be numeric, or
            // int.Parse throws.
            itemObject.name = string.Empty.PadLeft(MaxItemNameCharacter, '0');
        }
        else
        {
            int lastChildIndex = int.Parse(parent.GetChild(parent.childCount - 1).name);
            itemObject.name = (lastChildIndex + 1).ToString().PadLeft(MaxItemNameCharacter, '0');
        }
        // Setting parent keeps the world transform, so the local position and scale are reset,
        // because a pooled cell arrives from under the view root.
        itemObject.transform.parent = parent;
        itemObject.SetActive(true);
        itemObject.transform.localPosition = Vector3.zero;
        itemObject.transform.localScale = Vector3.one;
        // The BroadChatItem component is added on demand when the prefab lacks one.
        BroadChatItem bcItem = itemObject.GetComponent<BroadChatItem>();
        if (bcItem == null)
        {
            bcItem = itemObject.AddComponent<BroadChatItem>();
        }

        bcItem.SetChatItem(info, pos, branchround, branchnum);

        //List的修改
        if (pos == ChatView.ChatPosition.Discuss)
        {
            listRef = ChatView.ListRef.DiscussRef;
        }
        else if (pos == ChatView.ChatPosition.Tel)
        {
            listRef = ChatView.ListRef.TelRef;
        }
        else if (pos == ChatView.ChatPosition.Guide)
        {
            listRef = ChatView.ListRef.GuideRef;
        }
        RefList(itemObject.name);
    }

    /// <summary>
    /// Get Cell From Cache Pool
    /// </summary>
    /// <param name="tag"></param>
    /// <returns></returns>
    public GameObject getItemFromCachePool(string tag)
    {
        // Hands out the first pooled cell in the list. It returns null for an unknown tag or an
        // empty list, and the caller then instantiates a new cell.
        GameObject item = null;
        List<GameObject> itemList = null;
        if (prefabCachePool.TryGetValue(tag, out itemList))
        {
            if (itemList != null && itemList.Count > 0)
            {
                item = itemList[0];
                itemList.RemoveAt(0);
            }
        }
        return item;
    }

    //保存Cell到缓存池
    public void addChildrenToCachePool(Transform t)
    {
        // The loop ends because addItemToCachePool moves each child under the view root, which
        // lowers t.childCount by one on every pass.
        while (t.childCount != 0)
        {
            Transform child = t.GetChild(0);
            addItemToCachePool(child.gameObject);
        }
    }
    public void addItemToCachePool(GameObject go)
    {
        // An untagged object only logs an error and is still pooled under the "Untagged" tag.
        if (go.tag == "Untagged")
        {
            Debug.LogError("gameobject added to cache pool needs a tag");
        }

        // The cell is deactivated and moved under the view root, so it leaves the table and no
        // longer affects the name numbering or the child counts.
        go.SetActive(false);
        go.transform.parent = this.transform;

        List<GameObject> itemList = null;
        if (prefabCachePool.TryGetValue(go.tag, out itemList))
        {
            itemList.Add(go);
        }
        else
        {
            itemList = new List<GameObject>();
            itemList.Add(go);
            prefabCachePool.Add(go.tag, itemList);
        }
    }

    //聊天界面刷新
    private void UpdateTelList(ChatInfo info, ChatView.ChatPosition pos, ChatView.ChatType type, GameObject item, Transform parent, int branchround = 0, int branchnum = 0)
    {
        // A shield state of 1 suppresses new Tel cells. Any other value creates the cell with an
        // empty prompt.
        if (XmlSetting.GetInstance().m_LiveShieldState != 1)
        {
            CreateChatCell(info, pos, type, item, parent, string.Empty, branchround, branchnum);
        }
    }
    #endregion
    #region scroll view
    /// <summary>
    /// 根据不同列表执行不同操作
    /// </summary>
    /// <param name="cellname"></param>
    public void RefList(string cellname)
    {
        // Discuss and Tel cells are placed by their own routines, while the Guide table only needs
        // UITable to reposition.
        if (listRef == ChatView.ListRef.DiscussRef)
        {
            DisSetPos(cellname);
        }
        else if (listRef == ChatView.ListRef.TelRef)
        {
            TelSetPos(cellname);
        }
        else if (listRef == ChatView.ListRef.GuideRef)
        {
            GuideTable.repositionNow = true;
        }
    }

    /// <summary>
    /// 改变Cell相对位置
    /// 实现from back to forward
    /// </summary>
    /// <param name="cellname"></param>
    private void DisSetPos(string cellname)
    {
        // Places Discuss cells by hand. The new cell and its predecessor are found by zero-padded
        // name, with the predecessor number floored at 0, and each cell's y depends on the height
        // of its own "word" widget.
        Transform tmpChild = DiscussTableTran.FindChild(cellname);
        Transform preChildTran = null;

        if (DiscussTableTran.childCount > 0)
        {
            int preCount = int.Parse(cellname) - 1 < 0 ? 0 : (int.Parse(cellname) - 1);
            preChildTran = DiscussTableTran.FindChild(preCount.ToString().PadLeft(MaxItemNameCharacter, '0'));
        }


        if (DiscussTableTran.childCount == 1)
        {
            // The lone cell sits 20 below 980 minus its label height; a label 40 high gives y 920.
            tmpChild.localPosition = new Vector3(0f, 980 - tmpChild.Find("word").GetComponent<UILabel>().height - 20, 0f);
        }
        if (DiscussTableTran.childCount > 1)
        {
            // Each later cell sits 20 below its predecessor minus its own height; a predecessor at
            // 920 and a height of 60 give 840.
            tmpChild.localPosition = new Vector3(0f, preChildTran.localPosition.y - tmpChild.Find("word").GetComponent<UIWidget>().height - 20, 0f);
        }

        // Over the limit, when the scroll is not pulled below its start (clip y ≤ 0), the oldest
        // child is pooled and the table repositioned. A clip y below -2 also snaps the scroll back
        // first.
        if (DiscussTable.transform.childCount > MaxItemCount && DiscussScroll.panel != null)
        {
            if (DiscussScroll.panel.clipOffset.y <= 0)
            {
                if (DiscussScroll.panel.clipOffset.y < -2)
                {
                    DiscussScroll.onDragFinished += ResetDiscussPos;
                    ResetDiscussPos();
                }
                addItemToCachePool(DiscussTable.transform.GetChild(0).gameObject);
                DiscussTable.repositionNow2 = true;
            }
        }

        if (tmpChild.localPosition.y <= 0 && DiscussScroll.panel != null)
        {
            if (DiscussScroll.panel.clipOffset.y <= 0)
            {
                if (DiscussScroll.panel.clipOffset.y < -2)
                {
                    DiscussScroll.onDragFinished += ResetDiscussPos;
                    ResetDiscussPos();
                }
                DiscussTable.repositionNow2 = true;
            }
        }

        // Records whether the newest cell has reached y 0 or lower, for InitChatList to act on.
        if (tmpChild.localPosition.y <= 0)
        {
            DisCanReset = true;
        }
        else
        {
            DisCanReset = false;
        }
    }

    /// <summary>
    /// 重置聊棋界面 Scroll Position
    /// </summary>
    private void ResetDiscussPos()
    {
        DiscussScroll.transform.localPosition = new Vector3(0, 90, 0);
        DiscussScroll.panel.clipOffset = new Vector2(0f, 0);
        // The handler removes itself, so a reset hooked to the end of a drag runs only once.
        // Removing a delegate that is not subscribed has no effect in C#.
        DiscussScroll.onDragFinished -= ResetDiscussPos;
    }

    /// <summary>
    /// Static comparers are created on first use and shared by every instance: kl sorts names in
    /// descending order and km in ascending order.
    /// </summary>
    private static Comparison<Transform> kl;
    private static Comparison<Transform> km;
    /// <summary>
    /// 重置实况界面 Scroll Position
    /// </summary>
    /// <param name="cellname"></param>
    public void TelSetPos(string cellname)
    {
        //移除列表Item数量达到上限
        if (TelTableTran.childCount > MaxItemCount)
        {
            // When the Tel table exceeds MaxItemCount, its first child, which holds the lowest
            // name, is pooled.
            addItemToCachePool(TelTable.transform.GetChild(0).gameObject);
        }
        //执行TelTable文字排版
        if (TelScroll.bounds.size.y > MaxItemCountNormalHight)
        {
            TelTable.direction = UITable.Direction.Up;
            TelTable.sorting = UITable.Sorting.Custom;
            TelTable.transform.localPosition = TelTablePosBottomUp;
            TelTable.onCustomSort = kl ??  (kl = ((Transform a, Transform b) =>
            {
                return -string.Compare(a.name, b.name);
            }));
        }
        else
        {
            TelTable.direction = UITable.Direction.Down;
            TelTable.sorting = UITable.Sorting.Custom;
            TelTable.transform.localPosition = TelTablePosNormalTopDwon;
            TelTable.onCustomSort = km ?? (km = ((Transform a, Transform b) =>
              {
                  return string.Compare(a.name, b.name);
              })) ;
        }
        // Setting the flag and also calling Reposition applies the new direction and sort in the
        // same frame.
        TelTable.repositionNow = true;
        TelTable.Reposition();
    }

    /// <summary>
    /// 重置实况界面 回到最顶部位置
    /// </summary>
    private void ResetTelPos()
    {
        TelScroll.transform.localPosition = new Vector3(0, -2, 0);
        TelScroll.panel.clipOffset = new Vector2(0f, 2);
        // Restores the top position used in the other Tel resets, then unhooks itself so it runs
        // only once per drag subscription.
        TelScroll.onDragFinished -= ResetTelPos;
    }

    #endregion
    #region 提示信息
    /// <summary>
    /// Chat Cell 提示信息  创建
    /// </summary>
    /// <param name="msg"></param>
    public void PromptFun(string msg)
    {
        // One ChatInfo feeds both tables. Prompt cells call CreateChatCell directly, so the Tel
        // shield check does not hide them.
        ChatInfo info = new ChatInfo();
        info.iType = ChatInfo.Type.Prompt;
        info.msg_content = msg;
        CreateChatCell(info, ChatView.ChatPosition.Discuss, ChatView.ChatType.Prompt, DiscussItem, DiscussTableTran);
        CreateChatCell(info, ChatView.ChatPosition.Tel, ChatView.ChatType.Prompt, TelItem, TelTableTran);
    }
    #endregion
    public void OnShieldingMsgStateChange()
    {
        // A shield state of 1 destroys the existing Tel cells. Other states do nothing here, and
        // later Tel messages appear again through UpdateTelList.
        if (XmlSetting.GetInstance().m_LiveShieldState == 1)
        {
            GameChatClear();
        }
    }
}
