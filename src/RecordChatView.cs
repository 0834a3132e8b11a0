using System;
using UnityEngine;

public class RecordChatView : ChatView
{
    void Awake()
    {
        // The base setup runs first; the guide scroll fields are filled in afterwards.
        base.Awake();

        GuideScroll = transform.Find("TelRoom/RoomChat/Scroll View Guide").gameObject.GetComponent<UIScrollView>();
        GuideTableTran = transform.Find("TelRoom/RoomChat/Scroll View Guide/Table");
        GuideTable = GuideTableTran.GetComponent<UITable>();
        // The fixed offset and top-left, downward layout place the first entry at the panel's
        // upper-left corner.
        GuideTableTran.localPosition = new Vector3(-288, 68, 0);
        GuideTable.direction = UITable.Direction.Down;
        GuideTable.cellAlignment = UIWidget.Pivot.TopLeft;
    }

    protected override Type ItemType
    {
        get { return typeof(RecordChatItem); }
    }

    /// <summary>
    /// Empties the guide list (its cells go back to the pool) and scrolls it back to the top.
    /// </summary>
    public void GuideTableClear()
    {
        if (GameObjectCachePool.Instance != null)
            GameObjectCachePool.Instance.AddChildrenToCachePool(GuideTableTran);
        GuideScroll.ResetPosition();
        GuideScroll.transform.localPosition = new Vector3(0, -2, 0);
        GuideScroll.panel.clipOffset = new Vector2(0, 2);
    }

    /// <summary>
    /// One rich comment of the move, as a line of the guide list.
    /// </summary>
    public void AddRichComment(sellalia.SP_RichComment comment)
    {
        ChatInfo info = new ChatInfo();
        bool voice = comment.m_eType == sellalia.SP_RICHCOMMENT_T.SP_RICHCOMMENT_VOICEMSG;
        bool user = comment.m_clsSQUserInfo.m_n64ID != 0;
        if (voice)
        {
            info.iType = user ? ChatInfo.Type.GuideSQUserVoice : ChatInfo.Type.GuideVoice;
            info.voice_fileid = comment.m_clsVoiceMsgData.m_wstrFileID;
            info.voice_seconds = comment.m_clsVoiceMsgData.m_nTimeSeconds;
        }
        else
        {
            info.iType = user ? ChatInfo.Type.GuideSQUserWord : ChatInfo.Type.GuideWord;
            info.msg_content = comment.m_wstrComment;
        }
        if (user)
        {
            info.m_chatPlayerInfo.dwUid = (uint)comment.m_clsSQUserInfo.m_n64ID;
            info.m_chatPlayerInfo.szNick = comment.m_clsSQUserInfo.m_wstrNameGradeLinkTxt;
            info.m_chatPlayerInfo.grade = comment.m_clsSQUserInfo.m_nGrade;
            info.m_chatPlayerInfo.occupation = comment.m_clsSQUserInfo.m_nOccupation;
        }
        AddGuideCell(info, 0, 0);
    }

    /// <summary>
    /// A variation at the move after branchround: clicking it opens the branch (RecordChatItem).
    /// </summary>
    public void AddChessBranch(int branchround, int branchnum, string msg)
    {
        ChatInfo info = new ChatInfo();
        info.iType = ChatInfo.Type.GuideRefBranch;
        info.msg_content = msg;
        AddGuideCell(info, branchround, branchnum);
    }

    void AddGuideCell(ChatInfo info, int branchround, int branchnum)
    {
        listRef = ListRef.GuideRef;
        ChatItem item = CreateChatCell(info, GuideTableTran);
        item.SetChatItem(info, ChatPosition.Guide, branchround, branchnum);
    }

    protected override void RefList(ChatItem cell)
    {
        // Only guide-list changes trigger an immediate layout; other lists keep their own
        // handling.
        if (this.listRef == ListRef.GuideRef)
        {
            GuideTable.repositionNow = true;
            GuideTable.Reposition();
        }
    }
}
