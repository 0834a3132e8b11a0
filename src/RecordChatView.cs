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
    /// Empties the guide list: its cells go back to the pool (CommentView then scrolls it back).
    /// </summary>
    public void GuideTableClear()
    {
        if (GameObjectCachePool.Instance != null)
            GameObjectCachePool.Instance.AddChildrenToCachePool(GuideTableTran);
    }

    /// <summary>
    /// One rich comment of the move, as a line of the guide list.
    /// </summary>
    public void AddRichComment(sellalia.SP_RichComment comment)
    {
        AddGuideCell(ChatInfo.FromRichComment(comment), 0, 0);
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
