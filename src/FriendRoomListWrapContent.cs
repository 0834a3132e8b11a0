/*
 * Extends NGUI's UIWrapContent to fill a scroll list with a capped number of reusable rows. It
 * serves combat-gains rank rows, which also start avatar downloads, and private-room rows. Both
 * fill methods reuse the current child transforms and add rows only below itemCount and the data
 * length. They then run UpdateItemData, which maps each row's position to a data index for
 * onInitializeItem, and finally sort the rows by position. ResetInitMyItemSlot moves the panel to
 * an offset derived from the player's own rank. Start stores the panel's first position and clip
 * offset.
 */
using UnityEngine;
using System.Collections.Generic;

public class FriendRoomListWrapContent : UIWrapContent
{
    public override void Start()
    {
        SortBasedOnScrollMovement();

        // Hooking clip movement is what makes scrolling run the base class's OnMove wrapping. With
        // no scroll view attached, nothing is hooked.
        if (mScroll != null) mScroll.GetComponent<UIPanel>().onClipMove = OnMove;

        mFirstTime = false;
        // These are captured once, at start, before any scrolling has moved the panel.
        mPanelFirstPos = mPanel.transform.localPosition;
        mPanelFirstClip = mPanel.clipOffset;
    }

    /// <summary>
    /// rankInfo supplies both the length of the data and each row's avatar URL. itemCount caps how
    /// many row objects ever exist. minIndex and maxIndex are stored before the scroll view is
    /// cached, and the method returns early if caching fails.
    /// </summary>
    public void CombatGainsCustommChildren(List<RankInfo> rankInfo, int itemCount, GameObject Item, int minIndex = 0, int maxIndex = 0, string path = "pic_mask/pic")
    {
        int mListCount = rankInfo.Count;
        this.minIndex = minIndex;
        this.maxIndex = maxIndex;
        if (!CacheScrollView()) { return; }
        // When the data has fewer entries than there are rows, every row is destroyed and the
        // scroll position is reset before the rebuild.
        if (mListCount < mChildren.Count)
        {//清空（比如：当返回主菜单的时候，就需要重新清空）
            NGUITools.DestroyChildren(transform);
            RestScrollPos();
        }
        mChildren.Clear();
        // mChildren is rebuilt from the transform's actual children, so rows from an earlier call
        // are reused and not duplicated.
        for (int i = 0; i < mTrans.childCount; ++i) //2016/2/22 16:51:07修改为重用存在物体
        {
            mChildren.Add(mTrans.GetChild(i));
        }
        // For example, with 40 entries, an itemCount of 15 and no rows, initChildNum is 40, but
        // the break stops the loop at 15 rows.
        if (mChildren.Count < itemCount)
        {
            if (mListCount > mChildren.Count)
            {
                int initChildNum = mListCount - mChildren.Count;
                for (int i = 0; i < initChildNum; ++i)
                {
                    if (mChildren.Count >= itemCount)
                    { break; }
                    GameObject go = NGUITools.AddChild(gameObject, Item);
                    go.name = mChildren.Count.ToString();

                    if (mScroll.movement == UIScrollView.Movement.Vertical)
                    {
                        // Row n sits at y = -n*itemSize, so |round(y/itemSize)| gives n back as
                        // the rank index whose album URL is loaded into the texture found at path.
                        go.transform.localPosition = new Vector3(0, -mChildren.Count * itemSize, 0);
                        AsyncImageDownload.CreateSingleton().SetAsyncImage(rankInfo[Mathf.Abs(Mathf.RoundToInt(go.transform.localPosition.y / itemSize))].szM_abAlbumURL, (go.transform.FindChild(path).GetComponent<UITexture>()));
                    }
                    else if (mScroll.movement == UIScrollView.Movement.Horizontal)
                    {
                        go.transform.localPosition = new Vector3(mChildren.Count * itemSize, 0, 0);
                        AsyncImageDownload.CreateSingleton().SetAsyncImage(rankInfo[Mathf.Abs(Mathf.RoundToInt(go.transform.localPosition.x / itemSize))].szM_abAlbumURL, (go.transform.FindChild(path).GetComponent<UITexture>()));
                    }
                    mChildren.Add(go.transform);
                }
            }
        }
        // UpdateItem may move rows, so the children are sorted by position only after every row is
        // bound.
        UpdateItemData(mListCount);
        if (mHorizontal)
        {
            mChildren.Sort(UIGrid.SortHorizontal);
        }
        else
        {
            mChildren.Sort(UIGrid.SortVertical);
        }
    }

    /// <summary>
    /// The panel moves only for list type 0 with the view's combatGainsInit flag set. With d =
    /// mListCount - 10 and mListCount 12 (d = 2), rank 1 gives 0, rank 2 gives 1, rank 3 gives
    /// 3%2+1 = 2, rank 5 gives 5/2+5 = 7, and rank 15 gives 12-6 = 6.
    /// </summary>
    public void ResetInitMyItemSlot(int mListCount, int itemCount)
    {
        int AT = (int)SingletonBase<AppData>.instance.GetFriendRoomListType();
        if (AT == 0 && FriendRoomListView.Instance.combatGainsInit)
        {
            int currentRank = SingletonBase<RankManager>.instance.GetListByType(RankTypeKey.FriendCombatGains).data.iM_iMyRank;
            if (currentRank < mListCount - 10)
            {
                currentRank = 0;
            }
            else if (currentRank >= mListCount - 10 && currentRank < 10 && mListCount != 10)
            {
                if (currentRank % (mListCount - 10) == 0)
                {
                    if ((currentRank) == mListCount - 10)
                    {
                        currentRank = 1;
                    }
                    else
                    {
                        currentRank = currentRank % (mListCount - 10) + 5;
                    }
                }
                else
                {
                    if (currentRank / (mListCount - 10) >= 2 && mListCount - 10 > 0)
                    {
                        currentRank = currentRank / (mListCount - 10) + 5;
                    }
                    else
                    {
                        currentRank = currentRank % (mListCount - 10) + 1;
                    }

                }
            }
            else
            {
                currentRank = mListCount - 6;
            }
            // A result of 0 leaves the panel at the top. Any other rank scrolls to rank*itemSize
            // less 23.
            float endposY = currentRank > 0 ? currentRank * itemSize - 23 : 0;
            Debug.LogError("____combatGainsInit______" + FriendRoomListView.Instance.combatGainsInit);
            // The panel position and the clip offset move by opposite amounts. This is NGUI's
            // usual way to scroll the content while the clip window stays in place.
            mPanel.transform.localPosition = new Vector3(mPanel.transform.localPosition.x, endposY, mPanel.transform.localPosition.z);
            mPanel.clipOffset = new Vector2(mPanel.clipOffset.x, -endposY);
        }

    }

    /// <summary>
    /// Follows the same build-and-reuse steps as the combat-gains version, but the caller passes
    /// the data length and no images are loaded.
    /// </summary>
    public void PrivateRoomCustommChildren(int mListCount, int itemCount, GameObject Item, int minIndex = 0, int maxIndex = 0)
    {
        this.minIndex = minIndex;
        this.maxIndex = maxIndex;
        if (!CacheScrollView()) { return; }
        if (mListCount < mChildren.Count)
        {//清空（比如：当返回主菜单的时候，就需要重新清空）
            NGUITools.DestroyChildren(transform);
            RestScrollPos();
        }
        mChildren.Clear();
        for (int i = 0; i < mTrans.childCount; ++i) //2016/2/22 16:51:07修改为重用存在物体
        {
            mChildren.Add(mTrans.GetChild(i));
        }
        if (mChildren.Count < itemCount)
        {
            if (mListCount > mChildren.Count)
            {
                int initChildNum = mListCount - mChildren.Count;
                for (int i = 0; i < initChildNum; ++i)
                {
                    if (mChildren.Count >= itemCount)
                    { break; }
                    GameObject go = NGUITools.AddChild(gameObject, Item);
                    go.name = mChildren.Count.ToString();
                    if (mScroll.movement == UIScrollView.Movement.Vertical)
                    {
                        go.transform.localPosition = new Vector3(0, -mChildren.Count * itemSize, 0);
                    }
                    else if (mScroll.movement == UIScrollView.Movement.Horizontal)
                    {
                        go.transform.localPosition = new Vector3(mChildren.Count * itemSize, 0, 0);
                    }
                    mChildren.Add(go.transform);
                }
            }
        }
        UpdateItemData(mListCount);
        if (mHorizontal)
        {
            mChildren.Sort(UIGrid.SortHorizontal);
        }
        else
        {
            mChildren.Sort(UIGrid.SortVertical);
        }
    }

    public void UpdateItemData(int mListCount)
    {
        int childCount = mChildren.Count;
        // Rows are walked from last to first. Each one gets its slot i and the data length.
        for (int i = childCount - 1; i >= 0; --i)
        {
            UpdateItem(mChildren[i], i, mListCount);
        }
    }

    /// <summary>
    /// The data index comes from the row's position, not from index. For example, with itemSize
    /// 100, a vertical row at y = -300 gets realIndex -3. onInitializeItem receives that raw index,
    /// which may be negative.
    /// </summary>
    protected override void UpdateItem(Transform item, int index, int mListCount = -1)
    {
        if (onInitializeItem != null)
        {
            int realIndex;
            if (mScroll.movement == UIScrollView.Movement.Vertical)
            {
                realIndex = Mathf.RoundToInt(item.localPosition.y / itemSize);
            }
            else
            {
                realIndex = Mathf.RoundToInt(item.localPosition.x / itemSize);
            }

            // |realIndex| at or beyond mListCount means the row sits past the end of the data. A
            // default mListCount of -1 skips this check.
            if (mListCount != -1 && Mathf.Abs(realIndex) >= mListCount)
            {
                if (mListCount >= mChildren.Count)
                {
                    if (mScroll.movement == UIScrollView.Movement.Vertical)
                    {
                        // The row is moved back by one full block of rows. For example, 15 rows of
                        // size 100 with 15 entries: a row at y = -1500 moves to y = 0, and
                        // realIndex becomes 0.
                        item.localPosition = new Vector3(0, item.localPosition.y + mChildren.Count * itemSize, 0);
                        realIndex = Mathf.RoundToInt(item.localPosition.y / itemSize);
                    }
                    else if (mScroll.movement == UIScrollView.Movement.Horizontal)
                    {
                        item.localPosition = new Vector3(item.localPosition.x - mChildren.Count * itemSize, 0, 0);
                        realIndex = Mathf.RoundToInt(item.localPosition.x / itemSize);
                    }
                }
                else if (mListCount < mChildren.Count)
                {
                    // When there are more rows than entries, an out-of-range row is left where it
                    // is and is not initialized.
                    return;
                }
                RestScrollPos();
            }
            onInitializeItem(item.gameObject, index, realIndex);
        }
    }
}
