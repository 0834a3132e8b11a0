/*
 * Shows chat messages in a scroll view rebuilt from the last MaxItemCount entries of DataList. A
 * new message becomes a cell at once only while the view is at the bottom; otherwise it is flagged
 * and the list is rebuilt when scrolling stops at the bottom. RefList lays the table out downward
 * while content fits and upward from the bottom once it overflows. A separate pinned area lists
 * recent large red packets, and the clip region can be shrunk to make room for it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ChatContentView : ChatView
{
    /// <summary>
    /// Minimum redPacketMoney for pinning; TopFrozenTime is the seconds after receiveTime a packet
    /// stays eligible, and TopFrozenCount caps how many are pinned.
    /// </summary>
    public long TopFrozenThreshold = 10000000L;

    public int TopFrozenTime = 15;

    public int TopFrozenCount = 2;

    public List<ChatInfo> DataList;

    private UIScrollView chatScrollView;

    private UIPanel chatClipPanel;

    private UITableExtension chatTable;

    private Transform chatItemParent;

    private GameObject TopFrozenRoot;

    private Transform TopFrozenParent;

    private UITable TopFrozenTable;

    private UISprite TopFrozenBG;

    private bool isNewChatPending;

    private bool isScrolledToBottom = true;

    private void clearChat()
    {
        GameObjectCachePool.Instance.AddChildrenToCachePool(this.chatItemParent);
        this.chatTable.Clear();
    }

    /// <summary>
    /// Example: with 30 entries and MaxItemCount 20, firstIndex is 10 and entries 10 to 29 are
    /// shown; with 12 entries all are shown from index 0.
    /// </summary>
    public void refreshChatContent()
    {
        this.clearChat();
        int firstIndex = 0;
        int shownCount = 0;
        if (this.DataList.Count < base.MaxItemCount)
        {
            firstIndex = 0;
            shownCount = this.DataList.Count;
        }
        else
        {
            firstIndex = this.DataList.Count - base.MaxItemCount;
            shownCount = base.MaxItemCount;
        }
        for (int i = 0; i < shownCount; i++)
        {
            this.instantlyReposition = false;
            ChatItem item = this.createChatItem(this.DataList[firstIndex + i]);
            this.chatTable.Add(item);
        }
        this.chatTable.hideInactive = true;
        this.chatTable.repositionNow = true;
        this.chatTable.Reposition();
        this.RefList(null);
    }

    /// <summary>
    /// Does not touch DataList, so a deferred message appears only if DataList holds it when
    /// refreshChatContent later runs.
    /// </summary>
    public void OnReceiveChat(ChatInfo info)
    {
        if (this.isScrolledToBottom)
        {
            this.instantlyReposition = true;
            this.createChatItem(info);
        }
        else
        {
            this.isNewChatPending = true;
        }
    }

    private void dragStarted()
    {
    }

    private void dragFinished()
    {
    }

    private void momentumMove()
    {
    }

    /// <summary>
    /// At bottom when the content's lower edge is less than 5 units below the clip's. Example: clip
    /// bottom -960 and content bottom -962 differ by 2, so it counts; content bottom -1100 differs
    /// by 140, so it does not.
    /// </summary>
    private void stoppedMoving()
    {
        Bounds bounds = this.chatScrollView.bounds;
        float contentBottom = bounds.min.y;
        float clipBottom = this.clipBound(this.chatClipPanel).min.y;
        int tolerance = 5;
        this.isScrolledToBottom = (clipBottom - contentBottom < (float)tolerance);
        if (this.isScrolledToBottom && this.isNewChatPending)
        {
            this.isNewChatPending = false;
            this.refreshChatContent();
        }
    }

    /// <summary>
    /// The centre is clipOffset plus the region's x and y, the size its z and w; with region (320,
    /// -480, 640, 960) and zero offset, min.y is -960.
    /// </summary>
    private Bounds clipBound(UIPanel panel)
    {
        Vector2 clipOffset = panel.clipOffset;
        Vector4 baseClipRegion = panel.baseClipRegion;
        float x = clipOffset.x + baseClipRegion.x;
        float y = clipOffset.y + baseClipRegion.y;
        float z = baseClipRegion.z;
        float w = baseClipRegion.w;
        Bounds result = new Bounds(new Vector3(x, y, 0f), new Vector3(z, w, 0f));
        return result;
    }

    private void clearTopFrozen()
    {
        this.TopFrozenRoot.SetActive(false);
        this.TopFrozenBG.height = 0;
        GameObjectCachePool.Instance.AddChildrenToCachePool(this.TopFrozenParent, TelItem.tag);
    }

    /// <summary>
    /// Takes, in DataList order, the first TopFrozenCount red packets at or above
    /// TopFrozenThreshold received less than TopFrozenTime seconds ago, stacks them sorted by name
    /// and sizes the background to their height.
    /// </summary>
    private void refreshTopFrozen()
    {
        this.clearTopFrozen();
        this.TopFrozenRoot.SetActive(true);
        List<ChatInfo> pinned = new List<ChatInfo>();
        int i = 0;
        int count = this.DataList.Count;
        while (i < count)
        {
            ChatInfo chatInfo = this.DataList[i];
            if (chatInfo.iType == ChatInfo.Type.RedPacket && chatInfo.redPacketMoney >= this.TopFrozenThreshold && pinned.Count < this.TopFrozenCount && chatInfo.receiveTime.AddSeconds((double)this.TopFrozenTime) > DateTime.Now)
            {
                pinned.Add(chatInfo);
            }
            i++;
        }
        int j = 0;
        int pinnedCount = pinned.Count;
        while (j < pinnedCount)
        {
            ChatInfo info = pinned[j];
            this.createTopFrozenItem(info);
            j++;
        }
        this.TopFrozenTable.direction = UITable.Direction.Down;
        this.TopFrozenTable.sorting = UITable.Sorting.Custom;
        this.TopFrozenTable.transform.localPosition = Vector3.zero;
        this.TopFrozenTable.onCustomSort = ((Transform a, Transform b) => string.Compare(a.name, b.name));
        this.TopFrozenTable.hideInactive = true;
        this.TopFrozenTable.repositionNow = true;
        this.TopFrozenTable.Reposition();
        Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(this.TopFrozenParent, this.TopFrozenParent);
        this.TopFrozenBG.height = (int)bounds.size.y;
    }

    /// <summary>
    /// Moves the scroll view down by the pinned height and shrinks the clip region by as much; a
    /// 100-unit pinned area gives (320, -430, 640, 860). It subtracts from the current position, so
    /// each call shifts again.
    /// </summary>
    private void setScrollViewPos()
    {
        Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(this.TopFrozenParent, this.TopFrozenParent);
        Vector3 localPosition = this.chatScrollView.transform.localPosition;
        this.chatScrollView.transform.localPosition = new Vector3(localPosition.x, localPosition.y - bounds.size.y, localPosition.z);
        float width = 640f;
        float height = 960f - bounds.size.y;
        float centerX = 320f;
        float centerY = height * 0.5f * -1f;
        this.chatClipPanel.baseClipRegion = new Vector4(centerX, centerY, width, height);
    }

    private ChatItem createChatItem(ChatInfo info)
    {
        info.showPage = ChatInfo.ShowPage.ChatPanelView;
        return base.CreateChatCell(info, this.chatItemParent);
    }

    private void createTopFrozenItem(ChatInfo info)
    {
        info.showPage = ChatInfo.ShowPage.ChatPanelView;
        base.CreateChatCell(info, this.TopFrozenParent);
    }

    protected override Type ItemType
    {
        get
        {
            return typeof(ChatContentItem);
        }
    }

    /// <summary>
    /// Content taller than the clip height minus 5 grows upward from the clip's bottom edge with
    /// names in reverse order; otherwise it grows downward from 5 below the top. Example: height
    /// 960 and content 958 give 963 &gt; 960, so upward.
    /// </summary>
    protected override void RefList(ChatItem cell = null)
    {
        int slack = 5;
        if (this.chatScrollView.bounds.size.y + (float)slack > this.chatScrollView.panel.finalClipRegion.w)
        {
            this.chatTable.direction = UITable.Direction.Up;
            this.chatTable.sorting = UITable.Sorting.Custom;
            this.chatTable.transform.localPosition = new Vector3(0f, -this.chatScrollView.panel.finalClipRegion.w, 0f);
            this.chatTable.onCustomSort = ((Transform a, Transform b) => -string.Compare(a.name, b.name));
        }
        else
        {
            this.chatTable.direction = UITable.Direction.Down;
            this.chatTable.sorting = UITable.Sorting.Custom;
            this.chatTable.transform.localPosition = new Vector3(0f, -(float)slack, 0f);
            this.chatTable.onCustomSort = ((Transform a, Transform b) => string.Compare(a.name, b.name));
        }
        if (cell != null)
        {
            this.chatTable.Add(cell);
        }
        this.chatTable.hideInactive = true;
        this.chatTable.repositionNow = true;
        this.chatTable.Reposition();
    }

    /// <summary>
    /// Runs once, guarded by isInit; the clip region spans x 0 to 640 and y 0 to -960 in the
    /// panel's space.
    /// </summary>
    public override void init()
    {
        if (!base.isInit)
        {
            base.init();
            this.chatScrollView = base.transform.Find("Scroll View").GetComponent<UIScrollView>();
            this.chatScrollView.onDragStarted = new UIScrollView.OnDragNotification(this.dragStarted);
            this.chatScrollView.onDragFinished = new UIScrollView.OnDragNotification(this.dragFinished);
            this.chatScrollView.onMomentumMove = new UIScrollView.OnDragNotification(this.momentumMove);
            this.chatScrollView.onStoppedMoving = new UIScrollView.OnDragNotification(this.stoppedMoving);
            this.chatTable = base.transform.Find("Scroll View/Table").GetComponent<UITableExtension>();
            this.chatTable.padding = new Vector2(0f, 0f);
            this.chatItemParent = this.chatTable.transform;
            this.chatClipPanel = this.chatScrollView.GetComponent<UIPanel>();
            this.chatClipPanel.clipOffset = Vector2.zero;
            this.chatClipPanel.clipSoftness = Vector2.zero;
            float width = 640f;
            float height = 960f;
            float centerX = 320f;
            float centerY = height * 0.5f * -1f;
            this.chatClipPanel.baseClipRegion = new Vector4(centerX, centerY, width, height);
            this.TopFrozenRoot = base.transform.Find("TopFrozen").gameObject;
            this.TopFrozenTable = base.transform.Find("TopFrozen/Table").GetComponent<UITable>();
            this.TopFrozenParent = this.TopFrozenTable.transform;
            this.TopFrozenBG = base.transform.Find("TopFrozen/BG").GetComponent<UISprite>();
        }
    }

    /// <summary>
    /// Returns chat and pinned items to the pool, restarts cellIndex at 0, restores starting
    /// positions and assumes the bottom so new messages show at once.
    /// </summary>
    public void reset()
    {
        this.cellIndex = 0uL;
        this.clearChat();
        this.clearTopFrozen();
        this.chatScrollView.InvalidateBounds();
        this.chatScrollView.transform.localPosition = new Vector3(-306f, 0f, 0f);
        this.chatClipPanel.clipOffset = Vector2.zero;
        this.chatTable.transform.localPosition = Vector3.zero;
        this.isScrolledToBottom = true;
    }
}
