using UnityEngine;
using sellalia;

/// <summary>
/// The live room's chat (LiveView adds it on plBg/Bottom/ChatBG): the room chat of GameChatView
/// with the live room's extras: the comment area that a double click enlarges (normal, bigger,
/// full screen), rich comments in the guide list, the general notices and the judgement button of
/// the chat input.
/// </summary>
public class BroadChatView : GameChatView
{
    /// <summary>
    /// The live chat view that woke last (GameChatView.Awake sets the shared instance).
    /// </summary>
    public static new BroadChatView instance
    {
        get { return GameChatView.instance as BroadChatView; }
    }

    public bool IsBiggerTelArea { get; private set; }

    public bool IsFullScreen { get; private set; }

    /// <summary>True while the room's comment list (not the discussion, guide or video) shows.</summary>
    public bool IsTelChoose
    {
        get { return TelRoom != null && TelRoom.activeInHierarchy && TelScroll.gameObject.activeSelf; }
    }

    private float normalClipHeight = -1;

    /// <summary>The room's chat lines arrive in BroadChatManager's list while this view is on.</summary>
    void OnEnable()
    {
        SingletonBase<BroadChatManager>.instance.GetBroadChatInfo().OnReceiveRoomChatInfo += OnRoomLine;
    }

    void OnDisable()
    {
        SingletonBase<BroadChatManager>.instance.GetBroadChatInfo().OnReceiveRoomChatInfo -= OnRoomLine;
    }

    private void OnRoomLine(ChatInfo info)
    {
        ShowLastRoomLine();
    }

    /// <summary>A text line said in the live show's discussion (kind 1) goes to the show's chat.</summary>
    protected override void SendMessage(string message)
    {
        PlayerDataVO self = PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0);
        LiveView.Instance.dispatcher.Dispatch(ChatViewEvent.QueryChatListReqViewEvent,
            new StBroadcastReqData(LiveInfo.IShowType, LiveInfo.IShowID, PlayerLoginDataMgr.GetInstance().GetLoginDataUin(),
                self.nickName, self.headPicUrl, 1, 0, System.Text.Encoding.UTF8.GetBytes(message),
                self.accountType, self.clientType, LiveInfo.IReserver1, LiveInfo.IReserver2, LiveInfo.IReserver3, LiveInfo.IReserver4));
    }

    /// <summary>Normal -> bigger on the first double click, bigger -> full screen on the next.</summary>
    public void DoubleClickShowBiggerTelArea()
    {
        if (IsBiggerTelArea)
        {
            IsFullScreen = true;
            ApplyTelArea();
        }
        else
        {
            ShowBiggerTelArea();
        }
    }

    /// <summary>Switches the comment area between its normal and its bigger size.</summary>
    public void ShowBiggerTelArea()
    {
        IsBiggerTelArea = !IsBiggerTelArea;
        IsFullScreen = false;
        ApplyTelArea();
    }

    /// <summary>Leaves full screen for the bigger area.</summary>
    public void CancelShowFullScreenTalkArea()
    {
        IsFullScreen = false;
        ApplyTelArea();
    }

    /// <summary>Trying moves needs the board: the bigger area goes back to its normal size.</summary>
    public void DiscussToTryWhenIsBiggerTelArea()
    {
        IsBiggerTelArea = false;
        ApplyTelArea();
    }

    public void DiscussToTryWhenIsFullScreenArea()
    {
        IsFullScreen = false;
        IsBiggerTelArea = false;
        ApplyTelArea();
    }

    /// <summary>Shows the comment list scrolled to its last line.</summary>
    public void ShowLastTelArea()
    {
        if (DiscussRoom.activeSelf)
        {
            OnBackBtnClick();
        }
        OnTelRoomButtonClick();
        TelSetPos(null);
    }

    private void ApplyTelArea()
    {
        UIPanel panel = TelScroll.panel;
        Vector4 clip = panel.baseClipRegion;
        if (normalClipHeight < 0)
        {
            normalClipHeight = clip.w;
        }
        float height = normalClipHeight * (IsFullScreen ? 3f : (IsBiggerTelArea ? 2f : 1f));
        panel.baseClipRegion = new Vector4(clip.x, clip.y - (height - clip.w) * 0.5f, clip.z, height);
        TelSetPos(null);
    }

    public void HideLiveVideoView()
    {
        if (LiveVideoPanel != null && LiveVideoPanel.gameObject.activeSelf)
        {
            OnTelRoomButtonClick();
        }
    }

    public void CloseEmotionIfOpen()
    {
        Transform emotion = transform.Find("ChatWindow/bg/emotionScrollRoot");
        if (emotion != null && emotion.gameObject.activeSelf)
        {
            emotion.gameObject.SetActive(false);
        }
    }

    public void HideChatInputJudgementBtn()
    {
        Transform judgement = transform.Find("ChatWindow/bg/judgement");
        if (judgement != null)
        {
            judgement.gameObject.SetActive(false);
        }
    }

    /// <summary>The judgement button's icon: open (trend closed) or close.</summary>
    public void JudgementBtnIconState(bool open)
    {
        Transform icon = transform.Find("ChatWindow/bg/judgement/icon");
        if (icon != null)
        {
            icon.GetComponent<UISprite>().spriteName = open ? "judgement_open" : "judgement_close";
        }
    }

    /// <summary>The live message shielding setting changed: shielded lines leave the list.</summary>
    public void InitShieldingMsgCount()
    {
        OnShieldingMsgStateChange();
    }

    /// <summary>A general notice of the room (a win, a big bet...), shown as a prompt line.</summary>
    public void ShowWinMessage(string content)
    {
        PromptFun(content);
    }

    /// <summary>One rich comment of a move, as a line of the guide list.</summary>
    public void AddRichComment(SP_RichComment comment)
    {
        bool voice = comment.m_eType == SP_RICHCOMMENT_T.SP_RICHCOMMENT_VOICEMSG;
        CreateChatCell(ChatInfo.FromRichComment(comment), ChatView.ChatPosition.Guide, voice ? ChatView.ChatType.Voice : ChatView.ChatType.Word, TelItem, GuideTableTran);
    }
}
