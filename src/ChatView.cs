using System;
using UnityEngine;

/// <summary>
/// Base of the chat lists (ChatContentView in the chat panel, RecordChatView in the replay): makes
/// the cells of ItemType from the Tel word prefab, taking pooled ones first, names them in
/// creation order and hands each to RefList to lay out.
/// </summary>
public abstract class ChatView : MonoBehaviour
{
    /// <summary>Which list a cell is shown in.</summary>
    public enum ChatPosition
    {
        Discuss,
        Tel,
        Guide
    }

    /// <summary>What a cell shows.</summary>
    public enum ChatType
    {
        Word,
        Sprite,
        Voice,
        Prompt
    }

    /// <summary>The list that the last change went to.</summary>
    public enum ListRef
    {
        DiscussRef,
        TelRef,
        GuideRef
    }

    public int MaxItemCount = 100;

    public ListRef listRef = ListRef.TelRef;

    public UIScrollView GuideScroll;

    public UITable GuideTable;

    protected Transform GuideTableTran;

    /// <summary>The cell prefab; its tag keys the cells in the cache pool.</summary>
    protected GameObject TelItem;

    protected bool isInit;

    /// <summary>When set, each new cell is laid out at once through RefList.</summary>
    protected bool instantlyReposition = true;

    /// <summary>The number of the next cell; cell names are this number, zero-padded.</summary>
    protected ulong cellIndex;

    protected abstract Type ItemType { get; }

    protected void Awake()
    {
        init();
    }

    public virtual void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        TelItem = AssetManger.instance.LoadSelectPrefab<GameObject>(GameResPath.TelWordPrefab);
    }

    protected virtual void RefList(ChatItem cell = null)
    {
    }

    protected ChatItem CreateChatCell(ChatInfo info, Transform parent)
    {
        init();
        ChatItem item = GameObjectCachePool.Instance != null ? GameObjectCachePool.Instance.GetItemFromCachePool(TelItem.tag, ItemType) as ChatItem : null;
        if (item == null)
        {
            GameObject go = Instantiate(TelItem) as GameObject;
            item = go.GetComponent(ItemType) as ChatItem;
            if (item == null)
            {
                item = go.AddComponent(ItemType) as ChatItem;
            }
        }
        // Names sort as strings in creation order (see the tables' custom sorts).
        item.name = (cellIndex++).ToString().PadLeft(20, '0');
        item.transform.parent = parent;
        item.gameObject.SetActive(true);
        item.transform.localPosition = Vector3.zero;
        item.transform.localScale = Vector3.one;
        item.SetChatItem(info);
        if (instantlyReposition)
        {
            RefList(item);
        }
        return item;
    }
}
