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
