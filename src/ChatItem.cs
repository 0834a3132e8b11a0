/*
 * Lays out one chat row from a ChatInfo. SetChatItem resets the row's NGUI widgets and builds a
 * single bbcode string: optional flag spacing, a coloured name with grade, then the message
 * content. Side widgets such as the branch tag, voice bar or red packet are placed at the printed
 * width of that header, and runs of spaces in the string keep room for them. After wrapping,
 * updateBounds sizes a full-width click box and stores mBounds, which Bound exposes. Clicks on the
 * name area open a profile, clicks on the voice bar play audio, and red packet clicks mark the
 * packet opened and request a grab.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class ChatItem : TableItem
{
    /// <summary>
    /// Size tiers of a red packet, chosen from its amount by getRedPacketType and used as keys into
    /// the three sprite and text tables below.
    /// </summary>
    private enum RedpacketType
    {
        Small,
        Middle,
        Big,
        Super
    }

    /// <summary>
    /// Row extent in local space, as last computed by updateBounds; it is zero-sized between
    /// ResetItem and the end of layout.
    /// </summary>
    public override Bounds Bound
    {
        get { return mBounds; }
    }

    /// <summary>
    /// Layout context from the latest SetChatItem; it picks colours, tag sizes and the wrap width.
    /// </summary>
    private ChatView.ChatPosition Position;

    /// <summary>
    /// Word and RichWord sit on the same GameObject, so text written through RichWord is what Word
    /// measures and wraps.
    /// </summary>
    private UILabel Word;
    private UIRichLabel RichWord;
    private UISprite AttestationStatus;
    private GameObject BianHt;
    private UILabel BianHtLabel;
    private UILabel Comment;

    private Transform mTrans;
    private UIWidget Boxcollider;
    private Vector2 padding;
    protected Bounds mBounds;
    protected ChatInfo info;
    private GameObject RedIcon;
    private GameObject VoiceAni;
    /// <summary>
    /// Round range supplied by the caller, used only for GuideRefBranch tags (start is BranchRound,
    /// end is BranchNum + 1).
    /// </summary>
    protected int BranchRound;
    protected int BranchNum;
    /// <summary>
    /// Voice bar width maps clip length linearly: 0 s gives 60 px, 120 s or more gives 160 px.
    /// </summary>
    private float voiceMinLength = 60;
    private float voiceMaxLength = 160;
    private float voiceMaxSeconds = 120;
    /// <summary>
    /// Local-space rectangle over the name header; onBoxcolliderClick tests touches against it to
    /// decide whether to open the sender's profile.
    /// </summary>
    private Bounds NameCollider;

    // 头像标识，红包标识
    private UISprite headFlag;
    private UISprite redPacket;
    private UILabel redPacketWord;
    private UISpriteAnimation redPacketAni;
    /// <summary>
    /// Guards Init so child lookups and handler registration happen once, whether Awake or
    /// SetChatItem runs first.
    /// </summary>
    private bool isInit = false;
    /// <summary>
    /// Sprite per tier before the packet is opened; the Super entry is an animation name prefix,
    /// not a single sprite.
    /// </summary>
    private Dictionary<RedpacketType, string> redPacketSpriteName = new Dictionary<RedpacketType, string>() {
        {RedpacketType.Small,"redpacket_small"},
        {RedpacketType.Middle,"redpacket_middle"},
        {RedpacketType.Big,"redpacket_big"},
        {RedpacketType.Super,"redpacket_super_ani"},
    };
    /// <summary>
    /// Greyed sprite per tier, shown once the packet has been clicked.
    /// </summary>
    private Dictionary<RedpacketType, string> redPacketSpriteNameClicked = new Dictionary<RedpacketType, string>() {
        {RedpacketType.Small,"redpacket_small_grey"},
        {RedpacketType.Middle,"redpacket_middle_grey"},
        {RedpacketType.Big,"redpacket_big_grey"},
        {RedpacketType.Super,"redpacket_super_grey"},
    };

    /// <summary>
    /// Text shown instead of a sprite when the row is on the hall page.
    /// </summary>
    private Dictionary<RedpacketType, string> redPacketeHallViewMessage = new Dictionary<RedpacketType, string>() {
        {RedpacketType.Small,"[野狐红包]"},
        {RedpacketType.Middle,"【中】[野狐红包]"},
        {RedpacketType.Big,"【大】[野狐红包]"},
        {RedpacketType.Super,"【超大】[野狐红包]"},
    };

    private void Awake()
    {
        Init();
    }

    private void Init()
    {
        // SetChatItem also calls Init, so it can run on an object whose Awake has not fired yet
        // without finding children twice.
        if (isInit) return;
        isInit = true;

        mTrans = transform;
        Word = transform.Find("word").GetComponent<UILabel>();
        RichWord = Word.GetComponent<UIRichLabel>();
        AttestationStatus = Word.transform.Find("AttestationStatus").GetComponent<UISprite>();
        BianHt = transform.Find("Sprite").gameObject;
        BianHtLabel = transform.Find("Sprite/Label").GetComponent<UILabel>();
        Comment = transform.Find("Sprite/Comment").GetComponent<UILabel>();
        Boxcollider = transform.Find("boxcollider").GetComponent<UIWidget>();
        RedIcon = transform.Find("Sprite/redicon").gameObject;
        VoiceAni = transform.Find("Sprite/yuyinani").gameObject;
        headFlag = transform.Find("headFlag").GetComponent<UISprite>();
        redPacket = transform.Find("redPacket").GetComponent<UISprite>();
        // EventDelegate.Set replaces any existing onClick handlers rather than adding to them.
        EventDelegate.Set(redPacket.GetComponent<UIEventTrigger>().onClick, onRedPacketClick);
        redPacketAni = redPacket.GetComponent<UISpriteAnimation>();
        redPacketAni.enabled = false;
        redPacketWord = transform.Find("redPacketWord").GetComponent<UILabel>();
        // The name-click handler is registered in every scene except RoomScene, so rows in that
        // scene never open a profile from a name tap.
        if (SceneManager.Instance.CurrentSceneName != "ScenePrefab/RoomScene")
        {
            UIEventListener.Get(Boxcollider.gameObject).onClick = onBoxcolliderClick;
        }
    }

    public void SetChatItem(ChatInfo info)
    {
        SetChatItem(info, ChatView.ChatPosition.Tel, 0, 0);
    }
    /// <summary>
    /// Entry point for each message. Branch round values matter only for GuideRefBranch messages;
    /// the single-argument overload passes Tel and 0, 0.
    /// </summary>
    public void SetChatItem(ChatInfo info, ChatView.ChatPosition position, int branchround, int branchnum)
    {
        Init();
        BranchRound = branchround;
        BranchNum = branchnum;
        OnShowSelfInfo(info, position);
    }

    /// <summary>
    /// Returns every child widget to its default before a new message is laid out; without this,
    /// flags, voice bars, red packets or a name hit area from an earlier message would stay on the
    /// row.
    /// </summary>
    void ResetItem()
    {
        // 名称
        Word.gameObject.SetActive(true);
        Word.transform.localPosition = Vector3.zero;
        Word.overflowMethod = UILabel.Overflow.ResizeFreely;
        Word.text = string.Empty;

        RichWord.Reset();
        // 内容
        RichWord.BASELINEWIDTH = 560;
        RichWord.EmotionWidth = 30;
        RichWord.EmotionHeight = 30;
        RichWord.EmotionOffsetY = 8;
        RichWord.TextLabel.spacingY = 0;


        //认证状态
        AttestationStatus.gameObject.SetActive(false);

        // 变化图
        BianHt.SetActive(false);
        BianHt.GetComponent<UISprite>().spriteName = "jx2";
        BianHt.GetComponent<UISprite>().MakePixelPerfect();
        // 变化图文字
        BianHtLabel.gameObject.SetActive(true);
        BianHtLabel.text = string.Empty;

        // 留言
        Comment.gameObject.SetActive(false);
        Comment.text = string.Empty;

        // 红点提示
        RedIcon.SetActive(false);
        // 声音动画
        VoiceAni.SetActive(false);
        VoiceAni.GetComponent<UISprite>().spriteName = "yuyinover";
        VoiceAni.GetComponent<UISprite>().MakePixelPerfect();

        if (VoiceAni.GetComponent<UISpriteAnimation>().enabled == true)
            VoiceAni.GetComponent<UISpriteAnimation>().enabled = false;

        // 用于点击监测的框
        Boxcollider.gameObject.SetActive(true);
        Boxcollider.transform.localPosition = Vector3.zero;
        Boxcollider.width = 0;
        Boxcollider.height = 0;
        Boxcollider.ResizeCollider();

        // Extra height added under the text when the click box is sized in updateBounds.
        padding = new Vector2(0, 10);

        mBounds.center = Vector3.zero;
        mBounds.size = Vector3.zero;

        // 头像标识
        headFlag.gameObject.SetActive(false);
        headFlag.transform.localPosition = Vector3.zero;
        // 红包标识
        redPacket.gameObject.SetActive(false);
        redPacketAni.enabled = false;
        redPacketWord.gameObject.SetActive(false);

        // Clears the name hit area so rows without a name header don't keep the previous
        // message's.
        NameCollider.SetMinMax(Vector3.zero, Vector3.zero);
    }

    /// <summary>
    /// Measures how wide text would print on the label by setting it temporarily, reading
    /// printedSize, and putting the old text back. Null or empty text returns (0, 0) without
    /// touching the label.
    /// </summary>
    Vector2 getTextPrintedWidget(UILabel label, string text)
    {
        Vector2 nameSize = new Vector2(0, 0);

        if (!string.IsNullOrEmpty(text))
        {
            string bak = label.text;
            label.MarkAsChanged();
            label.text = text;
            nameSize = label.printedSize;
            label.text = bak;
        }
        return nameSize;
    }

    /// <summary>
    /// Hit box for the name runs from (0, -30) to (name width, 0). Its z is pinned to the row's
    /// local z because onBoxcolliderClick forces the touch point to that same z, and
    /// Bounds.Contains checks all three axes of a box with zero depth.
    /// </summary>
    void setNameCollider(string nameString)
    {
        Vector2 nameSize = getTextPrintedWidget(Word, nameString);
        Vector3 collider_min, collider_max;
        collider_min = new Vector3(0, -30, transform.localPosition.z);//底部取30个像素
        collider_max = new Vector3(nameSize.x, 0, transform.localPosition.z);//右边一个名称长度，上边0
        NameCollider.SetMinMax(collider_min, collider_max); ;
    }

    /// <summary>
    /// Thresholds are checked from the largest down. For example, 250,000,000 is below
    /// 1,000,000,000 but at least 100,000,000, so it gives Big. Any amount under 10,000,000,
    /// including zero or negative, stays Small.
    /// </summary>
    RedpacketType getRedPacketType(long foxMoney)
    {
        var type = RedpacketType.Small;
        if (foxMoney >= 1000000000)
        {
            type = RedpacketType.Super;
        }
        else if (foxMoney >= 100000000)
        {
            type = RedpacketType.Big;
        }
        else if (foxMoney >= 10000000)
        {
            type = RedpacketType.Middle;
        }
        else if (foxMoney >= 1000000)
        {
            type = RedpacketType.Small;
        }
        return type;
    }

    /// <summary>
    /// Builds an NGUI colour tag from the RGB bytes, ignoring alpha. For example, (221, 91, 27)
    /// gives "[DD5B1B]".
    /// </summary>
    string RrGgBbStringColor(Color32 color32)
    {
        return String.Format("[{0:X2}{1:X2}{2:X2}]", color32.r, color32.g, color32.b);
    }

    /// <summary>
    /// Builds the whole row in one pass: reset, choose colours, write the header, write the content
    /// by type, set the text, wrap, then recompute bounds. Widgets overlaid on the text are placed
    /// at the measured width of the header built so far, so header code must run before content
    /// code.
    /// </summary>
    private void OnShowSelfInfo(ChatInfo info, ChatView.ChatPosition position)
    {
        ResetItem();

        this.info = info;

        StringBuilder sbMsg = new StringBuilder();

        Position = position;

        // Black is the default for any position not handled below.
        string strPlayerNameColor = RrGgBbStringColor(Color.black);
        string strMsgColor = RrGgBbStringColor(Color.black);

        if (position == ChatView.ChatPosition.Discuss)
        {
            strPlayerNameColor = "[7DCB8C]";
            strMsgColor = "[FFFFFF]";
        }
        else if (position == ChatView.ChatPosition.Tel)
        {
            // In Tel rows, the message colour comes from the sender's choice, and the name is red
            // when the sender is the local player and blue otherwise.
            strMsgColor = RrGgBbStringColor(info.txt_color);
            if (info.m_chatPlayerInfo.dwUid == SingletonBase<AppData>.instance.PCUid)
            {
                strPlayerNameColor = "[FF0000]";
            }
            else
            {
                strPlayerNameColor = "[0066CC]";
            }
        }
        else if (position == ChatView.ChatPosition.Guide)
        {
            strPlayerNameColor = "[78A07D]";
            if (info.iType == ChatInfo.Type.GuideWord || info.iType == ChatInfo.Type.GuideVoice || info.iType == ChatInfo.Type.GuideGameResult)
                strMsgColor = "[936228]";
            /* 公告消息颜色要跟服务器选择的颜色一致 */
            else if (info.iType == ChatInfo.Type.GuideSQUserWord || info.iType == ChatInfo.Type.GuideSQUserVoice)
                strMsgColor = RrGgBbStringColor(info.txt_color);
        }

        // 显示消息头
        if (info.iType == ChatInfo.Type.Word || info.iType == ChatInfo.Type.Voice || info.iType == ChatInfo.Type.RefBranch
            || info.iType == ChatInfo.Type.RedPacket || info.iType == ChatInfo.Type.Prompt)
        {
            // On the hall page, only Word, RedPacket and Prompt get a type flag. Elsewhere, a
            // sender whose client type is 1 gets a PC flag at a slightly different offset.
            if (info.showPage == ChatInfo.ShowPage.Hall)
            {
                if (info.iType == ChatInfo.Type.Word)
                {
                    headFlag.gameObject.SetActive(true);
                    headFlag.transform.localPosition = new Vector3(0, 10, 0);
                    headFlag.spriteName = "mainpage_chat_flag";
                }
                else if (info.iType == ChatInfo.Type.RedPacket)
                {
                    headFlag.gameObject.SetActive(true);
                    headFlag.transform.localPosition = new Vector3(0, 10, 0);
                    headFlag.spriteName = "mainpage_redPacket_flag";
                }
                else if (info.iType == ChatInfo.Type.Prompt)
                {
                    headFlag.gameObject.SetActive(true);
                    headFlag.transform.localPosition = new Vector3(0, 10, 0);
                    headFlag.spriteName = "mainpage_notice_flag";
                }
            }
            else if (info.m_chatPlayerInfo.iClientType == 1)
            {
                headFlag.gameObject.SetActive(true);
                headFlag.transform.localPosition = new Vector3(0, 1, 0);
                headFlag.spriteName = "pc_flag";
            }

            if (headFlag.gameObject.activeSelf)
            {
                headFlag.MakePixelPerfect();
                // The flag is drawn over the text, so enough spaces are added to cover its width.
                // For example, a 40-pixel flag with 8-pixel spaces reserves 5 spaces.
                sbMsg.Append(new string(' ', Mathf.CeilToInt(headFlag.width / UIRichLabel.SpaceCharWidth)));
            }

            // Prompt messages can get a flag but never a name header, so they get no name hit
            // area.
            if (info.iType == ChatInfo.Type.Word || info.iType == ChatInfo.Type.Voice || info.iType == ChatInfo.Type.RefBranch
                || info.iType == ChatInfo.Type.RedPacket)
            {
                sbMsg.Append(strPlayerNameColor);
                sbMsg.Append(StringHelper.GetNickName(info.m_chatPlayerInfo.GlobalName, 10));
                sbMsg.Append("[");
                sbMsg.AppendFormat("{0:D2}", UIHelper.GetGradeString(info.m_chatPlayerInfo.grade));
                sbMsg.Append("]");
                sbMsg.Append(":");
                // Name hit area is measured on the header as built so far, including any flag
                // spacing.
                setNameCollider(sbMsg.ToString());
            }
        }
        else if (info.iType == ChatInfo.Type.GuideSQUserWord || info.iType == ChatInfo.Type.GuideSQUserVoice)
        {
            sbMsg.Append(strPlayerNameColor);
            sbMsg.Append("> ");
            // Attestation icon overlays the text like the head flag, so spaces are reserved for it
            // the same way.
            string certSprite1 = BroadCellView.GetAttestationSP((sellalia.AttestationStatus)info.m_chatPlayerInfo.occupation, false);
            if (!string.IsNullOrEmpty(certSprite1))
            {
                AttestationStatus.gameObject.SetActive(true);
                AttestationStatus.spriteName = certSprite1;
                AttestationStatus.MakePixelPerfect();
                sbMsg.Append(new string(' ', Mathf.CeilToInt(AttestationStatus.width / UIRichLabel.SpaceCharWidth)));
            }
            sbMsg.Append(info.m_chatPlayerInfo.szNick);
            sbMsg.Append(":");
            setNameCollider(sbMsg.ToString());
        }
        // Strips newlines from the header only; the content is appended after this point and keeps
        // its own line breaks.
        sbMsg.Replace("\n", string.Empty);

        // 显示消息内容
        if (info.iType == ChatInfo.Type.Prompt || info.iType == ChatInfo.Type.Word || info.iType == ChatInfo.Type.GuideWord
            || info.iType == ChatInfo.Type.GuideSQUserWord || info.iType == ChatInfo.Type.GuideGameResult)
        {
            // Bold text skips the hall-page shortening that plain text gets below.
            if (info.txt_bold)
            {
                sbMsg.Append("[b]");
                sbMsg.Append(strMsgColor);
                sbMsg.Append(info.msg_content);
                sbMsg.Append("[/b]");
            }
            else
            {
                sbMsg.Append(strMsgColor);
                var test = info.msg_content;
                if (info.showPage == ChatInfo.ShowPage.Hall)
                {
                    // On the hall page, plain content goes through StringHelper.GetTruthString
                    // with a limit of 25 and a "..." suffix.
                    test = StringHelper.GetTruthString(test, 25, "...");
                }
                sbMsg.Append(test);
            }
        }
        else if (info.iType == ChatInfo.Type.RefBranch || info.iType == ChatInfo.Type.GuideRefBranch)
        {
            // Branch tag sits right after the sender's name for RefBranch. For GuideRefBranch
            // there is no name header, so it starts at x = 0.
            Vector2 filelabelsize;
            float nameOffsetW;
            int startRound;
            int endRound;
            if (info.iType == ChatInfo.Type.RefBranch)
            {
                filelabelsize = getTextPrintedWidget(Word, sbMsg.ToString());
                nameOffsetW = filelabelsize.x;
                // RefBranch rounds come from the message. For example, a start_round of 5 and a
                // branch_num of 12 produce a "4-12" tag.
                startRound = info.set_piece_branch.start_round.Value - 1;
                endRound = info.branch_num;
            }
            else
            {
                nameOffsetW = 0;
                startRound = BranchRound;
                endRound = BranchNum + 1;
            }


            // 变化图显示
            BianHt.SetActive(true);
            BianHt.transform.localPosition = new Vector3(nameOffsetW, BianHt.transform.localPosition.y, BianHt.transform.localPosition.z);
            UIEventListener.Get(BianHt).onClick = BianClick;
            switch (Position)
            {
                case ChatView.ChatPosition.Tel:
                    BianHt.GetComponent<UISprite>().width = 206;
                    BianHt.GetComponent<UISprite>().height = 32;
                    break;
                case ChatView.ChatPosition.Guide:
                    BianHt.GetComponent<UISprite>().width = 206;
                    BianHt.GetComponent<UISprite>().height = 32;
                    break;
                case ChatView.ChatPosition.Discuss:
                    BianHt.GetComponent<UISprite>().width = 250;
                    BianHt.GetComponent<UISprite>().height = 36;
                    break;
            }

            // The sprite width set above is replaced by the label width plus 16; the per-position
            // height from the switch stays.
            BianHtLabel.text = string.Format("[变化图{0}-{1}]>>", startRound, endRound);
            int edging = BianHtLabel.width + 16;
            BianHt.GetComponent<UISprite>().width = edging;

            // Spaces push the branch description past the tag sprite, which is drawn over the
            // text.
            sbMsg.Append(new string(' ', Mathf.CeilToInt(edging / UIRichLabel.SpaceCharWidth)));
            if (info.iType == ChatInfo.Type.RefBranch)
            {
                sbMsg.Append(info.set_piece_branch.desc);
            }
            else
            {
                sbMsg.Append("[AE5812]");
                sbMsg.Append(info.msg_content);
            }
        }
            // 显示语音消息
        else if (info.iType == ChatInfo.Type.Voice || info.iType == ChatInfo.Type.GuideVoice || info.iType == ChatInfo.Type.GuideSQUserVoice)
        {
            BianHt.SetActive(true);
            // Voice bar follows the name header for Voice and GuideSQUserVoice. GuideVoice has no
            // header, so its bar starts at 0.
            float beignOffx_xy = 0;
            if (info.iType == ChatInfo.Type.Voice || info.iType == ChatInfo.Type.GuideSQUserVoice)
            {
                var nameSize = getTextPrintedWidget(Word, sbMsg.ToString());
                beignOffx_xy = nameSize.x;
            }
            else if (info.iType == ChatInfo.Type.GuideVoice)
            {
                beignOffx_xy = 0;
            }
            BianHt.transform.localPosition = new Vector3(beignOffx_xy, BianHt.transform.localPosition.y, BianHt.transform.localPosition.z);
            BianHt.GetComponent<UISprite>().spriteName = "yuyin";
            BianHt.GetComponent<UISprite>().MakePixelPerfect();
            // 显示秒数
            if (info.voice_seconds > 0)
            {
                Comment.gameObject.SetActive(true);
                Comment.text = info.voice_seconds + "\"";
            }

            // Mathf.Lerp clamps its factor to 0..1. For example, 30 s gives 60 + 0.25 × 100 = 85
            // px, and 200 s gives 160 px.
            BianHt.GetComponent<UISprite>().width = (int)Mathf.Lerp(voiceMinLength, voiceMaxLength, info.voice_seconds / voiceMaxSeconds);
            switch (Position)
            {
                case ChatView.ChatPosition.Tel:
                    BianHt.GetComponent<UISprite>().height = 26;
                    break;
                case ChatView.ChatPosition.Guide:
                    BianHt.GetComponent<UISprite>().height = 26;
                    break;

            }
            VoiceAni.SetActive(true);
            VoiceAni.GetComponent<UISprite>().spriteName = "yuyinover";
            VoiceAni.GetComponent<UISprite>().MakePixelPerfect();
            if (VoiceAni.GetComponent<UISpriteAnimation>().enabled == true)
                VoiceAni.GetComponent<UISpriteAnimation>().enabled = false;
            UIEventListener.Get(BianHt).onClick = BianClick;
            // An isMySay of 0 shows the red dot; it is cleared when the clip is clicked or its
            // download completes.
            if (info.isMySay == 0)
            {
                RedIcon.SetActive(true);
            }

            if (position == ChatView.ChatPosition.Discuss)
                Comment.color = new Color32(255, 255, 255, 255);
            else if (position == ChatView.ChatPosition.Guide)
                Comment.color = new Color32(128, 128, 128, 255);
        }
        // 红包
        else if (info.iType == ChatInfo.Type.RedPacket)
        {
            var grey = RrGgBbStringColor(new Color32(221, 91, 27, 255));
            //处理数据
            RedpacketType type = getRedPacketType(info.redPacketMoney);
            // Hall rows show only a tier label in text; other pages show the packet sprite, greyed
            // if it has already been clicked.
            if (info.showPage == ChatInfo.ShowPage.Hall)
            {
                sbMsg.Append(grey);
                sbMsg.Append(redPacketeHallViewMessage[type]);
            }
            else
            {
                redPacket.gameObject.SetActive(true);
                if (info.redPacketClicked)
                {
                    redPacketAni.enabled = false;
                    redPacket.spriteName = redPacketSpriteNameClicked[type];
                    redPacket.MakePixelPerfect();
                }
                else
                {
                    // Only the Super tier animates; its sprite comes from frames named by the
                    // prefix, restarted from the first frame.
                    if (type == RedpacketType.Super)
                    {
                        redPacketAni.enabled = true;
                        redPacketAni.namePrefix = redPacketSpriteName[type];
                        redPacketAni.ResetToBeginning();
                    }
                    else
                    {
                        redPacketAni.enabled = false;
                        redPacket.spriteName = redPacketSpriteName[type];
                        redPacket.MakePixelPerfect();
                    }
                }

                var nameOffsetW = getTextPrintedWidget(Word, sbMsg.ToString()).x;
                var pos = redPacket.transform.localPosition;
                redPacket.transform.localPosition = new Vector3(nameOffsetW, pos.y, pos.z);
                pos = redPacketWord.transform.localPosition;
                redPacketWord.gameObject.SetActive(false);
                // Caption is placed right of the packet sprite, using the sprite width after
                // MakePixelPerfect, and is left inactive.
                redPacketWord.transform.localPosition = new Vector3(nameOffsetW + redPacket.width, pos.y, pos.z);
                redPacketWord.color = Color.white;
                redPacketWord.text = grey + info.msg_content;
            }
        }
        RichWord.text = sbMsg.ToString();
        // ProcessText makes Word.width reflect the new text before the wrap check reads it.
        Word.ProcessText();

        if (Position == ChatView.ChatPosition.Discuss)
        {
            if (Word.width > 630)
            {
                // Line count is the width divided by 630, rounded up. For example, 1300 px gives 2
                // lines with a remainder, so 3 lines, and the height grows by 2 × 30.
                int lineCount = Word.width / 630;
                if (Word.width % 630 != 0)
                    lineCount += 1;

                Word.width = 630;
                Word.overflowMethod = UILabel.Overflow.ResizeHeight;
                Word.height += (lineCount - 1) * 30;
            }
        }
        else if (Position == ChatView.ChatPosition.Tel || Position == ChatView.ChatPosition.Guide)
        {
            if (Word.width > 560)
            {
                // Same rule with 560-pixel lines of 26 px. For example, 1300 / 560 = 2 with
                // remainder 180, so 3 lines and 52 px of extra height.
                int lineCount = Word.width / 560;
                if (Word.width % 560 != 0)
                    lineCount += 1;

                Word.width = 560;
                Word.overflowMethod = UILabel.Overflow.ResizeHeight;
                Word.height += (lineCount - 1) * 26;
            }
        }
        updateBounds();
    }

    /// <summary>
    /// Box starts at the lower-left corner of all child widgets and is always 640 wide, with its
    /// height being content height plus padding. For example, min (0, -56) and height 46 give a 640
    /// × 56 box centred at (320, -28).
    /// </summary>
    private void updateBounds()
    {
        Bounds bound = NGUIMath.CalculateRelativeWidgetBounds(mTrans, mTrans);
        Boxcollider.transform.localPosition = bound.min;

        Boxcollider.width = 640;
        Boxcollider.height = (int)(bound.size.y + padding.y);
        Boxcollider.ResizeCollider();
        Vector3 cBoxBounds = new Vector3(Boxcollider.width, Boxcollider.height, 0);
        Vector3 mBoxBoundsCenter = Boxcollider.transform.localPosition + 0.5f * cBoxBounds;
        mBounds = new Bounds(mBoxBoundsCenter, cBoxBounds);
    }

    /// <summary>
    /// Only voice types react; the branch tag also routes here but does nothing unless a subclass
    /// overrides this.
    /// </summary>
    protected virtual void BianClick(GameObject go=null)
    {
        if (info.iType == ChatInfo.Type.Voice || info.iType == ChatInfo.Type.GuideVoice || info.iType == ChatInfo.Type.GuideSQUserVoice)
        {
            onVoiceClick(go);
        }
    }
    void onVoiceClick(GameObject go)
    {
        // Turning the animation off and on restarts it from the first frame on every click.
        VoiceAni.GetComponent<UISpriteAnimation>().enabled = false;
        VoiceAni.GetComponent<UISpriteAnimation>().enabled = true;
        // Both handlers are static-event subscriptions that remove themselves when their event
        // fires, so the row is listening only while a clip is loading or playing.
        GCloudVoiceView.OnDownloadRecordFileCompleteMethod += OnDownloadRecordFileCompleteMethod;
        GCloudVoiceView.OnPlayRecordFileCompleteMethod += OnPlayRecordFileCompleteMethod;
        GCloudVoiceView.GetInstance().PlayVoiceMessage(info.voice_fileid, info.is_permanent);
        RedIcon.SetActive(false);
        Log.Info("VoiceFileid = " + info.voice_fileid);
    }
    void onRedPacketClick()
    {
        // Marking the info as clicked makes a later re-layout of the same message show the grey
        // sprite.
        info.redPacketClicked = true;
        redPacketAni.enabled = false;
        redPacket.spriteName = redPacketSpriteNameClicked[getRedPacketType(info.redPacketMoney)];
        redPacket.MakePixelPerfect();
        SingletonBase<RedpacketData>.instance.GrabRedFirst(info.redPacketID, info.redPacketRoomid);
    }
    void OnDownloadRecordFileCompleteMethod()
    {
        // System voice is switched on once the clip has downloaded and off again when playback
        // ends.
        GCloudVoiceView.GetInstance().SetSystemVoice(true);
        RedIcon.SetActive(false);
        GCloudVoiceView.OnDownloadRecordFileCompleteMethod -= OnDownloadRecordFileCompleteMethod;
    }
    void OnPlayRecordFileCompleteMethod()
    {
        VoiceAni.GetComponent<UISpriteAnimation>().enabled = false;
        VoiceAni.GetComponent<UISprite>().spriteName = "yuyinover";
        VoiceAni.GetComponent<UISprite>().MakePixelPerfect();
        GCloudVoiceView.GetInstance().SetSystemVoice(false);
        GCloudVoiceView.OnPlayRecordFileCompleteMethod -= OnPlayRecordFileCompleteMethod;
    }
    private void showPersonInfo()
    {

        // A uid of 0 opens no profile panel.
        if (info.m_chatPlayerInfo.dwUid != 0)
        {
            SingletonBase<UserInfoData>.instance.ShowUserInfoPanel(info.m_chatPlayerInfo.dwUid.ToString(), dstEnum.uid);
        }
    }

    protected virtual void onBoxcolliderClick(GameObject go)
    {

        // The touch is projected to world space at z = 0 before being mapped into the row.
        Vector3 touchWorldPos = UICamera.currentTouch.pos;
        var worldPos = UICamera.currentCamera.ScreenToWorldPoint(new Vector3(touchWorldPos.x, touchWorldPos.y, 0));
        // The touch is converted into this row's local space, the same frame NameCollider is
        // built in.
        var localPos = transform.InverseTransformPoint(worldPos);
        // Forcing z to the value setNameCollider used keeps depth from failing the Contains test.
        localPos.z = transform.localPosition.z;

        if (NameCollider.Contains(localPos))
        {
            showPersonInfo();
        }
    }
}
