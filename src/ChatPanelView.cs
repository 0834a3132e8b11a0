/*
 * Runs a chat panel with three tabs (lobby, room and private) that shows shared chat lists and
 * sends the player's text, voice and red-packet input to the server. OnInit builds per-tab tables
 * indexed by TabType and connects the input panel's callbacks. The tab most recently chosen in
 * onSelectTab is held in currentTab, which decides both where local prompts appear and which room
 * ID outgoing requests carry. OnShow subscribes each content view to the broadcast chat events,
 * and OnHide removes those subscriptions and resets every view, so the two calls are expected to
 * alternate.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class ChatPanelView : UIBase
{
    public override string UIName
    {
        get { return "ChatPanel"; }
    }

    public enum TabType
    {
        Lobby,
        Room,
        Private
    }

    /// <summary>
    /// Must match the number of TabType members, because the loops cast 0 to TabCount-1 to TabType
    /// and index all four arrays with that value.
    /// </summary>
    private const int TabCount = 3;

    /// <summary>
    /// The Escape key and the Back button both end here, which hands navigation to UIManager.Back.
    /// </summary>
    public override void OnEscapeKeyBack()
    {
        SingletonBase<UIManager>.instance.Back();
    }

    private UIButton backButton;

    private GameObject lobbyTab;
    private GameObject lobbyChatSelected;
    private GameObject lobbyChatUnselected;

    private GameObject roomTab;
    private GameObject roomChatSelected;
    private GameObject roomChatUnselected;

    private GameObject privateTab;
    private GameObject privateChatSelected;
    private GameObject privateChatUnselected;

    private ChatInputPanel chatInput;

    private ChatContentView lobbyChat;
    private ChatContentView roomChat;
    private ChatContentView privateChat;

    /// <summary>
    /// These are parallel tables: slot i of each array belongs to the tab whose TabType value is i,
    /// so SetTab and onSelectTab can treat every tab the same way.
    /// </summary>
    private GameObject[] tabArray = new GameObject[TabCount];
    private GameObject[] selectedArray = new GameObject[TabCount];
    private GameObject[] unSelectedArray = new GameObject[TabCount];
    private ChatContentView[] contentArray = new ChatContentView[TabCount];

    /// <summary>
    /// Written only by onSelectTab, and read by the input handlers and by sendRoomID.
    /// </summary>
    private TabType currentTab;

    /// <summary>
    /// Holds the trimmed, emotion-converted text of the previous attempt, so an identical next
    /// message can be rejected.
    /// </summary>
    string lastInput = string.Empty;
    public override void OnInit()
    {
        base.OnInit();

        // initTab runs first because it fills contentArray and sets currentTab, and the input
        // callbacks connected below depend on both.
        initTab();

        backButton = transform.Find("Back").GetComponent<UIButton>();
        EventDelegate.Set(backButton.onClick, OnEscapeKeyBack);

        chatInput = transform.Find("ChatInput").GetComponent<ChatInputPanel>();
        chatInput.init();
        chatInput.OnWordInput = onWordInput;
        chatInput.OnVoiceInput = onVoiceInput;
        chatInput.OnRedPacketInput = onRedPacketInput;

    }

    void initTab()
    {
        lobbyTab = transform.Find("ChatTab/lobby").gameObject;
        lobbyChatSelected = transform.Find("ChatTab/lobby/selected").gameObject;
        lobbyChatUnselected = transform.Find("ChatTab/lobby/unselected").gameObject;

        roomTab = transform.Find("ChatTab/room").gameObject;
        roomChatSelected = transform.Find("ChatTab/room/selected").gameObject;
        roomChatUnselected = transform.Find("ChatTab/room/unselected").gameObject;

        privateTab = transform.Find("ChatTab/private").gameObject;
        privateChatSelected = transform.Find("ChatTab/private/selected").gameObject;
        privateChatUnselected = transform.Find("ChatTab/private/unselected").gameObject;

        lobbyChat = transform.Find("ChatContent/lobby").GetComponent<ChatContentView>();
        roomChat = transform.Find("ChatContent/room").GetComponent<ChatContentView>();
        privateChat = transform.Find("ChatContent/private").GetComponent<ChatContentView>();

        lobbyChat.init();
        roomChat.init();
        privateChat.init();


        // The lobby and room views are bound to the manager's own lists; the private view gets no
        // list and no top-frozen settings here.
        lobbyChat.DataList = SingletonBase<BroadChatManager>.instance.GetBroadChatInfo().LobbyChatList;
        // The count is fixed at 2 for both lobby and room, while each takes its threshold and hold
        // time from a separate config value.
        lobbyChat.TopFrozenCount = 2;
        lobbyChat.TopFrozenThreshold = GameUrlConfigManager.GetInstance().LobbyRedPacketThreshold;
        lobbyChat.TopFrozenTime = GameUrlConfigManager.GetInstance().LobbyRedPacketTopFrozenTime;

        roomChat.DataList = SingletonBase<BroadChatManager>.instance.GetBroadChatInfo().m_ChatList;
        roomChat.TopFrozenCount = 2;
        roomChat.TopFrozenThreshold = GameUrlConfigManager.GetInstance().RoomRedPacketThreshold;
        roomChat.TopFrozenTime = GameUrlConfigManager.GetInstance().RoomRedPacketTopFrozenTime;

        // 顺序一定要按照TabType来赋值
        tabArray[(int)TabType.Lobby] = lobbyTab;
        selectedArray[(int)TabType.Lobby] = lobbyChatSelected;
        unSelectedArray[(int)TabType.Lobby] = lobbyChatUnselected;
        // Only the unselected image is clickable; clicking it selects its tab, and onSelectTab
        // then hides that same image.
        EventDelegate.Set(unSelectedArray[(int)TabType.Lobby].GetComponent<UIButton>().onClick, () => { onSelectTab(TabType.Lobby); });
        contentArray[(int)TabType.Lobby] = lobbyChat;

        tabArray[(int)TabType.Room] = roomTab;
        selectedArray[(int)TabType.Room] = roomChatSelected;
        unSelectedArray[(int)TabType.Room] = roomChatUnselected;
        EventDelegate.Set(unSelectedArray[(int)TabType.Room].GetComponent<UIButton>().onClick, () => { onSelectTab(TabType.Room); });
        contentArray[(int)TabType.Room] = roomChat;

        tabArray[(int)TabType.Private] = privateTab;
        selectedArray[(int)TabType.Private] = privateChatSelected;
        unSelectedArray[(int)TabType.Private] = privateChatUnselected;
        EventDelegate.Set(unSelectedArray[(int)TabType.Private].GetComponent<UIButton>().onClick, () => { onSelectTab(TabType.Private); });

        contentArray[(int)TabType.Private] = privateChat;

        // Starts on the lobby tab; because no list is passed, the private tab header is hidden.
        SetTab(TabType.Lobby);
    }

    /// <summary>
    /// Shows only the tab headers in showTypes (lobby and room when null) and then selects
    /// defaultType. Nothing stops a hidden type from being selected: SetTab(Private) with a null
    /// list hides the private header but still activates its content.
    /// </summary>
    public void SetTab(TabType defaultType, System.Collections.Generic.List<TabType> showTypes = null)
    {
        if (showTypes==null)
        {
            showTypes = new System.Collections.Generic.List<TabType>()
            {
                TabType.Lobby,
                TabType.Room,
            };
        }

        // Casting i to TabType depends on the enum values being 0, 1 and 2, in the same order as
        // the array slots.
        for (int i = 0; i < TabCount; i++)
        {
            bool tempBool = showTypes.Contains((TabType)i);
            tabArray[i].SetActive(tempBool);
        }

        onSelectTab(defaultType);
    }

    /// <summary>
    /// Makes exactly one tab show its selected art and its content; every other tab shows its
    /// unselected art and has its content hidden.
    /// </summary>
    void onSelectTab(TabType type)
    {
        currentTab = type;
        for (int i = 0; i < TabCount; i++)
        {
            bool tempBool = (i == (int)type);
            selectedArray[i].SetActive(tempBool);
            unSelectedArray[i].SetActive(!tempBool);
            contentArray[i].gameObject.SetActive(tempBool);
            // activeSelf was set just above, so only the chosen tab's content is refreshed; the
            // others are refreshed when they are next selected.
            if (contentArray[i].gameObject.activeSelf)
            {
                contentArray[i].GetComponent<ChatContentView>().refreshChatContent();
            }
        }
    }

    #region 发送聊天信息 逻辑

    void onWordInput(string input)
    {
        // Trailing whitespace is dropped before the checks, so "hi " followed by "hi" counts as a
        // repeat.
        string temp = input.TrimEnd();
        int emotioncount = 0;
        // Returns the converted text and outputs the emotion count, which feeds the limit of three
        // checked below.
        temp = SingletonBase<BroadChatManager>.instance.GetVipEmotionString(temp, out emotioncount);

        ChatInfo info = new ChatInfo();

        // The checks run in this order: empty text first, then a repeat of lastInput, then too
        // many emotions. The first one that fails sets the prompt.
        if (string.IsNullOrEmpty(temp))
        {
            info.iType =ChatInfo.Type.Prompt;
            info.txt_color = new Color32(228, 91, 37, 255);
            info.msg_content = "发言不能为空";
        }
        else if (temp == lastInput)
        {
            info.iType = ChatInfo.Type.Prompt;
            info.txt_color = new Color32(228, 91, 37, 255);
            info.msg_content = "请不要重复发言";
        }
        else if (emotioncount>3)
        {
            info.iType = ChatInfo.Type.Prompt;
            info.txt_color = new Color32(228, 91, 37, 255);
            info.msg_content = "最多输入3个表情";
        }
        else
        {
            info.iType = ChatInfo.Type.Word;
            info.msg_content = temp;
            info.m_chatPlayerInfo.dwUid = SingletonBase<UserInfoData>.instance.self.uid;
            info.m_chatPlayerInfo.szNick = SingletonBase<UserInfoData>.instance.self.userName;
        }


        // Prompts appear only in the current tab's view and are never sent; a Word message goes to
        // the server and is not added to the local view here.
        if (info.iType == ChatInfo.Type.Prompt)
        {
            contentArray[(int)currentTab].OnReceiveChat(info);
        }
        else if(info.iType == ChatInfo.Type.Word)
        {
            sendChatInfoToServer(info);
        }
        // lastInput is updated even after a prompt. For example, text rejected for having four
        // emotions, sent again unchanged, now gets the repeat prompt instead.
        lastInput = temp;
    }

    /// <summary>
    /// Voice input skips the empty, repeat and emotion checks, is marked as the player's own
    /// message, and is sent straight to the server.
    /// </summary>
    void onVoiceInput(string fileid,bool bPermanent, int voiceTotalTime)
    {

        ChatInfo info = new ChatInfo();

        info.iType = ChatInfo.Type.Voice;
        info.voice_fileid = fileid;
        info.is_permanent = bPermanent;
        info.voice_seconds = voiceTotalTime;
        info.m_chatPlayerInfo.dwUid = SingletonBase<UserInfoData>.instance.self.uid;
        info.m_chatPlayerInfo.szNick = SingletonBase<UserInfoData>.instance.self.userName;
        info.isMySay = 1;

        sendChatInfoToServer(info);
    }

    /// <summary>
    /// Gives the room ID for outgoing requests: 0 for the lobby tab, LiveInfo.PCRoomID for the room
    /// tab, and -1 for the private tab, which no branch matches.
    /// </summary>
    int sendRoomID
    {
        get
        {
            int roomID = -1;
            if (currentTab == TabType.Lobby)
                roomID = 0;
            else if (currentTab == TabType.Room)
                roomID = LiveInfo.PCRoomID;
            return roomID; 
        }
    }

     /// <summary>
     /// Only the room ID and the type-specific fields reach each request, so the uid and nickname
     /// set on word messages are not passed on. Types other than Word, Voice and RefBranch send
     /// nothing.
     /// </summary>
     void sendChatInfoToServer(ChatInfo info)
    {
        if (info.iType == ChatInfo.Type.Word)
        {
            SingletonBase<NetCommandsFactory>.instance.MiscCommands.SendWordToMessageRequest(sendRoomID, info.msg_content);
        }
        else if (info.iType == ChatInfo.Type.Voice)
        {
            SingletonBase<NetCommandsFactory>.instance.MiscCommands.SendVoiceToMessageRequest(sendRoomID, info.voice_fileid, info.is_permanent, info.voice_seconds);
        }
        else if (info.iType == ChatInfo.Type.RefBranch)
        {
            SingletonBase<NetCommandsFactory>.instance.MiscCommands.SendRefBranchToMessageRequest(sendRoomID, info.set_piece_branch);
        }
    }
    void onRedPacketInput()
    {
        // Uses the same room ID as chat, so a red packet sent from the private tab carries -1.
        SingletonBase<RedpacketData>.instance.SendRedpackt(sendRoomID);
    }
    #endregion
    #region UIBase life
    /// <summary>
    /// Clears all three content views and the input panel; OnHide calls this as well.
    /// </summary>
    public override void OnReset()
    {
        base.OnReset();
        lobbyChat.reset();
        roomChat.reset();
        privateChat.reset();
        chatInput.reset();

    }

    public override void OnShow()
    {
        base.OnShow();
        // A C# event can hold the same handler twice, so a second OnShow without an OnHide in
        // between would deliver each message twice.
        SingletonBase<BroadChatManager>.instance.GetBroadChatInfo().OnReceiveLobbyChatInfo += lobbyChat.OnReceiveChat;
        SingletonBase<BroadChatManager>.instance.GetBroadChatInfo().OnReceiveRoomChatInfo += roomChat.OnReceiveChat;
        SingletonBase<BroadChatManager>.instance.GetBroadChatInfo().OnReceivePrivateChatInfo += privateChat.OnReceiveChat;
    }

    public override void OnHide()
    {
        base.OnHide();
        SingletonBase<BroadChatManager>.instance.GetBroadChatInfo().OnReceiveLobbyChatInfo -= lobbyChat.OnReceiveChat;
        SingletonBase<BroadChatManager>.instance.GetBroadChatInfo().OnReceiveRoomChatInfo -= roomChat.OnReceiveChat;
        SingletonBase<BroadChatManager>.instance.GetBroadChatInfo().OnReceivePrivateChatInfo -= privateChat.OnReceiveChat;
        // Runs after the handlers are removed, so the reset views receive no further messages
        // while the panel is hidden.
        OnReset();
    }
    #endregion
}
